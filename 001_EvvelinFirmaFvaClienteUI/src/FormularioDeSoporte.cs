/*
 * Shows a fixed-size support window with contact details and an online help link, filled in when
 * the form loads. Clicking a link in either text box opens a page through NavegadorWeb. The close
 * button or Cierrese closes and disposes the form. The menu option passed to the constructor is
 * set back to enabled whenever the form closes.
 */
using System;
using System.Windows.Forms;
using System.Drawing;
using Microsoft.VisualBasic;

namespace Evvelin.Firma.Fva.Cliente.UI
{
    public partial class FormularioDeSoporte : FormularioBase, Comun.IFormulario
    {
        private MenuItem laOpcionContacto;

        public FormularioDeSoporte(MenuItem laOpcionContacto)
        {
            Load += FormularioDeAcercaDe_Load;
            // The closing handler is wired before InitializeComponent, so every close path,
            // including CierreLaVentana, re-enables the menu option.
            Closing += new System.ComponentModel.CancelEventHandler((sender, e) => Formulario_Closing(sender, (FormClosingEventArgs)e));
            InitializeComponent();
            this.laOpcionContacto = laOpcionContacto;
        }

        private void FormularioDeAcercaDe_Load(object sender, EventArgs e)
        {
            CargueLaInstruccion();
        }

        /// <summary>
        /// Each SelectionFont assignment comes before AppendText so the appended text takes that
        /// 16-pixel Arial font. ForeColor is set last and applies the session colour to the whole
        /// box.
        /// </summary>
        private void CargueLaInstruccion()
        {
            Font fuenteTitulo = new Font("Arial", 16, FontStyle.Bold, GraphicsUnit.Pixel, ((byte)(0)));
            Font fuenteNormal = new Font("Arial", 16, FontStyle.Regular, GraphicsUnit.Pixel, ((byte)(0)));

            rtbTexto.Text = "";
            rtbTexto.SelectionFont = fuenteNormal;
            rtbTexto.SelectionAlignment = HorizontalAlignment.Left;
            rtbTexto.AppendText($"Centro de Soporte de Firma Digital:{Constants.vbCrLf}");
            rtbTexto.SelectionFont = fuenteNormal;
            rtbTexto.AppendText($"Teléfono: +000 0000 0000{Constants.vbCrLf}");
            rtbTexto.SelectionFont = fuenteNormal;
            rtbTexto.AppendText($"Enlace: http://www.soporte.example/");
            rtbTexto.ForeColor = Sesion.Instancia.ColorPrimerPlano;

            rtbAyudaEnLinea.Text = "";
            rtbAyudaEnLinea.SelectionFont = fuenteNormal;
            rtbAyudaEnLinea.AppendText($"Ayuda en línea: https://ayuda.example/");
            rtbAyudaEnLinea.SelectionFont = fuenteNormal;
            rtbAyudaEnLinea.ForeColor = Sesion.Instancia.ColorPrimerPlano;
        }

        /// <summary>
        /// Opens the support page whatever link text was clicked, since e.LinkText is not read.
        /// </summary>
        private void rtbTexto_LinkClicked(object sender, LinkClickedEventArgs e)
        {
            NavegadorWeb.IngreseALaPaginaDeSoporte();
        }

        private void btnCerrar_Click(object sender, EventArgs e)
        {
            CierreLaVentana();
        }

        /// <summary>
        /// When called from a thread other than the form's, Invoke runs the close on the UI thread
        /// and waits for it to finish.
        /// </summary>
        public void Cierrese()
        {
            if (InvokeRequired)
            {
                Invoke((Action)(() => CierreLaVentana()));
                return;
            }
            CierreLaVentana();
        }

        /// <summary>
        /// Close raises the closing handlers before Dispose frees the form.
        /// </summary>
        private void CierreLaVentana()
        {
            Close();
            Dispose();
        }

        private void Formulario_Closing(object sender, FormClosingEventArgs e)
        {
            laOpcionContacto.Enabled = true;
        }

        private void rtbAyudaEnLinea_LinkClicked(object sender, LinkClickedEventArgs e)
        {
            NavegadorWeb.IngreseALaPaginaDeAyudaEnLinea();
        }
    }
}
