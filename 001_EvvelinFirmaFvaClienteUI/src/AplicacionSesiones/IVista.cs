/*
 * Contract that the session logic uses to talk to the user about the smart card: choosing among
 * the detected cards, asking for a PIN, and reporting missing requirements, drivers, the hub
 * address and certificate status.
 */
using System.Collections.Generic;
using Evvelin.Firma.Fva.Cliente.UI.Comun;
using Evvelin.Firma.Fva.Cliente.UI.ConsultasGaudi.RespuestaConsultasGaudi;

namespace Evvelin.Firma.Fva.Cliente.UI.AplicacionSesiones
{
    public interface IVista
    {
        /// <summary>
        /// Receives every card that was found and returns the single card chosen for the
        /// subscriber.
        /// </summary>
        Tarjeta SoliciteLaTarjetaDelSuscriptor(List<Tarjeta> lasTarjetas);

        void ComuniqueErrorDeTarjetaInvalida();

        void ComuniqueQueLaTarjetaEsRequerida();

        void ComuniqueQueLaTarjetaSeRetiroAlConectar();

        void ComuniqueRequisitosFaltantes(List<string> losRequisitos);

        void ComuniqueUrlDelHubNoEncontrada();

        void SoliciteElPinAlUsuarioParaBorrarCertificadosNoValidos();

        void ComuniqueElMensajeSiElComponenteEstaDesactualizado();

        void ComuniqueElEstadoDeLaTarjeta(ResultadoValidacionCertificado elResultadoDeValidacion);

        void ComuniqueQueDebeInstalarDriverNuevo();

        void ComuniqueQueNoTieneNingunDriverInstalado();
    }
}
