using System;
namespace Evvelin.Firma.Fva.Cliente.UI
{

	[global::Microsoft.VisualBasic.CompilerServices.DesignerGenerated]
	public partial class FormularioDeDesbloqMovilRegistrar : FormularioBase, Comun.IFormulario
    {
        private System.ComponentModel.IContainer components;

        private System.Windows.Forms.Timer _Contador;

        internal virtual System.Windows.Forms.Timer Contador
        {
            [System.Diagnostics.DebuggerNonUserCode()]
            get
            {
                return _Contador;
            }

            [System.Diagnostics.DebuggerNonUserCode()]
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
            set
            {
                EventHandler value2 = Contador_Tick;
                System.Windows.Forms.Timer timer = _Contador;
                if (timer != null)
                {
                    timer.Tick -= value2;
                }
                _Contador = value;
                timer = _Contador;
                if (timer != null)
                {
                    timer.Tick += value2;
                }
            }
        }

        internal virtual System.Windows.Forms.PictureBox PictureBox1
        {
            get; [System.Diagnostics.DebuggerNonUserCode()]
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
            set;
        }

        private System.Windows.Forms.RichTextBox _rtbInformacion;

        internal virtual System.Windows.Forms.RichTextBox rtbInformacion
        {
            [System.Diagnostics.DebuggerNonUserCode()]
            get
            {
                return _rtbInformacion;
            }

            [System.Diagnostics.DebuggerNonUserCode()]
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
            set
            {
                System.Windows.Forms.LinkClickedEventHandler value2 = rtbInformacion_LinkClicked;
                System.Windows.Forms.RichTextBox richTextBox = _rtbInformacion;
                if (richTextBox != null)
                {
                    richTextBox.LinkClicked -= value2;
                }
                _rtbInformacion = value;
                richTextBox = _rtbInformacion;
                if (richTextBox != null)
                {
                    richTextBox.LinkClicked += value2;
                }
            }
        }

        internal virtual System.Windows.Forms.PictureBox pbxQR
        {
            get; [System.Diagnostics.DebuggerNonUserCode()]
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
            set;
        }

        internal virtual System.Windows.Forms.Label lblLineaPrincipal
        {
            get; [System.Diagnostics.DebuggerNonUserCode()]
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
            set;
        }


        internal virtual System.Windows.Forms.Label lblAyudaTitulo
        {
            get; [System.Diagnostics.DebuggerNonUserCode()]
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
            set;
        }

        private BotonRedondeado _btnCerrar;

        internal virtual BotonRedondeado btnCerrar
        {
            [System.Diagnostics.DebuggerNonUserCode()]
            get
            {
                return _btnCerrar;
            }

            [System.Diagnostics.DebuggerNonUserCode()]
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
            set
            {
                EventHandler value2 = btnCerrar_Click;
                BotonRedondeado botonRedondeado = _btnCerrar;
                if (botonRedondeado != null)
                {
                    botonRedondeado.Click -= value2;
                }
                _btnCerrar = value;
                botonRedondeado = _btnCerrar;
                if (botonRedondeado != null)
                {
                    botonRedondeado.Click += value2;
                }
            }
        }

        private System.ComponentModel.BackgroundWorker _elProcesoDeActualizacionQR;

        protected virtual System.ComponentModel.BackgroundWorker elProcesoDeActualizacionQR
        {
            [System.Diagnostics.DebuggerNonUserCode()]
            get
            {
                return _elProcesoDeActualizacionQR;
            }

            [System.Diagnostics.DebuggerNonUserCode()]
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
            set
            {
                System.ComponentModel.DoWorkEventHandler value2 = InicieLaActualizacionDelQR;
                System.ComponentModel.RunWorkerCompletedEventHandler value3 = FinaliceLaActualizacionDelQR;
                System.ComponentModel.BackgroundWorker backgroundWorker = _elProcesoDeActualizacionQR;
                if (backgroundWorker != null)
                {
                    backgroundWorker.DoWork -= value2;
                    backgroundWorker.RunWorkerCompleted -= value3;
                }
                _elProcesoDeActualizacionQR = value;
                backgroundWorker = _elProcesoDeActualizacionQR;
                if (backgroundWorker != null)
                {
                    backgroundWorker.DoWork += value2;
                    backgroundWorker.RunWorkerCompleted += value3;
                }
            }
        }

        private bool debeHabilitarElBoton;

        [System.Diagnostics.DebuggerNonUserCode()]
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

        // NOTE: The following procedure is required by the Windows Form Designer


        // This may be modified by using the Windows Form Designer.

        // Do not modify it by using the code editor.
        [System.Diagnostics.DebuggerStepThrough()]
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            this.Contador = new System.Windows.Forms.Timer(this.components);
            this.PictureBox1 = new System.Windows.Forms.PictureBox();
            this.btnCerrar = new BotonRedondeado();
            this.rtbInformacion = new System.Windows.Forms.RichTextBox();
            this.pbxQR = new System.Windows.Forms.PictureBox();
            this.lblLineaPrincipal = new System.Windows.Forms.Label();
            this.lblAyudaTitulo = new System.Windows.Forms.Label();
            ((System.ComponentModel.ISupportInitialize)this.PictureBox1).BeginInit();
            ((System.ComponentModel.ISupportInitialize)this.pbxQR).BeginInit();
            this.SuspendLayout();
            // 
            // Contador
            // 
            this.Contador.Interval = 1000;
            // 
            // PictureBox1
            // 
            this.PictureBox1.Image = global::Evvelin.Firma.Fva.Cliente.UI.My.Resources.Resources.logo_firma_digital;
            this.PictureBox1.Location = new System.Drawing.Point(543, 20);
            this.PictureBox1.Name = "PictureBox1";
            this.PictureBox1.Size = new System.Drawing.Size(33, 33);
            this.PictureBox1.SizeMode = System.Windows.Forms.PictureBoxSizeMode.StretchImage;
            this.PictureBox1.TabIndex = 13;
            this.PictureBox1.TabStop = false;
            // 
            // btnCerrar
            // 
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
            this.btnCerrar.Location = new System.Drawing.Point(470, 442);
            this.btnCerrar.Name = "btnCerrar";
            this.btnCerrar.Size = new System.Drawing.Size(112, 34);
            this.btnCerrar.TabIndex = 3;
            this.btnCerrar.Text = "Cerrar";
            this.btnCerrar.TextColor = System.Drawing.SystemColors.Window;
            this.btnCerrar.UseVisualStyleBackColor = false;
            // 
            // rtbInformacion
            // 
            this.rtbInformacion.AccessibleRole = System.Windows.Forms.AccessibleRole.StaticText;
            this.rtbInformacion.BackColor = System.Drawing.Color.White;
            this.rtbInformacion.BorderStyle = System.Windows.Forms.BorderStyle.None;
            this.rtbInformacion.Font = new System.Drawing.Font("Arial", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, 0);
            this.rtbInformacion.ForeColor = System.Drawing.Color.FromArgb(39, 64, 99);
            this.rtbInformacion.Location = new System.Drawing.Point(30, 82);
            this.rtbInformacion.Margin = new System.Windows.Forms.Padding(2);
            this.rtbInformacion.Name = "rtbInformacion";
            this.rtbInformacion.ReadOnly = true;
            this.rtbInformacion.Size = new System.Drawing.Size(546, 193);
            this.rtbInformacion.TabIndex = 2;
            this.rtbInformacion.Text = "";
            // 
            // pbxQR
            // 
            this.pbxQR.Location = new System.Drawing.Point(209, 279);
            this.pbxQR.Margin = new System.Windows.Forms.Padding(2);
            this.pbxQR.Name = "pbxQR";
            this.pbxQR.Size = new System.Drawing.Size(188, 187);
            this.pbxQR.TabIndex = 15;
            this.pbxQR.TabStop = false;
            // 
            // lblLineaPrincipal
            // 
            this.lblLineaPrincipal.BackColor = System.Drawing.Color.FromArgb(39, 64, 99);
            this.lblLineaPrincipal.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
            this.lblLineaPrincipal.Location = new System.Drawing.Point(30, 60);
            this.lblLineaPrincipal.Margin = new System.Windows.Forms.Padding(2, 0, 2, 0);
            this.lblLineaPrincipal.Name = "lblLineaPrincipal";
            this.lblLineaPrincipal.Size = new System.Drawing.Size(546, 1);
            this.lblLineaPrincipal.TabIndex = 1;
            // 
            // lblAyudaTitulo
            // 
            this.lblAyudaTitulo.AutoSize = true;
            this.lblAyudaTitulo.Font = new System.Drawing.Font("Arial", 18F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, 0);
            this.lblAyudaTitulo.ForeColor = System.Drawing.Color.FromArgb(39, 64, 99);
            this.lblAyudaTitulo.Location = new System.Drawing.Point(30, 30);
            this.lblAyudaTitulo.Margin = new System.Windows.Forms.Padding(2, 0, 2, 0);
            this.lblAyudaTitulo.Name = "lblAyudaTitulo";
            this.lblAyudaTitulo.Size = new System.Drawing.Size(408, 27);
            this.lblAyudaTitulo.TabIndex = 0;
            this.lblAyudaTitulo.Text = "Desbloqueo de PIN Móvil Código QR";
            // 
            // FormularioDeDesbloqMovilRegistrar
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackColor = System.Drawing.Color.White;
            this.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Stretch;
            this.CancelButton = this.btnCerrar;
            this.ClientSize = new System.Drawing.Size(606, 506);
            this.Controls.Add(this.lblLineaPrincipal);
            this.Controls.Add(this.lblAyudaTitulo);
            this.Controls.Add(this.pbxQR);
            this.Controls.Add(this.rtbInformacion);
            this.Controls.Add(this.PictureBox1);
            this.Controls.Add(this.btnCerrar);
            this.Margin = new System.Windows.Forms.Padding(4);
            this.Name = "FormularioDeDesbloqMovilRegistrar";
            this.Text = "Agente GAUDI - Desbloqueo de PIN Móvil Código QR";
            this.TopMost = true;
            ((System.ComponentModel.ISupportInitialize)this.PictureBox1).EndInit();
            ((System.ComponentModel.ISupportInitialize)this.pbxQR).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        private Evvelin.Firma.Fva.Cliente.UI.DesbloqueoPinMovil.Coordinador elCoordinador;
        private Evvelin.Firma.Fva.Cliente.UI.DesbloqueoPinMovil.RespuestaDesbloqueoPinMovil.RespuestaAlGenerarQR laRespuesta;
        private int losSegundosRestantes;
    }
}
