using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using Evvelin.Firma.Fva.Cliente.Firmador.Aplicacion;
using Evvelin.Firma.Fva.Cliente.UI.My;
using Microsoft.VisualBasic;
using Microsoft.VisualBasic.CompilerServices;

namespace Evvelin.Firma.Fva.Cliente.UI
{
    public partial class FormularioDeAcercaDe : FormularioBase, Evvelin.Firma.Fva.Cliente.UI.Comun.IFormulario
    {

        /// <summary>
        /// Menu item kept so the Closing handler can enable it again.
        /// </summary>
        private MenuItem laOpcionAcercaDe;
        public FormularioDeAcercaDe(MenuItem laOpcionAcercaDe) : base()
        {
            Load += FormularioDeAcercaDe_Load;
            Closing += (object a0, System.ComponentModel.CancelEventArgs a1) => Formulario_Closing(a0, (FormClosingEventArgs)a1);
            InitializeComponent();
            this.laOpcionAcercaDe = laOpcionAcercaDe;
        }

        private void FormularioDeAcercaDe_Load(object sender, EventArgs e)
        {
            AsigneElTextoAMostrar();
        }

        public void AsigneElTextoAMostrar()
        {
            string versionCorrecta = Version.ObtengaElNumeroDeVersionDelCliente();
            System.Drawing.Font negrita = new Font("Arial", 16, FontStyle.Bold, GraphicsUnit.Pixel, 0);
            System.Drawing.Font regular = new System.Drawing.Font("Arial", 16, FontStyle.Regular, GraphicsUnit.Pixel, 0);
            var textoAVisualizar = "Agente GAUDI\r\n" + "\r\n" + " Versión " + versionCorrecta;
            var textoColonia = "© Institución Ejemplo." + "\r\n" + "Todos los derechos reservados. " + Sesion.Instancia.AnioActual;
            // Clearing first leaves the caret in an empty box, so the selection font and alignment
            // set next apply to the text appended after them.
            rtbTextoVersion.Text = "";
            rtbTextoVersion.SelectionFont = negrita;
            rtbTextoVersion.SelectionAlignment = HorizontalAlignment.Center;
            rtbTextoVersion.AppendText(textoAVisualizar);
            rtbTextoVersion.ForeColor = Sesion.Instancia.ColorPrimerPlano;
            rtbCopyright.Text = "";
            rtbCopyright.SelectionFont = regular;
            rtbCopyright.SelectionAlignment = HorizontalAlignment.Center;
            rtbCopyright.AppendText(textoColonia);
            rtbCopyright.ForeColor = Sesion.Instancia.ColorPrimerPlano;
            var descripcionPantalla = textoAVisualizar + textoColonia;
            AccessibleDescription = descripcionPantalla;
        }

        private void btnCerrar_Click(object sender, EventArgs e)
        {
            CierreLaVentana();
        }

        public void Cierrese()
        {
            // Controls must be closed on the thread that created them, so calls from other threads
            // are marshalled through Invoke.
            if (InvokeRequired)
                Invoke((Delegate)(Action)(() => { CierreLaVentana(); }));
            else
                CierreLaVentana();
        }

        private void CierreLaVentana()
        {
            Close();
            // After this the instance cannot be shown again.
            Dispose();
        }

#pragma warning disable IDE1006 // Estilos de nombres
        private void Formulario_Closing(object sender, FormClosingEventArgs e)
#pragma warning restore IDE1006 // Estilos de nombres
        {
            // Runs on every close path, so the menu option is enabled however the dialog ends.
            laOpcionAcercaDe.Enabled = true;
        }
    }
}
