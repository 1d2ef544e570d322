using Evvelin.Firma.Fva.Cliente.UI.AplicacionSesiones;
using Evvelin.Firma.Fva.Cliente.UI.Comun;
using Evvelin.Firma.Fva.Cliente.UI.Controladores;
using Evvelin.Firma.Fva.Cliente.UI.Firma;
using Evvelin.Firma.Fva.Cliente.UI.Sesiones.Inicio;
using Microsoft.VisualBasic.CompilerServices;
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Windows.Forms;
namespace Evvelin.Firma.Fva.Cliente.UI
{
    [global::Microsoft.VisualBasic.CompilerServices.DesignerGenerated()]
    public class ValidacionesFallidas : FormularioBase, IFormulario
    {
        private List<string> losRequisitos;
        private bool lasValidacionesSonCorrectas;
        private IVista laVista;

        private System.ComponentModel.IContainer components;
        internal BotonRedondeado btnAceptar;
        internal BotonRedondeado btnReintentar;
        internal LinkLabel LinkLblSoporte;
        internal PictureBox PictureBox1;
        internal RichTextBox rtbMensaje;
        internal RichTextBox rtbMensajeSoporte;
        internal Panel panelRequisitos;
        internal Label lblLineaPrincipal;
        internal Label lblAyudaTitulo;
        internal PictureBox PictureBox2;

        public ValidacionesFallidas(List<string> losRequisitos, IVista laVista)
        {
            Load += ValidacionesFallidas_Load;
            FormClosing += ValidacionesFallidas_FormClosing;
            InitializeComponent();
            this.laVista = laVista;
            this.losRequisitos = losRequisitos;
            WindowState = FormWindowState.Minimized;
        }

        private void ValidacionesFallidas_Load(object sender, EventArgs e)
        {
            CargueLosMensajes();
            CargueLosRequisitos();
            MuestreElFormularioCentrado();
        }

        private void CargueLosMensajes()
        {
            rtbMensaje.SelectionAlignment = HorizontalAlignment.Center;
            rtbMensaje.Font = new Font("Arial", 12.75f, FontStyle.Bold);
            rtbMensaje.AppendText(ConstructorDeMensajes.ObtengaElMensajeDeValidacionDeRequisitos());
            rtbMensaje.ForeColor = Sesion.Instancia.ColorPrimerPlano;

            rtbMensajeSoporte.SelectionAlignment = HorizontalAlignment.Center;
            rtbMensajeSoporte.Font = new Font("Arial", 12.75f, FontStyle.Bold);
            rtbMensajeSoporte.AppendText(Conversions.ToString(ConstructorDeMensajes.ObtengaElMensajeDeValidacionDeRequisitosContacto()));
            rtbMensajeSoporte.ForeColor = Sesion.Instancia.ColorPrimerPlano;
        }

        private void MuestreElFormularioCentrado()
        {
            WindowState = FormWindowState.Normal;
            var laLocalizacion = CalculeLaPosicionDelFormulario();
            Location = laLocalizacion;
        }

        private Point CalculeLaPosicionDelFormulario()
        {
            var tamaño = Screen.PrimaryScreen.WorkingArea.Size;
            int posX = (int)Math.Round((tamaño.Width / 2m) - (Width / 2m), 0);
            int posY = (int)Math.Round((tamaño.Height / 2m) - (Height / 2m), 0);
            return new Point(posX, posY);
        }

        private void CargueLosRequisitos()
        {
            var localizacionY = 0;
            panelRequisitos.Controls.Clear();

            try
            {
                foreach (var laDescripcionDelRequisito in losRequisitos)
                {
                    AgregueElRequisitoAlPanel(laDescripcionDelRequisito, localizacionY);
                    localizacionY = localizacionY + 27;
                }
            }
            catch (Exception)
            {
            }
        }

        private void AgregueElRequisitoAlPanel(string laDescripcionDelRequisito, int laLocalizacionY)
        {
            UCRequisito requisito = new UCRequisito(laDescripcionDelRequisito)
            {
                Location = new Point(3, laLocalizacionY),
                ForeColor = Sesion.Instancia.ColorPrimerPlano
            };
            panelRequisitos.Controls.Add(requisito);
        }

        private void btnAceptar_Click(object sender, EventArgs e)
        {
            IntenteHabilitarLaOpcionReintentar();
            Close();
        }

        private void btnReintentar_Click(object sender, EventArgs e)
        {
            btnReintentar.Enabled = false;
            Cursor = Cursors.WaitCursor;
            CoordinadorDeValidaciones validaciones = new CoordinadorDeValidaciones();
            losRequisitos = validaciones.ValideLosRequisitos();
            CargueLosRequisitos();
            if (validaciones.SeCumplenTodosLosRequisitos(losRequisitos))
            {
                Lectores.Instancia().InicieMonitoreo();
                lasValidacionesSonCorrectas = true;
                ModifiqueElFormularioPorValidacionesCorrectas();
                ActualizadorDeTray.Instancia().ActualiceElTrayPorRequisitosCorregidos();
                new Coordinador(laVista).InicieSesionThread(true, true);
            }
            else
            {
                btnReintentar.Enabled = true;
            }
            Cursor = Cursors.Default;
        }

        private void ModifiqueElFormularioPorValidacionesCorrectas()
        {
            btnReintentar.Enabled = false;
        }

        private void btnReintentar_EnabledChanged(object sender, EventArgs e)
        {
            if (!btnReintentar.Enabled)
            {
                btnReintentar.ForeColor = Color.White;
                btnReintentar.BackColor = Color.FromArgb(136, 136, 136);
            }
            else
            {
                btnReintentar.ForeColor = Color.White;
                btnReintentar.BackColor = Color.FromArgb(231, 55, 71);
            }
        }

        private void btnReintentar_Paint(object sender, PaintEventArgs e)
        {
            Button btn = ((Button)sender);
            btn.Text = string.Empty;
            TextFormatFlags flags = TextFormatFlags.HorizontalCenter | TextFormatFlags.VerticalCenter;
            TextRenderer.DrawText(e.Graphics, "Reintentar", btn.Font, e.ClipRectangle, Color.White, flags);
        }

        private void ValidacionesFallidas_FormClosing(object sender, FormClosingEventArgs e)
        {
            IntenteHabilitarLaOpcionReintentar();
        }

        private void IntenteHabilitarLaOpcionReintentar()
        {
            if (!lasValidacionesSonCorrectas)
            {
                ActualizadorDeTray.Instancia().HabiliteLaOpcionReintentar();
            }
        }

        private void LinkLblSoporte_LinkClicked(object sender, LinkLabelLinkClickedEventArgs e)
        {
            NavegadorWeb.IngreseALaPaginaDeSoporte();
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

        [System.Diagnostics.DebuggerStepThrough()]
        private void InitializeComponent()
        {
            this.btnAceptar = new BotonRedondeado();
            this.btnReintentar = new BotonRedondeado();
            this.LinkLblSoporte = new System.Windows.Forms.LinkLabel();
            this.PictureBox1 = new System.Windows.Forms.PictureBox();
            this.rtbMensaje = new System.Windows.Forms.RichTextBox();
            this.rtbMensajeSoporte = new System.Windows.Forms.RichTextBox();
            this.panelRequisitos = new System.Windows.Forms.Panel();
            this.lblLineaPrincipal = new System.Windows.Forms.Label();
            this.lblAyudaTitulo = new System.Windows.Forms.Label();
            this.PictureBox2 = new System.Windows.Forms.PictureBox();
            ((System.ComponentModel.ISupportInitialize)(this.PictureBox1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.PictureBox2)).BeginInit();
            this.SuspendLayout();
            // 
            // btnAceptar
            // 
            this.btnAceptar.BackColor = System.Drawing.Color.FromArgb(39, 64, 99);
            this.btnAceptar.BackgroundColor = System.Drawing.Color.FromArgb(39, 64, 99);
            this.btnAceptar.BorderColor = System.Drawing.Color.PaleVioletRed;
            this.btnAceptar.BorderRadius = 12;
            this.btnAceptar.BorderSize = 0;
            this.btnAceptar.FlatAppearance.BorderSize = 0;
            this.btnAceptar.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.btnAceptar.Font = new System.Drawing.Font("Arial", 11F);
            this.btnAceptar.ForeColor = System.Drawing.SystemColors.Window;
            this.btnAceptar.Location = new System.Drawing.Point(159, 357);
            this.btnAceptar.Name = "btnAceptar";
            this.btnAceptar.Size = new System.Drawing.Size(135, 35);
            this.btnAceptar.TabIndex = 5;
            this.btnAceptar.Text = "Aceptar";
            this.btnAceptar.TextColor = System.Drawing.SystemColors.Window;
            this.btnAceptar.UseVisualStyleBackColor = false;
            this.btnAceptar.Click += new System.EventHandler(this.btnAceptar_Click);
            // 
            // btnReintentar
            // 
            this.btnReintentar.BackColor = System.Drawing.Color.FromArgb(231, 55, 71);
            this.btnReintentar.BackgroundColor = System.Drawing.Color.FromArgb(231, 55, 71);
            this.btnReintentar.BorderColor = System.Drawing.Color.PaleVioletRed;
            this.btnReintentar.BorderRadius = 12;
            this.btnReintentar.BorderSize = 0;
            this.btnReintentar.FlatAppearance.BorderSize = 0;
            this.btnReintentar.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.btnReintentar.Font = new System.Drawing.Font("Arial", 11F);
            this.btnReintentar.ForeColor = System.Drawing.SystemColors.Window;
            this.btnReintentar.Location = new System.Drawing.Point(310, 357);
            this.btnReintentar.Name = "btnReintentar";
            this.btnReintentar.Size = new System.Drawing.Size(135, 35);
            this.btnReintentar.TabIndex = 6;
            this.btnReintentar.Text = "Reintentar";
            this.btnReintentar.TextColor = System.Drawing.SystemColors.Window;
            this.btnReintentar.UseVisualStyleBackColor = false;
            this.btnReintentar.Click += new System.EventHandler(this.btnReintentar_Click);
            this.btnReintentar.EnabledChanged += new System.EventHandler(this.btnReintentar_EnabledChanged);
            this.btnReintentar.Paint += new System.Windows.Forms.PaintEventHandler(this.btnReintentar_Paint);
            // 
            // LinkLblSoporte
            // 
            this.LinkLblSoporte.AccessibleRole = System.Windows.Forms.AccessibleRole.None;
            this.LinkLblSoporte.BackColor = System.Drawing.Color.White;
            this.LinkLblSoporte.Font = new System.Drawing.Font("Franklin Gothic Book", 12F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, 0);
            this.LinkLblSoporte.LinkColor = System.Drawing.Color.Black;
            this.LinkLblSoporte.Location = new System.Drawing.Point(30, 327);
            this.LinkLblSoporte.Name = "LinkLblSoporte";
            this.LinkLblSoporte.Size = new System.Drawing.Size(560, 27);
            this.LinkLblSoporte.TabIndex = 4;
            this.LinkLblSoporte.TabStop = true;
            this.LinkLblSoporte.Text = "http://www.helpdesk.example/";
            this.LinkLblSoporte.TextAlign = System.Drawing.ContentAlignment.TopCenter;
            this.LinkLblSoporte.LinkClicked += new System.Windows.Forms.LinkLabelLinkClickedEventHandler(this.LinkLblSoporte_LinkClicked);
            // 
            // PictureBox1
            // 
            this.PictureBox1.BackColor = System.Drawing.Color.Transparent;
            this.PictureBox1.Image = My.Resources.Resources.Icono_alerta_error;
            this.PictureBox1.Location = new System.Drawing.Point(286, 72);
            this.PictureBox1.Name = "PictureBox1";
            this.PictureBox1.Size = new System.Drawing.Size(48, 43);
            this.PictureBox1.SizeMode = System.Windows.Forms.PictureBoxSizeMode.CenterImage;
            this.PictureBox1.TabIndex = 22;
            this.PictureBox1.TabStop = false;
            // 
            // rtbMensaje
            // 
            this.rtbMensaje.AccessibleRole = System.Windows.Forms.AccessibleRole.StaticText;
            this.rtbMensaje.BackColor = System.Drawing.Color.White;
            this.rtbMensaje.BorderStyle = System.Windows.Forms.BorderStyle.None;
            this.rtbMensaje.Font = new System.Drawing.Font("Arial", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, 0);
            this.rtbMensaje.ForeColor = System.Drawing.Color.FromArgb(39, 64, 99);
            this.rtbMensaje.Location = new System.Drawing.Point(65, 127);
            this.rtbMensaje.Name = "rtbMensaje";
            this.rtbMensaje.ReadOnly = true;
            this.rtbMensaje.Size = new System.Drawing.Size(491, 52);
            this.rtbMensaje.TabIndex = 1;
            this.rtbMensaje.Text = "";
            // 
            // rtbMensajeSoporte
            // 
            this.rtbMensajeSoporte.AccessibleRole = System.Windows.Forms.AccessibleRole.StaticText;
            this.rtbMensajeSoporte.BackColor = System.Drawing.Color.White;
            this.rtbMensajeSoporte.BorderStyle = System.Windows.Forms.BorderStyle.None;
            this.rtbMensajeSoporte.Font = new System.Drawing.Font("Arial", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, 0);
            this.rtbMensajeSoporte.ForeColor = System.Drawing.Color.FromArgb(39, 64, 99);
            this.rtbMensajeSoporte.Location = new System.Drawing.Point(65, 280);
            this.rtbMensajeSoporte.Name = "rtbMensajeSoporte";
            this.rtbMensajeSoporte.ReadOnly = true;
            this.rtbMensajeSoporte.Size = new System.Drawing.Size(491, 44);
            this.rtbMensajeSoporte.TabIndex = 3;
            this.rtbMensajeSoporte.Text = "";
            // 
            // panelRequisitos
            // 
            this.panelRequisitos.Font = new System.Drawing.Font("Arial", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, 0);
            this.panelRequisitos.ForeColor = System.Drawing.Color.FromArgb(39, 64, 99);
            this.panelRequisitos.Location = new System.Drawing.Point(30, 184);
            this.panelRequisitos.Name = "panelRequisitos";
            this.panelRequisitos.Size = new System.Drawing.Size(560, 91);
            this.panelRequisitos.TabIndex = 2;
            // 
            // lblLineaPrincipal
            // 
            this.lblLineaPrincipal.BackColor = System.Drawing.Color.FromArgb(39, 64, 99);
            this.lblLineaPrincipal.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
            this.lblLineaPrincipal.Location = new System.Drawing.Point(30, 60);
            this.lblLineaPrincipal.Margin = new System.Windows.Forms.Padding(2, 0, 2, 0);
            this.lblLineaPrincipal.Name = "lblLineaPrincipal";
            this.lblLineaPrincipal.Size = new System.Drawing.Size(560, 1);
            this.lblLineaPrincipal.TabIndex = 34;
            // 
            // lblAyudaTitulo
            // 
            this.lblAyudaTitulo.AutoSize = true;
            this.lblAyudaTitulo.Font = new System.Drawing.Font("Arial", 18F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, 0);
            this.lblAyudaTitulo.ForeColor = System.Drawing.Color.FromArgb(39, 64, 99);
            this.lblAyudaTitulo.Location = new System.Drawing.Point(30, 30);
            this.lblAyudaTitulo.Margin = new System.Windows.Forms.Padding(2, 0, 2, 0);
            this.lblAyudaTitulo.Name = "lblAyudaTitulo";
            this.lblAyudaTitulo.Size = new System.Drawing.Size(264, 27);
            this.lblAyudaTitulo.TabIndex = 33;
            this.lblAyudaTitulo.Text = "Validación de requisitos";
            // 
            // PictureBox2
            // 
            this.PictureBox2.Image = My.Resources.Resources.logo_firma_digital;
            this.PictureBox2.Location = new System.Drawing.Point(557, 20);
            this.PictureBox2.Name = "PictureBox2";
            this.PictureBox2.Size = new System.Drawing.Size(33, 33);
            this.PictureBox2.SizeMode = System.Windows.Forms.PictureBoxSizeMode.StretchImage;
            this.PictureBox2.TabIndex = 35;
            this.PictureBox2.TabStop = false;
            // 
            // ValidacionesFallidas
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackColor = System.Drawing.Color.White;
            this.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Stretch;
            this.ClientSize = new System.Drawing.Size(620, 406);
            this.Controls.Add(this.lblLineaPrincipal);
            this.Controls.Add(this.lblAyudaTitulo);
            this.Controls.Add(this.PictureBox2);
            this.Controls.Add(this.panelRequisitos);
            this.Controls.Add(this.rtbMensajeSoporte);
            this.Controls.Add(this.rtbMensaje);
            this.Controls.Add(this.PictureBox1);
            this.Controls.Add(this.LinkLblSoporte);
            this.Controls.Add(this.btnReintentar);
            this.Controls.Add(this.btnAceptar);
            this.MaximumSize = new System.Drawing.Size(620, 406);
            this.MinimumSize = new System.Drawing.Size(620, 406);
            this.Name = "ValidacionesFallidas";
            this.Text = "Agente GAUDI - Validación de requisitos";
            this.TopMost = true;
            ((System.ComponentModel.ISupportInitialize)(this.PictureBox1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.PictureBox2)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();
        }
    }
}
