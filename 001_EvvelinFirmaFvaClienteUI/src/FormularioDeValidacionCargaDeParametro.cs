/*
 * Shows a waiting window while a BackgroundWorker asks the Coordinador for the maximum document
 * size, then closes itself and opens FormularioDeValidacion modally with that size and the URL
 * given at construction. The Load handler writes the loading text and starts the worker.
 * InicieLaCarga runs off the UI thread and chooses between two Coordinador queries by whether the
 * session is Conectado. FinaliceLaCarga runs back on the UI thread and hands over to the
 * validation window. Closing re-enables the console's validate button unless that handover has
 * cleared debeHabilitarElBoton.
 */
using System;
using System.ComponentModel;
using System.Diagnostics;
using System.Drawing;
using System.Windows.Forms;
using Evvelin.Firma.Fva.Cliente.UI.ValidadorDeDocumentos;

namespace Evvelin.Firma.Fva.Cliente.UI
{
    /// <summary>
    /// Ventana de espera que consulta el tamaño máximo para validar documentos (con la tarjeta si
    /// la sesión está conectada, con el token si no) y luego abre FormularioDeValidacion con él.
    /// </summary>
    [global::Microsoft.VisualBasic.CompilerServices.DesignerGenerated()]
    internal class FormularioDeValidacionCargaDeParametro : FormularioBase, Comun.IFormulario
    {
        internal virtual PictureBox PictureBox1 { get; set; }
        internal virtual RichTextBox rtbInformacion { get; set; }
        internal virtual PictureBox PictureBox2 { get; set; }
        internal virtual Label lblLineaPrincipal { get; set; }
        internal virtual Label lblValidadorTitulo { get; set; }

        private BackgroundWorker _elProcesoDeCarga;

        /// <summary>
        /// The setter unhooks both handlers from the old worker before hooking them to the new one,
        /// so replacing the worker never leaves handlers attached to two workers.
        /// </summary>
        protected virtual BackgroundWorker elProcesoDeCarga
        {
            get
            {
                return _elProcesoDeCarga;
            }
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
            set
            {
                // New delegates are built on each set; removal still works because delegate
                // equality compares target and method.
                DoWorkEventHandler alTrabajar = InicieLaCarga;
                RunWorkerCompletedEventHandler alTerminar = FinaliceLaCarga;
                if (_elProcesoDeCarga != null)
                {
                    _elProcesoDeCarga.DoWork -= alTrabajar;
                    _elProcesoDeCarga.RunWorkerCompleted -= alTerminar;
                }
                _elProcesoDeCarga = value;
                if (_elProcesoDeCarga != null)
                {
                    _elProcesoDeCarga.DoWork += alTrabajar;
                    _elProcesoDeCarga.RunWorkerCompleted += alTerminar;
                }
            }
        }

        /// <summary>
        /// Starts true and is cleared only by FinaliceLaCarga. Formulario_Closing reads it to
        /// decide whether the console button comes back.
        /// </summary>
        private bool debeHabilitarElBoton;
        private Coordinador elCoordinador;
        private string elUrl;
        private IContainer components;

        public FormularioDeValidacionCargaDeParametro() : this(null)
        {
        }

        public FormularioDeValidacionCargaDeParametro(string elUrl)
        {
            Load += FormularioDeValidacionCargaDeParametro_Load;
            Closing += (a0, a1) => Formulario_Closing(a0, (FormClosingEventArgs)a1);
            // Assigning through the property, not the field, is what wires DoWork and
            // RunWorkerCompleted.
            elProcesoDeCarga = new BackgroundWorker();
            InitializeComponent();
            elCoordinador = new Coordinador();
            this.elUrl = elUrl;
            debeHabilitarElBoton = true;
        }

        private void FormularioDeValidacionCargaDeParametro_Load(object sender, EventArgs e)
        {
            // SelectionFont and SelectionAlignment apply to the text appended next, so the message
            // is 16-pixel Arial and centered.
            Font font = new Font("Arial", 16, FontStyle.Regular, GraphicsUnit.Pixel, 0);
            rtbInformacion.SelectionFont = font;
            rtbInformacion.SelectionAlignment = HorizontalAlignment.Center;
            rtbInformacion.AppendText("Cargando el validador de documentos");
            rtbInformacion.ForeColor = Sesion.Instancia.ColorPrimerPlano;
            // Returns at once; the result arrives in FinaliceLaCarga on the UI thread.
            elProcesoDeCarga.RunWorkerAsync();
        }

        private void InicieLaCarga(object sender, DoWorkEventArgs e)
        {
            // Fuera del hilo de la interfaz: no toca controles.
            if (Sesion.Instancia.Estado == Comun.EstadoDeConexion.Conectado)
            {
                e.Result = elCoordinador.ObtengaElTamanoMaximoDelDocumento();
            }
            else
            {
                e.Result = elCoordinador.ObtengaElTamanoMaximoDelDocumentoConToken();
            }
        }

        private void FinaliceLaCarga(object sender, RunWorkerCompletedEventArgs e)
        {
            // The window may already have been closed, for example through Cierrese, before the
            // worker ends; then no validation window is opened.
            if (IsDisposed || !Visible)
            {
                return;
            }
            // The nullable cast lets a null result pass through to FormularioDeValidacion.
            int? elTamanoMaximo = (int?)e.Result;
            // La ventana de validación toma el botón de la consola; esta se cierra antes de abrirla.
            debeHabilitarElBoton = false;
            Close();
            Dispose();
            // ShowDialog blocks inside this completed handler until the validation window is
            // closed.
            new FormularioDeValidacion(elUrl, elTamanoMaximo) { AccessibleName = "Agente GAUDI" }.ShowDialog();
        }

        /// <summary>
        /// Marshals the close onto the UI thread when called from another thread.
        /// </summary>
        public void Cierrese()
        {
            if (InvokeRequired)
            {
                Invoke(new Action(() =>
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

        private void Formulario_Closing(object sender, FormClosingEventArgs e)
        {
            if (debeHabilitarElBoton)
            {
                FormularioConsola.laInstancia.HabiliteElBotonValidarDocumento();
            }
        }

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

        /// <summary>
        /// Designer layout. Equal MinimumSize and MaximumSize fix the window at 493 by 300, and
        /// TopMost keeps it above other windows.
        /// </summary>
        [DebuggerStepThrough()]
        private void InitializeComponent()
        {
            PictureBox1 = new PictureBox();
            rtbInformacion = new RichTextBox();
            PictureBox2 = new PictureBox();
            lblLineaPrincipal = new Label();
            lblValidadorTitulo = new Label();
            ((ISupportInitialize)PictureBox1).BeginInit();
            ((ISupportInitialize)PictureBox2).BeginInit();
            SuspendLayout();
            // 
            // PictureBox1
            // 
            PictureBox1.Image = My.Resources.Resources.logo_firma_digital;
            PictureBox1.Location = new Point(430, 20);
            PictureBox1.Name = "PictureBox1";
            PictureBox1.Size = new Size(33, 33);
            PictureBox1.SizeMode = PictureBoxSizeMode.StretchImage;
            PictureBox1.TabIndex = 3;
            PictureBox1.TabStop = false;
            // 
            // rtbInformacion
            // 
            rtbInformacion.AccessibleRole = AccessibleRole.StaticText;
            rtbInformacion.BackColor = Color.White;
            rtbInformacion.BorderStyle = BorderStyle.None;
            rtbInformacion.Font = new Font("Arial", 8.25F);
            rtbInformacion.ForeColor = Color.FromArgb(39, 64, 99);
            rtbInformacion.Location = new Point(35, 110);
            rtbInformacion.Margin = new Padding(2);
            rtbInformacion.Name = "rtbInformacion";
            rtbInformacion.ReadOnly = true;
            rtbInformacion.ScrollBars = RichTextBoxScrollBars.None;
            rtbInformacion.Size = new Size(428, 37);
            rtbInformacion.TabIndex = 2;
            rtbInformacion.Text = "";
            // 
            // PictureBox2
            // 
            PictureBox2.Image = My.Resources.Resources.Cargando;
            PictureBox2.Location = new Point(208, 160);
            PictureBox2.Name = "PictureBox2";
            PictureBox2.Size = new Size(70, 66);
            PictureBox2.SizeMode = PictureBoxSizeMode.StretchImage;
            PictureBox2.TabIndex = 4;
            PictureBox2.TabStop = false;
            // 
            // lblLineaPrincipal
            // 
            lblLineaPrincipal.BackColor = Color.FromArgb(39, 64, 99);
            lblLineaPrincipal.BorderStyle = BorderStyle.Fixed3D;
            lblLineaPrincipal.Location = new Point(30, 60);
            lblLineaPrincipal.Name = "lblLineaPrincipal";
            lblLineaPrincipal.Size = new Size(433, 1);
            lblLineaPrincipal.TabIndex = 1;
            // 
            // lblValidadorTitulo
            // 
            lblValidadorTitulo.AutoSize = true;
            lblValidadorTitulo.Font = new Font("Arial", 18F, FontStyle.Regular, GraphicsUnit.Point, 0);
            lblValidadorTitulo.ForeColor = Color.FromArgb(39, 64, 99);
            lblValidadorTitulo.Location = new Point(30, 30);
            lblValidadorTitulo.Margin = new Padding(2, 0, 2, 0);
            lblValidadorTitulo.Name = "lblValidadorTitulo";
            lblValidadorTitulo.Size = new Size(284, 27);
            lblValidadorTitulo.TabIndex = 0;
            lblValidadorTitulo.Text = "Validador de documentos";
            // 
            // FormularioDeValidacionCargaDeParametro
            // 
            AutoScaleDimensions = new SizeF(6F, 13F);
            AutoScaleMode = AutoScaleMode.Font;
            BackColor = Color.White;
            ClientSize = new Size(493, 300);
            Controls.Add(lblLineaPrincipal);
            Controls.Add(lblValidadorTitulo);
            Controls.Add(PictureBox2);
            Controls.Add(rtbInformacion);
            Controls.Add(PictureBox1);
            ForeColor = Color.FromArgb(39, 64, 99);
            Margin = new Padding(2);
            MaximumSize = new Size(493, 300);
            MinimumSize = new Size(493, 300);
            Name = "FormularioDeValidacionCargaDeParametro";
            Text = "Agente GAUDI - Validador de Documentos";
            TopMost = true;
            ((ISupportInitialize)PictureBox1).EndInit();
            ((ISupportInitialize)PictureBox2).EndInit();
            ResumeLayout(false);
            PerformLayout();
        }
    }
}
