/*
 * Builds and runs the main console window: a fixed 800×500 form of rounded buttons for signing,
 * validating, connecting, disconnecting, mobile registration, PIN unlock, configuration, account
 * and help. Requests reach the same private methods from three paths: button clicks, global
 * Ctrl+Alt hot keys delivered to WndProc, and public methods that other threads call, which
 * marshal onto the UI thread with Invoke. Connect, disconnect, configuration and account actions
 * do not open forms themselves; they run a named option taken from the list given to
 * GuardeLasOpciones. Connection changes arrive through ActualicePorCambioDeEstado, which sets
 * button states, hot keys, the status dot and the texts from the shared Sesion.Instancia. The
 * dialog methods share the debeMostrar flag, so only one of their modal dialogs runs at a time.
 * The form is reached through the static laInstancia and is hidden, not closed, when the user
 * closes it.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Runtime.CompilerServices;
using System.Windows.Forms;
using Evvelin.Firma.Fva.Cliente.UI.Comun;
using Evvelin.Firma.Fva.Cliente.UI.ConsultaAccesibilidad;
using Microsoft.VisualBasic.CompilerServices;
using Opciones = Evvelin.Firma.Fva.Cliente.UI.Comun.Opciones;

namespace Evvelin.Firma.Fva.Cliente.UI
{
    /// <summary>
    /// Inherits FormularioBase. InitializeComponent assigns the controls through the event-wiring
    /// properties below, so every click handler is already attached when the constructor returns.
    /// </summary>
    internal class FormularioConsola : FormularioBase
    {
        /// <summary>
        /// Cached form returned by laInstancia; it is replaced with a new one when it is null or
        /// disposed.
        /// </summary>
        private static FormularioConsola instanciaFormularioConsola;
        /// <summary>
        /// Exposed through PermiteLaInstancia. Only OnFormClosing writes it, and only with true.
        /// </summary>
        private static bool laInstanciacion = true;

        /// <summary>
        /// Backing fields for the controls whose property setters move an event handler from the
        /// old control to the new one.
        /// </summary>
        private PictureBox _pbBanner;
        private BotonRedondeado _btnFirmar;
        private BotonRedondeado _btnValidadFirmas;
        private BotonRedondeado _btnRegistroMovil;
        private BotonRedondeado _btnDesbloqueoPinMovil;
        private BotonRedondeado _btnConectar;
        private BotonRedondeado _btnDesconectar;
        private BotonRedondeado _btnConfiguracion;
        private BotonRedondeado _btnCuenta;
        private BotonRedondeado _BtnAyuda;
        private BotonRedondeado _btnCerrar;

        /// <summary>
        /// The constructor sets this to false and nothing changes it afterwards, so OnFormClosing
        /// writes laInstanciacion = true on every close attempt.
        /// </summary>
        private bool laCancelacionDeLaInstanciacion;
        /// <summary>
        /// Modifier mask for RegisterHotKey, meaning Ctrl plus Alt. The RegisterHotKey calls pass
        /// the same value 3 as a literal, so the two must be changed together.
        /// </summary>
        const int LaTeclaControlMasAlt = 0x0003;
        /// <summary>
        /// The WM_HOTKEY message id. WndProc compares each message against it and then reads the
        /// hot key id from WParam.
        /// </summary>
        const int laTeclaRapida = 0x0312;

        // Define los métodos de la dll que vamos a invocar
        [System.Runtime.InteropServices.DllImportAttribute("user32.dll")]
        public static extern int SendMessage(IntPtr hWnd, int Msg, IntPtr wParam, IntPtr lParam);
        [System.Runtime.InteropServices.DllImportAttribute("user32.dll")]
        public static extern bool ReleaseCapture();

        /// <summary>
        /// These two values, used with ReleaseCapture, let a left-drag on the banner move the
        /// window. The mouse capture is dropped and a non-client button-down on the caption is
        /// sent, so Windows runs its own window-move loop.
        /// </summary>
        public const int WM_NCLBUTTONDOWN = 0xA1;
        public const int HT_CAPTION = 0x2;
        /// <summary>
        /// Set by GuardeLasOpciones and searched by name in ObtengaLaOpcion. It must be set before
        /// any connect, disconnect, configuration or account action runs.
        /// </summary>
        private List<IOpcion> lasOpciones;
        /// <summary>
        /// Re-entrancy guard shared by every Muestre… method; it is false while one of their
        /// dialogs is running. ShowDialog keeps pumping messages, so without the guard a hot key
        /// reaching WndProc during a dialog would open a second dialog on top of it.
        /// </summary>
        private bool debeMostrar;

        /// <summary>
        /// Designer container that Dispose releases. InitializeComponent never assigns it, so the
        /// null check in Dispose skips it.
        /// </summary>
        private System.ComponentModel.IContainer components;


        /// <summary>
        /// The setter detaches the handler from the control being replaced and attaches it to the
        /// new one, so reassigning a control never leaves the handler on two controls. Synchronized
        /// locks the instance during the swap.
        /// </summary>
        internal virtual PictureBox pbBanner
        {
            get => _pbBanner;

            [MethodImpl(MethodImplOptions.Synchronized)]
            set
            {
                MouseEventHandler value2 = pbBanner_MouseMove;
                PictureBox pbBanner = _pbBanner;
                if (pbBanner != null)
                {
                    pbBanner.MouseMove -= value2;
                }

                _pbBanner = value;
                pbBanner = _pbBanner;
                if (pbBanner != null)
                {
                    pbBanner.MouseMove += value2;
                }
            }
        }

        /// <summary>
        /// Plain auto-properties: assigning them attaches no handler.
        /// </summary>
        internal virtual System.Windows.Forms.Label lblConexion { get; [MethodImpl(MethodImplOptions.Synchronized)] set; }

        internal virtual System.Windows.Forms.Label lblColorDelPunto { get; [MethodImpl(MethodImplOptions.Synchronized)] set; }

        internal virtual System.Windows.Forms.Label lblNombre { get; [MethodImpl(MethodImplOptions.Synchronized)] set; }

        /// <summary>
        /// The button properties from here to btnCerrar follow the pbBanner pattern, using Click
        /// instead of MouseMove, and each one routes to its matching _Click handler.
        /// </summary>
        internal virtual BotonRedondeado btnFirmar
        {
            get => _btnFirmar;

            [MethodImpl(MethodImplOptions.Synchronized)]
            set
            {
                EventHandler value2 = btnFirmar_Click;
                BotonRedondeado btnFirmar = _btnFirmar;
                if (btnFirmar != null)
                {
                    btnFirmar.Click -= value2;
                }

                _btnFirmar = value;
                btnFirmar = _btnFirmar;
                if (btnFirmar != null)
                {
                    btnFirmar.Click += value2;
                }
            }
        }

        internal virtual BotonRedondeado btnValidadFirmas
        {
            get => _btnValidadFirmas;

            [MethodImpl(MethodImplOptions.Synchronized)]
            set
            {
                EventHandler value2 = btnValidadFirmas_Click;
                BotonRedondeado btnValidadFirmas = _btnValidadFirmas;
                if (btnValidadFirmas != null)
                {
                    btnValidadFirmas.Click -= value2;
                }

                _btnValidadFirmas = value;
                btnValidadFirmas = _btnValidadFirmas;
                if (btnValidadFirmas != null)
                {
                    btnValidadFirmas.Click += value2;
                }
            }
        }

        internal virtual BotonRedondeado btnRegistroMovil
        {
            get => _btnRegistroMovil;

            [MethodImpl(MethodImplOptions.Synchronized)]
            set
            {
                EventHandler value2 = btnRegistroMovil_Click;
                BotonRedondeado btnRegistroMovil = _btnRegistroMovil;
                if (btnRegistroMovil != null)
                {
                    btnRegistroMovil.Click -= value2;
                }

                _btnRegistroMovil = value;
                btnRegistroMovil = _btnRegistroMovil;
                if (btnRegistroMovil != null)
                {
                    btnRegistroMovil.Click += value2;
                }
            }
        }

        internal virtual BotonRedondeado btnDesbloqueoPinMovil
        {
            get => _btnDesbloqueoPinMovil;

            [MethodImpl(MethodImplOptions.Synchronized)]
            set
            {
                EventHandler value2 = btnDesbloqueoPinMovil_Click;
                BotonRedondeado btnDesbloqueoPinMovil = _btnDesbloqueoPinMovil;
                if (btnDesbloqueoPinMovil != null)
                {
                    btnDesbloqueoPinMovil.Click -= value2;
                }

                _btnDesbloqueoPinMovil = value;
                btnDesbloqueoPinMovil = _btnDesbloqueoPinMovil;
                if (btnDesbloqueoPinMovil != null)
                {
                    btnDesbloqueoPinMovil.Click += value2;
                }
            }
        }

        internal virtual BotonRedondeado btnConectar
        {
            get => _btnConectar;

            [MethodImpl(MethodImplOptions.Synchronized)]
            set
            {
                EventHandler value2 = btnConectar_Click;
                BotonRedondeado btnConectar = _btnConectar;
                if (btnConectar != null)
                {
                    btnConectar.Click -= value2;
                }

                _btnConectar = value;
                btnConectar = _btnConectar;
                if (btnConectar != null)
                {
                    btnConectar.Click += value2;
                }
            }
        }

        internal virtual BotonRedondeado btnDesconectar
        {
            get => _btnDesconectar;

            [MethodImpl(MethodImplOptions.Synchronized)]
            set
            {
                EventHandler value2 = btnDesconectar_Click;
                BotonRedondeado btnDesconectar = _btnDesconectar;
                if (btnDesconectar != null)
                {
                    btnDesconectar.Click -= value2;
                }

                _btnDesconectar = value;
                btnDesconectar = _btnDesconectar;
                if (btnDesconectar != null)
                {
                    btnDesconectar.Click += value2;
                }
            }
        }

        internal virtual BotonRedondeado btnConfiguracion
        {
            get => _btnConfiguracion;

            [MethodImpl(MethodImplOptions.Synchronized)]
            set
            {
                EventHandler value2 = btnConfiguracion_Click;
                BotonRedondeado btnConfiguracion = _btnConfiguracion;
                if (btnConfiguracion != null)
                {
                    btnConfiguracion.Click -= value2;
                }

                _btnConfiguracion = value;
                btnConfiguracion = _btnConfiguracion;
                if (btnConfiguracion != null)
                {
                    btnConfiguracion.Click += value2;
                }
            }
        }

        internal virtual BotonRedondeado btnCuenta
        {
            get => _btnCuenta;

            [MethodImpl(MethodImplOptions.Synchronized)]
            set
            {
                EventHandler value2 = btnCuenta_Click;
                BotonRedondeado btnCuenta = _btnCuenta;
                if (btnCuenta != null)
                {
                    btnCuenta.Click -= value2;
                }

                _btnCuenta = value;
                btnCuenta = _btnCuenta;
                if (btnCuenta != null)
                {
                    btnCuenta.Click += value2;
                }
            }
        }

        internal virtual BotonRedondeado BtnAyuda
        {
            get => _BtnAyuda;

            [MethodImpl(MethodImplOptions.Synchronized)]
            set
            {
                EventHandler value2 = BtnAyuda_Click;
                BotonRedondeado BtnAyuda = _BtnAyuda;
                if (BtnAyuda != null)
                {
                    BtnAyuda.Click -= value2;
                }

                _BtnAyuda = value;
                BtnAyuda = _BtnAyuda;
                if (BtnAyuda != null)
                {
                    BtnAyuda.Click += value2;
                }
            }
        }

        internal virtual BotonRedondeado btnCerrar
        {
            get => _btnCerrar;

            [MethodImpl(MethodImplOptions.Synchronized)]
            set
            {
                EventHandler value2 = btnCerrar_Click;
                BotonRedondeado btnCerrar = _btnCerrar;
                if (btnCerrar != null)
                {
                    btnCerrar.Click -= value2;
                }

                _btnCerrar = value;
                btnCerrar = _btnCerrar;
                if (btnCerrar != null)
                {
                    btnCerrar.Click += value2;
                }
            }
        }

        /// <summary>
        /// Label1–Label4 are the bold section headings, and lblLineaPrincipal is a one-pixel-high
        /// divider under the user and status line.
        /// </summary>
        internal virtual System.Windows.Forms.Label lblLineaPrincipal { get; [MethodImpl(MethodImplOptions.Synchronized)] set; }

        internal virtual System.Windows.Forms.Label Label1 { get; [MethodImpl(MethodImplOptions.Synchronized)] set; }

        internal virtual System.Windows.Forms.Label Label2 { get; [MethodImpl(MethodImplOptions.Synchronized)] set; }

        internal virtual System.Windows.Forms.Label Label3 { get; [MethodImpl(MethodImplOptions.Synchronized)] set; }

        internal virtual System.Windows.Forms.Label Label4 { get; [MethodImpl(MethodImplOptions.Synchronized)] set; }

        /// <summary>
        /// BotonRedondeado1–10 are disabled grey buttons with no handler. Each sits a few pixels
        /// right of and below a real button and is behind it in z-order, because it is added to
        /// Controls later. Example: btnFirmar is at (44,199) and BotonRedondeado1 at (49,205), an
        /// offset of 5 and 6 pixels.
        /// </summary>
        internal virtual BotonRedondeado BotonRedondeado1 { get; [MethodImpl(MethodImplOptions.Synchronized)] set; }

        internal virtual BotonRedondeado BotonRedondeado2 { get; [MethodImpl(MethodImplOptions.Synchronized)] set; }

        internal virtual BotonRedondeado BotonRedondeado3 { get; [MethodImpl(MethodImplOptions.Synchronized)] set; }

        internal virtual BotonRedondeado BotonRedondeado4 { get; [MethodImpl(MethodImplOptions.Synchronized)] set; }

        internal virtual BotonRedondeado BotonRedondeado5 { get; [MethodImpl(MethodImplOptions.Synchronized)] set; }

        internal virtual BotonRedondeado BotonRedondeado6 { get; [MethodImpl(MethodImplOptions.Synchronized)] set; }

        internal virtual BotonRedondeado BotonRedondeado7 { get; [MethodImpl(MethodImplOptions.Synchronized)] set; }

        internal virtual BotonRedondeado BotonRedondeado8 { get; [MethodImpl(MethodImplOptions.Synchronized)] set; }

        internal virtual BotonRedondeado BotonRedondeado9 { get; [MethodImpl(MethodImplOptions.Synchronized)] set; }

        internal virtual BotonRedondeado BotonRedondeado10 { get; [MethodImpl(MethodImplOptions.Synchronized)] set; }

        /// <summary>
        /// txtConexion holds the connection status text and txtNombre the subscriber. Both are
        /// borderless read-only text boxes with AccessibleName prefixes, and their text is set by
        /// VerifiqueLaConexionDelAgente and the two subscriber methods.
        /// </summary>
        internal virtual TextBox txtConexion { get; [MethodImpl(MethodImplOptions.Synchronized)] set; }

        internal virtual TextBox txtNombre { get; [MethodImpl(MethodImplOptions.Synchronized)] set; }

        public static bool PermiteLaInstancia
        {
            get
            {
                return laInstanciacion;
            }
        }

        /// <summary>
        /// The Load, FormClosing and VisibleChanged handlers are hooked before InitializeComponent.
        /// debeMostrar is set only after it, so no dialog can open while the controls are still
        /// being built.
        /// </summary>
        public FormularioConsola()
            : base()
        {
            this.Load += FormularioConsola_Load;
            this.FormClosing += Formulario_Closing;
            this.VisibleChanged += FormularioConsola_VisibleChanged;
            laCancelacionDeLaInstanciacion = false;
            this.InitializeComponent();
            debeMostrar = true;
        }


        /// <summary>
        /// Only a left-button drag moves the window. MouseMove reports the held button, so the move
        /// loop starts on the first movement after the press.
        /// </summary>
        private void pbBanner_MouseMove(object sender, MouseEventArgs e)
        {
            if (e.Button == MouseButtons.Left)
            {
                ReleaseCapture();
                SendMessage(this.Handle, WM_NCLBUTTONDOWN, new IntPtr(HT_CAPTION), IntPtr.Zero);
            }
        }

        /// <summary>
        /// Stores the caller's list by reference, so later changes the caller makes to that list
        /// are seen by ObtengaLaOpcion.
        /// </summary>
        public void GuardeLasOpciones(List<IOpcion> lasOpciones)
        {
            this.lasOpciones = lasOpciones;
        }

        /// <summary>
        /// This override runs before the FormClosing event handlers, so laInstanciacion is set
        /// before Formulario_Closing decides whether to cancel. It is set even when the close ends
        /// up cancelled.
        /// </summary>
        protected override void OnFormClosing(FormClosingEventArgs e)
        {
            if (this.laCancelacionDeLaInstanciacion == false)
            {
                 laInstanciacion = true;
            }
            base.OnFormClosing(e);
        }

        /// <summary>
        /// The first call, or any call after Cierrese or Cierrese2 has disposed the form, builds a
        /// fresh form and runs InitializeComponent again. That new form has no options until
        /// GuardeLasOpciones is called again.
        /// </summary>
        public static FormularioConsola laInstancia
        {
            get
            {
                if (instanciaFormularioConsola == null || instanciaFormularioConsola.IsDisposed)
                    instanciaFormularioConsola = new FormularioConsola();
                return instanciaFormularioConsola;
            }
        }

        private void btnConfiguracion_Click(object sender, EventArgs e)
        {
            this.MuestreElFormularioDeConfiguracion();
        }

        private void btnCuenta_Click(object sender, EventArgs e)
        {
            this.MuestreElFormularioDeMiCuenta();
        }

        /// <summary>
        /// Handles the global hot keys registered on this.Handle. Example: Ctrl+Alt+F was
        /// registered with id 3, so WM_HOTKEY arrives with WParam 3 and opens the signing flow.
        /// </summary>
        protected override void WndProc(ref Message elMensajeDeTeclaRapida)
        {
            // Base processing runs first, so ordinary messages behave as usual; only WM_HOTKEY
            // gets the extra handling.
            base.WndProc(ref elMensajeDeTeclaRapida);

            if (elMensajeDeTeclaRapida.Msg == laTeclaRapida)
            {
                // Hot keys fire while another application has focus, so the console is activated
                // before any dialog opens over it.
                this.Activate();
                switch (elMensajeDeTeclaRapida.WParam.ToInt64())
                {
                    // Id 1 (Ctrl+Alt+A) re-enables the tray's console entry, then restores and
                    // focuses a window found by this form's title.
                    case 1:
                        ActualizadorDeTray.laInstancia.HabiliteLaOpcionConsola();
                        this.InicieLaConsola();
                        break;

                    // Ids 2–5 are the C, F, V and D keys registered on Load. Ids 6 and 7 (R, P)
                    // are registered only while connected, and id 8 (S) only after
                    // HabiliteAtajosDeTecladoDeAccesibilidad.
                    case 2:
                        this.EjecuteElEventoConectar();
                        break;

                    case 3:
                        this.MuestreElFormularioDeFirma();
                        break;

                    case 4:
                        this.MuestreElFormularioDeValidacion();
                        break;

                    // The Desconectar button is disabled here before the option runs, the same
                    // step VerifiqueLaConexionDelAgente takes when the Desconectado state arrives.
                    case 5:
                        this.DeshabiliteElBotonDesconectar();
                        this.EjecuteElEventoDesConectar();
                        break;
                    case 6:
                        this.MuestreElFormularioDeRegistroMovil();
                        break;
                    case 7:
                        this.MuestreElFormularioDeDesbloqueoDePinMovil();
                        break;

                    case 8:
                        this.EjecuteLaConsultaDeLaSolicitud();
                        break;
                }
            }
        }

        /// <summary>
        /// Creates a new Coordinador for each request; no query state is kept on the form.
        /// </summary>
        private void EjecuteLaConsultaDeLaSolicitud()
        {
            new Coordinador()
                .EjecuteLaConsultaDeLaSolicitud();
        }

        /// <summary>
        /// Registers the base hot keys only when the session enables keyboard shortcuts; otherwise
        /// it unregisters ids 1–5. The buttons are enabled afterwards in both cases.
        /// </summary>
        private void FormularioConsola_Load(object sender, EventArgs e)
        {
            if (Sesion.Instancia.InicioAtajosDelTeclado == InicioAtajosDelTeclado.Habilitado)
            {
                this.CreeLosAtajosDeTecladoIniciarConsola();
            }
            else
            {
                this.DeshabiliteAtajosDeTecladoConsola();
            }
            // Overrides the designer's Enabled = false for Firmar and Validar. Both work while
            // disconnected, because their flows send the user to authentication when not
            // connected.
            btnFirmar.Enabled = true;
            btnValidadFirmas.Enabled = true;
        }

        /// <summary>
        /// FindWindow with a null class name matches on the title alone. The title passed is the
        /// same text InitializeComponent gives this form. ShowWindow command 1 shows and restores
        /// the window before it is brought to the foreground.
        /// </summary>
        private void InicieLaConsola()
        {
            string Nulo = null;
            string sVentana = "Agente GAUDI";
            IntPtr Handle2 = (System.IntPtr)LibreriaWin32.FindWindow(ref Nulo, ref sVentana);
            LibreriaWin32.ShowWindow(Handle2, 1);
            LibreriaWin32.SetForegroundWindow(Handle2);
        }

        /// <summary>
        /// All five ids use modifier 3 (Ctrl+Alt). Ids belong to this window handle, so
        /// unregistering must use the same ids. The return values are not checked, so a combination
        /// already held by another program goes unregistered without any notice.
        /// </summary>
        public void CreeLosAtajosDeTecladoIniciarConsola()
        {
            LibreriaWin32.RegisterHotKey(this.Handle, 1, 3, (int)Keys.A);
            LibreriaWin32.RegisterHotKey(this.Handle, 2, 3, (int)Keys.C);
            LibreriaWin32.RegisterHotKey(this.Handle, 5, 3, (int)Keys.D);
            LibreriaWin32.RegisterHotKey(this.Handle, 4, 3, (int)Keys.V);
            LibreriaWin32.RegisterHotKey(this.Handle, 3, 3, (int)Keys.F);
        }

        /// <summary>
        /// Mirror of CreeLosAtajosDeTecladoIniciarConsola. Its ids must stay in step with that
        /// method and with the WndProc cases.
        /// </summary>
        public void DeshabiliteAtajosDeTecladoConsola()
        {
            LibreriaWin32.UnregisterHotKey(this.Handle, 1);
            LibreriaWin32.UnregisterHotKey(this.Handle, 2);
            LibreriaWin32.UnregisterHotKey(this.Handle, 5);
            LibreriaWin32.UnregisterHotKey(this.Handle, 4);
            LibreriaWin32.UnregisterHotKey(this.Handle, 3);
        }

        /// <summary>
        /// Ids 6 and 7 are registered on the Conectado transition when shortcuts are enabled, and
        /// removed on Desconectado.
        /// </summary>
        private void HabiliteAtajosDeTecladoOperacionesConsola()
        {
            LibreriaWin32.RegisterHotKey(this.Handle, 6, 3, (int)Keys.R);
            LibreriaWin32.RegisterHotKey(this.Handle, 7, 3, (int)Keys.P);
        }

        private void DeshabiliteAtajosDeTecladoOperacionesConsola()
        {
            LibreriaWin32.UnregisterHotKey(this.Handle, 6);
            LibreriaWin32.UnregisterHotKey(this.Handle, 7);
        }

        /// <summary>
        /// A hot key is tied to the thread that registers it, so the call is marshalled to the UI
        /// thread that owns this.Handle. WM_HOTKEY then arrives in WndProc. Invoke blocks the
        /// caller until the registration is done.
        /// </summary>
        public void HabiliteAtajosDeTecladoDeAccesibilidad()
        {
            if (InvokeRequired)
            {
                Invoke(new Action(() =>
                {
                    LibreriaWin32.RegisterHotKey(this.Handle, 8, 3, (int)Keys.S);
                }));
        }
            else
            {
                LibreriaWin32.RegisterHotKey(this.Handle, 8, 3, (int)Keys.S);
            }
        }

        /// <summary>
        /// Called from VerifiqueLaConexionDelAgente on disconnect, but only when accessibility is
        /// active in the session.
        /// </summary>
        public void DeshabiliteAtajosDeTecladoDeAccesibilidad()
        {
            if (InvokeRequired)
            {
                Invoke(new Action(() =>
                {
                    LibreriaWin32.UnregisterHotKey(this.Handle, 8);
                }));
            }
            else
            {
                LibreriaWin32.UnregisterHotKey(this.Handle, 8);
            }
        }
        /// <summary>
        /// Close is followed by Dispose. Formulario_Closing may cancel and hide, but Dispose still
        /// destroys the form, and the next read of laInstancia builds a new one.
        /// </summary>
        public void Cierrese()
        {
            if (InvokeRequired)
            {
                Invoke(new Action(() => 
                {
                    this.Close();
                    this.Dispose();
                }));
            }
            else
            {
                this.Close();
                this.Dispose();
            }
        }

        /// <summary>
        /// Runs on the UI thread through ActualicePorCambioDeEstado. Any state other than the three
        /// handled here changes nothing.
        /// </summary>
        private void VerifiqueLaConexionDelAgente(EstadoDeConexion elEstado)
        {
            if (elEstado == EstadoDeConexion.Conectado)
            {
                this.HabiliteLosBotonesDeConsola();
                this.DeshabiliteElBotonConectar();
                this.HabiliteElBotonDesconectar();
                if (Sesion.Instancia.InicioAtajosDelTeclado == InicioAtajosDelTeclado.Habilitado)
                {
                    this.HabiliteAtajosDeTecladoOperacionesConsola();
                }
                
                // lblColorDelPunto is a large "." character whose colour serves as the status
                // indicator.
                lblColorDelPunto.ForeColor = Color.Green;
                // Any connection mode other than Tarjeta is shown as Móvil.
                if (Sesion.Instancia.ModoDeConexion == ModoDeConexion.Tarjeta)
                {
                    txtConexion.Text = "Conectado (Tarjeta)";

                }
                else
                {
                    txtConexion.Text = "Conectado (Móvil)";
                }
                this.MuestreLosDatosDelSuscriptor();
            }
            else if (elEstado == EstadoDeConexion.Desconectado)
            {
                this.DeshabiliteLosBotonesDeConsola();
                // The accessibility hot key (id 8) is removed only when accessibility is active,
                // while ids 6 and 7 are removed in every case.
                if (Sesion.Instancia.AccesibilidadActiva)
                {
                    this.DeshabiliteAtajosDeTecladoDeAccesibilidad();
                }
                this.HabiliteElBotonConectar();
                this.DeshabiliteElBotonDesconectar();
                this.DeshabiliteAtajosDeTecladoOperacionesConsola();
                lblColorDelPunto.ForeColor = Color.Red;
                txtConexion.Text = "Desconectado";
                this.OculteLosDatosDelSuscriptor();

            }
            else if (elEstado == EstadoDeConexion.Reconectando)
            {
                // Reconnecting only turns the dot yellow and changes the text. Buttons, hot keys
                // and the subscriber text keep whatever state they had.
                lblColorDelPunto.ForeColor = Color.FromArgb(255, 203, 24);
                txtConexion.Text = "Reconectando";
            }
        }

        private void MuestreLosDatosDelSuscriptor()
        {
            
            this.txtNombre.Enabled = true;
            // The text is the name, then " - ", then the identification; for example "N" and "I"
            // give "N - I".
            this.txtNombre.Text = Sesion.Instancia.NombreDelSuscriptor + " - " + Sesion.Instancia.IdentificacionDelSuscriptor;
        }

        private void OculteLosDatosDelSuscriptor()
        {
            this.txtNombre.Enabled = false;
            this.txtNombre.Text = "";
        }

        /// <summary>
        /// Only the mobile and account buttons are disabled; Firmar, Validar and Configuración keep
        /// their current state.
        /// </summary>
        private void DeshabiliteLosBotonesDeConsola()
        {            
            btnRegistroMovil.Enabled = false;
            btnDesbloqueoPinMovil.Enabled = false;
            btnCuenta.Enabled = false;
        }

        /// <summary>
        /// Registro and Desbloqueo are enabled only in Tarjeta mode. In Móvil mode they keep their
        /// previous state, which is disabled after a Desconectado.
        /// </summary>
        private void HabiliteLosBotonesDeConsola()
        {
            btnCuenta.Enabled = true;
            if (Sesion.Instancia.ModoDeConexion == ModoDeConexion.Tarjeta)
            {
                btnRegistroMovil.Enabled = true;
                btnDesbloqueoPinMovil.Enabled = true;
            }
        }

        private void EjecuteElEvento(string elNombreDeLaOpcion)
        {
            this.ObtengaLaOpcion(elNombreDeLaOpcion).EjecuteElEventoClick();
        }

        /// <summary>
        /// Finds the first option whose Nombre matches exactly, using a case-sensitive binary
        /// comparison. Find returns null when nothing matches, and EjecuteElEvento calls through
        /// the result, so lasOpciones must hold the name.
        /// </summary>
        private IOpcion ObtengaLaOpcion(string elNombreDeLaOpcion)
        {
            return lasOpciones.Find(c => Operators.CompareString(c.Nombre, elNombreDeLaOpcion, false) == 0);
        }

        /// <summary>
        /// The names passed to EjecuteElEvento must match an option's Nombre exactly, including
        /// accents as in "Configuración".
        /// </summary>
        private void EjecuteElEventoConectar()
        {
            this.EjecuteElEvento("Conectar");
        }

        private void EjecuteElEventoDesConectar()
        {
            this.EjecuteElEvento("Desconectar");
        }
        /// <summary>
        /// Entry point for connection-state changes from any thread. Invoke blocks the caller until
        /// the UI has been updated.
        /// </summary>
        public void ActualicePorCambioDeEstado(EstadoDeConexion elEstado)
        {
            if (InvokeRequired)
            {
                Invoke(new Action(() =>
                {
                    this.VerifiqueLaConexionDelAgente(elEstado);
                }));
            }
            else
            {
                this.VerifiqueLaConexionDelAgente(elEstado);
            }
        }

        private void btnConectar_Click(object sender, EventArgs e)
        {
            this.EjecuteElEventoConectar();
        }

        private void btnDesconectar_Click(object sender, EventArgs e)
        {
            this.EjecuteElEventoDesConectar();
        }

        private void BtnAyuda_Click(object sender, EventArgs e)
        {
            this.MuestreElFormularioDeAyuda();
        }

        private void btnValidadFirmas_Click(object sender, EventArgs e)
        {
            this.MuestreElFormularioDeValidacion();
        }

        private void btnRegistroMovil_Click(object sender, EventArgs e)
        {
            this.MuestreElFormularioDeRegistroMovil();
        }

        private void btnDesbloqueoPinMovil_Click(object sender, EventArgs e)
        {
            this.MuestreElFormularioDeDesbloqueoDePinMovil();
        }

        private void btnFirmar_Click(object sender, EventArgs e)
        {
            this.MuestreElFormularioDeFirma();
        }

        /// <summary>
        /// The account action runs the option named "Ayuda", inside the same debeMostrar guard as
        /// the other dialog flows.
        /// </summary>
        private void MuestreElFormularioDeMiCuenta()
        {
            if (this.debeMostrar)
            {
                this.debeMostrar = false;
                this.EjecuteElEvento("Ayuda");
                this.debeMostrar = true;
            }
        }

        /// <summary>
        /// Disables Validar first. When not connected, it opens the validation form directly if the
        /// token is active; otherwise it checks for certificate updates, records Validacion in
        /// Sesion and shows FormularioDeIngresoOpciones. When connected, it opens the validation
        /// form. The button is not re-enabled here; HabiliteElBotonValidarDocumento does that.
        /// </summary>
        private void MuestreElFormularioDeValidacion()
        {
            if (this.debeMostrar)
            {
                this.debeMostrar = false;
                this.DeshabiliteElBotonValidarDocumento();
                if (this.DebeAutenticarse())
                {
                    if (ValidacionToken.ObtengaSiElTokenEstaActivo())
                    {
                        new FormularioDeValidacionCargaDeParametro().ShowDialog();
                    }
                    else
                    {
                        MonitorDeActualizacionEInstalacionDeCertificados.Instancia().ActualiceSiExisteUnaActualizacion();
                        Sesion.Instancia.OpcionSeleccionadaAutenticacion = Opciones.Opcion.Validacion;
                        new FormularioDeIngresoOpciones().ShowDialog();
                    }
                }
                else
                {
                    new FormularioDeValidacionCargaDeParametro().ShowDialog();
                }
                // The flag is reset only after ShowDialog returns, so the guard covers the whole
                // modal session.
                this.debeMostrar = true;
            }
        }

        /// <summary>
        /// Same flow as the parameterless overload. elUrl reaches
        /// FormularioDeValidacionCargaDeParametro only in the two direct branches and is not passed
        /// to the authentication branch.
        /// </summary>
        public void MuestreElFormularioDeValidacion(string elUrl)
        {
            if (this.debeMostrar)
            {
                this.debeMostrar = false;
                this.DeshabiliteElBotonValidarDocumento();
                if (this.DebeAutenticarse())
                {
                    if (ValidacionToken.ObtengaSiElTokenEstaActivo())
                    {
                        new FormularioDeValidacionCargaDeParametro(elUrl).ShowDialog();
                    }
                    else
                    {
                        MonitorDeActualizacionEInstalacionDeCertificados.Instancia().ActualiceSiExisteUnaActualizacion();
                        Sesion.Instancia.OpcionSeleccionadaAutenticacion = Opciones.Opcion.Validacion;
                        new FormularioDeIngresoOpciones().ShowDialog();
                    }
                }
                else
                {
                    new FormularioDeValidacionCargaDeParametro(elUrl).ShowDialog();
                }
                this.debeMostrar = true;
            }
        }

        /// <summary>
        /// There is no connection check here. The button and the R hot key that lead here are
        /// turned on by the Conectado transition.
        /// </summary>
        private void MuestreElFormularioDeRegistroMovil()
        {
            if (this.debeMostrar)
            {
                this.debeMostrar = false;
                this.DeshabiliteElBotonRegistroMovil();
                new FormularioDeRegMovilCargaDeAutenticacion().ShowDialog();
                this.debeMostrar = true;
            }
        }
        
        private void MuestreElFormularioDeDesbloqueoDePinMovil()
        {
            if (this.debeMostrar)
            {
                this.debeMostrar = false;
                this.DeshabiliteElBotonDesbloqueoPinMovil();
                new FormularioDeDesbloqMovilCargaDeAutenticacion().ShowDialog();
                this.debeMostrar = true;
            }
        }

        /// <summary>
        /// Configuration runs the named option instead of opening a form itself.
        /// </summary>
        private void MuestreElFormularioDeConfiguracion()
        {
            if (this.debeMostrar)
            {
                this.debeMostrar = false;
                this.EjecuteElEvento("Configuración");
                this.debeMostrar = true;
            }
        }

        /// <summary>
        /// Public URL overload of the signing flow. elUrl reaches FormularioDeFirmaCargaDeParametro
        /// only in the two direct branches.
        /// </summary>
        public void MuestreElFormularioDeFirma(string elUrl)
        {
            if (this.debeMostrar)
            {
                this.debeMostrar = false;
                this.DeshabiliteElBotonFirmaDocumento();
                if (this.DebeAutenticarse())
                {
                    if (ValidacionToken.ObtengaSiElTokenEstaActivo())
                    {
                        new FormularioDeFirmaCargaDeParametro(elUrl).ShowDialog();
                    }
                    else
                    {
                        MonitorDeActualizacionEInstalacionDeCertificados.Instancia().ActualiceSiExisteUnaActualizacion();
                        Sesion.Instancia.OpcionSeleccionadaAutenticacion = Opciones.Opcion.Firma;
                        new FormularioDeIngresoOpciones().ShowDialog();
                    }
                }
                else
                {
                    new FormularioDeFirmaCargaDeParametro(elUrl).ShowDialog();
                }
                this.debeMostrar = true;
            }
        }

        /// <summary>
        /// Same steps as the validation flow, but it disables Firmar and records
        /// Opciones.Opcion.Firma when authentication is needed.
        /// </summary>
        private void MuestreElFormularioDeFirma()
        {
            if (this.debeMostrar)
            {
                this.debeMostrar = false;
                this.DeshabiliteElBotonFirmaDocumento();
                if (this.DebeAutenticarse())
                {
                    if (ValidacionToken.ObtengaSiElTokenEstaActivo())
                    {
                        new FormularioDeFirmaCargaDeParametro().ShowDialog();
                    }
                    else
                    {
                        MonitorDeActualizacionEInstalacionDeCertificados.Instancia().ActualiceSiExisteUnaActualizacion();
                        Sesion.Instancia.OpcionSeleccionadaAutenticacion = Opciones.Opcion.Firma;
                        new FormularioDeIngresoOpciones().ShowDialog();
                    }
                }
                else
                {
                    new FormularioDeFirmaCargaDeParametro().ShowDialog();
                }
                this.debeMostrar = true;
            }
        }

        /// <summary>
        /// Ayuda stays disabled after the help dialog closes; HabiliteElBotonAyuda turns it back
        /// on.
        /// </summary>
        private void MuestreElFormularioDeAyuda()
        {
            if (this.debeMostrar)
            {
                this.debeMostrar = false;
                this.DeshabiliteElBotonAyuda();
                new FormularioAyuda().ShowDialog();
                this.debeMostrar = true;
            }
        }

        /// <summary>
        /// Each Habilite/Deshabilite method from here down sets one button's Enabled. When called
        /// off the UI thread it goes through Invoke, which waits for the change before returning.
        /// </summary>
        public void DeshabiliteElBotonAyuda()
        {
            if (InvokeRequired)
            {
                Invoke(new Action(() =>
                {
                    BtnAyuda.Enabled = false;
                }));
            }
            else
            {
                BtnAyuda.Enabled = false;
            }
        }

        public void HabiliteElBotonAyuda()
        {
            if (InvokeRequired)
            {
                Invoke(new Action(() =>
                {
                    BtnAyuda.Enabled = true;
                }));
            }
            else
            {
                BtnAyuda.Enabled = true;
            }
        }

        public void DeshabiliteElBotonConectar()
        {
            if (InvokeRequired)
            {
                Invoke(new Action(() =>
                {
                    this.btnConectar.Enabled = false;
                }));
            }
            else
            {
                this.btnConectar.Enabled = false;
            }

        }

        public void HabiliteElBotonConectar()
        {
            if (InvokeRequired)
            {
                Invoke(new Action(() =>
                {
                    this.btnConectar.Enabled = true;
                }));
            }
            else
                this.btnConectar.Enabled = true;
        }

        public void DeshabiliteElBotonDesconectar()
        {
            if (InvokeRequired)
            {
                Invoke(new Action(() =>
                {
                    this.btnDesconectar.Enabled = false;
                }));
            }
            else
                this.btnDesconectar.Enabled = false;
        }

        public void HabiliteElBotonDesconectar()
        {
            if (InvokeRequired)
            {
                Invoke(new Action(() =>
                {
                    this.btnDesconectar.Enabled = true;
                }));
            }
            else
                this.btnDesconectar.Enabled = true;
        }

        public void HabiliteElBotonConfigurar()
        {
            if (InvokeRequired)
            {
                Invoke(new Action(() =>
                {
                    this.btnConfiguracion.Enabled = true;
                }));
            }
            else
                this.btnConfiguracion.Enabled = true;
        }
        public void DeshabiliteElBotonConfigurar()
        {
            if (InvokeRequired)
            {
                Invoke(new Action(() =>
                {
                    this.btnConfiguracion.Enabled = false;
                }));
            }
            else
                this.btnConfiguracion.Enabled = false;
        }

        public void HabiliteElBotonMiCuenta()
        {
            if (InvokeRequired)
            {
                Invoke(new Action(() =>
                {
                    this.btnCuenta.Enabled = true;
                }));
            }
            else
                this.btnCuenta.Enabled = true;
        }
        public void DeshabiliteElBotonMiCuenta()
        {
            if (InvokeRequired)
            {
                Invoke(new Action(() =>
                {
                    this.btnCuenta.Enabled = false;
                }));
            }
            else
                this.btnCuenta.Enabled = false;
        }

        public void HabiliteElBotonValidarDocumento()
        {
            if (InvokeRequired)
            {
                Invoke(new Action(() =>
                {
                    btnValidadFirmas.Enabled = true;
                }));
            }
            else
                btnValidadFirmas.Enabled = true;
        }

        public void DeshabiliteElBotonValidarDocumento()
        {
            if (InvokeRequired)
            {
                Invoke(new Action(() =>
                {
                    btnValidadFirmas.Enabled = false;
                }));
            }
            else
                btnValidadFirmas.Enabled = false;
        }

        public void HabiliteElBotonRegistroMovil()
        {
            if (InvokeRequired)
            {
                Invoke(new Action(() =>
                {
                    btnRegistroMovil.Enabled = true;
                }));
            }
            else
                btnRegistroMovil.Enabled = true;
        }

        public void DeshabiliteElBotonRegistroMovil()
        {
            if (InvokeRequired)
            {
                Invoke(new Action(() =>
                {
                    btnRegistroMovil.Enabled = false;
                }));
            }
            else
                btnRegistroMovil.Enabled = false;
        }

        public void HabiliteElBotonDesbloqueoPinMovil()
        {
            if (InvokeRequired)
            {
                Invoke(new Action(() =>
                {
                    btnDesbloqueoPinMovil.Enabled = true;
                }));
            }
            else
                btnDesbloqueoPinMovil.Enabled = true;
        }

        public void DeshabiliteElBotonDesbloqueoPinMovil()
        {
            if (InvokeRequired)
            {
                Invoke(new Action(() =>
                {
                    btnDesbloqueoPinMovil.Enabled = false;
                }));
            }
            else
                btnDesbloqueoPinMovil.Enabled = false;
        }
        /// <summary>
        /// Performs the same Close-then-Dispose steps as Cierrese.
        /// </summary>
        public void Cierrese2()
        {
            if (InvokeRequired)
            {
                Invoke(new Action(() =>
                {
                    this.Close();
                    this.Dispose();
                }));
            }
            else
            {
                this.Close();
                this.Dispose();
            }
        }

        public void DeshabiliteElBotonFirmaDocumento()
        {
            if (InvokeRequired)
            {
                Invoke(new Action(() =>
                {
                    btnFirmar.Enabled = false;
                }));
            }
            else
                btnFirmar.Enabled = false;
        }

        public void HabiliteElBotonFirmaDocumento()
        {
            if (InvokeRequired)
            {
                Invoke(new Action(() =>
                {
                    btnFirmar.Enabled = true;
                }));
            }
            else
                btnFirmar.Enabled = true;
        }

        /// <summary>
        /// Hides the form instead of closing it, so the instance and its hot key registrations stay
        /// alive. Pressing Escape also ends here, because btnCerrar is the form's CancelButton.
        /// </summary>
        private void btnCerrar_Click(object sender, EventArgs e)
        {
            ActualizadorDeTray.laInstancia.HabiliteLaOpcionConsola();
            this.Hide();
        }

        /// <summary>
        /// Handler for the FormClosing event; it runs after the OnFormClosing override.
        /// </summary>
        private void Formulario_Closing(object sender, FormClosingEventArgs e)
        {
            // Only a user close, such as the title-bar X or Alt+F4, is cancelled; other close
            // reasons go ahead. The tray option is re-enabled and the form hidden in either case.
            e.Cancel = e.CloseReason == CloseReason.UserClosing;
            ActualizadorDeTray.laInstancia.HabiliteLaOpcionConsola();
            this.Hide();
        }

        /// <summary>
        /// Disables the tray's console entry while the form is visible. The hide paths re-enable it
        /// before hiding.
        /// </summary>
        private void FormularioConsola_VisibleChanged(object sender, EventArgs e)
        {
            if (((FormularioConsola)sender).Visible)
            {
                ActualizadorDeTray.laInstancia.DesHabiliteLaOpcionConsola();
            }
        }

        /// <summary>
        /// Any state other than Conectado, including Reconectando, sends signing and validation
        /// through authentication.
        /// </summary>
        private bool DebeAutenticarse()
        {
            return Sesion.Instancia.Estado != EstadoDeConexion.Conectado;
        }

        /// <summary>
        /// Releases the designer container; the finally block makes base.Dispose run even if that
        /// throws.
        /// </summary>
        [System.Diagnostics.DebuggerNonUserCode]
        protected override void Dispose(bool disposing)
        {
            try
            {
                if (disposing && components != null)
                {
                    components.Dispose();
                }
            }
            finally
            {
                base.Dispose(disposing);
            }
        }

        /// <summary>
        /// Creates the controls and sets the layout. Firmar, Validar, Desconectar, Registro,
        /// Desbloqueo, Cuenta and Configuración start disabled, and Load, the connection state or
        /// the Habilite methods enable them. Layout is suspended while properties are set, and
        /// BeginInit/EndInit bracket the banner setup. Opacity 0 keeps the form invisible until
        /// Opacity is raised, and equal minimum and maximum sizes fix it at 800×500.
        /// </summary>
        [System.Diagnostics.DebuggerStepThrough]
        private void InitializeComponent()
        {
            this.btnDesconectar = new BotonRedondeado();
            this.btnConectar = new BotonRedondeado();
            this.btnValidadFirmas = new BotonRedondeado();
            this.btnFirmar = new BotonRedondeado();
            this.pbBanner = new PictureBox();
            this.btnDesbloqueoPinMovil = new BotonRedondeado();
            this.btnRegistroMovil = new BotonRedondeado();
            this.lblColorDelPunto = new System.Windows.Forms.Label();
            this.BtnAyuda = new BotonRedondeado();
            this.btnCuenta = new BotonRedondeado();
            this.btnConfiguracion = new BotonRedondeado();
            this.lblNombre = new System.Windows.Forms.Label();
            this.btnCerrar = new BotonRedondeado();
            this.lblLineaPrincipal = new System.Windows.Forms.Label();
            this.Label1 = new System.Windows.Forms.Label();
            this.Label2 = new System.Windows.Forms.Label();
            this.Label3 = new System.Windows.Forms.Label();
            this.Label4 = new System.Windows.Forms.Label();
            this.BotonRedondeado1 = new BotonRedondeado();
            this.BotonRedondeado2 = new BotonRedondeado();
            this.BotonRedondeado3 = new BotonRedondeado();
            this.BotonRedondeado4 = new BotonRedondeado();
            this.BotonRedondeado5 = new BotonRedondeado();
            this.BotonRedondeado6 = new BotonRedondeado();
            this.BotonRedondeado7 = new BotonRedondeado();
            this.BotonRedondeado8 = new BotonRedondeado();
            this.BotonRedondeado9 = new BotonRedondeado();
            this.BotonRedondeado10 = new BotonRedondeado();
            ((ISupportInitialize)this.pbBanner).BeginInit();
            this.txtConexion = new TextBox();
            this.txtNombre = new TextBox();
            this.SuspendLayout();
            // 
            // btnDesconectar
            // 
            this.btnDesconectar.AccessibleName = "Botón Desconectar";
            this.btnDesconectar.AccessibleRole = AccessibleRole.None;
            this.btnDesconectar.BackColor = Color.White;
            this.btnDesconectar.BackgroundColor = Color.White;
            this.btnDesconectar.BorderColor = Color.Green;
            this.btnDesconectar.BorderRadius = 12;
            this.btnDesconectar.BorderSize = 0;
            this.btnDesconectar.Enabled = false;
            this.btnDesconectar.FlatAppearance.BorderSize = 0;
            this.btnDesconectar.FlatStyle = FlatStyle.Flat;
            this.btnDesconectar.Font = new Font("Arial", 11f);
            this.btnDesconectar.ForeColor = Color.Black;
            this.btnDesconectar.Image = My.Resources.Resources.DesconectarAgente;
            this.btnDesconectar.ImageAlign = ContentAlignment.MiddleLeft;
            this.btnDesconectar.Location = new Point(610, 199);
            this.btnDesconectar.Name = "btnDesconectar";
            this.btnDesconectar.Size = new Size(151, 53);
            this.btnDesconectar.TabIndex = 4;
            this.btnDesconectar.Text = "Desconectar";
            this.btnDesconectar.TextColor = Color.Black;
            this.btnDesconectar.TextImageRelation = TextImageRelation.ImageBeforeText;
            this.btnDesconectar.UseVisualStyleBackColor = false;
            // 
            // btnConectar
            // 
            this.btnConectar.AccessibleName = "Botón Conectar";
            this.btnConectar.AccessibleRole = AccessibleRole.None;
            this.btnConectar.BackColor = Color.White;
            this.btnConectar.BackgroundColor = Color.White;
            this.btnConectar.BorderColor = Color.Green;
            this.btnConectar.BorderRadius = 12;
            this.btnConectar.BorderSize = 0;
            this.btnConectar.FlatAppearance.BorderSize = 0;
            this.btnConectar.FlatStyle = FlatStyle.Flat;
            this.btnConectar.Font = new Font("Arial", 11f);
            this.btnConectar.ForeColor = Color.Black;
            this.btnConectar.Image = My.Resources.Resources.ConectarAgente;
            this.btnConectar.ImageAlign = ContentAlignment.MiddleLeft;
            this.btnConectar.Location = new Point(444, 199);
            this.btnConectar.Name = "btnConectar";
            this.btnConectar.Size = new Size(151, 53);
            this.btnConectar.TabIndex = 3;
            this.btnConectar.Text = "Conectar";
            this.btnConectar.TextColor = Color.Black;
            this.btnConectar.TextImageRelation = TextImageRelation.ImageBeforeText;
            this.btnConectar.UseVisualStyleBackColor = false;
            // 
            // btnValidadFirmas
            // 
            this.btnValidadFirmas.AccessibleName = "Botón Validar";
            this.btnValidadFirmas.AccessibleRole = AccessibleRole.None;
            this.btnValidadFirmas.BackColor = Color.White;
            this.btnValidadFirmas.BackgroundColor = Color.White;
            this.btnValidadFirmas.BorderColor = Color.White;
            this.btnValidadFirmas.BorderRadius = 12;
            this.btnValidadFirmas.BorderSize = 0;
            this.btnValidadFirmas.Enabled = false;
            this.btnValidadFirmas.FlatAppearance.BorderSize = 0;
            this.btnValidadFirmas.FlatStyle = FlatStyle.Flat;
            this.btnValidadFirmas.Font = new Font("Arial", 11f);
            this.btnValidadFirmas.ForeColor = Color.Black;
            this.btnValidadFirmas.Image = My.Resources.Resources.ValidarAgente;
            this.btnValidadFirmas.ImageAlign = ContentAlignment.MiddleLeft;
            this.btnValidadFirmas.Location = new Point(205, 199);
            this.btnValidadFirmas.Name = "btnValidadFirmas";
            this.btnValidadFirmas.Size = new Size(151, 53);
            this.btnValidadFirmas.TabIndex = 6;
            this.btnValidadFirmas.Text = "Validar";
            this.btnValidadFirmas.TextColor = Color.Black;
            this.btnValidadFirmas.TextImageRelation = TextImageRelation.ImageBeforeText;
            this.btnValidadFirmas.UseVisualStyleBackColor = false;
            // 
            // btnFirmar
            // 
            this.btnFirmar.AccessibleDescription = "";
            this.btnFirmar.AccessibleName = "Botón Firmar";
            this.btnFirmar.AccessibleRole = AccessibleRole.None;
            this.btnFirmar.BackColor = Color.White;
            this.btnFirmar.BackgroundColor = Color.White;
            this.btnFirmar.BorderColor = Color.Green;
            this.btnFirmar.BorderRadius = 12;
            this.btnFirmar.BorderSize = 0;
            this.btnFirmar.Enabled = false;
            this.btnFirmar.FlatAppearance.BorderColor = Color.FromArgb(224, 224, 224);
            this.btnFirmar.FlatStyle = FlatStyle.Flat;
            this.btnFirmar.Font = new Font("Arial", 11f);
            this.btnFirmar.ForeColor = Color.Black;
            this.btnFirmar.Image = My.Resources.Resources.FirmarAgente;
            this.btnFirmar.ImageAlign = ContentAlignment.MiddleLeft;
            this.btnFirmar.Location = new Point(44, 199);
            this.btnFirmar.Name = "btnFirmar";
            this.btnFirmar.Size = new Size(151, 53);
            this.btnFirmar.TabIndex = 5;
            this.btnFirmar.Text = "Firmar";
            this.btnFirmar.TextColor = Color.Black;
            this.btnFirmar.TextImageRelation = TextImageRelation.ImageBeforeText;
            this.btnFirmar.UseVisualStyleBackColor = false;
            // 
            // pbBanner
            // 
            this.pbBanner.BackColor = Color.Transparent;
            this.pbBanner.Image = My.Resources.Resources.Banner_Gaudi_800px;
            this.pbBanner.Location = new Point(0, 1);
            this.pbBanner.Name = "pbBanner";
            this.pbBanner.Size = new Size(799, 97);
            this.pbBanner.SizeMode = PictureBoxSizeMode.StretchImage;
            this.pbBanner.TabIndex = 2;
            this.pbBanner.TabStop = false;
            // 
            // btnDesbloqueoPinMovil
            // 
            this.btnDesbloqueoPinMovil.AccessibleName = "Botón Olvidé el pin";
            this.btnDesbloqueoPinMovil.AccessibleRole = AccessibleRole.None;
            this.btnDesbloqueoPinMovil.BackColor = Color.White;
            this.btnDesbloqueoPinMovil.BackgroundColor = Color.White;
            this.btnDesbloqueoPinMovil.BorderColor = Color.Green;
            this.btnDesbloqueoPinMovil.BorderRadius = 12;
            this.btnDesbloqueoPinMovil.BorderSize = 0;
            this.btnDesbloqueoPinMovil.Enabled = false;
            this.btnDesbloqueoPinMovil.FlatAppearance.BorderSize = 0;
            this.btnDesbloqueoPinMovil.FlatStyle = FlatStyle.Flat;
            this.btnDesbloqueoPinMovil.Font = new Font("Arial", 11f);
            this.btnDesbloqueoPinMovil.ForeColor = Color.Black;
            this.btnDesbloqueoPinMovil.Image = My.Resources.Resources.DesbloqueoMovil;
            this.btnDesbloqueoPinMovil.ImageAlign = ContentAlignment.MiddleLeft;
            this.btnDesbloqueoPinMovil.Location = new Point(205, 305);
            this.btnDesbloqueoPinMovil.Name = "btnDesbloqueoPinMovil";
            this.btnDesbloqueoPinMovil.Size = new Size(151, 53);
            this.btnDesbloqueoPinMovil.TabIndex = 8;
            this.btnDesbloqueoPinMovil.Text = "Olvidé el PIN";
            this.btnDesbloqueoPinMovil.TextColor = Color.Black;
            this.btnDesbloqueoPinMovil.TextImageRelation = TextImageRelation.ImageBeforeText;
            this.btnDesbloqueoPinMovil.UseVisualStyleBackColor = false;
            // 
            // btnRegistroMovil
            // 
            this.btnRegistroMovil.AccessibleName = "Botón Emitir";
            this.btnRegistroMovil.AccessibleRole = AccessibleRole.None;
            this.btnRegistroMovil.BackColor = Color.White;
            this.btnRegistroMovil.BackgroundColor = Color.White;
            this.btnRegistroMovil.BorderColor = Color.Green;
            this.btnRegistroMovil.BorderRadius = 12;
            this.btnRegistroMovil.BorderSize = 0;
            this.btnRegistroMovil.Enabled = false;
            this.btnRegistroMovil.FlatAppearance.BorderSize = 0;
            this.btnRegistroMovil.FlatStyle = FlatStyle.Flat;
            this.btnRegistroMovil.Font = new Font("Arial", 11f);
            this.btnRegistroMovil.ForeColor = Color.Black;
            this.btnRegistroMovil.Image = My.Resources.Resources.RegistroMovilAgente;
            this.btnRegistroMovil.ImageAlign = ContentAlignment.MiddleLeft;
            this.btnRegistroMovil.Location = new Point(44, 305);
            this.btnRegistroMovil.Name = "btnRegistroMovil";
            this.btnRegistroMovil.Size = new Size(151, 53);
            this.btnRegistroMovil.TabIndex = 7;
            this.btnRegistroMovil.Text = "Emitir";
            this.btnRegistroMovil.TextColor = Color.Black;
            this.btnRegistroMovil.TextImageRelation = TextImageRelation.ImageBeforeText;
            this.btnRegistroMovil.UseVisualStyleBackColor = false;
            // 
            // lblColorDelPunto
            // 
            this.lblColorDelPunto.Anchor = AnchorStyles.Left;
            this.lblColorDelPunto.AutoSize = true;
            this.lblColorDelPunto.BackColor = Color.Transparent;
            this.lblColorDelPunto.Font = new Font("Segoe UI", 62f);
            this.lblColorDelPunto.ForeColor = Color.Red;
            this.lblColorDelPunto.Location = new Point(578, 49);
            this.lblColorDelPunto.Name = "lblColorDelPunto";
            this.lblColorDelPunto.Size = new Size(65, 110);
            this.lblColorDelPunto.TabIndex = 1;
            this.lblColorDelPunto.Text = ".";
            // 
            // BtnAyuda
            // 
            this.BtnAyuda.AccessibleName = "Botón Ayuda";
            this.BtnAyuda.AccessibleRole = AccessibleRole.None;
            this.BtnAyuda.BackColor = Color.White;
            this.BtnAyuda.BackgroundColor = Color.White;
            this.BtnAyuda.BorderColor = Color.Green;
            this.BtnAyuda.BorderRadius = 12;
            this.BtnAyuda.BorderSize = 0;
            this.BtnAyuda.FlatAppearance.BorderSize = 0;
            this.BtnAyuda.FlatStyle = FlatStyle.Flat;
            this.BtnAyuda.Font = new Font("Arial", 11f);
            this.BtnAyuda.ForeColor = Color.Black;
            this.BtnAyuda.Image = My.Resources.Resources.AyudaAgente;
            this.BtnAyuda.ImageAlign = ContentAlignment.MiddleLeft;
            this.BtnAyuda.Location = new Point(444, 374);
            this.BtnAyuda.Name = "BtnAyuda";
            this.BtnAyuda.Size = new Size(151, 53);
            this.BtnAyuda.TabIndex = 11;
            this.BtnAyuda.Text = "Ayuda";
            this.BtnAyuda.TextColor = Color.Black;
            this.BtnAyuda.TextImageRelation = TextImageRelation.ImageBeforeText;
            this.BtnAyuda.UseVisualStyleBackColor = false;
            // 
            // btnCuenta
            // 
            this.btnCuenta.AccessibleName = "Botón Mi Cuenta";
            this.btnCuenta.AccessibleRole = AccessibleRole.None;
            this.btnCuenta.BackColor = Color.White;
            this.btnCuenta.BackgroundColor = Color.White;
            this.btnCuenta.BorderColor = Color.Green;
            this.btnCuenta.BorderRadius = 12;
            this.btnCuenta.BorderSize = 0;
            this.btnCuenta.Enabled = false;
            this.btnCuenta.FlatAppearance.BorderSize = 0;
            this.btnCuenta.FlatStyle = FlatStyle.Flat;
            this.btnCuenta.Font = new Font("Arial", 11f);
            this.btnCuenta.ForeColor = Color.Black;
            this.btnCuenta.Image = My.Resources.Resources.MiCuentaAgente;
            this.btnCuenta.ImageAlign = ContentAlignment.MiddleLeft;
            this.btnCuenta.Location = new Point(610, 305);
            this.btnCuenta.Name = "btnCuenta";
            this.btnCuenta.Size = new Size(151, 53);
            this.btnCuenta.TabIndex = 10;
            this.btnCuenta.Text = "Mi Cuenta";
            this.btnCuenta.TextColor = Color.Black;
            this.btnCuenta.TextImageRelation = TextImageRelation.ImageBeforeText;
            this.btnCuenta.UseVisualStyleBackColor = false;
            // 
            // btnConfiguracion
            // 
            this.btnConfiguracion.AccessibleName = "Botón Configuración";
            this.btnConfiguracion.AccessibleRole = AccessibleRole.None;
            this.btnConfiguracion.BackColor = Color.White;
            this.btnConfiguracion.BackgroundColor = Color.White;
            this.btnConfiguracion.BorderColor = Color.Green;
            this.btnConfiguracion.BorderRadius = 12;
            this.btnConfiguracion.BorderSize = 0;
            this.btnConfiguracion.Enabled = false;
            this.btnConfiguracion.FlatAppearance.BorderSize = 0;
            this.btnConfiguracion.FlatStyle = FlatStyle.Flat;
            this.btnConfiguracion.Font = new Font("Arial", 11f);
            this.btnConfiguracion.ForeColor = Color.Black;
            this.btnConfiguracion.Image = My.Resources.Resources.ConfiguracionAgente;
            this.btnConfiguracion.ImageAlign = ContentAlignment.MiddleLeft;
            this.btnConfiguracion.Location = new Point(444, 305);
            this.btnConfiguracion.Name = "btnConfiguracion";
            this.btnConfiguracion.Size = new Size(151, 53);
            this.btnConfiguracion.TabIndex = 9;
            this.btnConfiguracion.Text = "Configuración";
            this.btnConfiguracion.TextColor = Color.Black;
            this.btnConfiguracion.TextImageRelation = TextImageRelation.ImageBeforeText;
            this.btnConfiguracion.UseVisualStyleBackColor = false;
            // 
            // lblNombre
            // 
            this.lblNombre.AutoSize = true;
            this.lblNombre.BackColor = Color.Transparent;
            this.lblNombre.Font = new Font("Arial", 14f);
            this.lblNombre.ForeColor = Color.FromArgb(39, 64, 99);
            this.lblNombre.Location = new Point(40, 123);
            this.lblNombre.Name = "lblNombre";
            this.lblNombre.RightToLeft = RightToLeft.Yes;
            this.lblNombre.Size = new Size(0, 22);
            this.lblNombre.TabIndex = 0;
            this.lblNombre.TextAlign = ContentAlignment.MiddleRight;
            // 
            // btnCerrar
            // 
            this.btnCerrar.AccessibleName = "Botón Cerrar";
            this.btnCerrar.AccessibleRole = AccessibleRole.None;
            this.btnCerrar.BackColor = Color.FromArgb(231, 55, 71);
            this.btnCerrar.BackgroundColor = Color.FromArgb(231, 55, 71);
            this.btnCerrar.BorderColor = Color.Green;
            this.btnCerrar.BorderRadius = 12;
            this.btnCerrar.BorderSize = 0;
            this.btnCerrar.DialogResult = DialogResult.Cancel;
            this.btnCerrar.FlatAppearance.BorderSize = 0;
            this.btnCerrar.FlatStyle = FlatStyle.Flat;
            this.btnCerrar.Font = new Font("Arial", 11f);
            this.btnCerrar.ForeColor = Color.White;
            this.btnCerrar.ImageAlign = ContentAlignment.MiddleLeft;
            this.btnCerrar.Location = new Point(634, 448);
            this.btnCerrar.Name = "btnCerrar";
            this.btnCerrar.Size = new Size(127, 35);
            this.btnCerrar.TabIndex = 12;
            this.btnCerrar.Text = "Cerrar";
            this.btnCerrar.TextColor = Color.White;
            this.btnCerrar.TextImageRelation = TextImageRelation.ImageBeforeText;
            this.btnCerrar.UseVisualStyleBackColor = false;
            // 
            // lblLineaPrincipal
            // 
            this.lblLineaPrincipal.BackColor = Color.FromArgb(39, 64, 99);
            this.lblLineaPrincipal.BorderStyle = BorderStyle.Fixed3D;
            this.lblLineaPrincipal.Location = new Point(41, 147);
            this.lblLineaPrincipal.Name = "lblLineaPrincipal";
            this.lblLineaPrincipal.Size = new Size(720, 1);
            this.lblLineaPrincipal.TabIndex = 17;
            // 
            // Label1
            // 
            this.Label1.AutoSize = true;
            this.Label1.Font = new Font("Arial", 12f, FontStyle.Bold);
            this.Label1.ForeColor = Color.FromArgb(39, 64, 99);
            this.Label1.Location = new Point(40, 170);
            this.Label1.Name = "Label1";
            this.Label1.Size = new Size(278, 19);
            this.Label1.TabIndex = 3;
            this.Label1.Text = "Firma y validación de documentos  ";
            // 
            // Label2
            // 
            this.Label2.AutoSize = true;
            this.Label2.Font = new Font("Arial", 12f, FontStyle.Bold);
            this.Label2.ForeColor = Color.FromArgb(39, 64, 99);
            this.Label2.Location = new Point(440, 170);
            this.Label2.Name = "Label2";
            this.Label2.Size = new Size(83, 19);
            this.Label2.TabIndex = 6;
            this.Label2.Text = "Conexión";
            // 
            // Label3
            // 
            this.Label3.AutoSize = true;
            this.Label3.Font = new Font("Arial", 12f, FontStyle.Bold);
            this.Label3.ForeColor = Color.FromArgb(39, 64, 99);
            this.Label3.Location = new Point(40, 276);
            this.Label3.Name = "Label3";
            this.Label3.Size = new Size(101, 19);
            this.Label3.TabIndex = 9;
            this.Label3.Text = "Firma móvil ";
            // 
            // Label4
            // 
            this.Label4.AutoSize = true;
            this.Label4.Font = new Font("Arial", 12f, FontStyle.Bold);
            this.Label4.ForeColor = Color.FromArgb(39, 64, 99);
            this.Label4.Location = new Point(440, 276);
            this.Label4.Name = "Label4";
            this.Label4.Size = new Size(128, 19);
            this.Label4.TabIndex = 12;
            this.Label4.Text = "Administración ";
            // 
            // BotonRedondeado1
            // 
            this.BotonRedondeado1.BackColor = Color.FromArgb(224, 224, 224);
            this.BotonRedondeado1.BackgroundColor = Color.FromArgb(224, 224, 224);
            this.BotonRedondeado1.BorderColor = Color.Green;
            this.BotonRedondeado1.BorderRadius = 12;
            this.BotonRedondeado1.BorderSize = 0;
            this.BotonRedondeado1.Enabled = false;
            this.BotonRedondeado1.FlatAppearance.BorderColor = Color.FromArgb(224, 224, 224);
            this.BotonRedondeado1.FlatStyle = FlatStyle.Flat;
            this.BotonRedondeado1.Font = new Font("Arial", 11f);
            this.BotonRedondeado1.ForeColor = Color.Black;
            this.BotonRedondeado1.ImageAlign = ContentAlignment.MiddleLeft;
            this.BotonRedondeado1.Location = new Point(49, 205);
            this.BotonRedondeado1.Name = "BotonRedondeado1";
            this.BotonRedondeado1.Size = new Size(151, 53);
            this.BotonRedondeado1.TabIndex = 18;
            this.BotonRedondeado1.TextColor = Color.Black;
            this.BotonRedondeado1.TextImageRelation = TextImageRelation.ImageBeforeText;
            this.BotonRedondeado1.UseVisualStyleBackColor = false;
            // 
            // BotonRedondeado2
            // 
            this.BotonRedondeado2.BackColor = Color.FromArgb(224, 224, 224);
            this.BotonRedondeado2.BackgroundColor = Color.FromArgb(224, 224, 224);
            this.BotonRedondeado2.BorderColor = Color.Green;
            this.BotonRedondeado2.BorderRadius = 12;
            this.BotonRedondeado2.BorderSize = 0;
            this.BotonRedondeado2.Enabled = false;
            this.BotonRedondeado2.FlatAppearance.BorderColor = Color.FromArgb(224, 224, 224);
            this.BotonRedondeado2.FlatStyle = FlatStyle.Flat;
            this.BotonRedondeado2.Font = new Font("Arial", 11f);
            this.BotonRedondeado2.ForeColor = Color.Black;
            this.BotonRedondeado2.ImageAlign = ContentAlignment.MiddleLeft;
            this.BotonRedondeado2.Location = new Point(211, 205);
            this.BotonRedondeado2.Name = "BotonRedondeado2";
            this.BotonRedondeado2.Size = new Size(151, 53);
            this.BotonRedondeado2.TabIndex = 19;
            this.BotonRedondeado2.TextColor = Color.Black;
            this.BotonRedondeado2.TextImageRelation = TextImageRelation.ImageBeforeText;
            this.BotonRedondeado2.UseVisualStyleBackColor = false;
            // 
            // BotonRedondeado3
            // 
            this.BotonRedondeado3.BackColor = Color.FromArgb(224, 224, 224);
            this.BotonRedondeado3.BackgroundColor = Color.FromArgb(224, 224, 224);
            this.BotonRedondeado3.BorderColor = Color.Green;
            this.BotonRedondeado3.BorderRadius = 12;
            this.BotonRedondeado3.BorderSize = 0;
            this.BotonRedondeado3.Enabled = false;
            this.BotonRedondeado3.FlatAppearance.BorderColor = Color.FromArgb(224, 224, 224);
            this.BotonRedondeado3.FlatStyle = FlatStyle.Flat;
            this.BotonRedondeado3.Font = new Font("Arial", 11f);
            this.BotonRedondeado3.ForeColor = Color.Black;
            this.BotonRedondeado3.ImageAlign = ContentAlignment.MiddleLeft;
            this.BotonRedondeado3.Location = new Point(49, 311);
            this.BotonRedondeado3.Name = "BotonRedondeado3";
            this.BotonRedondeado3.Size = new Size(151, 53);
            this.BotonRedondeado3.TabIndex = 20;
            this.BotonRedondeado3.TextColor = Color.Black;
            this.BotonRedondeado3.TextImageRelation = TextImageRelation.ImageBeforeText;
            this.BotonRedondeado3.UseVisualStyleBackColor = false;
            // 
            // BotonRedondeado4
            // 
            this.BotonRedondeado4.BackColor = Color.FromArgb(224, 224, 224);
            this.BotonRedondeado4.BackgroundColor = Color.FromArgb(224, 224, 224);
            this.BotonRedondeado4.BorderColor = Color.Green;
            this.BotonRedondeado4.BorderRadius = 12;
            this.BotonRedondeado4.BorderSize = 0;
            this.BotonRedondeado4.Enabled = false;
            this.BotonRedondeado4.FlatAppearance.BorderColor = Color.FromArgb(224, 224, 224);
            this.BotonRedondeado4.FlatStyle = FlatStyle.Flat;
            this.BotonRedondeado4.Font = new Font("Arial", 11f);
            this.BotonRedondeado4.ForeColor = Color.Black;
            this.BotonRedondeado4.ImageAlign = ContentAlignment.MiddleLeft;
            this.BotonRedondeado4.Location = new Point(210, 311);
            this.BotonRedondeado4.Name = "BotonRedondeado4";
            this.BotonRedondeado4.Size = new Size(151, 53);
            this.BotonRedondeado4.TabIndex = 21;
            this.BotonRedondeado4.TextColor = Color.Black;
            this.BotonRedondeado4.TextImageRelation = TextImageRelation.ImageBeforeText;
            this.BotonRedondeado4.UseVisualStyleBackColor = false;
            // 
            // BotonRedondeado5
            // 
            this.BotonRedondeado5.BackColor = Color.FromArgb(224, 224, 224);
            this.BotonRedondeado5.BackgroundColor = Color.FromArgb(224, 224, 224);
            this.BotonRedondeado5.BorderColor = Color.Green;
            this.BotonRedondeado5.BorderRadius = 12;
            this.BotonRedondeado5.BorderSize = 0;
            this.BotonRedondeado5.Enabled = false;
            this.BotonRedondeado5.FlatAppearance.BorderColor = Color.FromArgb(224, 224, 224);
            this.BotonRedondeado5.FlatStyle = FlatStyle.Flat;
            this.BotonRedondeado5.Font = new Font("Arial", 11f);
            this.BotonRedondeado5.ForeColor = Color.Black;
            this.BotonRedondeado5.ImageAlign = ContentAlignment.MiddleLeft;
            this.BotonRedondeado5.Location = new Point(449, 205);
            this.BotonRedondeado5.Name = "BotonRedondeado5";
            this.BotonRedondeado5.Size = new Size(151, 53);
            this.BotonRedondeado5.TabIndex = 22;
            this.BotonRedondeado5.TextColor = Color.Black;
            this.BotonRedondeado5.TextImageRelation = TextImageRelation.ImageBeforeText;
            this.BotonRedondeado5.UseVisualStyleBackColor = false;
            // 
            // BotonRedondeado6
            // 
            this.BotonRedondeado6.BackColor = Color.FromArgb(224, 224, 224);
            this.BotonRedondeado6.BackgroundColor = Color.FromArgb(224, 224, 224);
            this.BotonRedondeado6.BorderColor = Color.Green;
            this.BotonRedondeado6.BorderRadius = 12;
            this.BotonRedondeado6.BorderSize = 0;
            this.BotonRedondeado6.Enabled = false;
            this.BotonRedondeado6.FlatAppearance.BorderColor = Color.FromArgb(224, 224, 224);
            this.BotonRedondeado6.FlatStyle = FlatStyle.Flat;
            this.BotonRedondeado6.Font = new Font("Arial", 11f);
            this.BotonRedondeado6.ForeColor = Color.Black;
            this.BotonRedondeado6.ImageAlign = ContentAlignment.MiddleLeft;
            this.BotonRedondeado6.Location = new Point(615, 205);
            this.BotonRedondeado6.Name = "BotonRedondeado6";
            this.BotonRedondeado6.Size = new Size(151, 53);
            this.BotonRedondeado6.TabIndex = 23;
            this.BotonRedondeado6.TextColor = Color.Black;
            this.BotonRedondeado6.TextImageRelation = TextImageRelation.ImageBeforeText;
            this.BotonRedondeado6.UseVisualStyleBackColor = false;
            // 
            // BotonRedondeado7
            // 
            this.BotonRedondeado7.BackColor = Color.FromArgb(224, 224, 224);
            this.BotonRedondeado7.BackgroundColor = Color.FromArgb(224, 224, 224);
            this.BotonRedondeado7.BorderColor = Color.Green;
            this.BotonRedondeado7.BorderRadius = 12;
            this.BotonRedondeado7.BorderSize = 0;
            this.BotonRedondeado7.Enabled = false;
            this.BotonRedondeado7.FlatAppearance.BorderColor = Color.FromArgb(224, 224, 224);
            this.BotonRedondeado7.FlatStyle = FlatStyle.Flat;
            this.BotonRedondeado7.Font = new Font("Arial", 11f);
            this.BotonRedondeado7.ForeColor = Color.Black;
            this.BotonRedondeado7.ImageAlign = ContentAlignment.MiddleLeft;
            this.BotonRedondeado7.Location = new Point(449, 311);
            this.BotonRedondeado7.Name = "BotonRedondeado7";
            this.BotonRedondeado7.Size = new Size(151, 53);
            this.BotonRedondeado7.TabIndex = 24;
            this.BotonRedondeado7.TextColor = Color.Black;
            this.BotonRedondeado7.TextImageRelation = TextImageRelation.ImageBeforeText;
            this.BotonRedondeado7.UseVisualStyleBackColor = false;
            // 
            // BotonRedondeado8
            // 
            this.BotonRedondeado8.BackColor = Color.FromArgb(224, 224, 224);
            this.BotonRedondeado8.BackgroundColor = Color.FromArgb(224, 224, 224);
            this.BotonRedondeado8.BorderColor = Color.Green;
            this.BotonRedondeado8.BorderRadius = 12;
            this.BotonRedondeado8.BorderSize = 0;
            this.BotonRedondeado8.Enabled = false;
            this.BotonRedondeado8.FlatAppearance.BorderColor = Color.FromArgb(224, 224, 224);
            this.BotonRedondeado8.FlatStyle = FlatStyle.Flat;
            this.BotonRedondeado8.Font = new Font("Arial", 11f);
            this.BotonRedondeado8.ForeColor = Color.Black;
            this.BotonRedondeado8.ImageAlign = ContentAlignment.MiddleLeft;
            this.BotonRedondeado8.Location = new Point(615, 311);
            this.BotonRedondeado8.Name = "BotonRedondeado8";
            this.BotonRedondeado8.Size = new Size(151, 53);
            this.BotonRedondeado8.TabIndex = 25;
            this.BotonRedondeado8.TextColor = Color.Black;
            this.BotonRedondeado8.TextImageRelation = TextImageRelation.ImageBeforeText;
            this.BotonRedondeado8.UseVisualStyleBackColor = false;
            // 
            // BotonRedondeado9
            // 
            this.BotonRedondeado9.BackColor = Color.FromArgb(224, 224, 224);
            this.BotonRedondeado9.BackgroundColor = Color.FromArgb(224, 224, 224);
            this.BotonRedondeado9.BorderColor = Color.Green;
            this.BotonRedondeado9.BorderRadius = 12;
            this.BotonRedondeado9.BorderSize = 0;
            this.BotonRedondeado9.Enabled = false;
            this.BotonRedondeado9.FlatAppearance.BorderColor = Color.FromArgb(224, 224, 224);
            this.BotonRedondeado9.FlatStyle = FlatStyle.Flat;
            this.BotonRedondeado9.Font = new Font("Arial", 11f);
            this.BotonRedondeado9.ForeColor = Color.Black;
            this.BotonRedondeado9.ImageAlign = ContentAlignment.MiddleLeft;
            this.BotonRedondeado9.Location = new Point(449, 380);
            this.BotonRedondeado9.Name = "BotonRedondeado9";
            this.BotonRedondeado9.Size = new Size(151, 53);
            this.BotonRedondeado9.TabIndex = 26;
            this.BotonRedondeado9.TextColor = Color.Black;
            this.BotonRedondeado9.TextImageRelation = TextImageRelation.ImageBeforeText;
            this.BotonRedondeado9.UseVisualStyleBackColor = false;
            // 
            // BotonRedondeado10
            // 
            this.BotonRedondeado10.BackColor = Color.LightGray;
            this.BotonRedondeado10.BackgroundColor = Color.LightGray;
            this.BotonRedondeado10.BorderColor = Color.Green;
            this.BotonRedondeado10.BorderRadius = 12;
            this.BotonRedondeado10.BorderSize = 0;
            this.BotonRedondeado10.Enabled = false;
            this.BotonRedondeado10.FlatAppearance.BorderSize = 0;
            this.BotonRedondeado10.FlatStyle = FlatStyle.Flat;
            this.BotonRedondeado10.Font = new Font("Arial", 11f);
            this.BotonRedondeado10.ForeColor = Color.White;
            this.BotonRedondeado10.ImageAlign = ContentAlignment.MiddleLeft;
            this.BotonRedondeado10.Location = new Point(637, 451);
            this.BotonRedondeado10.Name = "BotonRedondeado10";
            this.BotonRedondeado10.Size = new Size(127, 35);
            this.BotonRedondeado10.TabIndex = 27;
            this.BotonRedondeado10.TextColor = Color.White;
            this.BotonRedondeado10.TextImageRelation = TextImageRelation.ImageBeforeText;
            this.BotonRedondeado10.UseVisualStyleBackColor = false;
            // 
            // txtConexion
            // 
            this.txtConexion.AccessibleName = "Estado de Conexión: ";
            this.txtConexion.AccessibleRole = AccessibleRole.None;
            this.txtConexion.BackColor = Color.White;
            this.txtConexion.BorderStyle = BorderStyle.None;
            this.txtConexion.Font = new Font("Arial", 13f);
            this.txtConexion.ForeColor = Color.FromArgb(39, 64, 99);
            this.txtConexion.Location = new Point(616, 124);
            this.txtConexion.Name = "txtConexion";
            this.txtConexion.ReadOnly = true;
            this.txtConexion.Size = new Size(170, 20);
            this.txtConexion.TabIndex = 2;
            this.txtConexion.Text = "Desconectado";
            // 
            // txtNombre
            // 
            this.txtNombre.AccessibleName = "Usuario: ";
            this.txtNombre.AccessibleRole = AccessibleRole.None;
            this.txtNombre.BackColor = Color.White;
            this.txtNombre.BorderStyle = BorderStyle.None;
            this.txtNombre.Font = new Font("Arial", 13f);
            this.txtNombre.ForeColor = Color.FromArgb(39, 64, 99);
            this.txtNombre.Location = new Point(41, 124);
            this.txtNombre.Name = "txtNombre";
            this.txtNombre.ReadOnly = true;
            this.txtNombre.Size = new Size(502, 20);
            this.txtNombre.TabIndex = 1;
            this.txtNombre.Text = "Nombre de Usuario";
            // 
            // FormularioConsola
            // 
            this.AutoScaleMode = AutoScaleMode.None;
            this.BackColor = Color.White;
            this.BackgroundImageLayout = ImageLayout.None;
            this.CancelButton = this.btnCerrar;
            this.ClientSize = new Size(800, 500);
            this.Controls.Add(this.txtNombre);
            this.Controls.Add(this.txtConexion);
            this.Controls.Add(this.BtnAyuda);
            this.Controls.Add(this.btnDesbloqueoPinMovil);
            this.Controls.Add(this.btnCuenta);
            this.Controls.Add(this.btnConfiguracion);
            this.Controls.Add(this.Label4);
            this.Controls.Add(this.btnRegistroMovil);
            this.Controls.Add(this.Label3);
            this.Controls.Add(this.btnDesconectar);
            this.Controls.Add(this.Label2);
            this.Controls.Add(this.btnConectar);
            this.Controls.Add(this.btnValidadFirmas);
            this.Controls.Add(this.btnFirmar);
            this.Controls.Add(this.Label1);
            this.Controls.Add(this.lblLineaPrincipal);
            this.Controls.Add(this.btnCerrar);
            this.Controls.Add(this.lblNombre);
            this.Controls.Add(this.lblConexion);
            this.Controls.Add(this.pbBanner);
            this.Controls.Add(this.lblColorDelPunto);
            this.Controls.Add(this.BotonRedondeado1);
            this.Controls.Add(this.BotonRedondeado2);
            this.Controls.Add(this.BotonRedondeado3);
            this.Controls.Add(this.BotonRedondeado4);
            this.Controls.Add(this.BotonRedondeado5);
            this.Controls.Add(this.BotonRedondeado6);
            this.Controls.Add(this.BotonRedondeado7);
            this.Controls.Add(this.BotonRedondeado8);
            this.Controls.Add(this.BotonRedondeado9);
            this.Controls.Add(this.BotonRedondeado10);
            this.MaximumSize = new Size(800, 500);
            this.MinimumSize = new Size(800, 500);
            this.Name = "FormularioConsola";
            this.Opacity = 0d;
            this.Text = "Agente GAUDI";
            ((ISupportInitialize)this.pbBanner).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();
        }

    }
}
