/*
 * Each public method follows the same pattern. It builds a response whose FueExitosa is false and
 * asks elConsultante whether the service is available. Only if it is does it have Mapeador build
 * the request from the session, then pass that request to elConsultante and return the reply as it
 * comes back. When the service is unavailable the caller gets the pre-built response, with every
 * other field at its default (null or zero). The Mapeador methods read subscriber, certificate and
 * derivation token from Sesion.Instancia at call time, and none of the tokens carried by the
 * replies are written back to the session here.
 */
using Evvelin.Firma.Fva.Cliente.UI.Comun.Opciones;
using Evvelin.Firma.Fva.Cliente.UI.RegistrarMovil.RespuestaRegistroMovil;
using Evvelin.Firma.Fva.Cliente.UI.Infraestructura.Servicio.RegistrarMovil;

namespace Evvelin.Firma.Fva.Cliente.UI.RegistrarMovil
{
    /// <summary>
    /// Sends each registration step to the remote service, checking first that the service is reachable.
    /// </summary>
    public class Coordinador
    {
        /// <summary>
        /// Created once per Coordinador and shared by every availability check and every request.
        /// </summary>
        private readonly Consultante elConsultante;

        public Coordinador()
        {
            elConsultante = new Consultante();
        }

        /// <summary>
        /// Runs before each request; a false result skips both the mapping and the request.
        /// </summary>
        private bool ValideSiElServicioSeEncuentraDisponible()
        {
            return elConsultante.ValideSiElServicioSeEncuentraDisponible();
        }

        public RespuestaAlSolicitar SoliciteLaAutenticacion()
        {
            // Returned as is when the service is unavailable: FueExitosa false, IdSolicitud and
            // TiempoMaximoDeFirma zero, HashAFirmar null.
            RespuestaAlSolicitar laRespuesta = new RespuestaAlSolicitar
            {
                FueExitosa = false
            };

            if (ValideSiElServicioSeEncuentraDisponible())
            {
                DatosParaSolicitarAutenticacionConApiKey losDatos = Mapeador.
                    MapeeLosDatosParaSolicitarLaAutenticacion();

                laRespuesta = elConsultante.SoliciteLaAutenticacion(losDatos);
            }

            return laRespuesta;
        }

        /// <summary>
        /// losDatos supplies the signing outcome and IdSolicitud; certificate and identification
        /// come from the session instead.
        /// </summary>
        public RespuestaAlCompletar CompleteLaAutenticacion(DatosParaCompletarFirma losDatos)
        {
            RespuestaAlCompletar laRespuesta = new RespuestaAlCompletar
            {
                FueExitosa = false
            };

            if (ValideSiElServicioSeEncuentraDisponible())
            {
                DatosParaCompletarAutenticacionConApiKey laCompletarFirma = Mapeador.
                    MapeeLosDatosParaCompletarLaAutenticacion(losDatos);

                laRespuesta = elConsultante.CompleteLaAutenticacion(laCompletarFirma);
            }

            return laRespuesta;
        }

        /// <summary>
        /// Sends whatever derivation token the session holds at this moment; if none was ever
        /// assigned, null is sent.
        /// </summary>
        public RespuestaAlListar ObtengaLosDipositivosPorRegistrar()
        {
            RespuestaAlListar laRespuesta = new RespuestaAlListar
            {
                FueExitosa = false
            };

            if (ValideSiElServicioSeEncuentraDisponible())
            {
                DatosParaListarConApiKey losDatos = Mapeador.
                    MapeeLosDatosParaListarLosDispositivos();

                laRespuesta = elConsultante.ObtengaLosDipositivosPorRegistrar(losDatos);
            }

            return laRespuesta;
        }

        /// <summary>
        /// elIdDispositivoMovil is passed through unchanged; the NuevoToken in the reply is not
        /// stored anywhere here.
        /// </summary>
        public DatosParaMostrar ObtengaLaInformacion(int elIdDispositivoMovil)
        {
            DatosParaMostrar laRespuesta = new DatosParaMostrar
            {
                FueExitosa = false
            };

            if (ValideSiElServicioSeEncuentraDisponible())
            {
                DatosParaConsultarConApiKey losDatos = Mapeador.MapeeLosDatosParaMostrarElPdf(elIdDispositivoMovil);

                laRespuesta = elConsultante.ObtengaLaInformacion(losDatos);
            }

            return laRespuesta;
        }

        /// <summary>
        /// Needs the signing certificate in the session; if it is null, Mapeador throws before any
        /// request is made.
        /// </summary>
        public RespuestaAlSolicitarFirma SoliciteLaFirma()
        {
            RespuestaAlSolicitarFirma laRespuesta = new RespuestaAlSolicitarFirma
            {
                FueExitosa = false
            };

            if (ValideSiElServicioSeEncuentraDisponible())
            {
                DatosParaSolicitarFirmaConApiKey losDatos = Mapeador.MapeeLosDatosParaSolicitarLaFirma();

                laRespuesta = elConsultante.SoliciteLaFirma(losDatos);
            }

            return laRespuesta;
        }

        /// <summary>
        /// Sends the signing outcome with the derivation token, but no request id and no
        /// certificate.
        /// </summary>
        public RespuestaAlGenerarQR ObtengaElCodigoQR(DatosParaCompletarFirmaSinIdSolicitud losDatos)
        {
            RespuestaAlGenerarQR laRespuesta = new RespuestaAlGenerarQR
            {
                FueExitosa = false
            };

            if (ValideSiElServicioSeEncuentraDisponible())
            {
                DatosParaGenerarConApiKey losDatosParaGenerar = Mapeador.MapeeLosDatosParaGenerar(losDatos);

                laRespuesta = elConsultante.ObtengaElCodigoQR(losDatosParaGenerar);
            }

            return laRespuesta;
        }

        /// <summary>
        /// Takes no input: identification and token both come from the session.
        /// </summary>
        public RespuestaAlRenovarCodigoQR ObtengaElNuevoQr()
        {
            RespuestaAlRenovarCodigoQR laRespuesta = new RespuestaAlRenovarCodigoQR
            {
                FueExitosa = false
            };

            if (ValideSiElServicioSeEncuentraDisponible())
            {
                DatosParaObtenerElNuevoQrConApiKey losDatos = Mapeador.MapeeLosDatosParaObtenerElNuevoQr();

                laRespuesta = elConsultante.ObtengaElNuevoQr(losDatos);
            }

            return laRespuesta;
        }
    }
}
