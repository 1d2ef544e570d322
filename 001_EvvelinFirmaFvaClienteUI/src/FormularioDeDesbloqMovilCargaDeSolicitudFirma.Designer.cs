using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using Evvelin.Firma.Fva.Cliente.UI.Comun;
using Evvelin.Firma.Fva.Cliente.UI.DesbloqueoPinMovil;

namespace Evvelin.Firma.Fva.Cliente.UI
{
    public partial class FormularioDeDesbloqMovilCargaDeSolicitudFirma : FormularioBase, Comun.IFormulario
    {
        private global::System.ComponentModel.IContainer components;

        private System.Windows.Forms.RichTextBox _rtbInstruccion;

        internal virtual System.Windows.Forms.RichTextBox rtbInstruccion
        {
            get
            {
                return _rtbInstruccion;
            }
            [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
            set
            {
                _rtbInstruccion = value;
            }
        }

        private System.Windows.Forms.PictureBox _PictureBox1;

        internal virtual System.Windows.Forms.PictureBox PictureBox1
        {
            get
            {
                return _PictureBox1;
            }
            [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
            set
            {
                _PictureBox1 = value;
            }
        }

        private System.Windows.Forms.PictureBox _PictureBox2;

        internal virtual System.Windows.Forms.PictureBox PictureBox2
        {
            get
            {
                return _PictureBox2;
            }
            [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
            set
            {
                _PictureBox2 = value;
            }
        }

        private System.Windows.Forms.Label _lblLineaPrincipal;

        internal virtual System.Windows.Forms.Label lblLineaPrincipal
        {
            get
            {
                return _lblLineaPrincipal;
            }
            [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
            set
            {
                _lblLineaPrincipal = value;
            }
        }

        private System.Windows.Forms.Label _lblAyudaTitulo;

        internal virtual System.Windows.Forms.Label lblAyudaTitulo
        {
            get
            {
                return _lblAyudaTitulo;
            }
            [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
            set
            {
                _lblAyudaTitulo = value;
            }
        }

        [global::System.Diagnostics.DebuggerNonUserCode()]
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

        [global::System.Diagnostics.DebuggerStepThrough()]
        private void InitializeComponent()
        {
            rtbInstruccion = new System.Windows.Forms.RichTextBox();
            PictureBox1 = new System.Windows.Forms.PictureBox();
            PictureBox2 = new System.Windows.Forms.PictureBox();
            lblLineaPrincipal = new System.Windows.Forms.Label();
            lblAyudaTitulo = new System.Windows.Forms.Label();
            ((global::System.ComponentModel.ISupportInitialize)PictureBox1).BeginInit();
            ((global::System.ComponentModel.ISupportInitialize)PictureBox2).BeginInit();
            SuspendLayout();
            rtbInstruccion.AccessibleRole = System.Windows.Forms.AccessibleRole.StaticText;
            rtbInstruccion.BackColor = System.Drawing.Color.White;
            rtbInstruccion.BorderStyle = System.Windows.Forms.BorderStyle.None;
            rtbInstruccion.Cursor = System.Windows.Forms.Cursors.IBeam;
            rtbInstruccion.Font = new System.Drawing.Font("Arial", 8.25f, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, 0);
            rtbInstruccion.ForeColor = System.Drawing.Color.FromArgb(39, 64, 99);
            rtbInstruccion.ImeMode = System.Windows.Forms.ImeMode.NoControl;
            rtbInstruccion.Location = new System.Drawing.Point(30, 99);
            rtbInstruccion.Name = "rtbInstruccion";
            rtbInstruccion.ReadOnly = true;
            rtbInstruccion.Size = new System.Drawing.Size(410, 54);
            rtbInstruccion.TabIndex = 2;
            rtbInstruccion.Text = "";
            PictureBox1.Image = My.Resources.Resources.logo_firma_digital;
            PictureBox1.Location = new System.Drawing.Point(407, 20);
            PictureBox1.Name = "PictureBox1";
            PictureBox1.Size = new System.Drawing.Size(33, 33);
            PictureBox1.SizeMode = System.Windows.Forms.PictureBoxSizeMode.StretchImage;
            PictureBox1.TabIndex = 13;
            PictureBox1.TabStop = false;
            PictureBox2.Image = My.Resources.Resources.Cargando;
            PictureBox2.Location = new System.Drawing.Point(200, 184);
            PictureBox2.Name = "PictureBox2";
            PictureBox2.Size = new System.Drawing.Size(70, 66);
            PictureBox2.SizeMode = System.Windows.Forms.PictureBoxSizeMode.StretchImage;
            PictureBox2.TabIndex = 15;
            PictureBox2.TabStop = false;
            lblLineaPrincipal.BackColor = System.Drawing.Color.FromArgb(39, 64, 99);
            lblLineaPrincipal.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
            lblLineaPrincipal.Location = new System.Drawing.Point(30, 60);
            lblLineaPrincipal.Margin = new System.Windows.Forms.Padding(2, 0, 2, 0);
            lblLineaPrincipal.Name = "lblLineaPrincipal";
            lblLineaPrincipal.Size = new System.Drawing.Size(410, 1);
            lblLineaPrincipal.TabIndex = 1;
            lblAyudaTitulo.AutoSize = true;
            lblAyudaTitulo.Font = new System.Drawing.Font("Arial", 18f, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, 0);
            lblAyudaTitulo.ForeColor = System.Drawing.Color.FromArgb(39, 64, 99);
            lblAyudaTitulo.Location = new System.Drawing.Point(30, 30);
            lblAyudaTitulo.Margin = new System.Windows.Forms.Padding(2, 0, 2, 0);
            lblAyudaTitulo.Name = "lblAyudaTitulo";
            lblAyudaTitulo.Size = new System.Drawing.Size(282, 27);
            lblAyudaTitulo.TabIndex = 0;
            lblAyudaTitulo.Text = "Desbloqueo de PIN Móvil";
            AutoScaleDimensions = new System.Drawing.SizeF(6f, 13f);
            AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            BackColor = System.Drawing.Color.White;
            BackgroundImageLayout = System.Windows.Forms.ImageLayout.Stretch;
            ClientSize = new System.Drawing.Size(470, 363);
            Controls.Add(lblLineaPrincipal);
            Controls.Add(lblAyudaTitulo);
            Controls.Add(PictureBox2);
            Controls.Add(PictureBox1);
            Controls.Add(rtbInstruccion);
            Margin = new System.Windows.Forms.Padding(2, 2, 2, 2);
            Name = "FormularioDeDesbloqMovilCargaDeSolicitudFirma";
            Text = "Agente GAUDI - Desbloqueo de PIN Móvil";
            TopMost = true;
            ((global::System.ComponentModel.ISupportInitialize)PictureBox1).EndInit();
            ((global::System.ComponentModel.ISupportInitialize)PictureBox2).EndInit();
            ResumeLayout(false);
            PerformLayout();
        }
    }
}
