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

        /// <summary>The login's view (AplicacionSesiones.IVista): keeps what it was told instead of showing it.</summary>
        class VistaDelInicio : Evvelin.Firma.Fva.Cliente.UI.AplicacionSesiones.IVista
        {
            public string Aviso;
            public Tarjeta SoliciteLaTarjetaDelSuscriptor(System.Collections.Generic.List<Tarjeta> lasTarjetas) => lasTarjetas[0];
            public void ComuniqueErrorDeTarjetaInvalida() => Aviso = "tarjeta inválida";
            public void ComuniqueQueLaTarjetaEsRequerida() => Aviso = "tarjeta requerida";
            public void ComuniqueQueLaTarjetaSeRetiroAlConectar() => Aviso = "tarjeta retirada";
            public void ComuniqueRequisitosFaltantes(System.Collections.Generic.List<string> losRequisitos) => Aviso = string.Join("; ", losRequisitos);
            public void ComuniqueUrlDelHubNoEncontrada() => Aviso = "url del hub";
            public void SoliciteElPinAlUsuarioParaBorrarCertificadosNoValidos() => Aviso = "borrar certificados";
            public void ComuniqueElMensajeSiElComponenteEstaDesactualizado() => Aviso = "componente desactualizado";
            public void ComuniqueElEstadoDeLaTarjeta(Evvelin.Firma.Fva.Cliente.UI.ConsultasGaudi.RespuestaConsultasGaudi.ResultadoValidacionCertificado elResultado) => Aviso = "certificado " + elResultado.CodigoDeError;
            public void ComuniqueQueDebeInstalarDriverNuevo() => Aviso = "driver nuevo";
            public void ComuniqueQueNoTieneNingunDriverInstalado() => Aviso = "sin driver";
        }

        /// <summary>Runs a step on its own thread, as the program does, while this thread (the console's) pumps.</summary>
        static void Corra(Action elPaso)
        {
            var elHilo = new Thread(() => elPaso());
            elHilo.SetApartmentState(ApartmentState.STA);
            elHilo.Start();
            while (!elHilo.Join(50)) Application.DoEvents();
        }

        [Fact]
        public void ElInicioConLaTarjetaConectaAlHubConElSuscriptorDeLaTarjeta()
        {
            // Joined as Aplicacion joins it: the console, the hub's view, the tray, then the login coordinator.
            _ = FormularioConsola.laInstancia.Handle;
            ComunicacionAlHub.Instancia.Vista = new Evvelin.Firma.Fva.Cliente.UI.Sesiones.Vistas.Infraestructura.Vista();
            new CreadorDeUI().CreeElUI(new Evvelin.Firma.Fva.Cliente.UI.Sesiones.Vistas.Aplicacion.Vista());
            // Aplicacion starts the reader watcher before any login; its card watchers never end (an aborted one
            // shows an error box when xunit unloads the domain), so it is taken as started and not run here.
            Sesion.Instancia.MonitoreoActivo = true;
            var laVista = new VistaDelInicio();
            try
            {
                Corra(() => new Evvelin.Firma.Fva.Cliente.UI.Sesiones.Inicio.Coordinador(laVista).InicieSesion(true));

                Assert.Null(laVista.Aviso);
                Assert.Equal(EstadoDeConexion.Conectado, Sesion.Instancia.Estado);
                Assert.Equal("Ana Perez Mora", Sesion.Instancia.NombreDelSuscriptor);
                // The stand-in hub took the connection with the card's certificates.
                Assert.Contains(JObject.Parse(Suplentes.Control("estado", "GET"))["Hub"]["Conexiones"], c => (bool)c["Conectada"] && (string)c["Encabezados"]["NumeroDeSerieDeLaTarjeta"] == Sesion.Instancia.NumeroDeSerieDeLaTarjeta);
            }
            finally
            {
                Corra(() => new Evvelin.Firma.Fva.Cliente.UI.Sesiones.Cierre.Coordinador().CierreSesion(Sesion.Instancia.IdDelDelLector));
            }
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

        static Control elHiloDeLaInterfaz;

        /// <summary>
        /// The program's UI thread: the tray made as Aplicacion makes it, then its message loop. One for all the
        /// tests (under Mono two threads reading X events take each other's); a later test makes the tray there again.
        /// </summary>
        static void InicieElHiloDeLaInterfaz()
        {
            Action CreeElUI = () => new CreadorDeUI().CreeElUI(new Evvelin.Firma.Fva.Cliente.UI.Sesiones.Vistas.Aplicacion.Vista());
            if (elHiloDeLaInterfaz != null)
            {
                elHiloDeLaInterfaz.Invoke(CreeElUI);
                return;
            }
            var listo = new ManualResetEventSlim();
            var elHilo = new Thread(() =>
            {
                CreeElUI();
                elHiloDeLaInterfaz = new Control();
                elHiloDeLaInterfaz.CreateControl();
                listo.Set();
                Application.Run();
            });
            elHilo.SetApartmentState(ApartmentState.STA);
            elHilo.IsBackground = true;
            elHilo.Start();
            listo.Wait();
        }

        [Fact]
        public void UnaAutenticacionDelHubSeFirmaConLaTarjetaYSeDesconectaAlCerrarLaSesion()
        {
            // The hub's requests open their window on the UI thread (ActualizadorDeTray).
            InicieElHiloDeLaInterfaz();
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

            JToken laSolicitud = JArray.Parse(Suplentes.Control("hub/firme?tipo=autenticacion&utilizaMotorDeRiesgos=true", "POST"))[0];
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
            JToken elResultado = Espere(() => JArray.Parse(Suplentes.Control("hub/resultados", "GET")).FirstOrDefault(r => (int)r["IdDelaSolicitud"] == (int)laSolicitud["IdDeLaSolicitud"]));
            Assert.Equal(0, (int)elResultado["CodigoDeError"]);
            Assert.True((bool)elResultado["CodigoCorrecto"] && (bool)elResultado["FirmaDelDocumentoValida"] && (bool)elResultado["FirmaDelResumenValida"]);

            new Evvelin.Firma.Fva.Cliente.UI.Sesiones.Cierre.Coordinador().CierreSesion(laTarjeta.Lector);
            Assert.Equal(EstadoDeConexion.Desconectado, Sesion.Instancia.Estado);
            Assert.Equal(EstadoDeConexion.Desconectado, laVista.UltimoEstado);
        }

        [Fact]
        public void UnaDesconexionSinAvisoTambienDejaLaSesionDesconectada()
        {
            InicieElHiloDeLaInterfaz();
            // As the login leaves it when the card was pulled during its retries (Sesiones.Inicio.Coordinador).
            Sesion.Instancia.Estado = EstadoDeConexion.Conectado;
            Sesion.Instancia.DebeMostrarMesajeDeDesconectado = false;

            Corra(() => ActualizadorDeTray.Instancia().NotifiqueEstadoDesconectado(new TipoDeDesconexion()));

            Assert.Equal(EstadoDeConexion.Desconectado, Sesion.Instancia.Estado);
            Assert.True(Sesion.Instancia.DebeMostrarMesajeDeDesconectado);
        }

        [Fact]
        public void DosSolicitudesAbiertasSeCierranCadaUnaDesdeElMovilYUnaRepetidaNoAbreOtraVentana()
        {
            InicieElHiloDeLaInterfaz();
            var laAutenticacion = Evvelin.Firma.Fva.Cliente.UI.Notificaciones.Autentica.Coordinador.Instancia();
            var laFirma = Evvelin.Firma.Fva.Cliente.UI.Notificaciones.Firma.Coordinador.Instancia();
            laAutenticacion.SoliciteLaAutenticacion(Suplentes.Solicitud(9001));
            laFirma.SoliciteLaFirma(Suplentes.Solicitud(9002));
            // Sent again (Ctrl+Alt+S) while its window is open: that window comes forward, no second one opens.
            laFirma.SoliciteLaFirma(Suplentes.Solicitud(9002));
            var listo = new ManualResetEventSlim();
            ActualizadorDeTray.Instancia().EjecuteEnLaInterfaz(() => listo.Set());
            Espere(() => listo.IsSet ? "" : null);
            Form[] Abiertas() => Application.OpenForms.Cast<Form>().Where(f => (f is SolicitanteDeAutenticacion || f is SolicitanteDeFirma) && !f.IsDisposed).ToArray();
            Assert.NotNull(Espere(() => Abiertas().Length == 2 && Abiertas().All(f => f.Visible) ? "" : null));
            Assert.Single(Abiertas().OfType<SolicitanteDeFirma>());

            // The lower window, closed on the phone, goes while the upper one stays.
            laAutenticacion.CierreLaVentanaSiEsNecesarioPorqueSeFirmoEnElMovil(9001);
            Assert.NotNull(Espere(() => Abiertas().Length == 1 ? Abiertas()[0] as SolicitanteDeFirma : null));
            laFirma.CierreLaVentanaSiEsNecesarioPorqueSeFirmoEnElMovil(9002);
            Assert.NotNull(Espere(() => Abiertas().Length == 0 ? "" : null));
        }
    }
}
