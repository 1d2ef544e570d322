/*
 * Implements the application-session view by turning session events into tray updates, message
 * boxes and dialogs. Plain notices go straight to ComunicadorDeMensajes, with their text taken
 * from ConstructorDeMensajes. The connection-retry, certificate-removal and outdated-component
 * dialogs each open modally on a newly started thread. The calling method therefore returns before
 * the user closes them. The missing-requirements and connection-retry paths update the tray first,
 * passing this view along, and only then open their window. Card selection is the one call that
 * returns a value: it hands the list to SelectorDeCertificados and returns its choice.
 */
#pragma warning disable
using System.Collections.Generic;
using System.Threading;
using Evvelin.Firma.Fva.Cliente.UI.AplicacionSesiones;
using Evvelin.Firma.Fva.Cliente.UI.Comun;
using Evvelin.Firma.Fva.Cliente.UI.ConsultasGaudi;
using Evvelin.Firma.Fva.Cliente.UI.Infraestructura;
using Microsoft.VisualBasic.CompilerServices;
using RespuestaConsultasGaudi = Evvelin.Firma.Fva.Cliente.UI.ConsultasGaudi.RespuestaConsultasGaudi;


namespace Evvelin.Firma.Fva.Cliente.UI.Sesiones.Vistas.Aplicacion
{
    public class Vista : AplicacionSesiones.IVista
    {
        public void ComuniqueRequisitosFaltantes(List<string> losRequisitos)
        {
            //Se le informa al Tray el cambio de estado previo a mostrar la ventana, asi evitamos que se maneje el cierre de forma incorrecta
            ActualizadorDeTray.Instancia().ActualiceElTrayPorRequisitosFaltantes(this);
            // A new coordinator is built on every call and receives this view along with the list
            // of requirements.
            CoordinadorDeValidaciones controlador = new CoordinadorDeValidaciones();
            controlador.MuestreLaVentanaDeRequisitosFaltantes(losRequisitos, this);
        }

        public void ComuniqueUrlDelHubNoEncontrada()
        {
            string elMensaje;
            elMensaje = ConstructorDeMensajes.ObtengaElMensajeDeUrlNoEncontrada();
            ComunicadorDeMensajes.ComuniqueElMensajeDeError(elMensaje, "Error al iniciar la aplicación");
        }

        /// <summary>
        /// An invalid card leads only to the reconnection-retry dialog; the invalid-card text is
        /// built inside that dialog's thread, not here.
        /// </summary>
        public void ComuniqueErrorDeTarjetaInvalida()
        {
            MuestreLaVentanaDeReintentoDeConexion();
        }

        private void MuestreLaVentanaDeReintentoDeConexion()
        {
            ActualizadorDeTray.Instancia().ActualiceElTrayPorErrorAlConectar(this); //Siempre actualizamos el tray antes de mostrar la ventana, asi evitamos que haya problemas con el handler del cerrar.
            // ShowDialog blocks until the form closes, so it runs on its own thread; this method
            // returns right after Start without waiting for the user.
            var hilo = new Thread(() => MuestreVentanaDeReintentosDeConexiton());
            hilo.Start();
        }

        private void MuestreVentanaDeReintentosDeConexiton()
        {
            var elMensaje = ConstructorDeMensajes.ObtengaElMensajeDeTarjetaInvalida();
            // The form gets this view and the invalid-card text, which is built on the new thread
            // just before the form is created.
            FormularioDeReintentoDeConexion ventana = new FormularioDeReintentoDeConexion(this, elMensaje);
            ventana.ShowDialog();
        }

        public Tarjeta SoliciteLaTarjetaDelSuscriptor(List<Tarjeta> lasTarjetas)
        {
            // A fresh selector is built on every call, and nothing from an earlier choice is kept
            // here.
            SelectorDeCertificados selectorDeTarjeta = new SelectorDeCertificados();
            return selectorDeTarjeta.SoliciteLaTarjetaDelSuscriptor(lasTarjetas);
        }

        public void ComuniqueQueLaTarjetaEsRequerida()
        {
            ComunicadorDeMensajes.ComuniqueMensajeDeInformacion(ConstructorDeMensajes.ObtengaElMensajeDeTarjetaRequerida());
        }

        public void ComuniqueQueLaTarjetaSeRetiroAlConectar()
        {
            ComunicadorDeMensajes.ComuniqueMensajeDeInformacion(ConstructorDeMensajes.ObtengaElMensajeDeRetiroDeTarjeta());
        }

        public void SoliciteElPinAlUsuarioParaBorrarCertificadosNoValidos()
        {
            // This follows the retry dialog's pattern of a modal form on a new thread, but the
            // tray is not updated first, and the caller does not wait for the PIN entry.
            var hilo = new Thread(() => MuestreVentanaDeBorrarCertificados());
            hilo.Start();
        }

        private void MuestreVentanaDeBorrarCertificados()
        {
            BorrarCertificados ventana = new BorrarCertificados(this);
            ventana.ShowDialog();
        }

        public void ComuniqueElMensajeSiElComponenteEstaDesactualizado()
        {
            // No condition is tested here; every call starts a thread that shows the
            // outdated-component notice.
            var hilo = new Thread(() => ComuniqueElMensajeDeComponenteDesactualizadoThread());
            hilo.Start();
        }

        /// <summary>
        /// This method is public, so a direct call shows the notice modally and blocks the calling
        /// thread until it closes.
        /// </summary>
        public void ComuniqueElMensajeDeComponenteDesactualizadoThread()
        {
            NotificacionDeComponenteDesactualizado ventana = new NotificacionDeComponenteDesactualizado();
            ventana.ShowDialog();
        }

        public void ComuniqueElEstadoDeLaTarjeta(RespuestaConsultasGaudi.ResultadoValidacionCertificado elResultadoDeValidacion)
        {

            // The title and the body both come from the same error code in the validation result,
            // and Conversions.ToString turns whatever ConstructorDeMensajes returns into a string.
            string elTitulo = Conversions.ToString(ConstructorDeMensajes.ObtengaElTituloDeValidacionDeCertificado(elResultadoDeValidacion.CodigoDeError));
            ComunicadorDeMensajes.ComuniqueMensajeDeInformacion(Conversions.ToString(ConstructorDeMensajes.ObtengaElMensajeDeValidacionDeCertificado(elResultadoDeValidacion.CodigoDeError)), elTitulo);

        }

        public void ComuniqueQueDebeInstalarDriverNuevo()
        {

            string elTitulo = "Tarjeta Desconocida";
            // This uses the variant of the information message that includes support details, with
            // a fixed title.
            ComunicadorDeMensajes.ComuniqueMensajeDeInformacionConSoporte(Conversions.ToString(ConstructorDeMensajes.ObtengaElMensajeDeTarjetaDesconocida()), elTitulo);
        }

        public void ComuniqueQueNoTieneNingunDriverInstalado()
        {
            string elTitulo = "Validación";
            // Two CRLF pairs leave one blank line between the required-component text and the
            // contact text, so "A" and "B" are shown as "A\r\n\r\nB" in the large variant that
            // includes support details.
            ComunicadorDeMensajes.ComuniqueMensajeDeInformacionConSoporteGrande(Conversions.ToString(ConstructorDeMensajes.ObtengaElMensajeDeComponenteRequerido()) + "\r\n" + "\r\n" + Conversions.ToString(ConstructorDeMensajes.ObtengaElMensajeDeValidacionDeRequisitosContacto()), elTitulo);
        }

    }
}
