namespace Evvelin.Firma.Fva.Cliente.UI
{
    using Microsoft.VisualBasic;
    using Microsoft.VisualBasic.CompilerServices;
    using System;
    using System.ComponentModel;
    using System.Diagnostics;
    using System.Drawing;
    using System.Runtime.CompilerServices;
    using System.Windows.Forms;
    using Evvelin.Firma.Fva.Cliente.UI.My.Resources;

    /// <summary>
    /// Inherited from FormularioBase.
    /// </summary>
    [DesignerGenerated()]
    public class InformacionDeNotificacionConSoporteGrande : Evvelin.Firma.Fva.Cliente.UI.FormularioBase, Evvelin.Firma.Fva.Cliente.UI.Comun.IFormulario
    {

        public InformacionDeNotificacionConSoporteGrande()
        {
            InitializeComponent();
            rtbTexto.SelectionAlignment = HorizontalAlignment.Center;
            rtbTexto.ForeColor = Sesion.Instancia.ColorPrimerPlano;
        }

        internal virtual PictureBox PictureBox1
        {
            get => _PictureBox1;

            [MethodImpl(MethodImplOptions.Synchronized)]
            set => _PictureBox1 = value;
        }
        
        public void Cierrese()
        {
            if (this.InvokeRequired)
            {
                this.Invoke(new System.Action(() => 
                {
                    this.Close();
                    this.Dispose();
                }));
                return;
            }
            this.Close();
            this.Dispose();
        }
        
        private void btnACeptar_Click(object sender, EventArgs e) 
        {
            Cierrese();
        }

        // btnACeptar is associated with an event.
        
        private BotonRedondeado _btnACeptar;
        
        internal virtual BotonRedondeado btnACeptar
        {
            get
            {
                return _btnACeptar;
            }

            [MethodImpl(MethodImplOptions.Synchronized)]
            set
            {
                EventHandler handler = btnACeptar_Click;
                BotonRedondeado withEventsField_btnACeptar = _btnACeptar;
                if (withEventsField_btnACeptar != null)
                {
                    withEventsField_btnACeptar.Click -= handler;
                }

                _btnACeptar = value;
                withEventsField_btnACeptar = _btnACeptar;
                if (withEventsField_btnACeptar != null)
                {
                    withEventsField_btnACeptar.Click += handler;
                }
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

        [DebuggerStepThrough()]
        private void InitializeComponent()
        {
            PictureBox1 = new PictureBox();
            btnACeptar = new BotonRedondeado();
            rtbTexto = new RichTextBox();
            lblLineaPrincipal = new Label();
            lblAyudaTitulo = new Label();
            PictureBox2 = new PictureBox();
            lblLinkSoporte = new LinkLabel();
            ((ISupportInitialize)PictureBox1).BeginInit();
            ((ISupportInitialize)PictureBox2).BeginInit();
            SuspendLayout();
            // 
            // PictureBox1
            // 
            PictureBox1.BackColor = Color.Transparent;
            PictureBox1.Image = Resources.Icono_alerta_error;
            PictureBox1.Location = new Point(257, 72);
            PictureBox1.Name = "PictureBox1";
            PictureBox1.Size = new Size(48, 43);
            PictureBox1.SizeMode = PictureBoxSizeMode.CenterImage;
            PictureBox1.TabIndex = 23;
            PictureBox1.TabStop = false;
            // 
            // btnACeptar
            // 
            btnACeptar.BackColor = Color.FromArgb(39, 64, 99);
            btnACeptar.BackgroundColor = Color.FromArgb(39, 64, 99);
            btnACeptar.BorderColor = Color.PaleVioletRed;
            btnACeptar.BorderRadius = 12;
            btnACeptar.BorderSize = 0;
            btnACeptar.FlatAppearance.BorderSize = 0;
            btnACeptar.FlatStyle = FlatStyle.Flat;
            btnACeptar.Font = new Font("Arial", 11f);
            btnACeptar.ForeColor = SystemColors.Window;
            btnACeptar.Location = new Point(214, 340);
            btnACeptar.Margin = new Padding(2, 3, 2, 3);
            btnACeptar.Name = "btnACeptar";
            btnACeptar.Size = new Size(135, 35);
            btnACeptar.TabIndex = 3;
            btnACeptar.Text = "Aceptar";
            btnACeptar.TextColor = SystemColors.Window;
            btnACeptar.UseVisualStyleBackColor = false;
            // 
            // rtbTexto
            // 
            rtbTexto.AccessibleRole = AccessibleRole.StaticText;
            rtbTexto.BackColor = Color.White;
            rtbTexto.BorderStyle = BorderStyle.None;
            rtbTexto.Font = new Font("Franklin Gothic Book", 20f, FontStyle.Regular, GraphicsUnit.Pixel);
            rtbTexto.Location = new Point(30, 118);
            rtbTexto.Name = "rtbTexto";
            rtbTexto.ReadOnly = true;
            rtbTexto.Size = new Size(502, 162);
            rtbTexto.TabIndex = 2;
            rtbTexto.Text = "";
            // 
            // lblLineaPrincipal
            // 
            lblLineaPrincipal.BackColor = Color.FromArgb(39, 64, 99);
            lblLineaPrincipal.BorderStyle = BorderStyle.Fixed3D;
            lblLineaPrincipal.Location = new Point(30, 60);
            lblLineaPrincipal.Margin = new Padding(2, 0, 2, 0);
            lblLineaPrincipal.Name = "lblLineaPrincipal";
            lblLineaPrincipal.Size = new Size(505, 1);
            lblLineaPrincipal.TabIndex = 1;
            // 
            // lblAyudaTitulo
            // 
            lblAyudaTitulo.AutoSize = true;
            lblAyudaTitulo.Font = new Font("Arial", 18f, FontStyle.Regular, GraphicsUnit.Point, (byte)0);
            lblAyudaTitulo.ForeColor = Color.FromArgb(39, 64, 99);
            lblAyudaTitulo.Location = new Point(30, 30);
            lblAyudaTitulo.Margin = new Padding(2, 0, 2, 0);
            lblAyudaTitulo.Name = "lblAyudaTitulo";
            lblAyudaTitulo.Size = new Size(86, 27);
            lblAyudaTitulo.TabIndex = 0;
            lblAyudaTitulo.Text = "GAUDI";
            // 
            // PictureBox2
            // 
            PictureBox2.Image = Resources.logo_firma_digital;
            PictureBox2.Location = new Point(499, 20);
            PictureBox2.Name = "PictureBox2";
            PictureBox2.Size = new Size(33, 33);
            PictureBox2.SizeMode = PictureBoxSizeMode.StretchImage;
            PictureBox2.TabIndex = 29;
            PictureBox2.TabStop = false;
            // 
            // lblLinkSoporte
            // 
            lblLinkSoporte.AccessibleRole = AccessibleRole.None;
            lblLinkSoporte.BackColor = Color.White;
            lblLinkSoporte.Font = new Font("Arial", 14f);
            lblLinkSoporte.LinkColor = Color.FromArgb(39, 64, 99);
            lblLinkSoporte.Location = new Point(99, 300);
            lblLinkSoporte.Name = "lblLinkSoporte";
            lblLinkSoporte.Size = new Size(366, 27);
            lblLinkSoporte.TabIndex = 2;
            lblLinkSoporte.TabStop = true;
            lblLinkSoporte.Text = "http://www.ayuda-tecnica.example/";
            lblLinkSoporte.TextAlign = ContentAlignment.TopCenter;
            // 
            // InformacionDeNotificacionConSoporteGrande
            // 
            AutoScaleDimensions = new SizeF(6f, 13f);
            AutoScaleMode = AutoScaleMode.Font;
            BackColor = SystemColors.ControlLightLight;
            BackgroundImageLayout = ImageLayout.Stretch;
            ClientSize = new Size(562, 401);
            Controls.Add(lblLineaPrincipal);
            Controls.Add(lblAyudaTitulo);
            Controls.Add(PictureBox2);
            Controls.Add(rtbTexto);
            Controls.Add(btnACeptar);
            Controls.Add(PictureBox1);
            Controls.Add(lblLinkSoporte);
            MaximumSize = new Size(562, 401);
            MinimumSize = new Size(562, 401);
            Name = "InformacionDeNotificacion";
            Text = "InformacionDeNotificacion";
            TopMost = true;
            ((ISupportInitialize)PictureBox1).EndInit();
            ((ISupportInitialize)PictureBox2).EndInit();
            ResumeLayout(false);
            PerformLayout();
        }

        internal virtual RichTextBox rtbTexto
        {
            get => _rtbTexto;
            [MethodImpl(MethodImplOptions.Synchronized)]
            set => _rtbTexto = value;
        }

        internal virtual Label lblLineaPrincipal
        {
            get => _lblLineaPrincipal;
            [MethodImpl(MethodImplOptions.Synchronized)]
            set => _lblLineaPrincipal = value;
        }

        internal virtual Label lblAyudaTitulo
        {
            get => _lblAyudaTitulo;
            [MethodImpl(MethodImplOptions.Synchronized)]
            set => _lblAyudaTitulo = value;
        }

        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private PictureBox _PictureBox1;

        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private RichTextBox _rtbTexto;

        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private Label _lblLineaPrincipal;

        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private Label _lblAyudaTitulo;

        internal virtual PictureBox PictureBox2
        {
            get => _PictureBox2;
            [MethodImpl(MethodImplOptions.Synchronized)]
            set => _PictureBox2 = value;
        }

        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private PictureBox _PictureBox2;

        private System.ComponentModel.IContainer components;

        // lblLinkSoporte is associated with an event.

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
                LinkLabelLinkClickedEventHandler handler = lblLinkSoporte_LinkClicked;
                LinkLabel withEventsField_lblLinkSoporte = _lblLinkSoporte;
                if (withEventsField_lblLinkSoporte != null)
                {
                    withEventsField_lblLinkSoporte.LinkClicked -= handler;
                }

                _lblLinkSoporte = value;
                withEventsField_lblLinkSoporte = _lblLinkSoporte;
                if (withEventsField_lblLinkSoporte != null)
                {
                    withEventsField_lblLinkSoporte.LinkClicked += handler;
                }
            }
        }

        private void lblLinkSoporte_LinkClicked(object sender, LinkLabelLinkClickedEventArgs e) 
        {
            NavegadorWeb.IngreseALaPaginaDeSoporte();
            this.Close();
        }
    }
}
