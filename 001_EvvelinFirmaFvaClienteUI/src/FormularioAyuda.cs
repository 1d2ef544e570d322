/*
 * Shows a small help window with three links, each opening its page through NavegadorWeb, and a
 * Cerrar button. The button, the Escape key and Cierrese from another thread all go through Close
 * followed by Dispose. The Closing handler hands the Help button back to the console.
 */
using System;
using System.Drawing;
using System.Windows.Forms;
using Evvelin.Firma.Fva.Cliente.UI.Comun;

namespace Evvelin.Firma.Fva.Cliente.UI
{
    /// <summary>
    /// La ayuda de la consola: los enlaces que NavegadorWeb conoce (ayuda en línea, centro de
    /// soporte y verificación de documentos), cada uno abierto en el navegador.
    /// </summary>
    public class FormularioAyuda : FormularioBase, IFormulario
    {
        internal virtual Label lblTitulo { get; set; }
        internal virtual LinkLabel lnkAyudaEnLinea { get; set; }
        internal virtual LinkLabel lnkSoporte { get; set; }
        internal virtual LinkLabel lnkVerificacion { get; set; }
        internal virtual BotonRedondeado btnCerrar { get; set; }

        public FormularioAyuda() : base()
        {
            Closing += (object sender, System.ComponentModel.CancelEventArgs e) => Formulario_Closing(sender, (FormClosingEventArgs)e);
            InitializeComponent();
        }

        private void lnkAyudaEnLinea_LinkClicked(object sender, LinkLabelLinkClickedEventArgs e)
        {
            NavegadorWeb.IngreseALaPaginaDeAyudaEnLinea();
        }

        private void lnkSoporte_LinkClicked(object sender, LinkLabelLinkClickedEventArgs e)
        {
            NavegadorWeb.IngreseALaPaginaDeSoporte();
        }

        private void lnkVerificacion_LinkClicked(object sender, LinkLabelLinkClickedEventArgs e)
        {
            NavegadorWeb.IngreseALaPaginaDeVerificacion();
        }

        private void btnCerrar_Click(object sender, EventArgs e)
        {
            CierreLaVentana();
        }

        public void Cierrese()
        {
            // Cierrese may be called from a thread other than the one that owns the window, so the
            // close is marshalled onto that thread with Invoke.
            if (InvokeRequired)
                Invoke((Action)(() => CierreLaVentana()));
            else
                CierreLaVentana();
        }

        private void CierreLaVentana()
        {
            // Calling Dispose right after Close releases the window, so a closed instance cannot
            // be shown again and a new FormularioAyuda is needed.
            Close();
            Dispose();
        }

        private void Formulario_Closing(object sender, FormClosingEventArgs e)
        {
            // La consola deshabilitó su botón Ayuda al abrir esta ventana.
            FormularioConsola.laInstancia.HabiliteElBotonAyuda();
        }

        private LinkLabel CreeElEnlace(string elTexto, int laFila, LinkLabelLinkClickedEventHandler alHacerClic)
        {
            // Links are stacked 36 pixels apart starting at y = 64, so row 2 lands at y = 136.
            // TabIndex is row + 1, which leaves 0 for Cerrar.
            var elEnlace = new LinkLabel
            {
                AutoSize = true,
                Font = new Font("Arial", 14f, FontStyle.Regular, GraphicsUnit.Pixel),
                Location = new Point(24, 64 + laFila * 36),
                TabIndex = laFila + 1,
                Text = elTexto
            };
            elEnlace.LinkClicked += alHacerClic;
            return elEnlace;
        }

        /// <summary>
        /// Setting CancelButton makes Escape press Cerrar, whose click handler closes and disposes
        /// the window.
        /// </summary>
        private void InitializeComponent()
        {
            lblTitulo = new Label();
            lnkAyudaEnLinea = CreeElEnlace("Ayuda en línea", 0, lnkAyudaEnLinea_LinkClicked);
            lnkSoporte = CreeElEnlace("Centro de Soporte de Firma Digital", 1, lnkSoporte_LinkClicked);
            lnkVerificacion = CreeElEnlace("Verificación de documentos firmados", 2, lnkVerificacion_LinkClicked);
            btnCerrar = new BotonRedondeado();
            SuspendLayout();
            lblTitulo.Font = new Font("Arial", 16f, FontStyle.Bold, GraphicsUnit.Pixel);
            lblTitulo.ForeColor = Color.FromArgb(39, 64, 99);
            lblTitulo.Location = new Point(20, 20);
            lblTitulo.Size = new Size(400, 24);
            lblTitulo.Name = "lblTitulo";
            lblTitulo.Text = "Ayuda";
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
            btnCerrar.Location = new Point(154, 190);
            btnCerrar.Name = "btnCerrar";
            btnCerrar.Size = new Size(112, 34);
            btnCerrar.TabIndex = 0;
            btnCerrar.Text = "Cerrar";
            btnCerrar.UseVisualStyleBackColor = false;
            btnCerrar.Click += btnCerrar_Click;
            BackColor = Color.White;
            CancelButton = btnCerrar;
            ClientSize = new Size(420, 240);
            Controls.Add(lblTitulo);
            Controls.Add(lnkAyudaEnLinea);
            Controls.Add(lnkSoporte);
            Controls.Add(lnkVerificacion);
            Controls.Add(btnCerrar);
            Name = "FormularioAyuda";
            StartPosition = FormStartPosition.CenterScreen;
            Text = "Ayuda";
            ResumeLayout(false);
            PerformLayout();
        }
    }
}
