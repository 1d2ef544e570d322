using System;
using System.Threading;
using System.Windows.Forms;

namespace Evvelin.Firma.Fva.Cliente.UI.Tray.Opciones
{
	/// <summary>
	/// The tray's "Reintentar" option that ActualizadorDeTray adds after a failed connect or missing
	/// requirements: it checks the requirements again and, when they hold, starts the session.
	/// </summary>
	class Reintentar : IOpcion
	{
		public string Nombre { get; }

		private readonly MenuItem laOpcionReintentar;

		private Evvelin.Firma.Fva.Cliente.UI.AplicacionSesiones.IVista laVista;

		public MenuItem Valor
		{
			get
			{
				return laOpcionReintentar;
			}
		}

		public Reintentar(Evvelin.Firma.Fva.Cliente.UI.AplicacionSesiones.IVista laVista)
		{
			Nombre = "Reintentar";
			laOpcionReintentar = new MenuItem(Nombre)
			{
				Name = Nombre,
				Text = "&Reintentar"
			};
			laOpcionReintentar.Click += OpcionReintentar_Click;
			this.laVista = laVista;
		}

		private void OpcionReintentar_Click(object sender, EventArgs e)
		{
			// As Conectar does: the checks run on a background thread, off the menu's thread.
			new Thread(() => new CoordinadorDeValidaciones().ReintenteLasValidacionesDeRequisitos(laVista))
			{
				IsBackground = true
			}.Start();
		}

		public void EjecuteElEventoClick()
		{
			laOpcionReintentar.PerformClick();
		}
	}
}
