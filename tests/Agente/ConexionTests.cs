using System;
using System.Linq;
using System.Net;
using System.Threading;
using System.Windows.Forms;
using Evvelin.Firma.Fva.Cliente.UI;
using Evvelin.Firma.Fva.Cliente.UI.Comun;
using Newtonsoft.Json.Linq;
using Xunit;

namespace Tests.Agente
{
    /// <summary>
    /// The hub on the stand-in server (stubs/Servidor, 127.0.0.1:5080) and the software card (PIN 1234).
    /// </summary>
    public class ConexionTests
    {
        /// <summary>
        /// Routes the hub's calls as Sesiones.Vistas.Infraestructura.Vista does (that one also updates the
        /// tray and the console, which are not in this test).
        /// </summary>
        class VistaDelHub : Evvelin.Firma.Fva.Cliente.UI.Infraestructura.IVista
        {
            public EstadoDeConexion UltimoEstado;
            public void NotifiqueCambioDeEstado(EstadoDeConexion elAnterior, EstadoDeConexion elNuevo, TipoDeDesconexion elTipo) => UltimoEstado = elNuevo;
            public void SoliciteLaAutenticacion(SolicitudDeFirma laSolicitud) => Evvelin.Firma.Fva.Cliente.UI.Notificaciones.Autentica.Coordinador.Instancia().SoliciteLaAutenticacion(laSolicitud);
            public void SoliciteLaFirma(SolicitudDeFirma laSolicitud) => Evvelin.Firma.Fva.Cliente.UI.Notificaciones.Firma.Coordinador.Instancia().SoliciteLaFirma(laSolicitud);
            public void CierreLasVentanasDeFirmaYAutenticacionPorqueSeFirmoEnElMovil(int elId) { }
            public void ComuniqueDesconexionPorInactividad() { }
            public void ComuniqueDesconexionPorNuevoInicio() { }
            public void ComuniqueElMensajeDeFirmaNoRealizada() { }
            public void ActiveLaSolicitudDeNotificacionPorAccesibilidad() { }
        }

        static string Control(string laRuta, string elMetodo = "GET")
        {
            using (var elCliente = new WebClient())
                return elMetodo == "GET" ? elCliente.DownloadString("http://127.0.0.1:5080/control/" + laRuta) : elCliente.UploadString("http://127.0.0.1:5080/control/" + laRuta, "");
        }

        static T Espere<T>(Func<T> laCondicion) where T : class
        {
            for (int i = 0; i < 120; i++)
            {
                T elValor = laCondicion();
                if (elValor != null) return elValor;
                Thread.Sleep(250);
            }
            return null;
        }

        [Fact]
        public void UnaAutenticacionDelHubSeFirmaConLaTarjetaYSeDesconectaAlCerrarLaSesion()
        {
            // The card as the login takes it (Sesiones.Inicio.Coordinador): its reader, certificates and serial.
            Tarjeta laTarjeta = Evvelin.Firma.Fva.Cliente.UI.Controladores.Lectores.Instancia().ListeLosLectoresConTarjeta()[0].Tarjeta;
            Sesion.Instancia.IdDelDelLector = laTarjeta.Lector;
            Sesion.Instancia.CertificadoDeAutenticacion = laTarjeta.CertificadoDeAutenticacion.X509Certificado;
            Sesion.Instancia.CertificadoDeFirma = laTarjeta.CertificadoDeFirma.X509Certificado;
            Sesion.Instancia.NumeroDeSerieDeLaTarjeta = laTarjeta.NumeroDeSerieDeLaTarjeta;
            var laVista = new VistaDelHub();
            ComunicacionAlHub.Instancia.Vista = laVista;
            ComunicacionAlHub.Instancia.Conecte();
            Sesion.Instancia.Estado = EstadoDeConexion.Conectado;

            JToken laSolicitud = JArray.Parse(Control("hub/firme?tipo=autenticacion&utilizaMotorDeRiesgos=true", "POST"))[0];
            string elCodigo = (string)laSolicitud["CodigoCorrecto"];
            Form laVentana = Espere(() => Application.OpenForms.Cast<Form>().LastOrDefault(f => f is SolicitanteDeAutenticacion && f.Visible));
            Assert.NotNull(laVentana);
            laVentana.Invoke(new Action(() =>
            {
                new[] { "btnCodigo1", "btnCodigo2", "btnCodigo3" }.Select(n => (Button)laVentana.Controls.Find(n, true)[0]).Single(b => b.Text == elCodigo).PerformClick();
                ((TextBox)laVentana.Controls.Find("txtPin", true)[0]).Text = "1234";
                ((Button)laVentana.Controls.Find("btnFirmar", true)[0]).PerformClick();
            }));

            // The stand-in checks the chosen code and both signed hashes against the card's signing certificate.
            JToken elResultado = Espere(() => JArray.Parse(Control("hub/resultados")).FirstOrDefault(r => (int)r["IdDelaSolicitud"] == (int)laSolicitud["IdDeLaSolicitud"]));
            Assert.Equal(0, (int)elResultado["CodigoDeError"]);
            Assert.True((bool)elResultado["CodigoCorrecto"] && (bool)elResultado["FirmaDelDocumentoValida"] && (bool)elResultado["FirmaDelResumenValida"]);

            new Evvelin.Firma.Fva.Cliente.UI.Sesiones.Cierre.Coordinador().CierreSesion(laTarjeta.Lector);
            Assert.Equal(EstadoDeConexion.Desconectado, Sesion.Instancia.Estado);
            Assert.Equal(EstadoDeConexion.Desconectado, laVista.UltimoEstado);
        }
    }
}
