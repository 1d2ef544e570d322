/*
 * Runs the signature request on a BackgroundWorker so the waiting window stays responsive, then
 * hands over to the next signing window. Load locks the path box, shows a waiting message and
 * starts the worker. The worker calls the card or the token request, as chosen by esConTarjeta.
 * When the worker completes, this form closes and disposes itself before opening the next dialog.
 * debeHabilitarElBoton links the completion handler to the closing handler: it stays true on an
 * error or an early close, so closing re-enables the console's sign button, and it is cleared only
 * when another window takes over.
 */
using System;
using System.ComponentModel;
using System.Diagnostics;
using System.Drawing;
using System.Windows.Forms;
using Evvelin.Firma.Fva.Cliente.UI.FirmarDocumentos;
using Evvelin.Firma.Fva.Cliente.UI.FirmarDocumentos.RespuestaFirma;

namespace Evvelin.Firma.Fva.Cliente.UI
{
    /// <summary>
    /// Waiting window that requests the signature of the chosen document (PDF, OOXML or ODF by
    /// elTipoDeFirma). With the card the next step is FormularioDeFirmaSolicitaFirma (PIN); with a
    /// mobile token it is FormularioDeFirmaSolicitaFirmaConToken, which waits for the phone.
    /// </summary>
    [global::Microsoft.VisualBasic.CompilerServices.DesignerGenerated()]
    internal class FormularioDeFirmaCargaDeFirma : FormularioBase, Comun.IFormulario
    {
        internal PictureBox PictureBox1;
        internal Label Label1;
        internal TextBox txtRutaDelDocumento;
        internal RichTextBox rtbInformacion;
        internal PictureBox PictureBox2;
        internal BotonRedondeado btnSeleccionar;
        internal Label lblLineaPrincipal;
        internal Label lblValidadorTitulo;
        /// <summary>
        /// Its handlers are attached in the constructor before RunWorkerAsync is ever called from
        /// Load.
        /// </summary>
        protected BackgroundWorker elProcesoDeFirma;

        /// <summary>
        /// Read by Formulario_Closing: while true, closing this window gives the sign button back
        /// to the console.
        /// </summary>
        private bool debeHabilitarElBoton;
        private Coordinador elCoordinador;
        private Comun.Opciones.TipoDeFirma elTipoDeFirma;
        private string laRutaDelArchivo;
        private int laExtensionDelArchivo;
        private string laRazon;
        private string elNombreDelDocumento;
        private bool esConTarjeta;
        private IContainer components;

        public FormularioDeFirmaCargaDeFirma(Comun.Opciones.TipoDeFirma elTipoDeFirma, string laRutaDelArchivo, int laExtensionDelArchivo, string laRazon, string elNombreDelDocumento)
        {
            Load += FormularioDeFirmaCargaDeFirma_Load;
            FormClosing += Formulario_Closing;
            elProcesoDeFirma = new BackgroundWorker();
            elProcesoDeFirma.DoWork += InicieElProceso;
            elProcesoDeFirma.RunWorkerCompleted += FinaliceElProceso;
            InitializeComponent();
            elCoordinador = new Coordinador();
            this.elTipoDeFirma = elTipoDeFirma;
            this.laRutaDelArchivo = laRutaDelArchivo;
            this.laExtensionDelArchivo = laExtensionDelArchivo;
            this.laRazon = laRazon;
            this.elNombreDelDocumento = elNombreDelDocumento;
            // The mode is sampled once here, so the worker call and the cast of its result in
            // FinaliceElProceso always agree, even if the session state changes during the
            // request.
            esConTarjeta = Sesion.Instancia.Estado == Comun.EstadoDeConexion.Conectado;
            debeHabilitarElBoton = true;
        }

        private void FormularioDeFirmaCargaDeFirma_Load(object sender, EventArgs e)
        {
            // The window only displays the chosen path; here the path cannot be edited and no
            // other document can be picked.
            btnSeleccionar.Enabled = false;
            txtRutaDelDocumento.Enabled = false;
            txtRutaDelDocumento.Text = laRutaDelArchivo;
            Font laFuente = new Font("Arial", 16f, FontStyle.Regular, GraphicsUnit.Pixel, 0);
            rtbInformacion.SelectionFont = laFuente;
            rtbInformacion.SelectionAlignment = HorizontalAlignment.Center;
            rtbInformacion.AppendText("Cargando la solicitud de firma");
            rtbInformacion.ForeColor = Sesion.Instancia.ColorPrimerPlano;
            // The worker starts after the message is in place, so the text shows while the request
            // runs off the UI thread.
            elProcesoDeFirma.RunWorkerAsync();
        }

        /// <summary>
        /// Runs on a worker thread and touches no controls; its Result is the response object that
        /// FinaliceElProceso casts by the same esConTarjeta test.
        /// </summary>
        private void InicieElProceso(object sender, DoWorkEventArgs e)
        {
            if (esConTarjeta)
            {
                e.Result = elCoordinador.SoliciteLaFirma((int)elTipoDeFirma, laRutaDelArchivo, laExtensionDelArchivo, laRazon, elNombreDelDocumento);
            }
            else
            {
                e.Result = elCoordinador.SoliciteLaFirmaConToken((int)elTipoDeFirma, laRutaDelArchivo, laExtensionDelArchivo, laRazon, elNombreDelDocumento);
            }
        }

        private void FinaliceElProceso(object sender, RunWorkerCompletedEventArgs e)
        {
            // If the user closed the window while the request ran, the result is dropped and no
            // further window opens.
            if (IsDisposed || !Visible)
            {
                return;
            }
            // Reading e.Result when Error is set would throw, so a failed request only closes the
            // window; debeHabilitarElBoton is still true, so the console button comes back.
            if (e.Error != null)
            {
                Close();
                Dispose();
                return;
            }
            // Cleared before Close so the closing handler leaves the console button to the window
            // opened next.
            debeHabilitarElBoton = false;
            Close();
            Dispose();
            // Without a request the next window opens with no arguments and shows only its error.
            if (esConTarjeta)
            {
                // The card path yields RespuestaAlSolicitarIncluyendoMovil; a failed answer still
                // opens the PIN window, without arguments.
                var laRespuesta = (RespuestaAlSolicitarIncluyendoMovil)e.Result;
                if (laRespuesta.FueExitosa)
                {
                    new FormularioDeFirmaSolicitaFirma(laRespuesta, laRutaDelArchivo, (int)elTipoDeFirma).ShowDialog();
                }
                else
                {
                    new FormularioDeFirmaSolicitaFirma().ShowDialog();
                }
            }
            else
            {
                // The token path yields RespuestaAlSolicitarIncluyendoMovilConToken, handled the
                // same way with the token window.
                var laRespuesta = (RespuestaAlSolicitarIncluyendoMovilConToken)e.Result;
                if (laRespuesta.FueExitosa)
                {
                    new FormularioDeFirmaSolicitaFirmaConToken(laRespuesta, laRutaDelArchivo).ShowDialog();
                }
                else
                {
                    new FormularioDeFirmaSolicitaFirmaConToken().ShowDialog();
                }
            }
        }

        /// <summary>
        /// Can be called from any thread: off the UI thread, Close and Dispose are marshalled
        /// through Invoke and run there.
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
            Label1 = new Label();
            btnSeleccionar = new BotonRedondeado();
            txtRutaDelDocumento = new TextBox();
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
            PictureBox1.Location = new Point(429, 20);
            PictureBox1.Name = "PictureBox1";
            PictureBox1.Size = new Size(33, 33);
            PictureBox1.SizeMode = PictureBoxSizeMode.StretchImage;
            PictureBox1.TabIndex = 6;
            PictureBox1.TabStop = false;
            // 
            // Label1
            // 
            Label1.AutoSize = true;
            Label1.BackColor = Color.White;
            Label1.Font = new Font("Arial", 12f, FontStyle.Regular, GraphicsUnit.Point, 0);
            Label1.ForeColor = Color.FromArgb(39, 64, 99);
            Label1.Location = new Point(30, 94);
            Label1.Margin = new Padding(2, 0, 2, 0);
            Label1.Name = "Label1";
            Label1.Size = new Size(145, 18);
            Label1.TabIndex = 2;
            Label1.Text = "Documento a firmar";
            // 
            // btnSeleccionar
            // 
            btnSeleccionar.BackColor = Color.FromArgb(39, 64, 99);
            btnSeleccionar.BackgroundColor = Color.FromArgb(39, 64, 99);
            btnSeleccionar.BorderColor = Color.PaleVioletRed;
            btnSeleccionar.BorderRadius = 12;
            btnSeleccionar.BorderSize = 0;
            btnSeleccionar.FlatAppearance.BorderSize = 0;
            btnSeleccionar.FlatStyle = FlatStyle.Flat;
            btnSeleccionar.Font = new Font("Arial", 11f);
            btnSeleccionar.ForeColor = SystemColors.Window;
            btnSeleccionar.ImeMode = ImeMode.NoControl;
            btnSeleccionar.Location = new Point(30, 122);
            btnSeleccionar.Name = "btnSeleccionar";
            btnSeleccionar.Size = new Size(173, 28);
            btnSeleccionar.TabIndex = 3;
            btnSeleccionar.Text = "Seleccionar documento";
            btnSeleccionar.TextColor = SystemColors.Window;
            btnSeleccionar.UseVisualStyleBackColor = false;
            // 
            // txtRutaDelDocumento
            // 
            txtRutaDelDocumento.Font = new Font("Microsoft Sans Serif", 12f, FontStyle.Regular, GraphicsUnit.Point, 0);
            txtRutaDelDocumento.Location = new Point(208, 123);
            txtRutaDelDocumento.Margin = new Padding(2);
            txtRutaDelDocumento.Name = "txtRutaDelDocumento";
            txtRutaDelDocumento.Size = new Size(254, 26);
            txtRutaDelDocumento.TabIndex = 4;
            // 
            // rtbInformacion
            // 
            rtbInformacion.AccessibleRole = AccessibleRole.StaticText;
            rtbInformacion.BackColor = Color.White;
            rtbInformacion.BorderStyle = BorderStyle.None;
            rtbInformacion.Font = new Font("Arial", 8.25f, FontStyle.Regular, GraphicsUnit.Point, 0);
            rtbInformacion.ForeColor = Color.FromArgb(39, 64, 99);
            rtbInformacion.Location = new Point(92, 202);
            rtbInformacion.Margin = new Padding(2);
            rtbInformacion.Name = "rtbInformacion";
            rtbInformacion.ReadOnly = true;
            rtbInformacion.ScrollBars = RichTextBoxScrollBars.None;
            rtbInformacion.Size = new Size(336, 37);
            rtbInformacion.TabIndex = 5;
            rtbInformacion.Text = "";
            // 
            // PictureBox2
            // 
            PictureBox2.Image = My.Resources.Resources.Cargando;
            PictureBox2.Location = new Point(230, 245);
            PictureBox2.Name = "PictureBox2";
            PictureBox2.Size = new Size(70, 66);
            PictureBox2.SizeMode = PictureBoxSizeMode.StretchImage;
            PictureBox2.TabIndex = 14;
            PictureBox2.TabStop = false;
            // 
            // lblLineaPrincipal
            // 
            lblLineaPrincipal.BackColor = Color.FromArgb(39, 64, 99);
            lblLineaPrincipal.BorderStyle = BorderStyle.Fixed3D;
            lblLineaPrincipal.Location = new Point(30, 60);
            lblLineaPrincipal.Name = "lblLineaPrincipal";
            lblLineaPrincipal.Size = new Size(432, 1);
            lblLineaPrincipal.TabIndex = 1;
            // 
            // lblValidadorTitulo
            // 
            lblValidadorTitulo.AutoSize = true;
            lblValidadorTitulo.Font = new Font("Arial", 18f, FontStyle.Regular, GraphicsUnit.Point, 0);
            lblValidadorTitulo.ForeColor = Color.FromArgb(39, 64, 99);
            lblValidadorTitulo.Location = new Point(30, 30);
            lblValidadorTitulo.Margin = new Padding(2, 0, 2, 0);
            lblValidadorTitulo.Name = "lblValidadorTitulo";
            lblValidadorTitulo.Size = new Size(246, 27);
            lblValidadorTitulo.TabIndex = 0;
            lblValidadorTitulo.Text = "Firma de documentos";
            // 
            // FormularioDeFirmaCargaDeFirma
            // 
            AutoScaleDimensions = new SizeF(6f, 13f);
            AutoScaleMode = AutoScaleMode.Font;
            BackColor = Color.White;
            BackgroundImageLayout = ImageLayout.Stretch;
            ClientSize = new Size(492, 488);
            Controls.Add(lblLineaPrincipal);
            Controls.Add(lblValidadorTitulo);
            Controls.Add(PictureBox2);
            Controls.Add(rtbInformacion);
            Controls.Add(txtRutaDelDocumento);
            Controls.Add(btnSeleccionar);
            Controls.Add(Label1);
            Controls.Add(PictureBox1);
            ForeColor = Color.Black;
            Margin = new Padding(2);
            MaximumSize = new Size(492, 488);
            MinimumSize = new Size(492, 488);
            Name = "FormularioDeFirmaCargaDeFirma";
            Text = "Agente GAUDI - Firma de Documentos";
            TopMost = true;
            ((ISupportInitialize)PictureBox1).EndInit();
            ((ISupportInitialize)PictureBox2).EndInit();
            ResumeLayout(false);
            PerformLayout();
        }
    }
}
