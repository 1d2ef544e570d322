using Microsoft.VisualBasic.CompilerServices;
using System.Runtime.CompilerServices;

namespace Evvelin.Firma.Fva.Cliente.UI
{
    [global::Microsoft.VisualBasic.CompilerServices.DesignerGenerated()]
    public partial class FormularioDeDesbloqMovilAcuerdo : FormularioBase, Comun.IFormulario
    {

        [System.Diagnostics.DebuggerNonUserCode()]
        protected override void Dispose(bool disposing)
        {
            try
            {
                if (disposing && components is object)
                {
                    components.Dispose();
                }
            }
            finally
            {
                base.Dispose(disposing);
            }
        }

        private System.ComponentModel.IContainer components;

        internal virtual System.Windows.Forms.Timer Contador { get; [MethodImpl(MethodImplOptions.Synchronized)] set; }
        internal virtual System.Windows.Forms.PictureBox PictureBox1 { get; [MethodImpl(MethodImplOptions.Synchronized)] set; }
        private System.Windows.Forms.RichTextBox _rtbInformacion;

        internal virtual System.Windows.Forms.RichTextBox rtbInformacion
        {
            get
            {
                return _rtbInformacion;
            }

            [MethodImpl(MethodImplOptions.Synchronized)]
            set
            {
                var withEventsField__rtbInformacion = _rtbInformacion;
                if (withEventsField__rtbInformacion is object)
                {
                    withEventsField__rtbInformacion.LinkClicked -= rtbInformacion_LinkClicked;
                }

                _rtbInformacion = value;
                if (_rtbInformacion is object)
                {
                    _rtbInformacion.LinkClicked += rtbInformacion_LinkClicked;
                }
            }
        }

        internal virtual System.Windows.Forms.Label lblLineaPrincipal { get; [MethodImpl(MethodImplOptions.Synchronized)] set; }
        internal virtual System.Windows.Forms.Label lblAyudaTitulo { get; [MethodImpl(MethodImplOptions.Synchronized)] set; }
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
                var withEventsField__btnFirmar = _btnFirmar;
                if (withEventsField__btnFirmar is object)
                {
                    withEventsField__btnFirmar.Click -= btnFirmar_Click;
                }

                _btnFirmar = value;
                if (_btnFirmar is object)
                {
                    _btnFirmar.Click += btnFirmar_Click;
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
                var withEventsField__btnCerrar = _btnCerrar;
                if (withEventsField__btnCerrar is object)
                {
                    withEventsField__btnCerrar.Click -= btnCerrar_Click;
                }

                _btnCerrar = value;
                if (_btnCerrar is object)
                {
                    _btnCerrar.Click += btnCerrar_Click;
                }
            }
        }

        [System.Diagnostics.DebuggerStepThrough()]
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            this.Contador = new System.Windows.Forms.Timer(this.components);
            this.btnFirmar = new BotonRedondeado();
            this.PictureBox1 = new System.Windows.Forms.PictureBox();
            this.btnCerrar = new BotonRedondeado();
            this.rtbInformacion = new System.Windows.Forms.RichTextBox();
            this.lblLineaPrincipal = new System.Windows.Forms.Label();
            this.lblAyudaTitulo = new System.Windows.Forms.Label();
            ((System.ComponentModel.ISupportInitialize)this.PictureBox1).BeginInit();
            this.SuspendLayout();
            // Contador
            this.Contador.Interval = 1000;
            // btnFirmar
            this.btnFirmar.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(39)))), ((int)(((byte)(64)))), ((int)(((byte)(99)))));
            this.btnFirmar.BackgroundColor = System.Drawing.Color.FromArgb(((int)(((byte)(39)))), ((int)(((byte)(64)))), ((int)(((byte)(99)))));
            this.btnFirmar.BorderColor = System.Drawing.Color.PaleVioletRed;
            this.btnFirmar.BorderRadius = 12;
            this.btnFirmar.BorderSize = 0;
            this.btnFirmar.FlatAppearance.BorderSize = 0;
            this.btnFirmar.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.btnFirmar.Font = new System.Drawing.Font("Arial", 11F);
            this.btnFirmar.ForeColor = System.Drawing.SystemColors.Window;
            this.btnFirmar.Location = new System.Drawing.Point(350, 493);
            this.btnFirmar.Name = "btnFirmar";
            this.btnFirmar.Size = new System.Drawing.Size(112, 34);
            this.btnFirmar.TabIndex = 3;
            this.btnFirmar.Text = "Firmar";
            this.btnFirmar.TextColor = System.Drawing.SystemColors.Window;
            this.btnFirmar.UseVisualStyleBackColor = false;
            // PictureBox1
            this.PictureBox1.Image = global::Evvelin.Firma.Fva.Cliente.UI.My.Resources.Resources.logo_firma_digital;
            this.PictureBox1.Location = new System.Drawing.Point(547, 20);
            this.PictureBox1.Name = "PictureBox1";
            this.PictureBox1.Size = new System.Drawing.Size(33, 33);
            this.PictureBox1.SizeMode = System.Windows.Forms.PictureBoxSizeMode.StretchImage;
            this.PictureBox1.TabIndex = 13;
            this.PictureBox1.TabStop = false;
            // btnCerrar
            this.btnCerrar.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(231)))), ((int)(((byte)(55)))), ((int)(((byte)(71)))));
            this.btnCerrar.BackgroundColor = System.Drawing.Color.FromArgb(((int)(((byte)(231)))), ((int)(((byte)(55)))), ((int)(((byte)(71)))));
            this.btnCerrar.BorderColor = System.Drawing.Color.PaleVioletRed;
            this.btnCerrar.BorderRadius = 12;
            this.btnCerrar.BorderSize = 0;
            this.btnCerrar.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.btnCerrar.FlatAppearance.BorderSize = 0;
            this.btnCerrar.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.btnCerrar.Font = new System.Drawing.Font("Arial", 11F);
            this.btnCerrar.ForeColor = System.Drawing.SystemColors.Window;
            this.btnCerrar.Location = new System.Drawing.Point(468, 493);
            this.btnCerrar.Name = "btnCerrar";
            this.btnCerrar.Size = new System.Drawing.Size(112, 34);
            this.btnCerrar.TabIndex = 4;
            this.btnCerrar.Text = "Cerrar";
            this.btnCerrar.TextColor = System.Drawing.SystemColors.Window;
            this.btnCerrar.UseVisualStyleBackColor = false;
            // rtbInformacion
            this.rtbInformacion.AccessibleRole = System.Windows.Forms.AccessibleRole.StaticText;
            this.rtbInformacion.BackColor = System.Drawing.Color.White;
            this.rtbInformacion.BorderStyle = System.Windows.Forms.BorderStyle.None;
            this.rtbInformacion.Font = new System.Drawing.Font("Arial", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.rtbInformacion.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(39)))), ((int)(((byte)(64)))), ((int)(((byte)(99)))));
            this.rtbInformacion.Location = new System.Drawing.Point(30, 82);
            this.rtbInformacion.Margin = new System.Windows.Forms.Padding(2);
            this.rtbInformacion.Name = "rtbInformacion";
            this.rtbInformacion.ReadOnly = true;
            this.rtbInformacion.Size = new System.Drawing.Size(550, 397);
            this.rtbInformacion.TabIndex = 2;
            this.rtbInformacion.Text = "";
            // lblLineaPrincipal
            this.lblLineaPrincipal.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(39)))), ((int)(((byte)(64)))), ((int)(((byte)(99)))));
            this.lblLineaPrincipal.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
            this.lblLineaPrincipal.Location = new System.Drawing.Point(30, 60);
            this.lblLineaPrincipal.Margin = new System.Windows.Forms.Padding(2, 0, 2, 0);
            this.lblLineaPrincipal.Name = "lblLineaPrincipal";
            this.lblLineaPrincipal.Size = new System.Drawing.Size(550, 1);
            this.lblLineaPrincipal.TabIndex = 1;
            // lblAyudaTitulo
            this.lblAyudaTitulo.AutoSize = true;
            this.lblAyudaTitulo.Font = new System.Drawing.Font("Arial", 18F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblAyudaTitulo.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(39)))), ((int)(((byte)(64)))), ((int)(((byte)(99)))));
            this.lblAyudaTitulo.Location = new System.Drawing.Point(30, 30);
            this.lblAyudaTitulo.Margin = new System.Windows.Forms.Padding(2, 0, 2, 0);
            this.lblAyudaTitulo.Name = "lblAyudaTitulo";
            this.lblAyudaTitulo.Size = new System.Drawing.Size(282, 27);
            this.lblAyudaTitulo.TabIndex = 0;
            this.lblAyudaTitulo.Text = "Desbloqueo de PIN Móvil";
            // FormularioDeDesbloqMovilAcuerdo
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackColor = System.Drawing.Color.White;
            this.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Stretch;
            this.CancelButton = this.btnCerrar;
            this.ClientSize = new System.Drawing.Size(610, 561);
            this.Controls.Add(this.lblLineaPrincipal);
            this.Controls.Add(this.lblAyudaTitulo);
            this.Controls.Add(this.rtbInformacion);
            this.Controls.Add(this.PictureBox1);
            this.Controls.Add(this.btnFirmar);
            this.Controls.Add(this.btnCerrar);
            this.Margin = new System.Windows.Forms.Padding(4);
            this.Name = "FormularioDeDesbloqMovilAcuerdo";
            this.Text = "Agente GAUDI - Desbloqueo de PIN Móvil";
            this.TopMost = true;
            ((System.ComponentModel.ISupportInitialize)this.PictureBox1).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();

        }
    }
}
