/*
 * Fetches the maximum document size before the signing form opens. Load shows a waiting message
 * and starts the worker. The worker reads the session state when it runs and picks the card or
 * token query on the Coordinador from it. On completion this window closes and disposes itself,
 * then opens FormularioDeFirma modally with the stored path and the size. If the window closes
 * before that, debeHabilitarElBoton is still true and the closing handler re-enables the console's
 * sign button.
 */
using System;
using System.ComponentModel;
using System.Diagnostics;
using System.Drawing;
using System.Windows.Forms;
using Evvelin.Firma.Fva.Cliente.UI.FirmarDocumentos;

namespace Evvelin.Firma.Fva.Cliente.UI
{
    /// <summary>
    /// Waiting window that asks for the maximum size of a document to sign (with the card when the
    /// session is connected, with the token otherwise) and then opens FormularioDeFirma with it. A
    /// path given on the command line ("&lt;file&gt;" Firmar) is handed on to FormularioDeFirma.
    /// </summary>
    [global::Microsoft.VisualBasic.CompilerServices.DesignerGenerated()]
    internal class FormularioDeFirmaCargaDeParametro : FormularioBase, Comun.IFormulario
    {
        internal PictureBox PictureBox1;
        internal RichTextBox rtbInformacion;
        internal PictureBox PictureBox2;
        internal Label lblLineaPrincipal;
        internal Label lblValidadorTitulo;
        protected BackgroundWorker elProcesoDeCarga;

        /// <summary>
        /// Set to false only in FinaliceLaCarga, just before control passes to FormularioDeFirma.
        /// </summary>
        private bool debeHabilitarElBoton;
        private Coordinador elCoordinador;
        private string elUrl;
        private IContainer components;

        /// <summary>
        /// Chains to the path constructor with the empty string, meaning no document was given.
        /// </summary>
        public FormularioDeFirmaCargaDeParametro() : this(string.Empty)
        {
        }

        public FormularioDeFirmaCargaDeParametro(string elUrl)
        {
            Load += FormularioDeFirmaCargaDeParametro_Load;
            FormClosing += Formulario_Closing;
            elProcesoDeCarga = new BackgroundWorker();
            elProcesoDeCarga.DoWork += InicieLaCarga;
            elProcesoDeCarga.RunWorkerCompleted += FinaliceLaCarga;
            InitializeComponent();
            elCoordinador = new Coordinador();
            // FormularioDeFirma takes any path other than the empty string as a document to check.
            this.elUrl = elUrl ?? string.Empty;
            debeHabilitarElBoton = true;
        }

        private void FormularioDeFirmaCargaDeParametro_Load(object sender, EventArgs e)
        {
            Font laFuente = new Font("Arial", 16, FontStyle.Regular, GraphicsUnit.Pixel, 0);
            rtbInformacion.SelectionFont = laFuente;
            rtbInformacion.SelectionAlignment = HorizontalAlignment.Center;
            rtbInformacion.AppendText("Cargando el firmador de documentos");
            rtbInformacion.ForeColor = Sesion.Instancia.ColorPrimerPlano;
            elProcesoDeCarga.RunWorkerAsync();
        }

        private void InicieLaCarga(object sender, DoWorkEventArgs e)
        {
            // Evaluated on the worker thread at the time the worker runs, not when the window was
            // built.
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
            // A window closed while loading discards the result and opens nothing.
            if (IsDisposed || !Visible)
            {
                return;
            }
            // A null result becomes a null int? and is handed on as such to FormularioDeFirma.
            int? elTamanoMaximo = (int?)e.Result;
            // Cleared before Close so the closing handler does not re-enable the console button
            // while FormularioDeFirma is taking over.
            debeHabilitarElBoton = false;
            Close();
            Dispose();
            // ShowDialog blocks this completion handler until FormularioDeFirma closes.
            new FormularioDeFirma(elUrl, elTamanoMaximo).ShowDialog();
        }

        /// <summary>
        /// Safe to call from another thread: off the UI thread it runs Close and Dispose through
        /// Invoke.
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
                return;
            }
            Close();
            Dispose();
        }

        private void Formulario_Closing(object sender, FormClosingEventArgs e)
        {
            if (debeHabilitarElBoton)
            {
                FormularioConsola.laInstancia.HabiliteElBotonFirmaDocumento();
            }
        }

        [DebuggerNonUserCode]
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

        [DebuggerStepThrough]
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
            lblValidadorTitulo.Size = new Size(246, 27);
            lblValidadorTitulo.TabIndex = 0;
            lblValidadorTitulo.Text = "Firma de documentos";
            // 
            // FormularioDeFirmaCargaDeParametro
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
            Name = "FormularioDeFirmaCargaDeParametro";
            Text = "Agente GAUDI - Firma de Documentos";
            TopMost = true;
            ((ISupportInitialize)PictureBox1).EndInit();
            ((ISupportInitialize)PictureBox2).EndInit();
            ResumeLayout(false);
            PerformLayout();
        }
    }
}
