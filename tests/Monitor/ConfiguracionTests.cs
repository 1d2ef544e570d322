/*
 * Checks two parts of the monitor's configuration. The form's private configuration tab is reached
 * by reflection and built twice without duplication. ConfigurationClient reloads its connection
 * string from the executable's configuration file.
 */
using System.Configuration;
using System.IO;
using System.Reflection;
using System.Windows.Forms;
using System.Xml.Linq;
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
                // The second call is the point: controls and row styles must be replaced, not
                // added.
                mostrar.Invoke(formulario, null);

                // There are two controls per public property of ConfigurationClient, counted after
                // both calls.
                Assert.Equal(2 * typeof(ConfigurationClient).GetProperties().Length, tabla.Controls.Count);
                Assert.Equal(filas, tabla.RowStyles.Count);
                Assert.Equal("ID", tabla.Controls[0].Text);
            }
        }

        [Fact]
        public void RecargarLeeDeNuevoLaCadenaDeConexionDelArchivo()
        {
            var configuracion = ConfigurationClient.Instance;
            string ruta = ConfigurationManager.OpenExeConfiguration(ConfigurationUserLevel.None).FilePath;
            string original = File.ReadAllText(ruta);
            var documento = XDocument.Parse(original);
            // A CICLON connection string is appended under the file's root, so the reload has a
            // new value to read.
            documento.Root.Add(new XElement("connectionStrings", new XElement("add", new XAttribute("name", "CICLON"), new XAttribute("connectionString", "Data Source=127.0.0.1;Connect Timeout=9"))));
            File.WriteAllText(ruta, documento.ToString());
            try
            {
                // Wait blocks on the async reload, which the test expects to take the connection
                // string from the file.
                configuracion.UpdateConfigurationFromApiAsync().Wait();
                Assert.Equal("Data Source=127.0.0.1;Connect Timeout=9", configuracion.CICLONConnectionString);
            }
            finally
            {
                // The original file is restored and reloaded in finally, so the shared singleton
                // does not keep the test value.
                File.WriteAllText(ruta, original);
                configuracion.UpdateConfigurationFromApiAsync().Wait();
            }
        }
    }
}
