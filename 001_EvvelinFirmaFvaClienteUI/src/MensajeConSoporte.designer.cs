using System;
using System.ComponentModel;
using System.Diagnostics;
using System.Drawing;
using System.Runtime.CompilerServices;
using System.Windows.Forms;
namespace Evvelin.Firma.Fva.Cliente.UI
{
    [Microsoft.VisualBasic.CompilerServices.DesignerGenerated()]
    public class MensajeConSoporte : FormularioBase, Comun.IFormulario
    {
        private LinkLabel _lblLinkSoporte;

        internal virtual LinkLabel lblLinkSoporte
        {
            get
            {
                return _lblLinkSoporte;
            }

            [MethodImpl(MethodImplOptions.Synchronized)]
            set
            {
                LinkLabelLinkClickedEventHandler value1 = lblLinkSoporte_LinkClicked;
                LinkLabel temp = _lblLinkSoporte;
                if (temp is object)
                {
                    temp.LinkClicked -= value1;
                }

                _lblLinkSoporte = value;
                temp = _lblLinkSoporte;
                if (temp is object)
                {
                    temp.LinkClicked += value1;
                }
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
        private RichTextBox _rtbTexto;

        internal virtual RichTextBox rtbTexto
        {
            get
            {
                return _rtbTexto;
            }

            [MethodImpl(MethodImplOptions.Synchronized)]
            set
            {
                _rtbTexto = value;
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

        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private PictureBox _PictureBox2;

        internal virtual PictureBox PictureBox2
        {
            get
            {
                return _PictureBox2;
            }

            [MethodImpl(MethodImplOptions.Synchronized)]
            set
            {
                _PictureBox2 = value;
            }
        }

        private BotonRedondeado _btnAceptar;

        internal virtual BotonRedondeado btnAceptar
        {
            get
            {
                return _btnAceptar;
            }

            [MethodImpl(MethodImplOptions.Synchronized)]
            set
            {
                EventHandler value1 = btnAceptar_Click;
                BotonRedondeado temp = _btnAceptar;
                if (temp is object)
                {
                    temp.Click -= value1;
                }

                _btnAceptar = value;
                temp = _btnAceptar;
                if (temp is object)
                {
                    temp.Click += value1;
                }
            }
        }

        private IContainer components;

        public MensajeConSoporte(string elMensaje, string elTituloDeLaVentana)
        {
            InitializeComponent();
            EstablezcaElTextoDeLaVentana(elMensaje, elTituloDeLaVentana);
        }

        public void EstablezcaElTextoDeLaVentana(string elMensaje, string elTituloDeLaVentana)
        {
            Text = "Agente GAUDI - " + elTituloDeLaVentana;
            Font font = new Font("Arial", 17f, FontStyle.Bold, GraphicsUnit.Pixel, Convert.ToByte(0));
            rtbTexto.SelectionAlignment = HorizontalAlignment.Center;
            rtbTexto.Font = font;
            rtbTexto.AppendText(elMensaje);
            rtbTexto.ForeColor = Sesion.Instancia.ColorPrimerPlano;
        }

        private void btnAceptar_Click(object sender, EventArgs e)
        {
            Cierrese();
        }

        public void Cierrese()
        {
            if (this.InvokeRequired)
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

        private void lblLinkSoporte_LinkClicked(object sender, LinkLabelLinkClickedEventArgs e)
        {
            NavegadorWeb.IngreseALaPaginaDeSoporte();
            Close();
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
            btnAceptar = new BotonRedondeado();
            lblLinkSoporte = new LinkLabel();
            PictureBox1 = new PictureBox();
            rtbTexto = new RichTextBox();
            lblLineaPrincipal = new Label();
            lblAyudaTitulo = new Label();
            PictureBox2 = new PictureBox();
            ((ISupportInitialize)PictureBox1).BeginInit();
            ((ISupportInitialize)PictureBox2).BeginInit();
            SuspendLayout();
            // 
            // btnAceptar
            // 
            btnAceptar.BackColor = Color.FromArgb(39, 64, 99);
            btnAceptar.BackgroundColor = Color.FromArgb(39, 64, 99);
            btnAceptar.BorderColor = Color.PaleVioletRed;
            btnAceptar.BorderRadius = 12;
            btnAceptar.BorderSize = 0;
            btnAceptar.FlatAppearance.BorderSize = 0;
            btnAceptar.FlatStyle = FlatStyle.Flat;
            btnAceptar.Font = new Font("Arial", 11f);
            btnAceptar.ForeColor = SystemColors.Window;
            btnAceptar.Location = new Point(201, 280);
            btnAceptar.Margin = new Padding(2, 3, 2, 3);
            btnAceptar.Name = "btnAceptar";
            btnAceptar.Size = new Size(112, 34);
            btnAceptar.TabIndex = 3;
            btnAceptar.Text = "Aceptar";
            btnAceptar.TextColor = SystemColors.Window;
            btnAceptar.UseVisualStyleBackColor = false;
            // 
            // lblLinkSoporte
            // 
            lblLinkSoporte.AccessibleRole = AccessibleRole.None;
            lblLinkSoporte.BackColor = Color.White;
            lblLinkSoporte.Font = new Font("Arial", 11f);
            lblLinkSoporte.LinkColor = Color.FromArgb(39, 64, 99);
            lblLinkSoporte.Location = new Point(74, 245);
            lblLinkSoporte.Name = "lblLinkSoporte";
            lblLinkSoporte.Size = new Size(366, 27);
            lblLinkSoporte.TabIndex = 2;
            lblLinkSoporte.TabStop = true;
            lblLinkSoporte.Text = "http://www.centro-ayuda.example/";
            lblLinkSoporte.TextAlign = ContentAlignment.TopCenter;
            // 
            // PictureBox1
            // 
            PictureBox1.BackColor = Color.Transparent;
            PictureBox1.Image = My.Resources.Resources.Icono_alerta_error;
            PictureBox1.Location = new Point(228, 72);
            PictureBox1.Name = "PictureBox1";
            PictureBox1.Size = new Size(63, 48);
            PictureBox1.SizeMode = PictureBoxSizeMode.StretchImage;
            PictureBox1.TabIndex = 23;
            PictureBox1.TabStop = false;
            // 
            // rtbTexto
            // 
            rtbTexto.AccessibleRole = AccessibleRole.StaticText;
            rtbTexto.BackColor = Color.White;
            rtbTexto.BorderStyle = BorderStyle.None;
            rtbTexto.Font = new Font("Arial", 8.25f, FontStyle.Regular, GraphicsUnit.Point, Convert.ToByte(0));
            rtbTexto.ForeColor = Color.FromArgb(39, 64, 99);
            rtbTexto.Location = new Point(30, 124);
            rtbTexto.Name = "rtbTexto";
            rtbTexto.ReadOnly = true;
            rtbTexto.ScrollBars = RichTextBoxScrollBars.None;
            rtbTexto.Size = new Size(455, 114);
            rtbTexto.TabIndex = 1;
            rtbTexto.Text = "";
            // 
            // lblLineaPrincipal
            // 
            lblLineaPrincipal.BackColor = Color.FromArgb(39, 64, 99);
            lblLineaPrincipal.BorderStyle = BorderStyle.Fixed3D;
            lblLineaPrincipal.Location = new Point(30, 60);
            lblLineaPrincipal.Margin = new Padding(2, 0, 2, 0);
            lblLineaPrincipal.Name = "lblLineaPrincipal";
            lblLineaPrincipal.Size = new Size(455, 1);
            lblLineaPrincipal.TabIndex = 25;
            // 
            // lblAyudaTitulo
            // 
            lblAyudaTitulo.AutoSize = true;
            lblAyudaTitulo.Font = new Font("Arial", 18f, FontStyle.Regular, GraphicsUnit.Point, Convert.ToByte(0));
            lblAyudaTitulo.ForeColor = Color.FromArgb(39, 64, 99);
            lblAyudaTitulo.Location = new Point(30, 30);
            lblAyudaTitulo.Margin = new Padding(2, 0, 2, 0);
            lblAyudaTitulo.Name = "lblAyudaTitulo";
            lblAyudaTitulo.Size = new Size(86, 27);
            lblAyudaTitulo.TabIndex = 24;
            lblAyudaTitulo.Text = "GAUDI";
            // 
            // PictureBox2
            // 
            PictureBox2.Image = My.Resources.Resources.logo_firma_digital;
            PictureBox2.Location = new Point(452, 20);
            PictureBox2.Name = "PictureBox2";
            PictureBox2.Size = new Size(33, 33);
            PictureBox2.SizeMode = PictureBoxSizeMode.StretchImage;
            PictureBox2.TabIndex = 26;
            PictureBox2.TabStop = false;
            // 
            // MensajeConSoporte
            // 
            AutoScaleDimensions = new SizeF(6f, 13f);
            AutoScaleMode = AutoScaleMode.Font;
            BackColor = Color.White;
            BackgroundImageLayout = ImageLayout.None;
            ClientSize = new Size(515, 324);
            Controls.Add(lblLineaPrincipal);
            Controls.Add(lblAyudaTitulo);
            Controls.Add(PictureBox2);
            Controls.Add(rtbTexto);
            Controls.Add(PictureBox1);
            Controls.Add(lblLinkSoporte);
            Controls.Add(btnAceptar);
            Margin = new Padding(2, 3, 2, 3);
            MaximumSize = new Size(515, 324);
            MinimumSize = new Size(515, 324);
            Name = "MensajeConSoporte";
            Text = "Agente GAUDI";
            TopMost = true;
            ((ISupportInitialize)PictureBox1).EndInit();
            ((ISupportInitialize)PictureBox2).EndInit();
            ResumeLayout(false);
            PerformLayout();
        }
    }
}
