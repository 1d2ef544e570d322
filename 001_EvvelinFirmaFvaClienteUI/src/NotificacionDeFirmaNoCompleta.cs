/*
 * Shows an always-on-top reminder, addressed by the subscriber's name from the session, that
 * verification is unfinished. Load restores the minimized window and pins it to the bottom-right
 * corner of the working area. Both the button and the link open the verification page through
 * NavegadorWeb. The button then closes and disposes the form, while the link only closes it.
 */
using System;
using System.Windows.Forms;
using Evvelin.Firma.Fva.Cliente.UI;
using Evvelin.Firma.Fva.Cliente.UI.Comun;
namespace Evvelin.Firma.Fva.Cliente.UI
{


	public partial class NotificacionDeFirmaNoCompleta : FormularioBase, IFormulario
	{
		public NotificacionDeFirmaNoCompleta()
		{
			Load += new EventHandler(NotificacionDeFirmaNoCompleta_Load);
			InitializeComponent();
			CargueElTextoAMostrar();
			WindowState = FormWindowState.Minimized;
		}

		private void CargueElTextoAMostrar()
		{
			this.rtbMensaje.SelectionAlignment = System.Windows.Forms.HorizontalAlignment.Center;
			this.rtbMensaje.AppendText(string.Format("{0}, usted no ha finalizado el proceso de verificación de GAUDI.", Sesion.Instancia.NombreDelSuscriptor) + "\r\nPor favor diríjase al siguiente enlace para completarlo:");
			this.rtbMensaje.ForeColor = Sesion.Instancia.ColorPrimerPlano;
		}

		public void Cierrese()
		{
			// When called from another thread, Invoke runs Close and Dispose on the thread that
			// owns the form's window, because WinForms controls may only be touched from that
			// thread.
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
			NavegadorWeb.IngreseALaPaginaDeVerificacion();
			Cierrese();
		}

		private void LinkLblSoporte_LinkClicked(object sender, LinkLabelLinkClickedEventArgs e)
		{
			NavegadorWeb.IngreseALaPaginaDeVerificacion();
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
			int num = checked(Screen.GetWorkingArea(this).Bottom - Height);
			base.Location = new System.Drawing.Point(left, num);
		}
	}
}
