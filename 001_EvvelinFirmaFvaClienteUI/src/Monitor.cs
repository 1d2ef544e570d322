/*
 * Polls every two seconds on its own thread for smart-card readers being plugged in or removed,
 * and for a switch between a local and a remote desktop session. Each cycle compares the reader
 * list from Invocador with losLectoresConectados, matching IdLector case-insensitively. It adds or
 * removes at most one reader per direction per cycle, starting or stopping card monitoring through
 * Lectores. It also clears the session's reader for certificate deletion, and closes that form,
 * once the card in that reader is gone. InicieMonitoreo starts the thread once, and
 * DetengaElMonitoreo ends the loop.
 */
using System;
using System.Collections.Generic;
using System.Threading;
using System.Windows.Forms;
using Evvelin.Firma.Fva.Cliente.UI.Configuracion;
using Evvelin.Firma.Fva.Cliente.UI.Controladores;
using Evvelin.Firma.Fva.Cliente.UI.Interops.PKCS_11;

namespace Evvelin.Firma.Fva.Cliente.UI
{
    /// <summary>
    /// Simplemente monitorea si se quita o pone una tarjeta de la rojita.
    /// </summary>
    public class Monitor
    {
        /// <summary>
        /// Set once by InicieMonitoreo; while it is non-null, later calls start nothing.
        /// </summary>
        private Thread elHilo = null;
        /// <summary>
        /// Readers seen in earlier cycles; it is reset to empty when the thread starts, so readers
        /// present at startup are added one per cycle (three readers take about three cycles, or 6
        /// s).
        /// </summary>
        private List<IdentificadorUnicoLector> losLectoresConectados = null;
        /// <summary>
        /// Read only at the top of each cycle, so after it is cleared the current sleep and
        /// handling still finish.
        /// </summary>
        private bool seDebeMonitorear = false;
        /// <summary>
        /// The TerminalServerSession value from the last check, compared by
        /// ManejeCambioTipoDeConexion to detect a session switch.
        /// </summary>
        private bool estoyEnConexionRemota = false;

        public Monitor()
        {
            seDebeMonitorear = true;
            // Taking the starting value here means the first cycle does not count as a switch.
            estoyEnConexionRemota = SystemInformation.TerminalServerSession;
        }

        public event EventosDeLector.LectorDesconectado LectorDesconectado;

        public event EventosDeLector.TarjetaRetiradaDelLector TarjetaRetiradaDelLector;

        public event EventosDeLector.TarjetaInsertadaEnLector TarjetaInsertadaEnLector;

        public void InicieMonitoreo()
        {
            if (elHilo == null)
            {
                // This thread is not marked as background, so it keeps the process alive until the
                // loop ends.
                elHilo = new Thread(MonitoreLosPuertosUsbInicio);
                elHilo.Start();
            }
        }

        private void MonitoreLosPuertosUsbInicio()
        {
            try
            {
                // If this run throws, the list is reset and the loop started a second time; an
                // exception from that second run ends the thread.
                losLectoresConectados = new List<IdentificadorUnicoLector>();
                MonitoreeLosPuertosUSB();
            }
            catch (Exception)
            {
                losLectoresConectados = new List<IdentificadorUnicoLector>();
                MonitoreeLosPuertosUSB();
            }
        }

        private void MonitoreeLosPuertosUSB()
        {
            while (seDebeMonitorear)
            {
                try
                {
                    // The sleep comes before the work, so the first check runs 2 s after the
                    // start.
                    Thread.Sleep(TimeSpan.FromSeconds(2));
                    ManejeElEventoDetectado();
                }
                catch (SinLectoresException esle)
                {
                    // With no readers present the session for the current reader is closed before
                    // polling resumes on the next cycle.
                    DesconecteDelHubSiEstaConectado();
                    SeguimientoDelCliente.Escriba("Ocurrió un error en el monitoreo  de lectores.", esle.ToString());
                }
                catch (Exception e)
                {
                    // Other errors are only logged, so one failed cycle does not stop polling.
                    SeguimientoDelCliente.Escriba("Ocurrió un error en el monitoreo  de lectores.", e.ToString());
                }
            }
        }

        private void DesconecteDelHubSiEstaConectado()
        {
            new Sesiones.Cierre.Coordinador().CierreSesion(Sesion.Instancia.IdDelDelLector);
        }

        private void ManejeElEventoDetectado()
        {
            // When the session type changed, the list was just emptied and the interop restarted,
            // so reader and card handling wait for the next cycle.
            bool huboCambioDeConexion = ManejeCambioTipoDeConexion();
            List<IdentificadorUnicoLector> losLectores = ObtengaLosLectoresActuales();

            if (!huboCambioDeConexion)
            {
                // Removal runs before addition, so replacing reader A with B inside one poll
                // removes A and adds B in the same cycle.
                if (SeDesconectoUnLector(losLectores))
                {
                    ManejeLaDesconexionDelosLectores(losLectores);
                }
                if (SeConectoUnLector(losLectores))
                {
                    ManejeLaConexionDelosLectores(losLectores);
                }
                SiSeRetiroUnaTarjetaNotifique();
            }
        }

        private bool ManejeCambioTipoDeConexion()
        {
            // Holds the session type stored on the previous check.
            bool cambioElTipoDeConexion = estoyEnConexionRemota;
            bool estoyEnConexionRemotaNuevo = SystemInformation.TerminalServerSession;
            bool huboCambio = false;

            if (cambioElTipoDeConexion != estoyEnConexionRemotaNuevo)
            {
                estoyEnConexionRemota = estoyEnConexionRemotaNuevo;
                huboCambio = true;
                // Forgets every reader and restarts the interop, then blocks 5 s more, so the next
                // poll comes about 7 s later.
                DesconecteTodosLosLectores();
                Invocador.Instancia.ReinicieElInterop();
                Thread.Sleep(5000);
            }

            return huboCambio;
        }

        public void DesconecteTodosLosLectores()
        {
            // The loop walks a copy because removing from the list being enumerated would throw;
            // the net effect is an empty list.
            List<IdentificadorUnicoLector> todosLosLectores = new List<IdentificadorUnicoLector>(losLectoresConectados);

            foreach (IdentificadorUnicoLector lectorQueSeQuito in todosLosLectores)
            {
                losLectoresConectados.Remove(lectorQueSeQuito);
            }
        }

        private void SiSeRetiroUnaTarjetaNotifique()
        {
            List<string> tarjetasRetiradas = Invocador.Instancia.ListeLosLectoresSinTarjeta();

            // The reader names are compared case-insensitively; clearing the id before closing the
            // form means this only fires again once a new id is set.
            if (Sesion.Instancia.IdDelDelLectorParaBorrarCertificados is object && tarjetasRetiradas.Exists(c => string.Equals(c, Sesion.Instancia.IdDelDelLectorParaBorrarCertificados, StringComparison.OrdinalIgnoreCase)))
            {
                Sesion.Instancia.IdDelDelLectorParaBorrarCertificados = null;
                ManejoFormularios.CierreElFormularioDeBorrarCertificadosSiEstaAbierto();
            }
        }

        private bool EstaConectado()
        {
            return Sesion.Instancia.Estado == Comun.EstadoDeConexion.Conectado | Sesion.Instancia.Estado == Comun.EstadoDeConexion.Conectando;
        }

        private void ManejeLaConexionDelosLectores(List<IdentificadorUnicoLector> losLectores)
        {
            // Takes the first current reader whose IdLector is not yet known.
            IdentificadorUnicoLector elLector = ObtengaElLectorConectado(losLectores);
            AgruegueElLector(elLector);
            ActiveElMonitoreoDeTarjetas(elLector);
        }

        private void ManejeLaDesconexionDelosLectores(List<IdentificadorUnicoLector> losLectores)
        {
            // The Descripcion, not the IdLector, is what identifies the reader for card
            // monitoring.
            IdentificadorUnicoLector elLector = ObtengaElLectorDesconectado(losLectores);
            ElimineElLector(elLector);
            DetengaElMonitoreoDeTarjetas(elLector.Descripcion);
        }

        private void DetengaElMonitoreoDeTarjetas(string elIdDelLector)
        {
            Lector elLector = new Lector(elIdDelLector);
            Lectores.Instancia().DetengaElMonitoreoDeTarjetas(elIdDelLector);
        }

        private void ActiveElMonitoreoDeTarjetas(IdentificadorUnicoLector elIdDelLector)
        {
            Lector elLector = new Lector(elIdDelLector.Descripcion);
            Lectores.Instancia().MonitoreeLasTarjetas(elLector);
        }

        /// <summary>
        /// Only clears the flag; it does not wait for the thread to finish.
        /// </summary>
        internal void DetengaElMonitoreo()
        {
            seDebeMonitorear = false;
        }

        /// <summary>
        /// Example: known {A}, current {a, B}: "a" matches A case-insensitively, B is new, so the
        /// result is true.
        /// </summary>
        private bool SeConectoUnLector(List<IdentificadorUnicoLector> losLectoresActuales)
        {
            foreach (IdentificadorUnicoLector lectorActual in losLectoresActuales)
            {
                if (!losLectoresConectados.Exists(c => string.Equals(c.IdLector, lectorActual.IdLector, StringComparison.OrdinalIgnoreCase)))
                {
                    return true;
                }
            }
            return false;
        }

        private void ElimineElLector(IdentificadorUnicoLector elLectorDesconectado)
        {
            // The object comes from this same list, so the default Remove comparison finds it.
            losLectoresConectados.Remove(elLectorDesconectado);
        }

        private void AgruegueElLector(IdentificadorUnicoLector elLectorConectado)
        {
            losLectoresConectados.Add(elLectorConectado);
        }

        /// <summary>
        /// Returns null if every known reader is still present; it is called only after
        /// SeDesconectoUnLector found a missing one in the same list.
        /// </summary>
        private IdentificadorUnicoLector ObtengaElLectorDesconectado(List<IdentificadorUnicoLector> losLectoresEncontrados)
        {
            foreach (IdentificadorUnicoLector lectorConectado in losLectoresConectados)
            {
                if (!losLectoresEncontrados.Exists(c => string.Equals(c.IdLector, lectorConectado.IdLector, StringComparison.OrdinalIgnoreCase)))
                {
                    return lectorConectado;
                }
            }
            return null;
        }

        /// <summary>
        /// Returns null if no current reader is new; it is called only after SeConectoUnLector
        /// returned true for the same list.
        /// </summary>
        private IdentificadorUnicoLector ObtengaElLectorConectado(List<IdentificadorUnicoLector> losLectoresEncontrados)
        {
            IdentificadorUnicoLector elLectorRetorno = null;
            foreach (IdentificadorUnicoLector lectorEncontrado in losLectoresEncontrados)
            {
                if (!losLectoresConectados.Exists(c => string.Equals(c.IdLector, lectorEncontrado.IdLector, StringComparison.OrdinalIgnoreCase)))
                {
                    elLectorRetorno = lectorEncontrado;
                    break;
                }
            }
            return elLectorRetorno;
        }

        private bool SeDesconectoUnLector(List<IdentificadorUnicoLector> losLectoresActuales)
        {
            foreach (IdentificadorUnicoLector lectorConectado in losLectoresConectados)
            {
                if (!losLectoresActuales.Exists(c => string.Equals(c.IdLector, lectorConectado.IdLector, StringComparison.OrdinalIgnoreCase)))
                {
                    return true;
                }
            }
            return false;
        }

        private List<IdentificadorUnicoLector> ObtengaLosLectoresActuales()
        {
            return Invocador.Instancia.ObtengaLosLectoresConectadosParaMonitoreoDeLectores();
        }
    }
}
