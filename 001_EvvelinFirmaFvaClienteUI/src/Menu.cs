/*
 * Builds a WinForms context menu from a list of options: the constructor creates an empty
 * ContextMenu, then adds each option's Valor as an item, and Valor returns that finished menu.
 */
using System.Collections.Generic;
using System.Windows.Forms;

namespace Evvelin.Firma.Fva.Cliente.UI
{
    public class Menu
    {
        protected virtual ContextMenu elMenu { get; set; }

        public Menu(List<IOpcion> lasOpciones)
        {
            elMenu = new ContextMenu();
            AgregueLasOpcionesAlMenu(lasOpciones);
        }

        private void AgregueLasOpcionesAlMenu(List<IOpcion> lasOpciones)
        {
            IEnumerator<IOpcion> loop = lasOpciones.GetEnumerator();
            while (loop.MoveNext())
            {
                IOpcion opcionActual = loop.Current;
                // Items appear in list order, and an empty list gives a menu with no items.
                elMenu.MenuItems.Add(opcionActual.Valor);
            }
        }

        public ContextMenu Valor
        {
            get { return elMenu; }
        }
    }
}
