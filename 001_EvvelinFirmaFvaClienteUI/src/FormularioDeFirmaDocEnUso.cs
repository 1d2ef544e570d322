/*
 * Lets the user retry or abandon saving the signed document. The window writes nothing itself: the
 * constructor only keeps the path and the signed content so that Reintentar can pass them to a new
 * FormularioDeFirmaDocFirmado. Cerrar, which is also the CancelButton so Esc triggers it, closes
 * with debeHabilitarElBoton still true, and the closing handler re-enables the console's sign
 * button. Reintentar clears that flag first because the new window takes over the flow.
 */
using System;
using System.ComponentModel;
using System.Diagnostics;
using System.Drawing;
using System.Windows.Forms;

namespace Evvelin.Firma.Fva.Cliente.UI
{
    /// <summary>
    /// Shown by FormularioDeFirmaDocFirmado when the signed document cannot be written because the
    /// file is open in another application. Reintentar writes it again once the file is closed.
    /// </summary>
    [global::Microsoft.VisualBasic.CompilerServices.DesignerGenerated()]
    public class FormularioDeFirmaDocEnUso : FormularioBase, Comun.IFormulario
    {
        internal RichTextBox rtbInformacion;
        internal PictureBox PictureBox1;
        internal Label lblAyudaTitulo;
        internal PictureBox PictureBox2;
        internal Label lblLineaPrincipal;
        internal BotonRedondeado btnReintentar;
        internal BotonRedondeado btnCerrar;

        /// <summary>
        /// Stays true except on the Reintentar path; Formulario_Closing gives the console its sign
        /// button back only while it is true.
        /// </summary>
        private bool debeHabilitarElBoton;
        private string laRutaDelArchivo;
        /// <summary>
        /// The signed content as received, passed unchanged to the retry window.
        /// </summary>
        private string elDocumentoFirmado;
        private IContainer components;

        public FormularioDeFirmaDocEnUso(string laRutaDelArchivo, string elDocumentoFirmado)
        {
            Load += FormularioDeFirmaDocEnUso_Load;
            FormClosing += Formulario_Closing;
            InitializeComponent();
            this.laRutaDelArchivo = laRutaDelArchivo;
            this.elDocumentoFirmado = elDocumentoFirmado;
            debeHabilitarElBoton = true;
        }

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

        private void FormularioDeFirmaDocEnUso_Load(object sender, EventArgs e)
        {
            Font laFuente = new Font("Arial", 16f, FontStyle.Regular, GraphicsUnit.Pixel, 0);
            rtbInformacion.SelectionFont = laFuente;
            rtbInformacion.SelectionAlignment = HorizontalAlignment.Left;
            rtbInformacion.AppendText("El documento firmado no se pudo guardar porque el archivo se encuentra en uso por otra aplicación. Por favor cierre dicho documento y seleccione el botón \"Reintentar\".");
            rtbInformacion.ForeColor = Sesion.Instancia.ColorPrimerPlano;
            // Moves focus to the message on load.
            rtbInformacion.Select();
        }

        private void btnCerrar_Click(object sender, EventArgs e)
        {
            // Closes without a retry, leaving debeHabilitarElBoton true so the console button is
            // re-enabled.
            Close();
            Dispose();
        }

        private void btnReintentar_Click(object sender, EventArgs e)
        {
            // FormularioDeFirmaDocFirmado writes the document again when it loads.
            debeHabilitarElBoton = false;
            // This window closes and disposes first, then ShowDialog blocks the click handler
            // until the retry window closes.
            Close();
            Dispose();
            new FormularioDeFirmaDocFirmado(laRutaDelArchivo, elDocumentoFirmado).ShowDialog();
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
            btnReintentar = new BotonRedondeado();
            rtbInformacion = new RichTextBox();
            PictureBox1 = new PictureBox();
            btnCerrar = new BotonRedondeado();
            lblAyudaTitulo = new Label();
            PictureBox2 = new PictureBox();
            lblLineaPrincipal = new Label();
            ((ISupportInitialize)PictureBox1).BeginInit();
            ((ISupportInitialize)PictureBox2).BeginInit();
            SuspendLayout();
            // 
            // btnReintentar
            // 
            btnReintentar.BackColor = Color.FromArgb(39, 64, 99);
            btnReintentar.BackgroundColor = Color.FromArgb(39, 64, 99);
            btnReintentar.BorderColor = Color.PaleVioletRed;
            btnReintentar.BorderRadius = 12;
            btnReintentar.BorderSize = 0;
            btnReintentar.FlatAppearance.BorderSize = 0;
            btnReintentar.FlatStyle = FlatStyle.Flat;
            btnReintentar.Font = new Font("Arial", 11f);
            btnReintentar.ForeColor = SystemColors.Window;
            btnReintentar.Location = new Point(192, 284);
            btnReintentar.Name = "btnReintentar";
            btnReintentar.Size = new Size(112, 34);
            btnReintentar.TabIndex = 1;
            btnReintentar.Text = "Reintentar";
            btnReintentar.TextColor = SystemColors.Window;
            btnReintentar.UseVisualStyleBackColor = false;
            btnReintentar.Click += btnReintentar_Click;
            // 
            // rtbInformacion
            // 
            rtbInformacion.AccessibleRole = AccessibleRole.StaticText;
            rtbInformacion.BackColor = Color.White;
            rtbInformacion.BorderStyle = BorderStyle.None;
            rtbInformacion.Cursor = Cursors.IBeam;
            rtbInformacion.ImeMode = ImeMode.NoControl;
            rtbInformacion.Location = new Point(30, 162);
            rtbInformacion.Name = "rtbInformacion";
            rtbInformacion.ReadOnly = true;
            rtbInformacion.Size = new Size(392, 89);
            rtbInformacion.TabIndex = 0;
            rtbInformacion.Text = "";
            // 
            // PictureBox1
            // 
            PictureBox1.Image = My.Resources.Resources.Icono_alerta_error;
            PictureBox1.Location = new Point(191, 76);
            PictureBox1.Name = "PictureBox1";
            PictureBox1.Size = new Size(70, 66);
            PictureBox1.SizeMode = PictureBoxSizeMode.StretchImage;
            PictureBox1.TabIndex = 13;
            PictureBox1.TabStop = false;
            // 
            // btnCerrar
            // 
            btnCerrar.BackColor = Color.FromArgb(231, 55, 71);
            btnCerrar.BackgroundColor = Color.FromArgb(231, 55, 71);
            btnCerrar.BorderColor = Color.PaleVioletRed;
            btnCerrar.BorderRadius = 12;
            btnCerrar.BorderSize = 0;
            btnCerrar.DialogResult = DialogResult.Cancel;
            btnCerrar.FlatAppearance.BorderSize = 0;
            btnCerrar.FlatStyle = FlatStyle.Flat;
            btnCerrar.Font = new Font("Arial", 11f);
            btnCerrar.ForeColor = SystemColors.Window;
            btnCerrar.Location = new Point(310, 284);
            btnCerrar.Name = "btnCerrar";
            btnCerrar.Size = new Size(112, 34);
            btnCerrar.TabIndex = 2;
            btnCerrar.Text = "Cerrar";
            btnCerrar.TextColor = SystemColors.Window;
            btnCerrar.UseVisualStyleBackColor = false;
            btnCerrar.Click += btnCerrar_Click;
            // 
            // lblAyudaTitulo
            // 
            lblAyudaTitulo.AutoSize = true;
            lblAyudaTitulo.Font = new Font("Arial", 18f, FontStyle.Regular, GraphicsUnit.Point, 0);
            lblAyudaTitulo.ForeColor = Color.FromArgb(39, 64, 99);
            lblAyudaTitulo.Location = new Point(30, 30);
            lblAyudaTitulo.Margin = new Padding(2, 0, 2, 0);
            lblAyudaTitulo.Name = "lblAyudaTitulo";
            lblAyudaTitulo.Size = new Size(222, 27);
            lblAyudaTitulo.TabIndex = 19;
            lblAyudaTitulo.Text = "Documento firmado";
            // 
            // PictureBox2
            // 
            PictureBox2.Image = My.Resources.Resources.logo_firma_digital;
            PictureBox2.Location = new Point(389, 20);
            PictureBox2.Name = "PictureBox2";
            PictureBox2.Size = new Size(33, 33);
            PictureBox2.SizeMode = PictureBoxSizeMode.StretchImage;
            PictureBox2.TabIndex = 18;
            PictureBox2.TabStop = false;
            // 
            // lblLineaPrincipal
            // 
            lblLineaPrincipal.BackColor = Color.FromArgb(39, 64, 99);
            lblLineaPrincipal.BorderStyle = BorderStyle.Fixed3D;
            lblLineaPrincipal.Location = new Point(30, 60);
            lblLineaPrincipal.Margin = new Padding(2, 0, 2, 0);
            lblLineaPrincipal.Name = "lblLineaPrincipal";
            lblLineaPrincipal.Size = new Size(392, 1);
            lblLineaPrincipal.TabIndex = 20;
            // 
            // FormularioDeFirmaDocEnUso
            // 
            AutoScaleDimensions = new SizeF(6f, 13f);
            AutoScaleMode = AutoScaleMode.Font;
            BackColor = Color.White;
            BackgroundImageLayout = ImageLayout.Stretch;
            CancelButton = btnCerrar;
            ClientSize = new Size(452, 330);
            Controls.Add(lblLineaPrincipal);
            Controls.Add(lblAyudaTitulo);
            Controls.Add(PictureBox2);
            Controls.Add(btnCerrar);
            Controls.Add(PictureBox1);
            Controls.Add(rtbInformacion);
            Controls.Add(btnReintentar);
            Margin = new Padding(2);
            MaximumSize = new Size(452, 330);
            MinimumSize = new Size(452, 330);
            Name = "FormularioDeFirmaDocEnUso";
            Text = "Agente GAUDI - Documento firmado";
            TopMost = true;
            ((ISupportInitialize)PictureBox1).EndInit();
            ((ISupportInitialize)PictureBox2).EndInit();
            ResumeLayout(false);
            PerformLayout();
        }
    }
}
