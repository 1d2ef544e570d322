/*
 * Starts the tray agent: the constructor runs the whole startup in a fixed order. It sets TLS 1.2,
 * starts certificate installation, creates the application view, seeds the current year, builds
 * the UI options, wires the infrastructure view into the hub and hands the view to the tray
 * updater. Reader monitoring and an automatic login start only when a driver is installed; the
 * console and Windows menu options follow, and the update and certificate monitor starts last.
 */
using System;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.Net;
using System.Security.Policy;
using System.Threading;
using System.Windows.Forms;
using Evvelin.Firma.Fva.Cliente.UI.Comun;
using Evvelin.Firma.Fva.Cliente.UI.ConsultasGaudi;
using Evvelin.Firma.Fva.Cliente.UI.Controladores;
using Evvelin.Firma.Fva.Cliente.UI.Sesiones.Inicio;
using Evvelin.Firma.Fva.Cliente.UI.Sesiones.Vistas.Aplicacion;
using Evvelin.Firma.Fva.Cliente.UI.Sesiones.Vistas.Infraestructura;
using Evvelin.Firma.Fva.Cliente.UI.Configuracion;
using RespuestaConsultasGaudi = Evvelin.Firma.Fva.Cliente.UI.ConsultasGaudi.RespuestaConsultasGaudi;

namespace Evvelin.Firma.Fva.Cliente.UI
{
    public class Aplicacion : ApplicationContext
    {
        public const string NombreDeLaAplicacion = "Agente GAUDI";


        Lectores elControladorDeLectores;
        Sesiones.Vistas.Aplicacion.Vista laVistaParaAplicacion;
        Sesiones.Vistas.Infraestructura.Vista laVistaParaInfraestructura;
              
        public Aplicacion(ReadOnlyCollection<string> losComandos)
        {            
            // Set before anything else, so later requests through ServicePointManager use TLS 1.2;
            // the setting is process-wide.
            ServicePointManager.SecurityProtocol = SecurityProtocolType.Tls12;
            InstaleCertificadosDeFirmaDeCodigoSiEsNecesario();
            CreeLaVistaParaAplicacion();            
            ObtengaElAnioActualThread();
            List<IOpcion> lasOpciones = ConstruyaElUI();
            CreeLaVistaParaInfraestructura();
            AgregueLaVistaParaReintentar();
            // With no driver installed neither reader monitoring nor a login is started, but the
            // console and menus still are.
            if (Sesion.Instancia.TieneInstaladoAlMenosUnDriver)
            {
                // Monitoring starts before the login attempt.
                Lectores.Instancia().InicieElMonitoreoDeLectoresYTarjetas();
                if (DebeIniciarSesion(losComandos))
                {
                    IntenteIniciarSesion();
                }
            }
            CreeLaInstanciaDeConsola(lasOpciones);
            IntenteCrearLasOpcionesEnMenuDeWindows();
            MonitorDeActualizacionEInstalacionDeCertificados.Instancia().InicieMonitoreo();
        }
        void InstaleCertificadosDeFirmaDeCodigoSiEsNecesario()
        {
            new InstaladorDeCertificados().InstaleCertificadosDeFirmaDeCodigoSiEsNecesarioThread();
        }

        private bool DebeIniciarSesion(ReadOnlyCollection<string> losComandos)
        {
            CoordinadorDeValidaciones elCoordinador = new CoordinadorDeValidaciones();
            List<string> losRequisitosFaltantes = elCoordinador.ValideLosRequisitos();
            // Two command-line arguments block the automatic login, whatever the checks find;
            // otherwise every requirement must pass and the session must be set to start
            // automatically. The requirements are checked even when the argument count alone
            // decides.
            return losComandos.Count != 2
                   && elCoordinador.SeCumplenTodosLosRequisitosAlInciar(losRequisitosFaltantes)
                   && Sesion.Instancia.TipoDeInicio == TipoDeInicio.Automatico;
        }

        private void AgregueLaVistaParaReintentar()
        {
            // Reads the static field directly, which does not create the updater, so it must
            // already exist here; this view is what its reconnect toast receives.
            ActualizadorDeTray.laInstancia.laVista = this.laVistaParaAplicacion;
        }

        private void IntenteIniciarSesion()
        {
            Sesiones.Inicio.Coordinador coordinador = new Sesiones.Inicio.Coordinador(this.laVistaParaAplicacion);
            coordinador.InicieSesionThread(false, true);        
        }

        private void CreeLaVistaParaAplicacion()
        {
            this.laVistaParaAplicacion = new Sesiones.Vistas.Aplicacion.Vista();                       
        }

        private List<IOpcion> ConstruyaElUI()
        {
            return new CreadorDeUI().CreeElUI(laVistaParaAplicacion);            
        }

        private void CreeLaVistaParaInfraestructura()
        {
            this.laVistaParaInfraestructura = new Sesiones.Vistas.Infraestructura.Vista();
            ComunicacionAlHub.Instancia.Vista = this.laVistaParaInfraestructura;
        }

        private void CreeLaInstanciaDeConsola(List<IOpcion> lasOpciones)
        {
            // Show then Hide creates the form's window while keeping it out of sight, so later
            // calls reach a live form.
            FormularioConsola.laInstancia.Show();
            FormularioConsola.laInstancia.Hide();
            FormularioConsola.laInstancia.Opacity = 100;
            FormularioConsola.laInstancia.GuardeLasOpciones(lasOpciones);
            // The Consola tray option is enabled only once the console exists.
            ActualizadorDeTray.laInstancia.HabiliteLaOpcionConsola();
        }

        private void IntenteCrearLasOpcionesEnMenuDeWindows()
        {
            try
            {
                new CreadorDeOpcionesEnWindows().IntenteCrearLasOpcionesEnMenuDeWindows();                
            }
            catch (Exception e)
            {
                // A failure here is logged and startup goes on.
                string elMensaje = "Ocurrió un error al generar las opciones en el menú de windows";
                SeguimientoDelCliente.Escriba(elMensaje, e.ToString());
            }
        }

        private void ObtengaElAnioActualThread()
        {            
            // The local year is set first so AnioActual has a value at once; the thread replaces
            // it only when the query succeeds, otherwise the local year stays.
            Sesion.Instancia.AnioActual = DateTime.Now.Year; 
            // A foreground thread, so it keeps the process alive until the query returns.
            new Thread(a0 => this.ObtengaElAnioActual()).Start();
        }

        private void ObtengaElAnioActual()
        {
            RespuestaConsultasGaudi.ResultadoConsulta laRespuesta = new ConsultasGaudi.Coordinador().ObtengaElAnioActual();
            if (laRespuesta.FueExitoso)
            {
                Sesion.Instancia.AnioActual = laRespuesta.Anio;
            }
        }
    }
}
