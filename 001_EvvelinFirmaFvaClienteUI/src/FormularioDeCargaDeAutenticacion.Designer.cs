using Microsoft.VisualBasic;
using Microsoft.VisualBasic.CompilerServices;
using System.ComponentModel;
using System.Diagnostics;
using System.Drawing;
using System.Runtime.CompilerServices;
using System.Windows.Forms;


namespace Evvelin.Firma.Fva.Cliente.UI {
    [DesignerGenerated()]
    internal partial class FormularioDeCargaDeAutenticacion : Evvelin.Firma.Fva.Cliente.UI.FormularioBase, Evvelin.Firma.Fva.Cliente.UI.Comun.IFormulario {

        /// <summary>
        /// Dispose para liberar los recursos usados.
        /// </summary>
        /// <param name="disposing">Necesario para determinar si se debe liberar.</param>
        [DebuggerNonUserCode()]
        protected override void Dispose(bool disposing) {
            try {
                if (disposing && components is object) {
                    components.Dispose();
                }
            }
            finally {
                base.Dispose(disposing);
            }
        }

        // REQUERIDO POR EL DISEÑADOR DE WINDOWS FORM
        private IContainer components;

        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private PictureBox _PictureBox1;
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private RichTextBox _rtbInformacion;
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private PictureBox _PictureBox2;
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private Label _lblLineaPrincipal;
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private Label _lblAyudaTitulo;

        internal virtual PictureBox PictureBox1 {
            get {
                return _PictureBox1;
            }

            [MethodImpl(MethodImplOptions.Synchronized)]
            set {
                _PictureBox1 = value;
            }
        }

        internal virtual RichTextBox rtbInformacion {
            get {
                return _rtbInformacion;
            }

            [MethodImpl(MethodImplOptions.Synchronized)]
            set {
                _rtbInformacion = value;
            }
        }

        internal virtual PictureBox PictureBox2 {
            get {
                return _PictureBox2;
            }

            [MethodImpl(MethodImplOptions.Synchronized)]
            set {
                _PictureBox2 = value;
            }
        }

        internal virtual Label lblLineaPrincipal {
            get {
                return _lblLineaPrincipal;
            }

            [MethodImpl(MethodImplOptions.Synchronized)]
            set {
                _lblLineaPrincipal = value;
            }
        }

        internal virtual Label lblAyudaTitulo {
            get {
                return _lblAyudaTitulo;
            }

            [MethodImpl(MethodImplOptions.Synchronized)]
            set {
                _lblAyudaTitulo = value;
            }
        }


        protected virtual BackgroundWorker elProcesoDeSolicitud {
            get {
                return _elProcesoDeSolicitud;
            }

            [MethodImpl(MethodImplOptions.Synchronized)]
            set {
                BackgroundWorker elProcesoDeSolicitudVb = _elProcesoDeSolicitud;
                if (elProcesoDeSolicitudVb != null) {
                    elProcesoDeSolicitudVb.DoWork -= InicieLaValidacion;
                    elProcesoDeSolicitudVb.RunWorkerCompleted -= FinaliceLaValidacion;
                }

                _elProcesoDeSolicitud = value;
                elProcesoDeSolicitudVb = _elProcesoDeSolicitud;
                if (elProcesoDeSolicitudVb != null) {
                    elProcesoDeSolicitudVb.DoWork += InicieLaValidacion;
                    elProcesoDeSolicitudVb.RunWorkerCompleted += FinaliceLaValidacion;
                }
            }
        }


        [DebuggerStepThrough()]
        private void InitializeComponent() {
            PictureBox1 = new PictureBox();
            rtbInformacion = new RichTextBox();
            PictureBox2 = new PictureBox();
            lblLineaPrincipal = new Label();
            lblAyudaTitulo = new Label();
            ((ISupportInitialize)PictureBox1).BeginInit();
            ((ISupportInitialize)PictureBox2).BeginInit();
            SuspendLayout();
            // 
            // PictureBox1 
            // 
            PictureBox1.Image = (Image)UI.My.Resources.Resources.logo_firma_digital;
            PictureBox1.Location = new Point(412, 20);
            PictureBox1.Name = "PictureBox1";
            PictureBox1.Size = new Size(33, 33);
            PictureBox1.SizeMode = PictureBoxSizeMode.StretchImage;
            PictureBox1.TabIndex = 6;
            PictureBox1.TabStop = false;
            // 
            // rtbInformacion 
            // 
            rtbInformacion.AccessibleRole = AccessibleRole.StaticText;
            rtbInformacion.BackColor = Color.White;
            rtbInformacion.BorderStyle = BorderStyle.None;
            rtbInformacion.Font = new Font("Arial", 8.25f, FontStyle.Regular, GraphicsUnit.Point, Conversions.ToByte(0));
            rtbInformacion.ForeColor = Color.FromArgb(39, 64, 99);
            rtbInformacion.Location = new Point(74, 139);
            rtbInformacion.Margin = new Padding(2);
            rtbInformacion.Name = "rtbInformacion";
            rtbInformacion.ReadOnly = true;
            rtbInformacion.ScrollBars = RichTextBoxScrollBars.None;
            rtbInformacion.Size = new Size(336, 37);
            rtbInformacion.TabIndex = 13;
            rtbInformacion.Text = "";
            // 
            // PictureBox2 
            // 
            PictureBox2.Image = (Image)UI.My.Resources.Resources.Cargando;
            PictureBox2.Location = new Point(208, 182);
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
            lblLineaPrincipal.Margin = new Padding(2, 0, 2, 0);
            lblLineaPrincipal.Name = "lblLineaPrincipal";
            lblLineaPrincipal.Size = new Size(415, 1);
            lblLineaPrincipal.TabIndex = 23;
            // 
            // lblAyudaTitulo 
            // 
            lblAyudaTitulo.AutoSize = true;
            lblAyudaTitulo.Font = new Font("Arial", 18f, FontStyle.Regular, GraphicsUnit.Point, Conversions.ToByte(0));
            lblAyudaTitulo.ForeColor = Color.FromArgb(39, 64, 99);
            lblAyudaTitulo.Location = new Point(30, 30);
            lblAyudaTitulo.Margin = new Padding(2, 0, 2, 0);
            lblAyudaTitulo.Name = "lblAyudaTitulo";
            lblAyudaTitulo.Size = new Size(156, 27);
            lblAyudaTitulo.TabIndex = 22;
            lblAyudaTitulo.Text = "Autenticación";
            // 
            // FormularioDeCargaDeAutenticacion 
            // 
            AutoScaleDimensions = new SizeF(6f, 13f);
            AutoScaleMode = AutoScaleMode.Font;
            BackColor = Color.White;
            BackgroundImageLayout = ImageLayout.Stretch;
            ClientSize = new Size(475, 361);
            Controls.Add(lblLineaPrincipal);
            Controls.Add(lblAyudaTitulo);
            Controls.Add(PictureBox2);
            Controls.Add(rtbInformacion);
            Controls.Add(PictureBox1);
            ForeColor = Color.Black;
            Margin = new Padding(2);
            Name = "FormularioDeCargaDeAutenticacion";
            Text = "Agente GAUDI - Autenticación";
            TopMost = true;
            ((ISupportInitialize)PictureBox1).EndInit();
            ((ISupportInitialize)PictureBox2).EndInit();
            ResumeLayout(false);
            PerformLayout();
        }
    }
}
