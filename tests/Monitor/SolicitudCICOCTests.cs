/*
 * Sets the shared ConfigurationClient's microcredit ceilings and rate caps. It then validates a
 * type 1 credit of 1,500,000, which is above the 1,000,000 ceiling set for currency 1.
 */
using MonitorSUGEF.classes;
using Xunit;

namespace Tests.Monitor
{
    public class SolicitudCICOCTests
    {
        [Fact]
        public void UnMicrocreditoSobreElTopePasaAOtroCreditoYSuTasaSeLimita()
        {
            var configuracion = ConfigurationClient.Instance;
            configuracion.MM_MicrocreditoColones = "1000000";
            configuracion.MM_MicrocreditoDolares = "2000";
            configuracion.TM_MicrocreditoColones = "51.21";
            configuracion.TM_MicrocreditoDolares = "44.03";
            configuracion.TM_CreditoColones = "34.15";
            configuracion.TM_CreditoDolares = "30.61";
            var solicitud = new CICOCRequest { Currency = 1, CreditType = 1, Amount = 1500000m, Periods = 12, NominalRate = 0.40m, EffectiveRate = 30m };

            // Validation rewrites the request in place: it becomes type 2, NominalRate takes the
            // credit cap 34.15, and EffectiveRate keeps its 30.
            Assert.True(solicitud.validateCICOCRequest());
            Assert.Equal(2, solicitud.CreditType);
            Assert.Equal(34.15m, solicitud.NominalRate);
            Assert.Equal(30m, solicitud.EffectiveRate);
        }
    }
}
