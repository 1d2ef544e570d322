using System;
using System.ComponentModel;
using System.Diagnostics;
using System.Drawing;
using System.Runtime.CompilerServices;
using System.Windows.Forms;
using Microsoft.VisualBasic.CompilerServices;
using Evvelin.Firma.Fva.Cliente.UI;
using Evvelin.Firma.Fva.Cliente.UI.My;

namespace Evvelin.Firma.Fva.Cliente.UI
{
    [DesignerGenerated()]
    public class FormularioDeDesbloqMovilAutenticacion : FormularioBase, Comun.IFormulario
    {
        private Timer _Contador;

        internal virtual Timer Contador
        {
            get
            {
                return _Contador;
            }

            [MethodImpl(MethodImplOptions.Synchronized)]
            set
            {
                EventHandler value_Tick = new EventHandler(Contador_Tick);
                var temp = _Contador;
                if (temp != null)
                {
                    temp.Tick -= value_Tick;
                }

                _Contador = value;
                temp = _Contador;
                if (temp != null)
                {
                    temp.Tick += value_Tick;
                }
            }
        }

        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private Label _Label3;

        internal virtual Label Label3
        {
            get
            {
                return _Label3;
            }

            [MethodImpl(MethodImplOptions.Synchronized)]
            set
            {
                _Label3 = value;
            }
        }

        private TextBox _txtPin;

        internal virtual TextBox txtPin
        {
            get
            {
                return _txtPin;
            }

            [MethodImpl(MethodImplOptions.Synchronized)]
            set
            {
                EventHandler txtPin_TextChangedEventHandler = new EventHandler(txtPin_TextChanged);
                KeyPressEventHandler txtPin_KeyPressEventHandler = new KeyPressEventHandler(txtPin_KeyPress);
                var temp = _txtPin;
                if (temp != null)
                {
                    temp.TextChanged -= txtPin_TextChangedEventHandler;
                    temp.KeyPress -= txtPin_KeyPressEventHandler;
                }

                _txtPin = value;
                temp = _txtPin;
                if (temp != null)
                {
                    temp.TextChanged += txtPin_TextChangedEventHandler;
                    temp.KeyPress += txtPin_KeyPressEventHandler;
                }
            }
        }

        private RichTextBox _rtbInstruccion;

        internal virtual RichTextBox rtbInstruccion
        {
            get
            {
                return _rtbInstruccion;
            }

            [MethodImpl(MethodImplOptions.Synchronized)]
            set
            {
                LinkClickedEventHandler rtbInstruccion_LinkClickedEventHandler = new LinkClickedEventHandler(rtbInstruccion_LinkClicked);
                var temp = _rtbInstruccion;
                if (temp != null)
                {
                    temp.LinkClicked -= rtbInstruccion_LinkClickedEventHandler;
                }

                _rtbInstruccion = value;
                temp = _rtbInstruccion;
                if (temp != null)
                {
                    temp.LinkClicked += rtbInstruccion_LinkClickedEventHandler;
                }
            }
        }

        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private RichTextBox _rtbMensajeDeError;

        internal virtual RichTextBox rtbMensajeDeError
        {
            get
            {
                return _rtbMensajeDeError;
            }

            [MethodImpl(MethodImplOptions.Synchronized)]
            set
            {
                _rtbMensajeDeError = value;
            }
        }

        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private PictureBox _PictureBox1;

        internal virtual PictureBox PictureBox1
        {
            get
            {
                return _PictureBox1;
            }

            [MethodImpl(MethodImplOptions.Synchronized)]
            set
            {
                _PictureBox1 = value;
            }
        }

        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private Label _lblLineaPrincipal;

        internal virtual Label lblLineaPrincipal
        {
            get
            {
                return _lblLineaPrincipal;
            }

            [MethodImpl(MethodImplOptions.Synchronized)]
            set
            {
                _lblLineaPrincipal = value;
            }
        }

        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private Label _lblAyudaTitulo;

        internal virtual Label lblAyudaTitulo
        {
            get
            {
                return _lblAyudaTitulo;
            }

            [MethodImpl(MethodImplOptions.Synchronized)]
            set
            {
                _lblAyudaTitulo = value;
            }
        }

        private BotonRedondeado _btnFirmar;

        internal virtual BotonRedondeado btnFirmar
        {
            get
            {
                return _btnFirmar;
            }

            [MethodImpl(MethodImplOptions.Synchronized)]
            set
            {
                EventHandler btnFirmar_ClickEventHandler = new EventHandler(btnFirmar_Click);
                EventHandler btnFirmar_EnabledChangedEventHandler = new EventHandler(btnFirmar_EnabledChanged);
                PaintEventHandler btnFirmar_PaintEventHandler = new PaintEventHandler(btnFirmar_Paint);
                var temp = _btnFirmar;
                if (temp != null)
                {
                    temp.Click -= btnFirmar_ClickEventHandler;
                    temp.EnabledChanged -= btnFirmar_EnabledChangedEventHandler;
                    temp.Paint -= btnFirmar_PaintEventHandler;
                }

                _btnFirmar = value;
                temp = _btnFirmar;
                if (temp != null)
                {
                    temp.Click += btnFirmar_ClickEventHandler;
                    temp.EnabledChanged += btnFirmar_EnabledChangedEventHandler;
                    temp.Paint += btnFirmar_PaintEventHandler;
                }
            }
        }

        private BotonRedondeado _btnRechazar;

        internal virtual BotonRedondeado btnRechazar
        {
            get
            {
                return _btnRechazar;
            }

            [MethodImpl(MethodImplOptions.Synchronized)]
            set
            {
                EventHandler btnRechazar_ClickEventHandler = new EventHandler(btnRechazar_Click);
                var temp = _btnRechazar;
                if (temp != null)
                {
                    temp.Click -= btnRechazar_ClickEventHandler;
                }

                _btnRechazar = value;
                temp = _btnRechazar;
                if (temp != null)
                {
                    temp.Click += btnRechazar_ClickEventHandler;
                }
            }
        }

        private BotonRedondeado _btnCerrar;

        internal virtual BotonRedondeado btnCerrar
        {
            get
            {
                return _btnCerrar;
            }

            [MethodImpl(MethodImplOptions.Synchronized)]
            set
            {
                EventHandler btnCerrar_ClickEventHandler = new EventHandler(btnCerrar_Click);
                var temp = _btnCerrar;
                if (temp != null)
                {
                    temp.Click -= btnCerrar_ClickEventHandler;
                }

                _btnCerrar = value;
                temp = _btnCerrar;
                if (temp != null)
                {
                    temp.Click += btnCerrar_ClickEventHandler;
                }
            }
        }

        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private TextBox _TextBox1;

        internal virtual TextBox TextBox1
        {
            get
            {
                return _TextBox1;
            }

            [MethodImpl(MethodImplOptions.Synchronized)]
            set
            {
                _TextBox1 = value;
            }
        }

        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private RichTextBox _rtbContador;

        internal virtual RichTextBox rtbContador
        {
            get
            {
                return _rtbContador;
            }

            [MethodImpl(MethodImplOptions.Synchronized)]
            set
            {
                _rtbContador = value;
            }
        }

        private bool debeHabilitarElBoton;

        private DesbloqueoPinMovil.Coordinador elCoordinador;

        public FormularioDeDesbloqMovilAutenticacion()
        {
            Load += FormularioDeDesbloqMovilAutenticacion_Load;
            Closing += (sender, e) => Formulario_Closing(sender, (FormClosingEventArgs)e);
            InitializeComponent();
            elCoordinador = new DesbloqueoPinMovil.Coordinador();
            elIdSolicitud = 0;
            debeHabilitarElBoton = true;
        }

        private int losMinutosRestantes;

        private int losSegundosRestantes;

        private string elHashAFirmar;

        private int elIdSolicitud;

        public FormularioDeDesbloqMovilAutenticacion(DesbloqueoPinMovil.RespuestaDesbloqueoPinMovil.RespuestaAlSolicitar laRespuestaAlSolicitar)
        {
            Load += FormularioDeDesbloqMovilAutenticacion_Load;
            Closing += (sender, e) => Formulario_Closing(sender, (FormClosingEventArgs)e);
            InitializeComponent();
            elCoordinador = new DesbloqueoPinMovil.Coordinador();
            losMinutosRestantes = (int)Math.Round(unchecked(Math.Floor((laRespuestaAlSolicitar.TiempoMaximoDeFirma % 3600) / (double)60)));
            losSegundosRestantes = unchecked((int)((laRespuestaAlSolicitar.TiempoMaximoDeFirma % 3600) % 60));
            elHashAFirmar = laRespuestaAlSolicitar.HashAFirmar;
            elIdSolicitud = laRespuestaAlSolicitar.IdSolicitud;
            debeHabilitarElBoton = true;
            this.Text = "Agente GAUDI - Solicitud de autenticación - " + Sesion.Instancia.NombreDelSuscriptor + ", Usted cuenta con 2 minutos para realizar esta acción";
        }

        private bool ocurrioUnErrorAlFirmar;

        public void Cierrese()
        {
            if (InvokeRequired)
            {
                Invoke(new Action(delegate
                {
                    Close();
                    Dispose();
                }));
            }
            else
            {
                Close();
                Dispose();
            }
        }

        private void FormularioDeDesbloqMovilAutenticacion_Load(object sender, EventArgs e) {
            if (elIdSolicitud == 0) {
                CargueElErrorAlIntentarAutenticar();
                txtPin.Enabled = false;
                btnFirmar.Enabled = false;
                btnRechazar.Visible = false;
                btnCerrar.Visible = true;
                rtbInstruccion.TabStop = false;
            } else {
                CargueLaInstruccion();
                txtPin.Enabled = true;
                txtPin.Select();
                Contador.Start();
            }
        }

        private DesbloqueoPinMovil.RespuestaDesbloqueoPinMovil.RespuestaAlCompletar CompleteLaAutenticacion(Comun.Opciones.DatosParaCompletarFirma losDatos) => elCoordinador.CompleteLaAutenticacion(losDatos);

        private void CargueLaInstruccion() {
            var instruccionEnNegrita = new Font("Arial", 18, FontStyle.Bold, GraphicsUnit.Pixel);
            rtbInstruccion.Text = "";
            rtbInstruccion.SelectionFont = instruccionEnNegrita;
            rtbInstruccion.AppendText(Sesion.Instancia.NombreDelSuscriptor);
            rtbInstruccion.SelectionAlignment = HorizontalAlignment.Center;
            rtbInstruccion.ForeColor = Sesion.Instancia.ColorPrimerPlano;
        }

        private void CargueElErrorAlIntentarAutenticar() {
            var instruccionEnNegrita = new Font("Arial", 16, FontStyle.Regular, GraphicsUnit.Pixel);
            rtbInstruccion.Text = "";
            rtbInstruccion.SelectionColor = Color.Red;
            rtbInstruccion.SelectionFont = instruccionEnNegrita;
            rtbInstruccion.AppendText("No es posible desbloquear el pin del dispositivo móvil, por favor intente de nuevo. Si el problema persiste, contacte al Centro de Soporte de Firma Digital al teléfono +506 0000 0000 o al siguiente enlace: https://www.ayuda.example");
            rtbInstruccion.Select();
        }

        private void btnFirmar_Click(object sender, EventArgs e) {
            txtPin.Enabled = false;
            btnFirmar.Enabled = false;
            this.Cursor = Cursors.WaitCursor;
            var firmador = new FirmadorDigital();
            var laRespuestaDeLaFirma = firmador.FirmeElHashSinSolicitarElPin(elHashAFirmar, txtPin.Text);
            ManejeLaRespuestaDelFirmador(laRespuestaDeLaFirma);
            this.Cursor = Cursors.Default;
        }

        private void ManejeLaRespuestaDelFirmador(RespuestaDeLaFirma laRespuestaDeLaFirma) {
            switch (laRespuestaDeLaFirma.CodigoDeError) {
                case UI.Comun.CodigoDeError.PinIncorrecto: {
                        ManejeLaRespuestaPorPinIncorrecto(laRespuestaDeLaFirma);
                        break;
                    }

                case UI.Comun.CodigoDeError.PinBloqueado: {
                        ActualiceLaInterfazPorEstadoFinal("El PIN parece estar bloqueado. Reinserte la tarjeta e intente nuevamente. Si el problema persiste, solicite una cita en la oficina de su preferencia.");
                        var errorPin = Tray.Opciones.DesbloqueoPinMovil.Mapeador.MapeeLosDatosParaCompletarLaSolicitudConError(UI.Tray.Opciones.DesbloqueoPinMovil.Mapeador.CausasDeError.NoPuedeDesbloquearPorBloqueoPIN, elIdSolicitud);
                        CompleteLaAutenticacion(errorPin);
                        break;
                    }

                case UI.Comun.CodigoDeError.ProblemasAlFirmar: {
                        ocurrioUnErrorAlFirmar = true;
                        txtPin.Enabled = true;
                        btnFirmar.Enabled = true;
                        ComunicadorDeMensajes.ComuniqueElMensajeDeErrorConSoporte(ConstructorDeMensajes.ObtengaElMensajeErrorAlFirmar(), "Error al firmar");
                        break;
                    }

                default: {
                        // Firma exitosa...
                        Contador.Stop();
                        var datosParaCompletar = Tray.Opciones.DesbloqueoPinMovil.Mapeador.MapeeLosDatosParaCompletarLaSolicitudSinError(laRespuestaDeLaFirma.HashFirmado, elIdSolicitud);
                        var laRespuestaAlCompletar = CompleteLaAutenticacion(datosParaCompletar);
                        if (laRespuestaAlCompletar.FueExitosa) {
                            Tray.Opciones.Mapeador.MapeeLosDatosDelTokenDeDesbloqueo(laRespuestaAlCompletar.Token, laRespuestaAlCompletar.FechaExpiracionDelToken);
                            debeHabilitarElBoton = false;
                            Close();
                            Dispose();
                            var laInstanciaDeLosDispositivos = new FormularioDeDesbloqMovilCargaDeDispositivos();
                            laInstanciaDeLosDispositivos.ShowDialog();
                        } else {
                            CargueElErrorAlIntentarAutenticar();
                            txtPin.Enabled = false;
                            btnFirmar.Enabled = false;
                            btnRechazar.Visible = false;
                            btnCerrar.Visible = true;
                            rtbInstruccion.TabStop = false;
                        }

                        break;
                    }
            }
        }

        private void ManejeLaRespuestaPorPinIncorrecto(RespuestaDeLaFirma laRespuestaDeLaFirma) {
            if (laRespuestaDeLaFirma.CantidadDeIntentosRestantes.HasValue) {
                MuestreMensajeDeErrorDespuesIrAlPin("PIN de tarjeta incorrecto. Número de intentos restantes: " + laRespuestaDeLaFirma.CantidadDeIntentosRestantes.Value);
            } else {
                MuestreMensajeDeErrorDespuesIrAlPin("PIN de tarjeta incorrecto.");
            }

            HabiliteElPinPorIntentosRestantes();
        }

        private void HabiliteElPinPorIntentosRestantes()
        {
            txtPin.Enabled = true;
            btnFirmar.Enabled = true;
            txtPin.Clear();
        }

        private void ActualiceLaInterfazPorEstadoFinal(string elMensaje) {
            Contador.Stop();
            MuestreMensajeDeErrorDespuesIrAlBotonCerrar(elMensaje);
            txtPin.Enabled = false;
            btnFirmar.Enabled = false;
            btnRechazar.Visible = false;
            btnCerrar.Visible = true;
            rtbInstruccion.TabStop = false;
        }

        private void btnRechazar_Click(object sender, EventArgs e) {
            try {
                btnRechazar.Enabled = false;
                Contador.Stop();
                Comun.Opciones.DatosParaCompletarFirma datosParaCompletar;
                if (ocurrioUnErrorAlFirmar) {
                    datosParaCompletar = Tray.Opciones.DesbloqueoPinMovil.Mapeador.MapeeLosDatosParaCompletarLaSolicitudConError(Tray.Opciones.DesbloqueoPinMovil.Mapeador.CausasDeError.ErrorEnElProcesoDeFirmade, elIdSolicitud);
                } else {
                    datosParaCompletar = Tray.Opciones.DesbloqueoPinMovil.Mapeador.MapeeLosDatosParaCompletarLaSolicitudConError(Tray.Opciones.DesbloqueoPinMovil.Mapeador.CausasDeError.CanceloElUsuario, elIdSolicitud);
                }

                CompleteLaAutenticacion(datosParaCompletar);
                Close();
                Dispose();
            } catch (Exception laExcepcion) {
                UI.Configuracion.SeguimientoDelCliente.Escriba("Ocurrió un error al rechazar", laExcepcion.ToString());
            }
        }

        private void btnCerrar_Click(object sender, EventArgs e) {
            Contador.Stop();
            Close();
            Dispose();
        }

        private void txtPin_TextChanged(object sender, EventArgs e) {
            IntenteHabilitarElPin();
        }

        private void IntenteHabilitarElPin() {
            int PIN_MINIMO = 4;
            if (txtPin.Text.Length >= PIN_MINIMO) {
                btnFirmar.Enabled = true;
            } else
                btnFirmar.Enabled = false;
        }

        private void txtPin_KeyPress(object sender, KeyPressEventArgs e) {
            if (e.KeyChar == Convert.ToChar((int)Keys.Enter)) {
                btnFirmar.PerformClick();
            } else {
                ElimineElMensajeDeError();
            }
        }

        private void GenereLaAccesibilidadDelTiempo(string losMinutosAMostrar, string losSegundosAMostrar) {
            string elMensajeTiempo = "";
            var losMinutos = Convert.ToInt32(losMinutosAMostrar);
            var losSegundos = Convert.ToInt32(losSegundosAMostrar);
            if (losMinutos >= 1) {
                elMensajeTiempo = "un minuto y " + losSegundosAMostrar + " segudos";
            } else if ((losMinutos < 1) & (losSegundos > 1)) {
                elMensajeTiempo = losSegundosAMostrar + " segudos";
            } else if ((losMinutos < 1) & (losSegundos == 1)) {
                elMensajeTiempo = "un segudo";
            } else if ((losMinutos < 1) & (losSegundos < 1)) {
                elMensajeTiempo = "El tiempo ha finalizado";
            }

            rtbContador.AccessibleName = elMensajeTiempo;
            rtbContador.AccessibleDescription = "";
        }

        private void Contador_Tick(object sender, EventArgs e) {
            try {
                var losMinutosAMostrar = AdministradorDeTiempo.CalculeElTiempoAMostrar(losMinutosRestantes);
                var losSegundosAMostrar = AdministradorDeTiempo.CalculeElTiempoAMostrar(losSegundosRestantes);
                rtbContador.Text = losMinutosAMostrar + " : " + losSegundosAMostrar;
                GenereLaAccesibilidadDelTiempo(losMinutosAMostrar, losSegundosAMostrar);
                if (AdministradorDeTiempo.HayCambioDeMinuto(losMinutosRestantes, losSegundosRestantes)) {
                    losMinutosRestantes -= 1;
                    losSegundosRestantes = 60;
                } else if (AdministradorDeTiempo.SeAcaboElTiempo(losMinutosRestantes, losSegundosRestantes)) {
                    Contador.Stop();
                    Comun.Opciones.DatosParaCompletarFirma completeLaSolicitud;
                    if (ocurrioUnErrorAlFirmar) {
                        completeLaSolicitud = Tray.Opciones.DesbloqueoPinMovil.Mapeador.MapeeLosDatosParaCompletarLaSolicitudConError(Tray.Opciones.DesbloqueoPinMovil.Mapeador.CausasDeError.ErrorEnElProcesoDeFirmade, elIdSolicitud);
                    } else {
                        completeLaSolicitud = Tray.Opciones.DesbloqueoPinMovil.Mapeador.MapeeLosDatosParaCompletarLaSolicitudConError(Tray.Opciones.DesbloqueoPinMovil.Mapeador.CausasDeError.TiempoExpiro, elIdSolicitud);
                    }

                    CompleteLaAutenticacion(completeLaSolicitud);
                    ActualiceLaInterfazPorEstadoFinal("El tiempo para realizar la firma ha expirado. Operación cancelada.");
                }

                losSegundosRestantes -= 1;
            } catch (Exception laExcepcion) {
                UI.Configuracion.SeguimientoDelCliente.Escriba("Ocurrió un error en el Contador", laExcepcion.ToString());
            }
        }

        private void MuestreMensajeDeErrorDespuesIrAlPin(string elMensaje) => MuestreMensajeDeError(elMensaje, txtPin);

        private void MuestreMensajeDeErrorDespuesIrAlBotonCerrar(string elMensaje) => MuestreMensajeDeError(elMensaje, btnCerrar);

        private void MuestreMensajeDeError(string elMensaje, Control elControl) {
            rtbMensajeDeError.Text = elMensaje;
            rtbMensajeDeError.TabIndex = elControl.TabIndex - 2;
            rtbMensajeDeError.SelectionAlignment = HorizontalAlignment.Center;
            rtbMensajeDeError.TabStop = true;
            rtbMensajeDeError.Focus();
        }

        private void ElimineElMensajeDeError() {
            rtbMensajeDeError.Text = string.Empty;
            rtbMensajeDeError.TabStop = false;
        }

        private void btnFirmar_EnabledChanged(object sender, EventArgs e) {
            Color COLOR_NORMAL = Color.White;
            Color COLOR_BACKCOLOR = Color.FromArgb(39, 64, 99);
            Color COLOR_BACKCOLOR_DESHABILITADO = Color.FromArgb(136, 136, 136);
            if (!btnFirmar.Enabled) {
                btnFirmar.ForeColor = COLOR_NORMAL;
                btnFirmar.BackColor = COLOR_BACKCOLOR_DESHABILITADO;
            } else {
                btnFirmar.ForeColor = COLOR_NORMAL;
                btnFirmar.BackColor = COLOR_BACKCOLOR;
            }
        }

        private void btnFirmar_Paint(object sender, PaintEventArgs e) {
            var btn = (Button)sender;
            btn.Text = string.Empty;
            var flags = TextFormatFlags.HorizontalCenter | TextFormatFlags.VerticalCenter;
            TextRenderer.DrawText(e.Graphics, "Firmar", btn.Font, e.ClipRectangle, Color.White, flags);
        }

        private void rtbInstruccion_LinkClicked(object sender, LinkClickedEventArgs e)
        {
            NavegadorWeb.IngreseALaPaginaDeSoporte();
        }

        private void Formulario_Closing(object sender, FormClosingEventArgs e)
        {
            if (debeHabilitarElBoton)
            {
                if (Sesion.Instancia.Estado != Comun.EstadoDeConexion.Conectado)
                {
                    FormularioConsola.laInstancia.DeshabiliteElBotonDesbloqueoPinMovil();
                }
                else
                    FormularioConsola.laInstancia.HabiliteElBotonDesbloqueoPinMovil();
            }
        }

        private System.ComponentModel.IContainer components;

        [DebuggerNonUserCode()]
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

        [DebuggerStepThrough()]
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            this.Contador = new System.Windows.Forms.Timer(this.components);
            this.Label3 = new System.Windows.Forms.Label();
            this.txtPin = new System.Windows.Forms.TextBox();
            this.btnFirmar = new UI.BotonRedondeado();
            this.btnRechazar = new UI.BotonRedondeado();
            this.rtbInstruccion = new System.Windows.Forms.RichTextBox();
            this.rtbMensajeDeError = new System.Windows.Forms.RichTextBox();
            this.PictureBox1 = new System.Windows.Forms.PictureBox();
            this.btnCerrar = new UI.BotonRedondeado();
            this.lblLineaPrincipal = new System.Windows.Forms.Label();
            this.lblAyudaTitulo = new System.Windows.Forms.Label();
            this.TextBox1 = new System.Windows.Forms.TextBox();
            this.rtbContador = new System.Windows.Forms.RichTextBox();
            ((System.ComponentModel.ISupportInitialize)(this.PictureBox1)).BeginInit();
            this.SuspendLayout();
            this.Contador.Interval = 1000;
            this.Label3.AutoSize = true;
            this.Label3.BackColor = System.Drawing.Color.Transparent;
            this.Label3.Font = new System.Drawing.Font("Arial", 12F);
            this.Label3.ForeColor = System.Drawing.Color.FromArgb(39, 64, 99);
            this.Label3.Location = new System.Drawing.Point(151, 203);
            this.Label3.Name = "Label3";
            this.Label3.Size = new System.Drawing.Size(188, 18);
            this.Label3.TabIndex = 5;
            this.Label3.Text = "Digite el PIN de su tarjeta:";
            this.txtPin.BackColor = System.Drawing.Color.White;
            this.txtPin.Font = new System.Drawing.Font("Calibri Light", 18F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel, 0);
            this.txtPin.ForeColor = System.Drawing.Color.Black;
            this.txtPin.Location = new System.Drawing.Point(153, 227);
            this.txtPin.MaxLength = 14;
            this.txtPin.Name = "txtPin";
            this.txtPin.PasswordChar = '●';
            this.txtPin.Size = new System.Drawing.Size(184, 29);
            this.txtPin.TabIndex = 6;
            this.btnFirmar.AccessibleName = "Botón Firmar";
            this.btnFirmar.AccessibleRole = System.Windows.Forms.AccessibleRole.None;
            this.btnFirmar.BackColor = System.Drawing.Color.FromArgb(39, 64, 99);
            this.btnFirmar.BackgroundColor = System.Drawing.Color.FromArgb(39, 64, 99);
            this.btnFirmar.BorderColor = System.Drawing.Color.PaleVioletRed;
            this.btnFirmar.BorderRadius = 12;
            this.btnFirmar.BorderSize = 0;
            this.btnFirmar.Enabled = false;
            this.btnFirmar.FlatAppearance.BorderSize = 0;
            this.btnFirmar.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.btnFirmar.Font = new System.Drawing.Font("Arial", 11F);
            this.btnFirmar.ForeColor = System.Drawing.SystemColors.Window;
            this.btnFirmar.Location = new System.Drawing.Point(129, 350);
            this.btnFirmar.Name = "btnFirmar";
            this.btnFirmar.Size = new System.Drawing.Size(112, 34);
            this.btnFirmar.TabIndex = 8;
            this.btnFirmar.Text = "Firmar";
            this.btnFirmar.TextColor = System.Drawing.SystemColors.Window;
            this.btnFirmar.UseVisualStyleBackColor = false;
            this.btnRechazar.AccessibleName = "Botón Rechazar";
            this.btnRechazar.AccessibleRole = System.Windows.Forms.AccessibleRole.None;
            this.btnRechazar.BackColor = System.Drawing.Color.FromArgb(231, 55, 71);
            this.btnRechazar.BackgroundColor = System.Drawing.Color.FromArgb(231, 55, 71);
            this.btnRechazar.BorderColor = System.Drawing.Color.PaleVioletRed;
            this.btnRechazar.BorderRadius = 12;
            this.btnRechazar.BorderSize = 0;
            this.btnRechazar.FlatAppearance.BorderSize = 0;
            this.btnRechazar.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.btnRechazar.Font = new System.Drawing.Font("Arial", 11F);
            this.btnRechazar.ForeColor = System.Drawing.SystemColors.Window;
            this.btnRechazar.Location = new System.Drawing.Point(253, 350);
            this.btnRechazar.Name = "btnRechazar";
            this.btnRechazar.Size = new System.Drawing.Size(112, 34);
            this.btnRechazar.TabIndex = 9;
            this.btnRechazar.Text = "Rechazar";
            this.btnRechazar.TextColor = System.Drawing.SystemColors.Window;
            this.btnRechazar.UseVisualStyleBackColor = false;
            this.rtbInstruccion.AccessibleRole = System.Windows.Forms.AccessibleRole.StaticText;
            this.rtbInstruccion.BackColor = System.Drawing.Color.White;
            this.rtbInstruccion.BorderStyle = System.Windows.Forms.BorderStyle.None;
            this.rtbInstruccion.Cursor = System.Windows.Forms.Cursors.IBeam;
            this.rtbInstruccion.Font = new System.Drawing.Font("Arial", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, 0);
            this.rtbInstruccion.ForeColor = System.Drawing.Color.FromArgb(39, 64, 99);
            this.rtbInstruccion.ImeMode = System.Windows.Forms.ImeMode.NoControl;
            this.rtbInstruccion.Location = new System.Drawing.Point(30, 91);
            this.rtbInstruccion.Name = "rtbInstruccion";
            this.rtbInstruccion.ReadOnly = true;
            this.rtbInstruccion.Size = new System.Drawing.Size(430, 96);
            this.rtbInstruccion.TabIndex = 4;
            this.rtbInstruccion.Text = "";
            this.rtbMensajeDeError.AccessibleDescription = "Presione tab para continuar";
            this.rtbMensajeDeError.AccessibleRole = System.Windows.Forms.AccessibleRole.StaticText;
            this.rtbMensajeDeError.BackColor = System.Drawing.Color.White;
            this.rtbMensajeDeError.BorderStyle = System.Windows.Forms.BorderStyle.None;
            this.rtbMensajeDeError.Font = new System.Drawing.Font("Arial", 15F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            this.rtbMensajeDeError.ForeColor = System.Drawing.Color.FromArgb(206, 0, 0);
            this.rtbMensajeDeError.Location = new System.Drawing.Point(30, 266);
            this.rtbMensajeDeError.Name = "rtbMensajeDeError";
            this.rtbMensajeDeError.ReadOnly = true;
            this.rtbMensajeDeError.Size = new System.Drawing.Size(430, 60);
            this.rtbMensajeDeError.TabIndex = 7;
            this.rtbMensajeDeError.TabStop = false;
            this.rtbMensajeDeError.Text = "";
            this.PictureBox1.Image = global::Evvelin.Firma.Fva.Cliente.UI.My.Resources.Resources.logo_firma_digital;
            this.PictureBox1.Location = new System.Drawing.Point(430, 20);
            this.PictureBox1.Name = "PictureBox1";
            this.PictureBox1.Size = new System.Drawing.Size(33, 33);
            this.PictureBox1.SizeMode = System.Windows.Forms.PictureBoxSizeMode.StretchImage;
            this.PictureBox1.TabIndex = 13;
            this.PictureBox1.TabStop = false;
            this.btnCerrar.AccessibleName = "Botón Cerrar";
            this.btnCerrar.AccessibleRole = System.Windows.Forms.AccessibleRole.None;
            this.btnCerrar.BackColor = System.Drawing.Color.FromArgb(231, 55, 71);
            this.btnCerrar.BackgroundColor = System.Drawing.Color.FromArgb(231, 55, 71);
            this.btnCerrar.BorderColor = System.Drawing.Color.PaleVioletRed;
            this.btnCerrar.BorderRadius = 12;
            this.btnCerrar.BorderSize = 0;
            this.btnCerrar.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.btnCerrar.FlatAppearance.BorderSize = 0;
            this.btnCerrar.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.btnCerrar.Font = new System.Drawing.Font("Arial", 11F);
            this.btnCerrar.ForeColor = System.Drawing.SystemColors.Window;
            this.btnCerrar.Location = new System.Drawing.Point(253, 350);
            this.btnCerrar.Name = "btnCerrar";
            this.btnCerrar.Size = new System.Drawing.Size(112, 34);
            this.btnCerrar.TabIndex = 3;
            this.btnCerrar.Text = "Cerrar";
            this.btnCerrar.TextColor = System.Drawing.SystemColors.Window;
            this.btnCerrar.UseVisualStyleBackColor = false;
            this.btnCerrar.Visible = false;
            this.lblLineaPrincipal.BackColor = System.Drawing.Color.FromArgb(39, 64, 99);
            this.lblLineaPrincipal.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
            this.lblLineaPrincipal.Location = new System.Drawing.Point(30, 60);
            this.lblLineaPrincipal.Margin = new System.Windows.Forms.Padding(2, 0, 2, 0);
            this.lblLineaPrincipal.Name = "lblLineaPrincipal";
            this.lblLineaPrincipal.Size = new System.Drawing.Size(430, 1);
            this.lblLineaPrincipal.TabIndex = 1;
            this.lblAyudaTitulo.AutoSize = true;
            this.lblAyudaTitulo.Font = new System.Drawing.Font("Arial", 18F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, 0);
            this.lblAyudaTitulo.ForeColor = System.Drawing.Color.FromArgb(39, 64, 99);
            this.lblAyudaTitulo.Location = new System.Drawing.Point(30, 30);
            this.lblAyudaTitulo.Margin = new System.Windows.Forms.Padding(2, 0, 2, 0);
            this.lblAyudaTitulo.Name = "lblAyudaTitulo";
            this.lblAyudaTitulo.Size = new System.Drawing.Size(287, 27);
            this.lblAyudaTitulo.TabIndex = 0;
            this.lblAyudaTitulo.Text = "Solicitud de autenticación";
            this.TextBox1.AccessibleRole = System.Windows.Forms.AccessibleRole.None;
            this.TextBox1.BackColor = System.Drawing.SystemColors.ControlLightLight;
            this.TextBox1.BorderStyle = System.Windows.Forms.BorderStyle.None;
            this.TextBox1.Font = new System.Drawing.Font("Arial", 11.25F);
            this.TextBox1.ForeColor = System.Drawing.Color.FromArgb(39, 64, 99);
            this.TextBox1.Location = new System.Drawing.Point(35, 64);
            this.TextBox1.Name = "TextBox1";
            this.TextBox1.ReadOnly = true;
            this.TextBox1.Size = new System.Drawing.Size(112, 18);
            this.TextBox1.TabIndex = 17;
            this.TextBox1.Text = "Tiempo restante:";
            this.rtbContador.AccessibleRole = System.Windows.Forms.AccessibleRole.None;
            this.rtbContador.BackColor = System.Drawing.SystemColors.ButtonHighlight;
            this.rtbContador.BorderStyle = System.Windows.Forms.BorderStyle.None;
            this.rtbContador.Font = new System.Drawing.Font("Arial", 11.25F);
            this.rtbContador.ForeColor = System.Drawing.Color.FromArgb(231, 55, 71);
            this.rtbContador.Location = new System.Drawing.Point(153, 64);
            this.rtbContador.Name = "rtbContador";
            this.rtbContador.ReadOnly = true;
            this.rtbContador.Size = new System.Drawing.Size(55, 24);
            this.rtbContador.TabIndex = 18;
            this.rtbContador.Text = "2:00";
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackColor = System.Drawing.Color.White;
            this.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Stretch;
            this.CancelButton = this.btnCerrar;
            this.ClientSize = new System.Drawing.Size(493, 404);
            this.Controls.Add(this.TextBox1);
            this.Controls.Add(this.rtbContador);
            this.Controls.Add(this.lblLineaPrincipal);
            this.Controls.Add(this.lblAyudaTitulo);
            this.Controls.Add(this.PictureBox1);
            this.Controls.Add(this.rtbMensajeDeError);
            this.Controls.Add(this.rtbInstruccion);
            this.Controls.Add(this.btnRechazar);
            this.Controls.Add(this.txtPin);
            this.Controls.Add(this.btnFirmar);
            this.Controls.Add(this.Label3);
            this.Controls.Add(this.btnCerrar);
            this.Name = "FormularioDeDesbloqMovilAutenticacion";
            this.Text = "Agente GAUDI - Solicitud de autenticación";
            this.TopMost = true;
            ((System.ComponentModel.ISupportInitialize)(this.PictureBox1)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();

        }
    }
}
