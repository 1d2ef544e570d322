using Microsoft.VisualBasic;
using Microsoft.VisualBasic.CompilerServices;
using Evvelin.Firma.Fva.Cliente.UI.Comun;
using System.Drawing;
using System.Runtime.CompilerServices;
using System.Diagnostics;
using System;
using System.Windows.Forms;

namespace Evvelin.Firma.Fva.Cliente.UI
{
    [DesignerGenerated]
    public class VisorDeCertificados : FormularioBase, Comun.IFormulario
    {
        public VisorDeCertificados(System.Security.Cryptography.X509Certificates.X509Certificate2Collection losCertificados) : base()
        {
            ElCertificadoSeleccionado = null;

            //Esta llamada es exigida por el diseñador.
            InitializeComponent();

            // Cierre el formulario de opciones en caso de que esta abierto.
            ManejoFormularios.CierreElFormularioDeIngresoALasOpcionesSiEstaAbierto();

            // Agregar cualquier inicialización después de la llamada a InitializeComponent()
            MostrarCertificados(losCertificados);
        }

        private void MostrarCertificados(System.Security.Cryptography.X509Certificates.X509Certificate2Collection losCertificados)
        {
            int laLocalizacionY = 3;

            foreach (System.Security.Cryptography.X509Certificates.X509Certificate2 elCertificado in losCertificados)
            {
                PanelCertificado elPanelDelCertificado = AgregueElPanelDeCertificados(elCertificado, laLocalizacionY);

                if (laLocalizacionY == 3)
                {
                    SeleccioneElCertificado(elPanelDelCertificado);
                    elPanelDelCertificado.SeleccioneElCertificado();
                    elPanelDelCertificado.TabStop = true;
                }
                else
                {
                    elPanelDelCertificado.TabStop = false;
                }

                laLocalizacionY = checked(laLocalizacionY + 70);

                PanelPrincipal.Controls.Add(elPanelDelCertificado);
            }
        }


        private PanelCertificado AgregueElPanelDeCertificados(System.Security.Cryptography.X509Certificates.X509Certificate2 elCertificado, int laLocalizacionY)
        {
            string elFormatoDeFecha = "dd-MM-yyyy";
            var elPanel = new PanelCertificado(elCertificado);
            {
                elPanel.Name = "PanelCertificado" + elCertificado.SerialNumber;
                elPanel.lblNombre.Text = InformacionDelCertificado.ObtengaElNombre(elCertificado);
                elPanel.lblNombre.ForeColor = Sesion.Instancia.ColorPrimerPlano;
                elPanel.lblEmisor.Text = "Emisor: " + InformacionDelCertificado.ObtengaElNombreDelEmisor(elCertificado);
                elPanel.lblEmisor.ForeColor = Sesion.Instancia.ColorPrimerPlano;
                elPanel.lblValido.Text = "Válido desde " + elCertificado.NotBefore.ToString(elFormatoDeFecha) + " hasta " + elCertificado.NotAfter.ToString(elFormatoDeFecha);
                elPanel.lblValido.ForeColor = Sesion.Instancia.ColorPrimerPlano;
                elPanel.Location = new Point(3, laLocalizacionY);
                elPanel.AccessibleDescription = elPanel.lblNombre.Text + ", " + elPanel.lblEmisor.Text + ", " + elPanel.lblValido.Text + ". Seleccionado ";
                elPanel.ClickPanelCertificado += SeleccioneElCertificado;
            }
            return elPanel;
        }

        public System.Security.Cryptography.X509Certificates.X509Certificate2 ElCertificadoSeleccionado;

        void SeleccioneElCertificado(PanelCertificado elPanelSeleccionado)
        {
            elPanelSeleccionado.SeleccioneElCertificado();
            ElCertificadoSeleccionado = elPanelSeleccionado.ElCertificado;
            btnAceptar.Enabled = true;

            foreach (PanelCertificado elPanel in (System.Windows.Forms.Control.ControlCollection)PanelPrincipal.Controls)
            {
                if (elPanel.Name != elPanelSeleccionado.Name)
                {
                    elPanel.DeseleccioneElCertificado();
                }
            }
        }

        void ValideSiSeSelecionoUnCertificado()
        {
            if (Information.IsNothing(ElCertificadoSeleccionado))
            {
                ComunicadorDeMensajes.ComuniqueMensajeDeInformacion("Debe seleccionar un certificado para poder continuar.");
            }
            else
                Close();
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

        void btnCancelar_Click(object sender, EventArgs e)
        {
            ElCertificadoSeleccionado = null;
            Sesion.Instancia.OpcionSeleccionadaAutenticacion = Comun.Opciones.Opcion.Ninguna;
            Close();
        }

        void btnAceptar_Click(object sender, EventArgs e)
        {
            ValideSiSeSelecionoUnCertificado();
        }

        //El formulario reemplaza a Dispose para limpiar la lista de componentes.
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

        // NOTA: el Diseñador de Windows Forms necesita el procedimiento siguiente
        // Se puede modificar usando el Diseñador de Windows Forms.  
        // No lo modifique con el editor de código.
        [DebuggerStepThrough()]
        void InitializeComponent()
        {
            Label1 = new Label();
            PanelPrincipal = new System.Windows.Forms.Panel();
            btnCancelar = new BotonRedondeado();
            btnAceptar = new BotonRedondeado();
            lblLineaPrincipal = new System.Windows.Forms.Label();
            lblAyudaTitulo = new System.Windows.Forms.Label();
            PictureBox2 = new System.Windows.Forms.PictureBox();
            ((System.ComponentModel.ISupportInitialize)PictureBox2).BeginInit();
            SuspendLayout();
            // 
            // Label1
            // 
            Label1.AutoSize = true;
            Label1.BackColor = Color.White;
            Label1.Font = new Font("Arial", 11.25f, FontStyle.Regular, GraphicsUnit.Point, 0);
            Label1.ForeColor = Color.FromArgb(39, 64, 99);
            Label1.Location = new Point(30, 81);
            Label1.Name = "Label1";
            Label1.Size = new Size(293, 17);
            Label1.TabIndex = 5;
            Label1.Text = "Seleccione un certificado para iniciar sesión";
            // 
            // PanelPrincipal
            // 
            PanelPrincipal.AccessibleName = "Seleccione una tarjeta para iniciar sesión";
            PanelPrincipal.Anchor = (AnchorStyles)(AnchorStyles.Top | AnchorStyles.Bottom | AnchorStyles.Left | AnchorStyles.Right);
            PanelPrincipal.AutoScroll = true;
            PanelPrincipal.BackColor = Color.White;
            PanelPrincipal.Font = new Font("Arial", 8.25f, FontStyle.Regular, GraphicsUnit.Point, 0);
            PanelPrincipal.ForeColor = Color.FromArgb(39, 64, 99);
            PanelPrincipal.Location = new Point(30, 114);
            PanelPrincipal.Name = "PanelPrincipal";
            PanelPrincipal.Size = new Size(482, 196);
            PanelPrincipal.TabIndex = 1;
            // 
            // btnCancelar
            // 
            btnCancelar.BackColor = Color.FromArgb(231, 55, 71);
            btnCancelar.BackgroundColor = Color.FromArgb(231, 55, 71);
            btnCancelar.BorderColor = Color.PaleVioletRed;
            btnCancelar.BorderRadius = 12;
            btnCancelar.BorderSize = 0;
            btnCancelar.FlatAppearance.BorderSize = 0;
            btnCancelar.FlatStyle = FlatStyle.Flat;
            btnCancelar.Font = new Font("Arial", 11f);
            btnCancelar.ForeColor = SystemColors.Window;
            btnCancelar.Location = new Point(285, 316);
            btnCancelar.Name = "btnCancelar";
            btnCancelar.Size = new Size(135, 35);
            btnCancelar.TabIndex = 3;
            btnCancelar.Text = "Cancelar";
            btnCancelar.TextColor = SystemColors.Window;
            btnCancelar.UseVisualStyleBackColor = false;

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
            btnAceptar.Location = new Point(124, 316);
            btnAceptar.Name = "btnAceptar";
            btnAceptar.Size = new Size(135, 35);
            btnAceptar.TabIndex = 2;
            btnAceptar.Text = "Aceptar";
            btnAceptar.TextColor = SystemColors.Window;
            btnAceptar.UseVisualStyleBackColor = false;
            // 
            // lblLineaPrincipal
            // 
            lblLineaPrincipal.BackColor = System.Drawing.Color.FromArgb(39, 64, 99);
            lblLineaPrincipal.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
            lblLineaPrincipal.Location = new System.Drawing.Point(30, 60);
            lblLineaPrincipal.Margin = new System.Windows.Forms.Padding(2, 0, 2, 0);
            lblLineaPrincipal.Name = "lblLineaPrincipal";
            lblLineaPrincipal.Size = new System.Drawing.Size(482, 1);
            lblLineaPrincipal.TabIndex = 31;
            // 
            // lblAyudaTitulo
            // 
            lblAyudaTitulo.AutoSize = true;
            lblAyudaTitulo.Font = new System.Drawing.Font("Arial", 18F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, 0);
            lblAyudaTitulo.ForeColor = System.Drawing.Color.FromArgb(39, 64, 99);
            lblAyudaTitulo.Location = new System.Drawing.Point(30, 30);
            lblAyudaTitulo.Margin = new System.Windows.Forms.Padding(2, 0, 2, 0);
            lblAyudaTitulo.Name = "lblAyudaTitulo";
            lblAyudaTitulo.Size = new System.Drawing.Size(268, 27);
            lblAyudaTitulo.TabIndex = 30;
            lblAyudaTitulo.Text = "Certificados conectados";
            // 
            // PictureBox2
            // 
            PictureBox2.Image = My.Resources.Resources.logo_firma_digital;
            PictureBox2.Location = new System.Drawing.Point(479, 20);
            PictureBox2.Name = "PictureBox2";
            PictureBox2.Size = new System.Drawing.Size(33, 33);
            PictureBox2.SizeMode = System.Windows.Forms.PictureBoxSizeMode.StretchImage;
            PictureBox2.TabIndex = 32;
            PictureBox2.TabStop = false;
            // 
            // VisorDeCertificados
            // 
            AccessibleDescription = "Seleccione un certificado para iniciar sesión";
            AccessibleName = "Firmador EVVELIN - Certificados conectados";
            AutoScaleDimensions = new SizeF(6f, 13f);
            AutoScaleMode = AutoScaleMode.Font;
            AutoSize = true;
            BackColor = Color.White;
            BackgroundImageLayout = ImageLayout.Stretch;
            ClientSize = new Size(542, 372);
            Controls.Add(lblLineaPrincipal);
            Controls.Add(lblAyudaTitulo);
            Controls.Add(PictureBox2);
            Controls.Add(Label1);
            Controls.Add(btnCancelar);
            Controls.Add(btnAceptar);
            Controls.Add(PanelPrincipal);
            MaximumSize = new Size(542, 372);
            MinimumSize = new Size(542, 372);
            Name = "VisorDeCertificados";
            this.Text = "Agente GAUDI - Certificados conectados";
            ((System.ComponentModel.ISupportInitialize)PictureBox2).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private System.Windows.Forms.Panel _PanelPrincipal;
        internal virtual System.Windows.Forms.Panel PanelPrincipal
        {
            get
            {
                return _PanelPrincipal;
            }

            [MethodImpl(MethodImplOptions.Synchronized)]
            set
            {
                _PanelPrincipal = value;
            }
        }

        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private System.Windows.Forms.Label _Label1;
        internal virtual System.Windows.Forms.Label Label1
        {
            get
            {
                return _Label1;
            }

            [MethodImpl(MethodImplOptions.Synchronized)]
            set
            {
                _Label1 = value;
            }
        }

        private BotonRedondeado _btnCancelar;
        internal virtual BotonRedondeado btnCancelar
        {
            get
            {
                return _btnCancelar;
            }

            [MethodImpl(MethodImplOptions.Synchronized)]
            set
            {
                EventHandler eventHandler = btnCancelar_Click;
                var withEventsField = _btnCancelar;
                if (withEventsField != null)
                {
                    withEventsField.Click -= eventHandler;
                }

                _btnCancelar = value;
                withEventsField = _btnCancelar;
                if (withEventsField != null)
                {
                    withEventsField.Click += eventHandler;
                }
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
                EventHandler eventHandler = btnAceptar_Click;
                var withEventsField = _btnAceptar;
                if (withEventsField != null)
                {
                    withEventsField.Click -= eventHandler;
                }

                _btnAceptar = value;
                withEventsField = _btnAceptar;
                if (withEventsField != null)
                {
                    withEventsField.Click += eventHandler;
                }
            }
        }

        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private System.Windows.Forms.Label _lblLineaPrincipal;
        internal virtual System.Windows.Forms.Label lblLineaPrincipal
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
        private System.Windows.Forms.Label _lblAyudaTitulo;
        internal virtual System.Windows.Forms.Label lblAyudaTitulo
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
        private System.Windows.Forms.PictureBox _PictureBox2;
        internal virtual System.Windows.Forms.PictureBox PictureBox2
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

        private System.ComponentModel.IContainer components;
    }
}
