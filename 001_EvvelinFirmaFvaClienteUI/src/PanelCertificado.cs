/*
 * Shows one certificate as a clickable panel with a selected and an unselected look. Clicks on the
 * panel, and on its picture and labels (wired in their designer property setters), all reach
 * PanelCertificado_Click, which raises ClickPanelCertificado. The panel never selects itself; a
 * caller must call SeleccioneElCertificado or DeseleccioneElCertificado.
 */
using System;
using System.Drawing;
using System.Windows.Forms;

namespace Evvelin.Firma.Fva.Cliente.UI;

public partial class PanelCertificado
{
   public delegate void ClickPanelCertificadoEventHandler(PanelCertificado panel);

   public event ClickPanelCertificadoEventHandler ClickPanelCertificado;
   public System.Security.Cryptography.X509Certificates.X509Certificate2 ElCertificado { get; set; }

   public bool EstaSeleccionado { get; set; }

   public PanelCertificado(System.Security.Cryptography.X509Certificates.X509Certificate2 ElCertificado)
   {
      Click += PanelCertificado_Click;
      KeyDown += PanelCertificado_KeyDown;
      KeyUp += PanelCertificado_KeyDown;
      InitializeComponent();
      this.ElCertificado = ElCertificado;
   }

   public void SeleccioneElCertificado()
   {
      // TabStop follows selection, so Tab reaches a selected panel but skips unselected ones.
      TabStop = true;
      EstaSeleccionado = true;
      BackColor = Color.LightBlue;
      ImagenCertificado.Image = My.Resources.Resources.icono_de_certificado_seleccionado;
   }

   public void DeseleccioneElCertificado()
   {
      TabStop = false;
      EstaSeleccionado = false;
      BackColor = Color.Transparent;
      ImagenCertificado.Image = My.Resources.Resources.icono_de_certificado;
   }

   private void PanelCertificado_Click(object sender, EventArgs e)
   {
      // Passing the panel itself lets one handler serve many panels and tell which was clicked.
      ClickPanelCertificado?.Invoke(this);
   }

   private void PanelCertificado_KeyDown(object sender, KeyEventArgs e)
   {
   }
}
