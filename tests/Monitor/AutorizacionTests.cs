/*
 * Fills the HTML templates for the sworn declaration and the identification document. The test
 * checks that no ## marker is left and that the image bytes are embedded as a JPEG data URI.
 */
using MonitorSUGEF.classes;
using Xunit;

namespace Tests.Monitor
{
    public class AutorizacionTests
    {
        [Fact]
        public void LlenaLaPlantillaDeAutorizacion()
        {
            string html = Utils.CreateDeclaracionJuradaCIC("3101000001", "Persona Jurídica Nacional", "ENTIDAD DE PRUEBA S.A.",
                "101110111", "ANA PEREZ MORA", "Persona Física Nacional", new byte[] { 1, 2, 3 }, "101010101");

            Assert.DoesNotContain("##", html);
            Assert.Contains("ANA PEREZ MORA", html);
            Assert.Contains("101110111", html);
            Assert.Contains("ENTIDAD DE PRUEBA S.A.", html);
            // AQID is the base64 of the bytes 1, 2, 3.
            Assert.Contains("data:image/jpeg;base64,AQID", html);
        }

        [Fact]
        public void ElDocumentoDeIdentificacionSeArmaConSoloElFrente()
        {
            string html = Utils.CreateDocumentoIdentificacion(new byte[] { 1, 2, 3 }, null);

            Assert.Contains("data:image/jpeg;base64,AQID", html);
            // With a null second image, only one image element is written.
            Assert.Single(System.Text.RegularExpressions.Regex.Matches(html, "<image"));
        }
    }
}
