using System.Reflection;
using System.Windows.Forms;
using MonitorSUGEF;
using MonitorSUGEF.classes;
using Xunit;

namespace Tests.Monitor
{
    public class ConfiguracionTests
    {
        [Fact]
        public void LaPestanaDeConfiguracionMuestraLaListaUnaSolaVez()
        {
            using (var formulario = new Form1())
            {
                var mostrar = typeof(Form1).GetMethod("MostrarConfiguracion", BindingFlags.NonPublic | BindingFlags.Instance);
                var tabla = (TableLayoutPanel)typeof(Form1).GetField("tableLayoutPanelConfiguration", BindingFlags.NonPublic | BindingFlags.Instance).GetValue(formulario);
                mostrar.Invoke(formulario, null);
                int filas = tabla.RowStyles.Count;
                mostrar.Invoke(formulario, null);

                Assert.Equal(2 * typeof(ConfigurationClient).GetProperties().Length, tabla.Controls.Count);
                Assert.Equal(filas, tabla.RowStyles.Count);
                Assert.Equal("ID", tabla.Controls[0].Text);
            }
        }
    }
}
