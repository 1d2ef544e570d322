/*
 * Lists the connected subscriber's name, identification and connection mode from Sesion.Instancia
 * in a read-only text box. When the connection is by card and a certificate is present, it adds
 * the authentication certificate's name, issuer and expiry. The constructor keeps the menu item
 * that opened the window, and closing re-enables that item and the console's account button. Every
 * close goes through CierreLaVentana, either from the Cerrar button or from Cierrese, which
 * marshals to the UI thread.
 */
using System;
using System.Drawing;
using System.Windows.Forms;
using Evvelin.Firma.Fva.Cliente.UI.Comun;

namespace Evvelin.Firma.Fva.Cliente.UI
{
    /// <summary>
    /// Muestra los datos del suscriptor conectado, como la sesión los guardó al conectarse: nombre,
    /// identificación, modo de conexión y, con tarjeta, su certificado de autenticación.
    /// </summary>
    public class FormularioMiCuenta : FormularioBase, IFormulario
    {
        private MenuItem laOpcionMiCuenta;

        internal virtual Label lblTitulo { get; set; }
        internal virtual TextBox txtDatos { get; set; }
        internal virtual BotonRedondeado btnCerrar { get; set; }

        public FormularioMiCuenta(MenuItem laOpcionMiCuenta) : base()
        {
            Load += FormularioMiCuenta_Load;
            Closing += (object sender, System.ComponentModel.CancelEventArgs e) => Formulario_Closing(sender, (FormClosingEventArgs)e);
            InitializeComponent();
            // Al cerrarse vuelve a habilitar la opción del menú y el botón de la consola.
            this.laOpcionMiCuenta = laOpcionMiCuenta;
        }

        private void FormularioMiCuenta_Load(object sender, EventArgs e)
        {
            MuestreLosDatosDelSuscriptor();
        }

        private void MuestreLosDatosDelSuscriptor()
        {
            var laSesion = Sesion.Instancia;
            // Any mode other than Tarjeta is shown as "Móvil".
            var losDatos = "Nombre: " + laSesion.NombreDelSuscriptor + Environment.NewLine
                + "Identificación: " + laSesion.IdentificacionDelSuscriptor + Environment.NewLine
                + "Conexión: " + (laSesion.ModoDeConexion == ModoDeConexion.Tarjeta ? "Tarjeta" : "Móvil");
            // The certificate block needs both card mode and a non-null certificate.
            if (laSesion.ModoDeConexion == ModoDeConexion.Tarjeta && laSesion.CertificadoDeAutenticacion != null)
            {
                // The expiry date is printed day first; an expiry on 5 March appears as 05/03
                // followed by the year.
                losDatos += Environment.NewLine + Environment.NewLine
                    + "Certificado de autenticación: " + InformacionDelCertificado.ObtengaElNombre(laSesion.CertificadoDeAutenticacion) + Environment.NewLine
                    + "Emitido por: " + InformacionDelCertificado.ObtengaElNombreDelEmisor(laSesion.CertificadoDeAutenticacion) + Environment.NewLine
                    + "Válido hasta: " + laSesion.CertificadoDeAutenticacion.NotAfter.ToString("dd/MM/yyyy");
            }
            txtDatos.Text = losDatos;
            txtDatos.ForeColor = laSesion.ColorPrimerPlano;
            // The same text goes to AccessibleDescription so screen readers can announce the data.
            AccessibleDescription = losDatos;
        }

        private void btnCerrar_Click(object sender, EventArgs e)
        {
            CierreLaVentana();
        }

        public void Cierrese()
        {
            if (InvokeRequired)
                Invoke((Action)(() => CierreLaVentana()));
            else
                CierreLaVentana();
        }

        private void CierreLaVentana()
        {
            Close();
            Dispose();
        }

        private void Formulario_Closing(object sender, FormClosingEventArgs e)
        {
            // The menu item passed to the constructor is dereferenced here on every close.
            laOpcionMiCuenta.Enabled = true;
            FormularioConsola.laInstancia.HabiliteElBotonMiCuenta();
        }

        /// <summary>
        /// CancelButton is set to btnCerrar, so pressing Escape runs the same close as clicking
        /// Cerrar.
        /// </summary>
        private void InitializeComponent()
        {
            lblTitulo = new Label();
            txtDatos = new TextBox();
            btnCerrar = new BotonRedondeado();
            SuspendLayout();
            lblTitulo.Font = new Font("Arial", 16f, FontStyle.Bold, GraphicsUnit.Pixel);
            lblTitulo.ForeColor = Color.FromArgb(39, 64, 99);
            lblTitulo.Location = new Point(20, 20);
            lblTitulo.Size = new Size(420, 24);
            lblTitulo.Name = "lblTitulo";
            lblTitulo.Text = "Mi Cuenta";
            txtDatos.BackColor = Color.White;
            txtDatos.BorderStyle = BorderStyle.None;
            txtDatos.Font = new Font("Arial", 14f, FontStyle.Regular, GraphicsUnit.Pixel);
            txtDatos.Location = new Point(20, 60);
            txtDatos.Multiline = true;
            txtDatos.Name = "txtDatos";
            txtDatos.ReadOnly = true;
            txtDatos.Size = new Size(420, 160);
            txtDatos.TabIndex = 1;
            btnCerrar.BackColor = Color.FromArgb(231, 55, 71);
            btnCerrar.BackgroundColor = Color.FromArgb(231, 55, 71);
            btnCerrar.BorderRadius = 12;
            btnCerrar.BorderSize = 0;
            btnCerrar.DialogResult = DialogResult.Cancel;
            btnCerrar.FlatAppearance.BorderSize = 0;
            btnCerrar.FlatStyle = FlatStyle.Flat;
            btnCerrar.Font = new Font("Arial", 11f);
            btnCerrar.ForeColor = Color.White;
            btnCerrar.TextColor = Color.White;
            btnCerrar.Location = new Point(174, 236);
            btnCerrar.Name = "btnCerrar";
            btnCerrar.Size = new Size(112, 34);
            btnCerrar.TabIndex = 0;
            btnCerrar.Text = "Cerrar";
            btnCerrar.UseVisualStyleBackColor = false;
            btnCerrar.Click += btnCerrar_Click;
            BackColor = Color.White;
            CancelButton = btnCerrar;
            ClientSize = new Size(460, 290);
            Controls.Add(lblTitulo);
            Controls.Add(txtDatos);
            Controls.Add(btnCerrar);
            Name = "FormularioMiCuenta";
            StartPosition = FormStartPosition.CenterScreen;
            Text = "Mi Cuenta";
            ResumeLayout(false);
        }
    }
}
