using System;
using System.Text.RegularExpressions;
using System.Threading;
using System.Windows.Forms;
using Evvelin.Firma.Fva.Cliente.UI;
using Evvelin.Firma.Fva.Cliente.UI.Comun;
using Evvelin.Firma.Fva.Cliente.UI.Tray.Opciones;
using Xunit;
using Aut = Evvelin.Firma.Fva.Cliente.UI.Autenticacion;

namespace Tests.Agente
{
    // Login with a mobile token through the coordinator, against the stand-in (stubs/Servidor, started by .ci/test);
    // the phone is played through the stand-in's control endpoint.
    public class AutenticacionTests
    {
        [Fact]
        public void ElInicioConElMovilAprobadoDejaElTokenEnLaSesion()
        {
            var elCoordinador = new Aut.Coordinador();
            var laSolicitud = elCoordinador.SoliciteLaAutenticacion("01-0101-0101");
            Assert.True(laSolicitud.FueExitosaLaSolicitud);
            // As FormularioDeAutenticacion does on loading: the session keeps the request's token and expiry.
            Mapeador.MapeeLosDatosDelToken(laSolicitud.Token, laSolicitud.FechaExpiracionDelToken);
            Assert.False(elCoordinador.ConsulteLaSolicitud("01-0101-0101").SeRealizo);

            var elId = Regex.Match(Suplentes.Control("movil/solicitudes", "GET"), "\"Id\":(\\d+)[^}]*\"CodigoDeVerificacion\":\"" + laSolicitud.CodigoDeVerificacion + "\"");
            Suplentes.Control("movil/" + elId.Groups[1].Value + "/aprobar", "POST");
            var laRespuesta = elCoordinador.ConsulteLaSolicitud("01-0101-0101");
            Assert.True(laRespuesta.SeRealizo && laRespuesta.FueExitosa);
            Mapeador.MapeeLosDatosDelToken(laRespuesta.TokenDeAutenticacion);
            Assert.Equal(laSolicitud.Token, Sesion.Instancia.TokenAutenticacion);
            Assert.True(ValidacionToken.ObtengaSiElTokenEstaActivo());
            // Past its expiry the token no longer counts: ValidacionToken's watcher logs out, as the Desconectar
            // option does, so that Conectar offers the login options again.
            _ = FormularioConsola.laInstancia.Handle;
            new CreadorDeUI().CreeElUI(new Evvelin.Firma.Fva.Cliente.UI.Sesiones.Vistas.Aplicacion.Vista());
            Sesion.Instancia.ModoDeConexion = ModoDeConexion.Movil;
            ValidacionToken.CierreSesionCuandoElTokenNoEsteActivoThread();
            Sesion.Instancia.FechaExpiracionToken = DateTime.Now.AddSeconds(-1);
            Assert.False(ValidacionToken.ObtengaSiElTokenEstaActivo());
            for (int i = 0; i < 100 && Sesion.Instancia.TokenAutenticacion != null; i++) { Application.DoEvents(); Thread.Sleep(50); }
            Assert.Null(Sesion.Instancia.TokenAutenticacion);
            Assert.Equal(ModoDeConexion.Ninguno, Sesion.Instancia.ModoDeConexion);
        }
    }
}
