using System;
using Evvelin.Firma.Fva.Cliente.UI;
using Evvelin.Firma.Fva.Cliente.UI.Comun;
using Evvelin.Firma.Fva.Cliente.UI.Configuracion;
using Xunit;

namespace Tests.Agente
{
    public class ConfiguracionTests
    {
        // The user's start-up choices outlive the Repositorio that saved them (kept per user).
        [Fact]
        public void LasPreferenciasDeInicioSeConservanParaElUsuario()
        {
            // The current values are read first so the finally block can restore them after the
            // test changes them.
            var antes = new Repositorio();
            TipoDeInicio elInicio = antes.ObtengaLaConfiguracionDelTipoInicio();
            InicioAtajosDelTeclado losAtajos = antes.ObtengaLaConfiguracionDelInicioAtajosDelTeclado();
            try
            {
                antes.EstablezcaLaConfiguracionDeTipoDeInicio(TipoDeInicio.Automatico);
                antes.EstablezcaLaConfiguracionDeAtajosDelTeclado(InicioAtajosDelTeclado.Deshabilitado);

                // A second Repositorio that reads the same values shows they outlive the instance
                // that wrote them.
                var despues = new Repositorio();
                Assert.Equal(TipoDeInicio.Automatico, despues.ObtengaLaConfiguracionDelTipoInicio());
                Assert.Equal(InicioAtajosDelTeclado.Deshabilitado, despues.ObtengaLaConfiguracionDelInicioAtajosDelTeclado());
            }
            finally
            {
                antes.EstablezcaLaConfiguracionDeTipoDeInicio(elInicio);
                antes.EstablezcaLaConfiguracionDeAtajosDelTeclado(losAtajos);
            }
        }

        // Configuración on the card: the service's hash signed with PIN 1234 gives the token that saves
        // accessibility; without it nothing is saved (stand-in server and software card).
        [Fact]
        public void LaAccesibilidadSeGuardaConElTokenDeLaTarjetaYSeLeeDeNuevo()
        {
            // Sets the session's signing certificate and subscriber identification, and clears any
            // configuration token so the first save has no token.
            Sesion.Instancia.CertificadoDeFirma = Suplentes.Certificado("firma");
            Sesion.Instancia.IdentificacionDelSuscriptor = "CPF-01-0101-0101";
            Sesion.Instancia.TokenAutenticacionConfiguracion = null;
            var elCoordinador = new Evvelin.Firma.Fva.Cliente.UI.Configuracion.Accesibilidad.Coordinador();
            bool laActual = elCoordinador.ObtengaLaConfiguracion();
            // With no token the save returns false. Asking for the flipped value means a real
            // change is being attempted.
            Assert.False(elCoordinador.ActualiceLaConfiguracion(!laActual));

            // The request carries the hash to sign. It is signed on the software card with PIN
            // 1234 without prompting, then the signed hash and the request id complete the
            // authentication.
            var laSolicitud = elCoordinador.SoliciteLaAutenticacion();
            var laFirma = new FirmadorDigital().FirmeElHashSinSolicitarElPin(laSolicitud.HashAFirmar, "1234");
            var laRespuesta = elCoordinador.CompleteLaAutenticacion(
                Evvelin.Firma.Fva.Cliente.UI.Tray.Opciones.Configuracion.Mapeador.MapeeLosDatosParaCompletarLaSolicitudSinError(laFirma.HashFirmado, laSolicitud.IdSolicitud));
            Assert.True(laRespuesta.FueExitosa);
            // The second save succeeds only after the returned token is stored in the session
            // here.
            Sesion.Instancia.TokenAutenticacionConfiguracion = laRespuesta.Token;

            Assert.True(elCoordinador.ActualiceLaConfiguracion(!laActual));
            // A fresh coordinator reads the setting back and must see the flipped value.
            Assert.Equal(!laActual, new Evvelin.Firma.Fva.Cliente.UI.Configuracion.Accesibilidad.Coordinador().ObtengaLaConfiguracion());
        }
    }
}
