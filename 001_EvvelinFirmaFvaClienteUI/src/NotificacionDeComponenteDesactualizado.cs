/*
 * Shows a small always-on-top notice that the signing installers are out of date, placed near the
 * bottom-right of the working area. The constructor hooks Load, builds the controls, fills the
 * message and then starts the form minimized. The Load handler restores the window and moves it to
 * the corner. The Continuar button closes and disposes the form.
 */
using System;
using System.Windows.Forms;
using Evvelin.Firma.Fva.Cliente.UI;
using Evvelin.Firma.Fva.Cliente.UI.Comun;
namespace Evvelin.Firma.Fva.Cliente.UI
{
	public partial class NotificacionDeComponenteDesactualizado : FormularioBase, IFormulario
	{
		public NotificacionDeComponenteDesactualizado()
		{
			Load += new EventHandler(NotificacionDeFirmaNoCompleta_Load);
			InitializeComponent();
			CargueElTextoAMostrar();
			WindowState = FormWindowState.Minimized;
		}

		private void CargueElTextoAMostrar()
		{
			this.rtbMensaje.SelectionAlignment = System.Windows.Forms.HorizontalAlignment.Center;
			this.rtbMensaje.AppendText(string.Format("Los instaladores de firma digital se encuentran desactualizados.{0}", "\r\n") + "Para actualizarlos, contacte al Centro de Soporte de Firma Digital, al teléfono +506 5550 0100");
			this.rtbMensaje.ForeColor = Sesion.Instancia.ColorPrimerPlano;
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

		private void btnAceptar_Click(object sender, EventArgs e)
		{
			Cierrese();
		}

		private void LinkLblSoporte_LinkClicked(object sender, LinkLabelLinkClickedEventArgs e)
		{
			Close();
		}

		private void NotificacionDeFirmaNoCompleta_Load(object sender, EventArgs e)
		{
			this.MuestreElFormularioEnLaEsquina();
		}

		private void MuestreElFormularioEnLaEsquina()
		{
			WindowState = FormWindowState.Normal;
			int left = checked(Screen.GetWorkingArea(this).Right - Width);
			// The height is subtracted twice, so the form sits one form-height above the bottom
			// edge. For example, a bottom of 1040 and a height of 194 give a top of 652.
			int num = checked(Screen.GetWorkingArea(this).Bottom - Height - Height);
			base.Location = new System.Drawing.Point(left, num);
		}
	}
}
