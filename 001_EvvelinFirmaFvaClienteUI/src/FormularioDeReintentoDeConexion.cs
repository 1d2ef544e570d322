/*
 * Shows a fixed-size, topmost dialog reporting a failed session start, with the given message in a
 * read-only rich text box. The constructor wires Load and FormClosing, builds the controls, writes
 * the message and starts minimized; Load then restores the window and centers it on the primary
 * screen. "Reintentar" disables itself, sets DialogResult to OK, reruns the requirement
 * validations with the view passed to the constructor, and closes. "Aceptar" and the support link
 * also close the form. Closing raises FormClosing, which asks the tray updater to enable its retry
 * option. Cierrese lets another thread close and dispose the form.
 */
using Microsoft.VisualBasic.CompilerServices;
using System;
using System.CodeDom.Compiler;
using System.ComponentModel;
using System.Diagnostics;
using System.Drawing;
using System.Runtime.CompilerServices;
using System.Windows.Forms;
using Evvelin.Firma.Fva.Cliente.UI;
using Evvelin.Firma.Fva.Cliente.UI.AplicacionSesiones;
using Evvelin.Firma.Fva.Cliente.UI.Comun;

namespace Evvelin.Firma.Fva.Cliente.UI
{
    [DesignerGenerated()]
    public class FormularioDeReintentoDeConexion : FormularioBase, IFormulario
    {

        /// <summary>
        /// The view is stored so a later retry can hand it back to the validation coordinator.
        /// </summary>
        public FormularioDeReintentoDeConexion(IVista laVista, string elMensaje)
        {
            Load += FormularioDeConfirmacion_Load;
            this.FormClosing += FormularioDeReintentoDeConexion_FormClosing;
            laVistaAlIniciar = laVista;
            this.InitializeComponent();
            // This must follow InitializeComponent, because rtbTexto is only assigned there and
            // would be null before it.
            this.EstablezcaElTextoDeLaVentana(elMensaje);
            WindowState = FormWindowState.Minimized;
        }

        /// <summary>
        /// AppendText adds to whatever is already in the box, so a second call shows both messages.
        /// The 17-pixel bold font and the session's foreground color replace the designer's font
        /// and color.
        /// </summary>
        public void EstablezcaElTextoDeLaVentana(string elMensaje)
        {
            Font fuenteNegrita = new Font("Arial", 17f, FontStyle.Bold, GraphicsUnit.Pixel, 0);
            rtbTexto.SelectionAlignment = HorizontalAlignment.Center;
            rtbTexto.Font = fuenteNegrita;
            rtbTexto.AppendText(elMensaje);
            rtbTexto.ForeColor = Sesion.Instancia.ColorPrimerPlano;
        }

        private void FormularioDeConfirmacion_Load(object sender, EventArgs e)
        {
            this.OculteLosControlesInnecesarios();
            this.MuestreElFormularioCentrado();
        }

        private void MuestreElFormularioCentrado()
        {
            // The window is restored to Normal before its position is computed, undoing the
            // minimized state set in the constructor.
            WindowState = FormWindowState.Normal;
            var posicion = this.CalculeLaPosicionDelFormulario();
            this.Location = posicion;
        }

        private Point CalculeLaPosicionDelFormulario()
        {
            var tamannoDePantalla = Screen.PrimaryScreen.WorkingArea.Size;
            // Example: a 1920x1040 working area and a 636x371 form give X = round(960 - 318) = 642
            // and Y = round(520 - 185.5) = 334, because Math.Round rounds halves to even. Only the
            // working area's size is used, so the point is measured from the screen origin. The
            // checked cast throws OverflowException outside the int range.
            int posX = checked((int)Math.Round(tamannoDePantalla.Width / 2.0 - this.Width / 2.0));
            int posY = checked((int)Math.Round(tamannoDePantalla.Height / 2.0 - this.Height / 2.0));
            return new Point(posX, posY);
        }

        private void OculteLosControlesInnecesarios()
        {
            MinimizeBox = false;
            MaximizeBox = false;
        }

        private void btnAceptar_Click(object sender, EventArgs e)
        {
            IntenteHabilitarLaOpcionReintentar();
            this.Close();
        }

        private void btnReintentar_Click(object sender, EventArgs e)
        {
            (sender as Button).Enabled = false;
            DialogResult = DialogResult.OK;
            var coordinador = new CoordinadorDeValidaciones();
            coordinador.ReintenteLasValidacionesDeRequisitos(laVistaAlIniciar);
            this.Close();
        }

        private void FormularioDeReintentoDeConexion_FormClosing(object sender, FormClosingEventArgs e)
        {
            // Every Close raises this event, so the Aceptar path asks the tray to enable retry
            // twice: once in its handler and once here.
            IntenteHabilitarLaOpcionReintentar();
        }

        private void IntenteHabilitarLaOpcionReintentar()
        {
            ActualizadorDeTray.Instancia().HabiliteLaOpcionReintentar();
        }

        public void Cierrese()
        {
            // Invoke blocks the calling thread until the UI thread has closed and disposed the
            // form. The return stops the same steps from running a second time on the wrong
            // thread.
            if (this.InvokeRequired)
            {
                this.Invoke(new Action(() =>
                {
                    this.Close();
                    Dispose();
                }));
                return;
            }

            this.Close();
            Dispose();
        }

        private void lblLinkSoporte_LinkClicked(object sender, LinkLabelLinkClickedEventArgs e)
        {
            // The support page is opened before the dialog closes, and closing still enables the
            // tray's retry option.
            NavegadorWeb.IngreseALaPaginaDeSoporte();
            this.Close();
        }

        [DebuggerNonUserCode()]
        protected override void Dispose(bool disposing)
        {
            // The finally block makes sure the base form is disposed even if disposing the
            // designer components throws.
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

        // Required by the Windows Form Designer
        private IContainer components;

        // NOTE: The following procedure is required by the Windows Form Designer
        // It can be modified using the Windows Form Designer.  
        // Do not modify it using the code editor.
        [DebuggerStepThrough()]
        private void InitializeComponent()
        {
            btnReintentar = new BotonRedondeado();
            btnAceptar = new BotonRedondeado();
            lblLinkSoporte = new LinkLabel();
            PictureBox1 = new PictureBox();
            rtbTexto = new RichTextBox();
            lblLineaPrincipal = new Label();
            lblAyudaTitulo = new Label();
            PictureBox2 = new PictureBox();
            ((System.ComponentModel.ISupportInitialize)PictureBox1).BeginInit();
            ((System.ComponentModel.ISupportInitialize)PictureBox2).BeginInit();
            SuspendLayout();
            // btnReintentar
            btnReintentar.BackColor = Color.FromArgb(231, 55, 71);
            btnReintentar.BackgroundColor = Color.FromArgb(231, 55, 71);
            btnReintentar.BorderColor = Color.PaleVioletRed;
            btnReintentar.BorderRadius = 12;
            btnReintentar.BorderSize = 0;
            btnReintentar.FlatAppearance.BorderSize = 0;
            btnReintentar.FlatStyle = FlatStyle.Flat;
            btnReintentar.Font = new Font("Arial", 11f);
            btnReintentar.ForeColor = SystemColors.Window;
            btnReintentar.Location = new Point(347, 316);
            btnReintentar.Margin = new Padding(2, 3, 2, 3);
            btnReintentar.Name = "btnReintentar";
            btnReintentar.Size = new Size(135, 35);
            btnReintentar.TabIndex = 4;
            btnReintentar.Text = "Reintentar";
            btnReintentar.TextColor = SystemColors.Window;
            btnReintentar.UseVisualStyleBackColor = false;
            // btnAceptar
            btnAceptar.BackColor = Color.FromArgb(39, 64, 99);
            btnAceptar.BackgroundColor = Color.FromArgb(39, 64, 99);
            btnAceptar.BorderColor = Color.PaleVioletRed;
            btnAceptar.BorderRadius = 12;
            btnAceptar.BorderSize = 0;
            btnAceptar.FlatAppearance.BorderSize = 0;
            btnAceptar.FlatStyle = FlatStyle.Flat;
            btnAceptar.Font = new Font("Arial", 11f);
            btnAceptar.ForeColor = SystemColors.Window;
            btnAceptar.Location = new Point(159, 316);
            btnAceptar.Margin = new Padding(2, 3, 2, 3);
            btnAceptar.Name = "btnAceptar";
            btnAceptar.Size = new Size(135, 35);
            btnAceptar.TabIndex = 3;
            btnAceptar.Text = "Aceptar";
            btnAceptar.TextColor = SystemColors.Window;
            btnAceptar.UseVisualStyleBackColor = false;
            // lblLinkSoporte
            lblLinkSoporte.AccessibleRole = AccessibleRole.None;
            lblLinkSoporte.BackColor = Color.White;
            lblLinkSoporte.Font = new Font("Arial", 15f, FontStyle.Bold, GraphicsUnit.Point, 0);
            lblLinkSoporte.ForeColor = Color.FromArgb(39, 64, 99);
            lblLinkSoporte.LinkColor = Color.FromArgb(39, 64, 99);
            lblLinkSoporte.Location = new Point(135, 263);
            lblLinkSoporte.Name = "lblLinkSoporte";
            lblLinkSoporte.Size = new Size(366, 27);
            lblLinkSoporte.TabIndex = 2;
            lblLinkSoporte.TabStop = true;
            lblLinkSoporte.Text = "http://www.ayuda-servicio.example/";
            lblLinkSoporte.TextAlign = ContentAlignment.TopCenter;
            // PictureBox1
            PictureBox1.BackColor = Color.Transparent;
            PictureBox1.Image = My.Resources.Resources.Icono_alerta_error;
            PictureBox1.Location = new Point(287, 72);
            PictureBox1.Name = "PictureBox1";
            PictureBox1.Size = new Size(63, 48);
            PictureBox1.SizeMode = PictureBoxSizeMode.StretchImage;
            PictureBox1.TabIndex = 23;
            PictureBox1.TabStop = false;
            // rtbTexto
            rtbTexto.AccessibleRole = AccessibleRole.StaticText;
            rtbTexto.BackColor = Color.White;
            rtbTexto.BorderStyle = BorderStyle.None;
            rtbTexto.Font = new Font("Arial", 8.25f, FontStyle.Regular, GraphicsUnit.Point, 0);
            rtbTexto.ForeColor = Color.FromArgb(39, 64, 99);
            rtbTexto.Location = new Point(30, 150);
            rtbTexto.Name = "rtbTexto";
            rtbTexto.ReadOnly = true;
            rtbTexto.ScrollBars = RichTextBoxScrollBars.None;
            rtbTexto.Size = new Size(576, 102);
            rtbTexto.TabIndex = 1;
            rtbTexto.Text = "";
            // lblLineaPrincipal
            lblLineaPrincipal.BackColor = Color.FromArgb(39, 64, 99);
            lblLineaPrincipal.BorderStyle = BorderStyle.Fixed3D;
            lblLineaPrincipal.Location = new Point(30, 60);
            lblLineaPrincipal.Margin = new Padding(2, 0, 2, 0);
            lblLineaPrincipal.Name = "lblLineaPrincipal";
            lblLineaPrincipal.Size = new Size(576, 1);
            lblLineaPrincipal.TabIndex = 31;
            // lblAyudaTitulo
            lblAyudaTitulo.AutoSize = true;
            lblAyudaTitulo.Font = new Font("Arial", 18f, FontStyle.Regular, GraphicsUnit.Point, 0);
            lblAyudaTitulo.ForeColor = Color.FromArgb(39, 64, 99);
            lblAyudaTitulo.Location = new Point(30, 30);
            lblAyudaTitulo.Margin = new Padding(2, 0, 2, 0);
            lblAyudaTitulo.Name = "lblAyudaTitulo";
            lblAyudaTitulo.Size = new Size(236, 27);
            lblAyudaTitulo.TabIndex = 30;
            lblAyudaTitulo.Text = "Error al iniciar sesión";
            // PictureBox2
            PictureBox2.Image = My.Resources.Resources.logo_firma_digital;
            PictureBox2.Location = new Point(573, 20);
            PictureBox2.Name = "PictureBox2";
            PictureBox2.Size = new Size(33, 33);
            PictureBox2.SizeMode = PictureBoxSizeMode.StretchImage;
            PictureBox2.TabIndex = 32;
            PictureBox2.TabStop = false;
            // FormularioDeReintentoDeConexion
            AutoScaleDimensions = new SizeF(6f, 13f);
            AutoScaleMode = AutoScaleMode.Font;
            BackColor = Color.White;
            BackgroundImageLayout = ImageLayout.Stretch;
            ClientSize = new Size(636, 371);
            Controls.Add(lblLineaPrincipal);
            Controls.Add(lblAyudaTitulo);
            Controls.Add(PictureBox2);
            Controls.Add(rtbTexto);
            Controls.Add(PictureBox1);
            Controls.Add(lblLinkSoporte);
            Controls.Add(btnReintentar);
            Controls.Add(btnAceptar);
            Margin = new Padding(2, 3, 2, 3);
            MaximumSize = new Size(636, 371);
            MinimumSize = new Size(636, 371);
            Name = "FormularioDeReintentoDeConexion";
            Text = "Agente GAUDI - Error al iniciar sesión";
            TopMost = true;
            ((System.ComponentModel.ISupportInitialize)PictureBox1).EndInit();
            ((System.ComponentModel.ISupportInitialize)PictureBox2).EndInit();
            ResumeLayout(false);
            PerformLayout();
        }

        internal virtual LinkLabel lblLinkSoporte
        {
            get
            {
                return _lblLinkSoporte;
            }

            [MethodImpl(MethodImplOptions.Synchronized)]
            set
            {
                // The setter detaches the handler from the old control before attaching it to the
                // new one. Replacing the control therefore never leaves the handler on the old one
                // or attaches it twice. The Synchronized attribute locks on the form instance
                // during the swap.
                LinkLabelLinkClickedEventHandler handler = lblLinkSoporte_LinkClicked;
                if (_lblLinkSoporte != null)
                {
                    _lblLinkSoporte.LinkClicked -= handler;
                }

                _lblLinkSoporte = value;
                if (_lblLinkSoporte != null)
                {
                    _lblLinkSoporte.LinkClicked += handler;
                }
            }
        }

        private LinkLabel _lblLinkSoporte;
        internal virtual PictureBox PictureBox1 { get; [MethodImpl(MethodImplOptions.Synchronized)] set; }
        internal virtual RichTextBox rtbTexto { get; [MethodImpl(MethodImplOptions.Synchronized)] set; }

        internal virtual BotonRedondeado btnReintentar
        {
            get
            {
                return _btnReintentar;
            }

            [MethodImpl(MethodImplOptions.Synchronized)]
            set
            {
                EventHandler handler = btnReintentar_Click;
                if (_btnReintentar != null)
                {
                    _btnReintentar.Click -= handler;
                }

                _btnReintentar = value;
                if (_btnReintentar != null)
                {
                    _btnReintentar.Click += handler;
                }
            }
        }

        private BotonRedondeado _btnReintentar;

        internal virtual BotonRedondeado btnAceptar
        {
            get
            {
                return _btnAceptar;
            }

            [MethodImpl(MethodImplOptions.Synchronized)]
            set
            {
                EventHandler handler = btnAceptar_Click;
                if (_btnAceptar != null)
                {
                    _btnAceptar.Click -= handler;
                }

                _btnAceptar = value;
                if (_btnAceptar != null)
                {
                    _btnAceptar.Click += handler;
                }
            }
        }

        private BotonRedondeado _btnAceptar;
        internal virtual Label lblLineaPrincipal { get; [MethodImpl(MethodImplOptions.Synchronized)] set; }
        internal virtual Label lblAyudaTitulo { get; [MethodImpl(MethodImplOptions.Synchronized)] set; }
        internal virtual PictureBox PictureBox2 { get; [MethodImpl(MethodImplOptions.Synchronized)] set; }
        private string laIdentificacion;
        /// <summary>
        /// This view is set only by the constructor and read by the retry handler.
        /// </summary>
        private IVista laVistaAlIniciar;
        private string elNombre;
    }
}
