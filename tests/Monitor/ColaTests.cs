using System.Reflection;
using System.Threading.Tasks;
using MonitorSUGEF;
using MonitorSUGEF.classes;
using Xunit;

namespace Tests.Monitor
{
    public class ColaTests
    {
        [Fact]
        public async Task SinServicioDeColaLaConsultaTerminaSinTrabajoTrasLosReintentos()
        {
            using (var formulario = new Form1())
            {
                // Nothing normally listens on loopback port 9, so every request fails. After its
                // retries the method returns null.
                ConfigurationClient.Instance.EndPointRoot = "http://127.0.0.1:9";
                var consultar = typeof(Form1).GetMethod("RealizarConsultaApi", BindingFlags.NonPublic | BindingFlags.Instance);

                Assert.Null(await (Task<string>)consultar.Invoke(formulario, new object[] { "CPF-01-0101-0101" }));
            }
        }
    }
}
