/*
 * Keeps the tray icon, its tooltip, its context menu, the console's buttons and pop-up toasts in
 * step with the session's connection state. Callers share one instance through Instancia().
 * EstablezcaElTray must run first, on the UI thread, to hand over the tray and create the control
 * that later calls are marshalled through. Most public updates first pass themselves to
 * LoPasoAlHiloDeLaInterfaz, which reruns them synchronously on the UI thread when called from
 * elsewhere, and then set the icon, the text and menu items found by name. State changes read and
 * write the shared Sesion.Instancia, so the disconnect notice and cleanup happen once per
 * connected session.
 */
using Evvelin.Firma.Fva.Cliente.UI.AplicacionSesiones;
using Evvelin.Firma.Fva.Cliente.UI.Comun;
using Evvelin.Firma.Fva.Cliente.UI.My.Resources;
using Evvelin.Firma.Fva.Cliente.UI.Tray.Opciones;
using System;
using System.Drawing;
using System.Linq;
using System.Threading;
using System.Windows.Forms;

namespace Evvelin.Firma.Fva.Cliente.UI
{
    class ActualizadorDeTray
    {
        NotifyIcon elTray;
        /// <summary>
        /// Filled by Instancia() on first use; Aplicacion reads the field directly, which does not
        /// create it.
        /// </summary>
        public static ActualizadorDeTray laInstancia; 
        /// <summary>
        /// Each new toast overwrites these fields, so they hold only the latest one.
        /// </summary>
        NotificacionToast NotificacionToast;
        NotificacionToastReconectar NotificacionToastReconectar;
        /// <summary>
        /// Passed to the reconnect toast; Aplicacion assigns it at startup, and it is null until
        /// then.
        /// </summary>
        public IVista laVista;
        /// <summary>
        /// A control made on the UI thread together with the tray. Under Mono the tray, the console
        /// and the notices may only be touched on that thread, so the updates that come from the
        /// hub's, the login's and other threads are handed to it.
        /// </summary>
        Control laInterfaz;

        /// <summary>
        /// Private, so instances come only from Instancia().
        /// </summary>
        private ActualizadorDeTray()
        {
        }        

        public static ActualizadorDeTray Instancia()
        {
            // Created on the first call; every later call returns the same object.
            if (laInstancia == null)
            {
                laInstancia = new ActualizadorDeTray();
            }

            return laInstancia;
        }

        public void EstablezcaElTray( NotifyIcon elTray)
        {
            this.elTray = elTray;
            // The control is created on the calling thread, which becomes the thread later updates
            // are handed to; CreateControl forces its window handle so InvokeRequired and Invoke
            // work although it is never shown.
            this.laInterfaz = new Control();
            this.laInterfaz.CreateControl();
        }

        /// <summary>
        /// From a thread other than the UI thread, runs the action on the UI thread, waits for it
        /// and answers true; on the UI thread it answers false and the caller does the work itself.
        /// </summary>
        bool LoPasoAlHiloDeLaInterfaz(Action laAccion)
        {
            // Before EstablezcaElTray there is no control, so the work runs on whatever thread
            // called.
            if (this.laInterfaz == null || !this.laInterfaz.InvokeRequired)
            {
                return false;
            }
            // Invoke blocks until the action finishes; the action calls the same public method
            // again, which on the UI thread sees InvokeRequired false and does the work.
            this.laInterfaz.Invoke(laAccion);
            return true;
        }

        /// <summary>
        /// Queues the action on the UI thread, without waiting for it.
        /// </summary>
        public void EjecuteEnLaInterfaz(Action laAccion)
        {
            // Needs EstablezcaElTray to have run; this also queues when already on the UI thread.
            this.laInterfaz.BeginInvoke(laAccion);
        }

        public void ManejeElCambioDeEstado( EstadoDeConexion elEstadoAnterior,  EstadoDeConexion elNuevoEstado,  TipoDeDesconexion tipoDeDesconexion)
        {
            // Re-enters on the UI thread, so the Notifique methods below run there too;
            // NotifiqueEstadoReconectando does not marshal by itself.
            if (LoPasoAlHiloDeLaInterfaz(() => ManejeElCambioDeEstado(elEstadoAnterior, elNuevoEstado, tipoDeDesconexion))) return;

            if (elNuevoEstado == EstadoDeConexion.Desconectado)
            {
                NotifiqueEstadoDesconectado(tipoDeDesconexion);
            }
            else if (elNuevoEstado == EstadoDeConexion.Reconectando)
            {
                NotifiqueEstadoReconectando(tipoDeDesconexion);
            }
            else if (elNuevoEstado == EstadoDeConexion.Conectado & elEstadoAnterior == EstadoDeConexion.Reconectando)
            {
                // Only a return from Reconectando is announced; Desconectado to Conectado, for
                // example, matches no branch and changes nothing.
                NotifiqueEstadoConectado();
            }
        }

        public void NotifiqueEstadoConectado()
        {
            if (LoPasoAlHiloDeLaInterfaz(() => NotifiqueEstadoConectado())) return;
            // Menu and console buttons go first, then tooltip and icon, then a toast naming the
            // subscriber from the session.
            ActualiceElMenuPorConexion();
            AsigneElTextoInformativo("Agente GAUDI *** (Conectado Tarjeta)");
            CambieElIconoAConectado();
            MuestreLaNotificacionToast(string.Format("{0} ha iniciado sesión exitosamente", Sesion.Instancia.NombreDelSuscriptor));
        }

        public void NotifiqueEstadoReconectando(TipoDeDesconexion tipoDeDesconexion)
        {
            // Acts only while the session still counts as Conectado and leaves the state as it is,
            // so a later disconnect still passes the check in NotifiqueEstadoDesconectado.
            if (Sesion.Instancia.Estado == EstadoDeConexion.Conectado)
            {
                AsigneElTextoInformativo("Agente GAUDI (Reconectando)");
                CambieElIconoAReconectando();
                MuestreLaNotificacionToast("La conexión con el servicio se perdió. Se intentará restablecer lo antes posible.");
            }
        }

        public void NotifiqueEstadoDesconectado(TipoDeDesconexion tipoDeDesconexion)
        {
            if (LoPasoAlHiloDeLaInterfaz(() => NotifiqueEstadoDesconectado(tipoDeDesconexion))) return;
            // Menu and console buttons are reset on every call, even when the session was already
            // disconnected.
            ActualiceElMenuPorDesconexion();
            // Only the first disconnect of a connected session goes further; the state is set to
            // Desconectado below, so a repeated call stops here.
            if (Sesion.Instancia.Estado == EstadoDeConexion.Conectado)
            {
                // Tooltip, icon and state follow the disconnect on both branches, shown or silent.
                AsigneElTextoInformativo("Agente GAUDI ** (Desconectado)");
                CambieElIconoADesconectado();
                Sesion.Instancia.Estado = EstadoDeConexion.Desconectado;
                // A false flag skips just this one toast and is set back to true, so the next
                // disconnect is shown.
                if (Sesion.Instancia.DebeMostrarMesajeDeDesconectado)
                {
                    // A lost connection gets the toast with a reconnect button and its message, a
                    // user logout a fixed reminder, and any other type its own message.
                    if (tipoDeDesconexion.tipoDeDesconexion == TipoDeDesconexionEnum.desconexionPorPerdidaDeConexion)
                    {
                        MuestreLaNotificacionToastConBotonReconectar(tipoDeDesconexion.mensajeDesconexion);
                    }
                    else if (tipoDeDesconexion.tipoDeDesconexion == TipoDeDesconexionEnum.desconexionPorUsuario)
                    {
                        MuestreLaNotificacionToast("Se ha cerrado sesión, recuerde retirar su tarjeta.");
                    }
                    else
                    {
                        MuestreLaNotificacionToast(tipoDeDesconexion.mensajeDesconexion);
                    }
                }
                else
                {
                    Sesion.Instancia.DebeMostrarMesajeDeDesconectado = true;
                }
                // This cleanup runs whether or not a toast was shown.
                Sesion.Instancia.ModoDeConexion = ModoDeConexion.Ninguno;
                EliminadorToken.ElimineElTokenDeAutenticacion();
            }
        }

        /// <summary>
        /// Needs EstablezcaElTray first and touches the tray on the calling thread.
        /// </summary>
        public void OculteElTray()
        {
            this.elTray.Visible = false;
        }

        public void ActualiceElTrayPorRequisitosFaltantes(IVista laVista)
        {
            // Error state: problem tooltip, error icon, Conectar disabled and a disabled
            // Reintentar added if absent; HabiliteLaOpcionReintentar enables it later.
            if (LoPasoAlHiloDeLaInterfaz(() => ActualiceElTrayPorRequisitosFaltantes(laVista))) return;
            AsigneElTextoInformativo("Agente GAUDI (Problemas de conexión)");
            DeshabiliteLaOpcion("Conectar");
            CambieElIconoAError();
            AgregueLaOpcionReintentarSiNoExiste(laVista, false);
        }

        public void ActualiceElTrayPorErrorAlConectar(IVista laVista)
        {
            // Reaches the same end state as ActualiceElTrayPorRequisitosFaltantes, in a different
            // order.
            if (LoPasoAlHiloDeLaInterfaz(() => ActualiceElTrayPorErrorAlConectar(laVista))) return;
            AsigneElTextoInformativo("Agente GAUDI (Problemas de conexión)");
            CambieElIconoAError() ;
            AgregueLaOpcionReintentarSiNoExiste(laVista, false);
            DeshabiliteLaOpcion("Conectar");
        }

        public void ActualiceElTrayPorRequisitosCorregidos()
        {
            if (LoPasoAlHiloDeLaInterfaz(() => ActualiceElTrayPorRequisitosCorregidos())) return;
            // Undoes the error state, but the tooltip keeps whatever text it had.
            ElimineLaOpcionDeReintentar();
            CambieElIconoADesconectado();
            HabiliteLaOpcion("Conectar");
        }

        public void HabiliteLaOpcionReintentar()
        {
            if (LoPasoAlHiloDeLaInterfaz(() => HabiliteLaOpcionReintentar())) return;
            HabiliteLaOpcion("Reintentar");
        }

        public void DesHabiliteLaOpcionConsola()
        {
            if (LoPasoAlHiloDeLaInterfaz(() => DesHabiliteLaOpcionConsola())) return;
            DeshabiliteLaOpcion("Consola");
        }

        public void HabiliteLaOpcionConsola()
        {
            if (LoPasoAlHiloDeLaInterfaz(() => HabiliteLaOpcionConsola())) return;
            HabiliteLaOpcion("Consola");
        }

        void ElimineLaOpcionDeReintentar()
        {
            // The string indexer gives null when no item has that name, and
            // IntenteEliminarLaOpcion then does nothing.
            ContextMenu elMenu = this.elTray.ContextMenu;
            MenuItem LaOpcion = elMenu.MenuItems["Reintentar"];
            IntenteEliminarLaOpcion(LaOpcion, elMenu);
        }

        /// <summary>
        /// Changes the menu on the calling thread, so callers must already be on the UI thread.
        /// </summary>
        public void ElimeLaOpcionDeConectar()
        {
            ContextMenu elMenu = this.elTray.ContextMenu;
            MenuItem LaOpcion = elMenu.MenuItems["Conectar"];
            IntenteEliminarLaOpcion(LaOpcion, elMenu);
        }

        void IntenteEliminarLaOpcion(MenuItem LaOpcion, ContextMenu elMenu)
        {
            if (LaOpcion != null)
            {
                elMenu.MenuItems.Remove(LaOpcion);
            }
        }

        public void AgregueLaOpcionReintentarSiNoExiste(IVista laVista, bool habilitada)
        {
            // The name check keeps a second Reintentar from being added.
            if (!elTray.ContextMenu.MenuItems.ContainsKey("Reintentar"))
            {
                AgregueLaOpcionReintentar(laVista, habilitada);
            }
        }

        void AgregueLaOpcionReintentar(IVista laVista, bool habilitada)
        {
            MenuItem item = new Reintentar(laVista).Valor;
            item.Enabled = habilitada;
            // Inserts just above the last item: with five items the index is 4. The menu must hold
            // at least one item, or the index is -1.
            var index = this.elTray.ContextMenu.MenuItems.Count - 1;
            this.elTray.ContextMenu.MenuItems.Add(index, item);
        }

        public void AgregueLaOpcionConectar()
        {
            // Built with a fresh application view, not with laVista.
            MenuItem item = new Conectar(new Evvelin.Firma.Fva.Cliente.UI.Sesiones.Vistas.Aplicacion.Vista()).Valor;

            // Disabled while connected, and also while Reintentar is present, matching the error
            // state where Conectar is disabled.
            if (Sesion.Instancia.Estado == EstadoDeConexion.Conectado)
            {
                item.Enabled = false;
            }
            // Goes above the last three items: with six items the index is 3, so it lands fourth;
            // the menu needs at least three items.
            var index = this.elTray.ContextMenu.MenuItems.Count - 3;
            if (this.elTray.ContextMenu.MenuItems.ContainsKey("Reintentar"))
            {
                item.Enabled = false;
            }
            this.elTray.ContextMenu.MenuItems.Add(index, item);
        }

        void CambieElIconoAConectado()
        {
            // The Icon constructor picks the image in the resource nearest the system small-icon
            // size; every call builds a new Icon.
            this.elTray.Icon = new Icon(My.Resources.Resources.firma_digital_conectado,  SystemInformation.SmallIconSize);
        }

        void CambieElIconoAError()
        {
            this.elTray.Icon = new Icon(My.Resources.Resources.firma_digital_error,  SystemInformation.SmallIconSize);
        }

        void CambieElIconoADesconectado()
        {
            this.elTray.Icon = new Icon(My.Resources.Resources.firma_digital_desconectado,  SystemInformation.SmallIconSize);
        }

        void CambieElIconoAReconectando()
        {
            this.elTray.Icon = new Icon(My.Resources.Resources.firma_digital_reconectando, SystemInformation.SmallIconSize);
        }

        /// <summary>
        /// Runs on the UI thread, as every caller does; the toast shows without blocking it and
        /// closes itself.
        /// </summary>
        void MuestreLaNotificacionToastThread( string elDetalle)
        {
            this.NotificacionToast = new NotificacionToast();
            this.NotificacionToast.AccessibleName = "Agente GAUDI";
            this.NotificacionToast.AccessibleDescription = elDetalle;
            this.NotificacionToast.RTInformacion.Text = elDetalle;
            this.NotificacionToast.Show();
            
        }

        void MuestreLaNotificacionToastConBotonReconectarThread( string elDetalle)
        {
            // The reconnect toast gets laVista as it is at this moment.
            this.NotificacionToastReconectar = new NotificacionToastReconectar(this.laVista);
            this.NotificacionToastReconectar.AccessibleName = "Agente GAUDI";
            this.NotificacionToastReconectar.AccessibleDescription = elDetalle;
            this.NotificacionToastReconectar.RTInformacion.Text = elDetalle;
            this.NotificacionToastReconectar.Show();
            
        }

        /// <summary>
        /// Each toast is a form of its own, so earlier toasts can stay open at the same time.
        /// </summary>
        void MuestreLaNotificacionToast( string elDetalle)
        {
            this.MuestreLaNotificacionToastThread(elDetalle);
        }

        void MuestreLaNotificacionToastConBotonReconectar( string elDetalle)
        {
            this.MuestreLaNotificacionToastConBotonReconectarThread(elDetalle);
        }

        void AsigneElTextoInformativo( string elTexto)
        {
            this.elTray.Text = elTexto;
        }

        void ActualiceElMenuPorConexion()
        {
            // Each tray option is paired with the matching console button so both offer the same
            // choices; FormularioConsola.laInstancia must exist.
            this.HabiliteLaOpcion("Desconectar");
            FormularioConsola.laInstancia.HabiliteElBotonDesconectar();
            this.DeshabiliteLaOpcion("Conectar");
            FormularioConsola.laInstancia.DeshabiliteElBotonConectar();
            // Mi Cuenta sits inside the Ayuda submenu, which a top-level Find would miss, so it
            // goes through the Ayuda walk.
            this.HabiliteLaOpcionMiCuenta("Mi Cuenta");
            FormularioConsola.laInstancia.HabiliteElBotonMiCuenta();
            // Configuración is enabled only for a card connection; in other modes it keeps its
            // previous state.
            if (Sesion.Instancia.ModoDeConexion == ModoDeConexion.Tarjeta)
            {
                this.HabiliteLaOpcion("Configuración");
                FormularioConsola.laInstancia.HabiliteElBotonConfigurar();
            }
        }

        void ActualiceElMenuPorDesconexion()
        {
            this.HabiliteLaOpcion("Conectar");
            FormularioConsola.laInstancia.HabiliteElBotonConectar();
            // On disconnect Configuración is disabled whatever the mode.
            this.DeshabiliteLaOpcion("Configuración");
            FormularioConsola.laInstancia.DeshabiliteElBotonConfigurar();
            this.DeshabiliteLaOpcion("Desconectar");
            FormularioConsola.laInstancia.DeshabiliteElBotonDesconectar();
            this.DeshabiliteLaOpcionMiCuenta("Mi Cuenta");
            FormularioConsola.laInstancia.DeshabiliteElBotonMiCuenta();
        }

        public void ActualiceElMenuPorCambioDeEstado( EstadoDeConexion elNuevoEstado)
        {
            if (LoPasoAlHiloDeLaInterfaz(() => ActualiceElMenuPorCambioDeEstado(elNuevoEstado))) return;
            // Shows no toast and leaves Sesion.Instancia untouched; any state other than these two
            // changes nothing.
            if (elNuevoEstado == EstadoDeConexion.Conectado)
            {
                ActualiceElMenuPorConexion();
                CambieElIconoAConectado();
                AsigneElTextoInformativo("Agente GAUDI (Conectado Móvil)");
            }
            else if (elNuevoEstado == EstadoDeConexion.Desconectado)
            {
                ActualiceElMenuPorDesconexion();
                CambieElIconoADesconectado();
                AsigneElTextoInformativo("Agente GAUDI ** (Desconectado)");
            }
        }

        void DeshabiliteLaOpcionMiCuenta( string elNombre)
        {
            this.IntenteDeshabilitarLaOpcionEnAyuda(elNombre);
        }

        public void IntenteDeshabilitarLaOpcionEnAyuda( string elNombreDelSubItem)
        {
            ContextMenu elMenu = this.elTray.ContextMenu;
            try
            {
                // Walks every top-level item; in each one named Ayuda every sub-item with the
                // given name is disabled. CompareString with false compares binary, so case
                // matters.
                foreach (MenuItem SuLista in elMenu.MenuItems)
                {
                    if (Microsoft.VisualBasic.CompilerServices.Operators.CompareString((string)SuLista.Name, "Ayuda", false) == 0)
                    {
                        // Any exception is dropped, leaving the menu as far as the loop got and
                        // the caller unaware.
                        try
                        {
                            foreach (MenuItem subItem in SuLista.MenuItems)
                            {
                                if (Microsoft.VisualBasic.CompilerServices.Operators.CompareString((string)subItem.Name, elNombreDelSubItem, false) == 0)
                                {
                                    subItem.Enabled = false;
                                }
                            }
                        }
                        catch (Exception ex)
                        {
                        }
                    }
                }
            }
            catch (Exception ex)
            {
            }
        }

        void HabiliteLaOpcionMiCuenta( string elNombre)
        {
            this.IntenteHabilitarLaOpcionEnAyuda(elNombre);
        }

        public void IntenteHabilitarLaOpcionEnAyuda( string elNombreDelSubItem)
        {
            ContextMenu elMenu = this.elTray.ContextMenu;
            try
            {
                // Same walk as IntenteDeshabilitarLaOpcionEnAyuda, setting Enabled to true.
                foreach (MenuItem SuLista in elMenu.MenuItems)
                {
                    if (Microsoft.VisualBasic.CompilerServices.Operators.CompareString((string)SuLista.Name, "Ayuda", false) == 0)
                    {
                        try
                        {
                            foreach (MenuItem subItem in SuLista.MenuItems)
                            {
                                if (Microsoft.VisualBasic.CompilerServices.Operators.CompareString((string)subItem.Name, elNombreDelSubItem, false) == 0)
                                {
                                    subItem.Enabled = true;
                                }
                            }
                        }
                        catch (Exception ex)
                        {
                        }
                    }
                }
            }
            catch (Exception ex)
            {
            }
        }

        void HabiliteLaOpcion( string elNombre)
        {
            ContextMenu elMenu = this.elTray.ContextMenu;
            // Find with false searches top-level items only; FirstOrDefault takes the first match
            // or null, so an unknown name changes nothing.
            IntenteHabilitarLaOpcion(elMenu.MenuItems.Find(elNombre, false).FirstOrDefault());
        }

        void IntenteHabilitarLaOpcion( MenuItem LaOpcion)
        {
            if (LaOpcion != null)
            {
                LaOpcion.Enabled = true;
            }
        }

        void DeshabiliteLaOpcion( string elNombre)
        {
            ContextMenu elMenu = this.elTray.ContextMenu;
            IntenteDeshabilitarLaOpcion(elMenu.MenuItems.Find(elNombre, false).FirstOrDefault());
        }

        void IntenteDeshabilitarLaOpcion( MenuItem LaOpcion)
        {
            if (LaOpcion != null)
            {
                LaOpcion.Enabled = false;
            }
        }

        public void ElimineLaOpcionReintentarSiExiste()
        {
            if (LoPasoAlHiloDeLaInterfaz(() => ElimineLaOpcionReintentarSiExiste())) return;
            // With no Reintentar present the call does nothing.
            if (elTray.ContextMenu.MenuItems.ContainsKey("Reintentar"))
            {
                ElimineLaOpcionDeReintentar();
            }
        }
    }
}
