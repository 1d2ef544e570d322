using System.Windows.Forms;

namespace Evvelin.Firma.Fva.Cliente.UI
{
    /// <summary>
    /// One option of the tray menu and the console: its name, its menu item, and its click.
    /// </summary>
    public interface IOpcion
    {
        string Nombre { get; }

        MenuItem Valor { get; }

        void EjecuteElEventoClick();
    }
}
