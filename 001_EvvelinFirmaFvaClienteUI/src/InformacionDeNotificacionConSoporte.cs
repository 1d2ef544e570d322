/*
 * A support variant of the notification dialog: the same message, icon and accept button, plus a
 * link label that opens the support page. The constructor builds the controls, centers the text
 * and colors it from the session singleton. Accept goes through Cierrese, which closes and
 * disposes the form on its own thread. The link handler calls
 * NavegadorWeb.IngreseALaPaginaDeSoporte and then only closes the form. The btnACeptar and
 * lblLinkSoporte properties each move their event handler to whatever control is assigned, which
 * is how InitializeComponent's assignments wire up both clicks.
 */
using System;
using System.ComponentModel;
using System.Diagnostics;
using System.Drawing;
using System.Runtime.CompilerServices;
using System.Windows.Forms;

using Microsoft.VisualBasic;
using Microsoft.VisualBasic.CompilerServices;

namespace Evvelin.Firma.Fva.Cliente.UI
{
    [DesignerGenerated()]
    public class InformacionDeNotificacionConSoporte : FormularioBase, Comun.IFormulario
    {
        private System.ComponentModel.IContainer components;

        public InformacionDeNotificacionConSoporte()
        {
            InitializeComponent();

            // rtbTexto exists only after InitializeComponent; this aligns the current empty
            // selection, so text inserted later is centered.
            rtbTexto.SelectionAlignment = HorizontalAlignment.Center;

            rtbTexto.ForeColor = Sesion.Instancia.ColorPrimerPlano;
        }

        public void Cierrese()
        {
            // Off the form's thread, Invoke marshals Close and Dispose synchronously, and the
            // return prevents repeating them directly.
            if (InvokeRequired)
            {

                Invoke(new Action(() => { Close(); this.Dispose(); }));
                return;
            }
            Close();
            this.Dispose();

        }

        private void btnACeptar_Click(object sender, EventArgs e)
        {
            Cierrese();
        }

        private void lblLinkSoporte_LinkClicked(object sender, LinkLabelLinkClickedEventArgs e)
        {
            // The support page is opened first, then the form is closed with Close alone, without
            // the thread check or the Dispose call that Cierrese adds.
            NavegadorWeb.IngreseALaPaginaDeSoporte();
            Close();
        }
      [DebuggerNonUserCode()]
        protected override void Dispose(bool disposing)
        {
            // The finally guarantees that the base form's disposal runs even when disposing the
            // components throws.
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
        /// <summary>
        /// The layout is the plain notification made 60 pixels taller to fit the link. The text box
        /// ends at y 220 (118 + 102), the link sits at 230, and the button moves from 225 to 270.
        /// Minimum and maximum size are both 512 by 331, so the form cannot be resized.
        /// </summary>
        [DebuggerStepThrough]
        private void InitializeComponent()
        {
            PictureBox1 = new PictureBox();
            btnACeptar = new BotonRedondeado();
            rtbTexto = new RichTextBox();
            lblLineaPrincipal = new Label();
            lblAyudaTitulo = new Label();
            PictureBox2 = new PictureBox();
            lblLinkSoporte = new LinkLabel();
            ((System.ComponentModel.ISupportInitialize)PictureBox1).BeginInit();
            ((System.ComponentModel.ISupportInitialize)PictureBox2).BeginInit();
            SuspendLayout();
            // 
            // PictureBox1
            // 
            PictureBox1.BackColor = Color.Transparent;
            PictureBox1.Image = My.Resources.Resources.Icono_alerta_error;
            PictureBox1.Location = new Point(232, 72);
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
            btnACeptar.Location = new Point(189, 270);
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
            rtbTexto.Size = new Size(452, 102);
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
            lblLineaPrincipal.Size = new Size(455, 1);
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
            PictureBox2.Image = My.Resources.Resources.logo_firma_digital;
            PictureBox2.Location = new Point(449, 20);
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
            lblLinkSoporte.Location = new Point(74, 230);
            lblLinkSoporte.Name = "lblLinkSoporte";
            lblLinkSoporte.Size = new Size(366, 27);
            lblLinkSoporte.TabIndex = 2;
            lblLinkSoporte.TabStop = true;
            lblLinkSoporte.Text = "http://www.ayuda-tecnica.example/";
            lblLinkSoporte.TextAlign = ContentAlignment.TopCenter;
            // 
            // InformacionDeNotificacion
            // 
            AutoScaleDimensions = new SizeF(6f, 13f);
            AutoScaleMode = AutoScaleMode.Font;
            BackColor = SystemColors.ControlLightLight;
            BackgroundImageLayout = ImageLayout.Stretch;
            ClientSize = new Size(512, 331);
            Controls.Add(lblLineaPrincipal);
            Controls.Add(lblAyudaTitulo);
            Controls.Add(PictureBox2);
            Controls.Add(rtbTexto);
            Controls.Add(btnACeptar);
            Controls.Add(PictureBox1);
            Controls.Add(lblLinkSoporte);
            MaximumSize = new Size(512, 331);
            MinimumSize = new Size(512, 331);
            Name = "InformacionDeNotificacion";
            Text = "InformacionDeNotificacion";
            TopMost = true;
            ((System.ComponentModel.ISupportInitialize)PictureBox1).EndInit();
            ((System.ComponentModel.ISupportInitialize)PictureBox2).EndInit();
            ResumeLayout(false);
            PerformLayout();

        }

        internal virtual System.Windows.Forms.PictureBox PictureBox1 { get; set; }
        internal virtual System.Windows.Forms.RichTextBox rtbTexto { get; set; }
        internal virtual System.Windows.Forms.Label lblLineaPrincipal { get; set; }
        internal virtual System.Windows.Forms.Label lblAyudaTitulo { get; set; }
        internal virtual System.Windows.Forms.PictureBox PictureBox2 { get; set; }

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
                // The handler is removed from the previous button before the new one is stored and
                // hooked, so reassignment never double-subscribes, and null leaves no handler.
                EventHandler eventHandler = btnACeptar_Click;
                var withEventsField__btnACeptar = _btnACeptar;
                if (withEventsField__btnACeptar != null)
                {
                    withEventsField__btnACeptar.Click -= eventHandler;
                }

                _btnACeptar = value;
                withEventsField__btnACeptar = _btnACeptar;
                if (withEventsField__btnACeptar != null)
                {
                    withEventsField__btnACeptar.Click += eventHandler;
                }
            }
        }

        private System.Windows.Forms.LinkLabel _lblLinkSoporte;
        internal virtual System.Windows.Forms.LinkLabel lblLinkSoporte
        {
            get
            {
                return _lblLinkSoporte;
            }
            [MethodImpl(MethodImplOptions.Synchronized)]
            set
            {
                // The same swap for LinkClicked: unhook the old label, store the new one, hook it
                // if it is not null.
                LinkLabelLinkClickedEventHandler eventHandler = lblLinkSoporte_LinkClicked;
                var withEventsField__lblLinkSoporte = _lblLinkSoporte;
                if (withEventsField__lblLinkSoporte != null)
                {
                    withEventsField__lblLinkSoporte.LinkClicked -= eventHandler;
                }

                _lblLinkSoporte = value;
                withEventsField__lblLinkSoporte = _lblLinkSoporte;
                if (withEventsField__lblLinkSoporte != null)
                {
                    withEventsField__lblLinkSoporte.LinkClicked += eventHandler;
                }
            }
        }
    }
}
