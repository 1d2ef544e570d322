/*
 * Parses a certificate subject into its named fields. The test checks that keys sharing a prefix,
 * such as SN and SERIALNUMBER or C and CN, each land in their own field. It also checks that the
 * serial number is read under its OID form.
 */
using Evvelin.Firma.Fva.Cliente.UI.Firmador;
using Xunit;

namespace Tests.Agente
{
    public class SujetoTests
    {
        [Fact]
        public void LeeLosCamposSinConfundirPrefijos()
        {
            var elSujeto = new Sujeto("CN=ANA PEREZ MORA (FIRMA), OU=CIUDADANO, O=PERSONA FISICA, C=CR, G=ANA, SN=PEREZ MORA, SERIALNUMBER=CPF-01-0101-0101");

            Assert.Equal("ANA PEREZ MORA (FIRMA)", elSujeto.NombreComun);
            Assert.Equal("CR", elSujeto.Pais);
            Assert.Equal("PERSONA FISICA", elSujeto.Organizacion);
            Assert.Equal("CIUDADANO", elSujeto.UnidadOrganizacional);
            Assert.Equal("ANA", elSujeto.Nombre);
            Assert.Equal("PEREZ MORA", elSujeto.Apellidos);
            Assert.Equal("CPF-01-0101-0101", elSujeto.NumeroSerial);
            Assert.Equal("CPF-01-0101-0101", new Sujeto("OID.2.5.4.5=CPF-01-0101-0101").NumeroSerial);
        }
    }
}
