using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;

namespace Evvelin.Firma.Fva.Cliente.UI
{
    public partial class FormularioDeFirmaDocFirmado
    {
        private IContainer components;

        internal RichTextBox rtbInformacion;
        internal PictureBox PictureBox1;
        internal Label lblLineaPrincipal;
        internal Label lblAyudaTitulo;
        internal BotonRedondeado btnExaminar;
        internal BotonRedondeado btnAbrir;
        internal BotonRedondeado btnCerrar;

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

        private void InitializeComponent()
        {
            btnExaminar = new BotonRedondeado();
            btnAbrir = new BotonRedondeado();
            rtbInformacion = new RichTextBox();
            PictureBox1 = new PictureBox();
            btnCerrar = new BotonRedondeado();
            lblLineaPrincipal = new Label();
            lblAyudaTitulo = new Label();
            ((ISupportInitialize)PictureBox1).BeginInit();
            SuspendLayout();
            // 
            // btnExaminar
            // 
            btnExaminar.BackColor = Color.FromArgb(39, 64, 99);
            btnExaminar.BackgroundColor = Color.FromArgb(39, 64, 99);
            btnExaminar.BorderColor = Color.PaleVioletRed;
            btnExaminar.BorderRadius = 12;
            btnExaminar.BorderSize = 0;
            btnExaminar.FlatAppearance.BorderSize = 0;
            btnExaminar.FlatStyle = FlatStyle.Flat;
            btnExaminar.Font = new Font("Arial", 11F, FontStyle.Regular, GraphicsUnit.Point, 0);
            btnExaminar.ForeColor = SystemColors.Window;
            btnExaminar.Location = new Point(92, 264);
            btnExaminar.Name = "btnExaminar";
            btnExaminar.Size = new Size(112, 34);
            btnExaminar.TabIndex = 1;
            btnExaminar.Text = "Examinar";
            btnExaminar.TextColor = SystemColors.Window;
            btnExaminar.UseVisualStyleBackColor = false;
            btnExaminar.Click += new EventHandler(btnExaminar_Click);
            // 
            // btnAbrir
            // 
            btnAbrir.BackColor = Color.FromArgb(39, 64, 99);
            btnAbrir.BackgroundColor = Color.FromArgb(39, 64, 99);
            btnAbrir.BorderColor = Color.PaleVioletRed;
            btnAbrir.BorderRadius = 12;
            btnAbrir.BorderSize = 0;
            btnAbrir.FlatAppearance.BorderSize = 0;
            btnAbrir.FlatStyle = FlatStyle.Flat;
            btnAbrir.Font = new Font("Arial", 11F, FontStyle.Regular, GraphicsUnit.Point, 0);
            btnAbrir.ForeColor = SystemColors.Window;
            btnAbrir.Location = new Point(210, 264);
            btnAbrir.Name = "btnAbrir";
            btnAbrir.Size = new Size(112, 34);
            btnAbrir.TabIndex = 2;
            btnAbrir.Text = "Abrir";
            btnAbrir.TextColor = SystemColors.Window;
            btnAbrir.UseVisualStyleBackColor = false;
            btnAbrir.Click += new EventHandler(btnAbrir_Click);
            // 
            // rtbInformacion
            // 
            rtbInformacion.AccessibleRole = AccessibleRole.StaticText;
            rtbInformacion.BackColor = Color.White;
            rtbInformacion.BorderStyle = BorderStyle.None;
            rtbInformacion.Cursor = Cursors.IBeam;
            rtbInformacion.Font = new Font("Arial", 8.25F, FontStyle.Regular, GraphicsUnit.Point, 0);
            rtbInformacion.ForeColor = Color.FromArgb(39, 64, 99);
            rtbInformacion.ImeMode = ImeMode.NoControl;
            rtbInformacion.Location = new Point(30, 83);
            rtbInformacion.Name = "rtbInformacion";
            rtbInformacion.ReadOnly = true;
            rtbInformacion.Size = new Size(410, 149);
            rtbInformacion.TabIndex = 0;
            rtbInformacion.Text = "";
            // 
            // PictureBox1
            // 
            PictureBox1.Image = My.Resources.Resources.logo_firma_digital;
            PictureBox1.Location = new Point(407, 20);
            PictureBox1.Name = "PictureBox1";
            PictureBox1.Size = new Size(33, 33);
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
            btnCerrar.Font = new Font("Arial", 11F, FontStyle.Regular, GraphicsUnit.Point, 0);
            btnCerrar.ForeColor = SystemColors.Window;
            btnCerrar.Location = new Point(328, 264);
            btnCerrar.Name = "btnCerrar";
            btnCerrar.Size = new Size(112, 34);
            btnCerrar.TabIndex = 3;
            btnCerrar.Text = "Cerrar";
            btnCerrar.TextColor = SystemColors.Window;
            btnCerrar.UseVisualStyleBackColor = false;
            btnCerrar.Click += new EventHandler(btnCerrar_Click);
            // 
            // lblLineaPrincipal
            // 
            lblLineaPrincipal.BackColor = Color.FromArgb(39, 64, 99);
            lblLineaPrincipal.BorderStyle = BorderStyle.Fixed3D;
            lblLineaPrincipal.Location = new Point(30, 60);
            lblLineaPrincipal.Margin = new Padding(2, 0, 2, 0);
            lblLineaPrincipal.Name = "lblLineaPrincipal";
            lblLineaPrincipal.Size = new Size(410, 1);
            lblLineaPrincipal.TabIndex = 15;
            // 
            // lblAyudaTitulo
            // 
            lblAyudaTitulo.AutoSize = true;
            lblAyudaTitulo.Font = new Font("Arial", 18F, FontStyle.Regular, GraphicsUnit.Point, 0);
            lblAyudaTitulo.ForeColor = Color.FromArgb(39, 64, 99);
            lblAyudaTitulo.Location = new Point(30, 30);
            lblAyudaTitulo.Margin = new Padding(2, 0, 2, 0);
            lblAyudaTitulo.Name = "lblAyudaTitulo";
            lblAyudaTitulo.Size = new Size(222, 27);
            lblAyudaTitulo.TabIndex = 14;
            lblAyudaTitulo.Text = "Documento firmado";
            // 
            // FormularioDeFirmaDocFirmado
            // 
            AutoScaleDimensions = new SizeF(6F, 13F);
            AutoScaleMode = AutoScaleMode.Font;
            BackColor = Color.White;
            BackgroundImageLayout = ImageLayout.Stretch;
            CancelButton = btnCerrar;
            ClientSize = new Size(470, 324);
            Controls.Add(lblLineaPrincipal);
            Controls.Add(lblAyudaTitulo);
            Controls.Add(PictureBox1);
            Controls.Add(rtbInformacion);
            Controls.Add(btnAbrir);
            Controls.Add(btnExaminar);
            Controls.Add(btnCerrar);
            Margin = new Padding(2);
            MaximumSize = new Size(470, 324);
            MinimumSize = new Size(470, 324);
            Name = "FormularioDeFirmaDocFirmado";
            Text = "Agente GAUDI - Documento firmado";
            ((ISupportInitialize)PictureBox1).EndInit();
            ResumeLayout(false);
            PerformLayout();
        }
    }
}
