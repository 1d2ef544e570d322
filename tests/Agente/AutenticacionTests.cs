using System;
using System.Text.RegularExpressions;
using Evvelin.Firma.Fva.Cliente.UI;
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
            // Past its expiry the token no longer counts (ValidacionToken then logs out).
            Sesion.Instancia.FechaExpiracionToken = DateTime.Now.AddSeconds(-1);
            Assert.False(ValidacionToken.ObtengaSiElTokenEstaActivo());
            Sesion.Instancia.TokenAutenticacion = null;
        }
    }
}
