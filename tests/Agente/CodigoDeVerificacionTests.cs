/*
 * Checks the verification code rules one by one: an empty code is not validated, the length rule
 * takes six characters but not five, and the character rule takes hexadecimal digits in either
 * case but not G.
 */
using Evvelin.Firma.Fva.Cliente.UI.Negocio.CodigoDeVerificacion;
using Xunit;

namespace Tests.Agente
{
    public class CodigoDeVerificacionTests
    {
        [Fact]
        public void AceptaSoloSeisCaracteresHexadecimales()
        {
            Assert.False(ReglasDelCodigoDeVerificacion.DebeValidarElCodigoDeVerificacion(""));
            Assert.True(ReglasDelCodigoDeVerificacion.ElCodigoDeVerificacionCumpleConLaLongitud("ABC123"));
            Assert.False(ReglasDelCodigoDeVerificacion.ElCodigoDeVerificacionCumpleConLaLongitud("ABC12"));
            // Passing with "abC123" shows the character rule ignores case; "ABG123" fails because
            // G is past F.
            Assert.True(ReglasDelCodigoDeVerificacion.ElCodigoDeVerificacionTieneCaracteresValidos("abC123"));
            Assert.False(ReglasDelCodigoDeVerificacion.ElCodigoDeVerificacionTieneCaracteresValidos("ABG123"));
        }
    }
}
