/*
 * Sends document checks and maximum-size queries to the validation service through Consultante,
 * with each request built by Mapeador from the current session. Every public method first asks
 * Consultante whether the service is reachable, and only then maps and sends the request. When the
 * service is not reachable, no file is read and no request is built. The ConToken methods follow
 * the same path as the plain ones. They differ only in the Mapeador method and the Consultante
 * call they use: the token variants send the session token, and the plain ones send the signing
 * certificate.
 */
using Evvelin.Firma.Fva.Cliente.UI.Infraestructura.Servicio.ValidadorDeDocumentos;
using static Evvelin.Firma.Fva.Cliente.UI.ValidadorDeDocumentos.RespuestaValidacion;

namespace Evvelin.Firma.Fva.Cliente.UI.ValidadorDeDocumentos
{
    /// <summary>
    /// Entrada a la validación de documentos. Cada llamada consulta antes si el servicio está
    /// disponible; si no lo está, no se envía nada y se devuelve null o una Respuesta con
    /// FueExitosa = false.
    /// </summary>
    public class Coordinador
    {
        /// <summary>
        /// Created once per Coordinador and reused for both the availability check and the request
        /// that follows it.
        /// </summary>
        private Consultante elConsultante;

        public Coordinador()
        {
            this.elConsultante = new Consultante();
        }

        private bool ValideSiElServicioSeEncuentraDisponible()
        {
            return elConsultante.ValideSiElServicioSeEncuentraDisponible();
        }

        public int? ObtengaElTamanoMaximoDelDocumento()
        {
            // Stays null when the availability check fails, so a null result includes the case of
            // an unreachable service.
            int? respuesta = null;

            if (ValideSiElServicioSeEncuentraDisponible())
            {
                var losDatosParaObtenerElParametro = Mapeador.MapeeLosDatosParaObtenerElParametro();
                respuesta = elConsultante.ObtengaElTamanoMaximoParaValidarDocumentos(losDatosParaObtenerElParametro);
            }

            return respuesta;
        }

        /// <summary>
        /// Same flow as ObtengaElTamanoMaximoDelDocumento, but the request carries the session
        /// token and an empty certificate.
        /// </summary>
        public int? ObtengaElTamanoMaximoDelDocumentoConToken()
        {
            int? respuesta = null;

            if (ValideSiElServicioSeEncuentraDisponible())
            {
                var losDatosParaObtenerElParametro = Mapeador.MapeeLosDatosParaObtenerElParametroConToken();
                respuesta = elConsultante.ObtengaElTamanoMaximoParaValidarDocumentosConToken(losDatosParaObtenerElParametro);
            }

            return respuesta;
        }

        /// <summary>
        /// El servicio no recibe el nombre del documento; se pone en la respuesta para mostrarlo.
        /// </summary>
        public Respuesta ValideElDocumento(string laRutaDelArchivo, string elNombreDelDocumento)
        {
            // Starts as a failed Respuesta, so an unavailable service still yields an object
            // instead of null. Its FueExitosa is false and RespuestaAlValidarElDocumento is null.
            var respuesta = new Respuesta { FueExitosa = false };

            if (ValideSiElServicioSeEncuentraDisponible())
            {
                // The file is read and base64-encoded only after the service answered as
                // available.
                var losDatosParaValidar = Mapeador.MapeeLosDatosParaValidar(laRutaDelArchivo);
                respuesta = elConsultante.ValideElDocumento(losDatosParaValidar);
            }

            // Set on both paths, including the unavailable one, so the caller can always tell
            // which document a response belongs to.
            respuesta.NombreDelDocumento = elNombreDelDocumento;
            return respuesta;
        }

        public Respuesta ValideElDocumentoConToken(string laRutaDelArchivo, string elNombreDelDocumento)
        {
            // Same steps as ValideElDocumento; only the mapped request and the Consultante method
            // change.
            var respuesta = new Respuesta { FueExitosa = false };

            if (ValideSiElServicioSeEncuentraDisponible())
            {
                var losDatosParaValidar = Mapeador.MapeeLosDatosParaValidarConToken(laRutaDelArchivo);
                respuesta = elConsultante.ValideElDocumentoConToken(losDatosParaValidar);
            }

            respuesta.NombreDelDocumento = elNombreDelDocumento;
            return respuesta;
        }
    }
}
