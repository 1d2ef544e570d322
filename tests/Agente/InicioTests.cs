/*
 * Builds the tray for the application view, hands the resulting options to the console singleton,
 * then puts the session in mobile mode and the tray in the connected state so the console's
 * disconnect button has something to undo. The test then checks that the session mode and the menu
 * items' enabled states are reset.
 */
using System.Linq;
using System.Windows.Forms;
using Evvelin.Firma.Fva.Cliente.UI;
using Evvelin.Firma.Fva.Cliente.UI.Comun;
using Xunit;

namespace Tests.Agente
{
    /// <summary>
    /// The agent's start as Aplicacion joins it: CreadorDeUI builds the tray options and menu, the console keeps
    /// the options and runs them by name from its buttons.
    /// </summary>
    public class InicioTests
    {
        [Fact]
        public void LaConsolaDesconectaConLaOpcionDelTrayQueGuardoAlIniciar()
        {
            var lasOpciones = new CreadorDeUI().CreeElUI(new Evvelin.Firma.Fva.Cliente.UI.Sesiones.Vistas.Aplicacion.Vista());
            // Assert.Equal compares the sequences in order, so lasOpciones[0] is the Conectar
            // entry used below to reach the menu.
            Assert.Equal(new[] { "Conectar", "Consola", "Desconectar", "Configuración", "Ayuda", "Salir" }, lasOpciones.Select(o => o.Nombre));
            var laConsola = FormularioConsola.laInstancia;
            laConsola.Show();
            laConsola.GuardeLasOpciones(lasOpciones);
            Sesion.Instancia.ModoDeConexion = ModoDeConexion.Movil;
            ActualizadorDeTray.Instancia().ActualiceElMenuPorCambioDeEstado(EstadoDeConexion.Conectado);
            System.Windows.Forms.Menu.MenuItemCollection elMenu = lasOpciones[0].Valor.Parent.MenuItems;
            // This checks the connected starting point, so the later false on the same item shows
            // that the disconnect changed it.
            Assert.True(elMenu["Ayuda"].MenuItems["Mi Cuenta"].Enabled);

            laConsola.btnDesconectar.PerformClick();

            Assert.Equal(ModoDeConexion.Ninguno, Sesion.Instancia.ModoDeConexion);
            Assert.True(elMenu["Conectar"].Enabled);
            Assert.False(elMenu["Desconectar"].Enabled);
            Assert.False(elMenu["Ayuda"].MenuItems["Mi Cuenta"].Enabled);
            // Hide rather than Close, because laInstancia is shared with the other tests that show
            // the console.
            laConsola.Hide();
        }
    }
}
