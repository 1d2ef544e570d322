/*
 * Keeps a ClickOnce-deployed client up to date. A background thread sleeps for a configured number
 * of hours, installs code-signing certificates if needed, then checks for an update. If an update
 * exists it applies it, restarts the application and ends the current process.
 * ActualiceSiExisteUnaActualizacion runs one immediate check on a separate thread and installs
 * certificates only when an update is found. Errors are written to SeguimientoDelCliente.
 */
using System;
using System.Deployment.Application;
using System.Threading;
using System.Windows.Forms;
using Microsoft.VisualBasic.CompilerServices;
using Evvelin.Firma.Fva.Cliente.UI.Configuracion;
using Evvelin.Firma.Fva.Cliente.UI.Infraestructura.Servicio;

namespace Evvelin.Firma.Fva.Cliente.UI
{
    public class MonitorDeActualizacionEInstalacionDeCertificados
    {
        /// <summary>
        /// Created on the first call to Instancia and reused afterwards.
        /// </summary>
        private static MonitorDeActualizacionEInstalacionDeCertificados laInstancia;
        private Thread elHilo = null;

        public static MonitorDeActualizacionEInstalacionDeCertificados Instancia()
        {
            if (laInstancia == null)
            {
                laInstancia = new MonitorDeActualizacionEInstalacionDeCertificados();
            }
            return laInstancia;
        }

        public void InicieMonitoreo()
        {
            if (elHilo == null)
            {
                elHilo = new Thread(MonitoreeLasActualizacionesYInstalacionDeCertificados);
                // A background thread, so it does not keep the process alive on exit.
                elHilo.IsBackground = true;
                elHilo.Start();
            }
        }

        public void ActualiceSiExisteUnaActualizacion()
        {
            // Each call starts a new thread and one check.
            Thread unHilo = new Thread(Actualice);
            unHilo.Start();
        }

        private void Actualice()
        {
            try
            {
                // When the application is not network-deployed through ClickOnce, nothing happens.
                if (ApplicationDeployment.IsNetworkDeployed)
                {
                    ApplicationDeployment ad = ApplicationDeployment.CurrentDeployment;
                    if (ad.CheckForUpdate())
                    {
                        InstaleCertificadosDeFirmaDeCodigoSiEsNecesario();
                        ad.Update();
                        // Restart launches a new instance, and Exit(0) then ends this process at
                        // once.
                        Application.Restart();
                        Environment.Exit(0);
                    }
                }
            }
            catch (Exception ex)
            {
                SeguimientoDelCliente.Escriba("Ocurrió un error al intentar actualizar.", ex.ToString());
            }
        }

        private void MonitoreeLasActualizacionesYInstalacionDeCertificados()
        {
            try
            {
                // The sleep comes first, so the first check waits one full interval after start.
                while (ApplicationDeployment.IsNetworkDeployed)
                {
                    Thread.Sleep(ObtengaElTiempoDeActualizacion());
                    InstaleCertificadosDeFirmaDeCodigoSiEsNecesario();
                    ApplicationDeployment ad = ApplicationDeployment.CurrentDeployment;
                    if (ad.CheckForUpdate())
                    {
                        ad.Update();
                        Application.Restart();
                        Environment.Exit(0);
                    }
                }
            }
            catch (Exception e)
            {
                SeguimientoDelCliente.Escriba("Ocurrió un error en el monitoreo de las actualizaciones.", e.ToString());
                // After logging, monitoring resumes by calling this method again, which starts
                // with a fresh sleep.
                MonitoreeLasActualizacionesYInstalacionDeCertificados();
            }
        }

        private void InstaleCertificadosDeFirmaDeCodigoSiEsNecesario()
        {
            InstaladorDeCertificados elInstalador = new InstaladorDeCertificados();
            elInstalador.InstaleCertificadosDeFirmaDeCodigoSiEsNecesario();
        }

        private static int ObtengaElTiempoDeActualizacion()
        {
            int tiempo;
            try
            {
                // Converts hours to milliseconds; for example 6 h gives 6·60·60·1000 = 21,600,000.
                // The checked context throws at 597 h or more, since the result passes
                // int.MaxValue, and that is handled by the catch.
                tiempo = checked(Conversions.ToInteger(new Consultante().ObtengaElTiempoDeVerificacionDeActualizacionEnHoras()) * 60 * 60 * 1000);
            }
            catch (Exception e)
            {
                SeguimientoDelCliente.Escriba("Ocurrió un error en el monitoreo de las actualizaciones al consultar los parametros.", e.ToString());
                // Waits 21,600,000 ms (6 h) before asking for the setting again.
                Thread.Sleep(21600000);
                tiempo = ObtengaElTiempoDeActualizacion();
            }
            return tiempo;
        }
    }
}
