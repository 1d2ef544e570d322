/*
 * Validates a PDF twice against the server: first unsigned, then after signing it through the
 * agent's own signing coordinator with the card. The session is set to connected, with the signing
 * certificate and subscriber, before any call. A new GUID in the body makes each run's document
 * distinct.
 */
using System;
using System.IO;
using System.Text;
using Evvelin.Firma.Fva.Cliente.UI;
using Evvelin.Firma.Fva.Cliente.UI.Comun;
using Evvelin.Firma.Fva.Cliente.UI.Comun.Opciones;
using Xunit;
using Firma = Evvelin.Firma.Fva.Cliente.UI.FirmarDocumentos;
using Validador = Evvelin.Firma.Fva.Cliente.UI.ValidadorDeDocumentos;

namespace Tests.Agente
{
    // Against the stand-in server (started by .ci/test) and the software card (PIN 1234).
    public class ValidacionTests
    {
        [Fact]
        public void UnDocumentoFirmadoMuestraASuFirmanteYUnoSinFirmarNoTieneFirmas()
        {
            Sesion.Instancia.Estado = EstadoDeConexion.Conectado;
            Sesion.Instancia.CertificadoDeFirma = Suplentes.Certificado("firma");
            Sesion.Instancia.IdentificacionDelSuscriptor = "01-0101-0101";
            string elOriginal = Path.GetTempFileName(), elFirmado = Path.GetTempFileName();
            File.WriteAllBytes(elOriginal, Encoding.ASCII.GetBytes("%PDF-1.4\n" + Guid.NewGuid() + "\n%%EOF\n"));

            var sinFirmas = new Validador.Coordinador().ValideElDocumento(elOriginal, "contrato.pdf");
            Assert.True(sinFirmas.FueExitosa && !sinFirmas.ExisteUnValidacionFallida);
            // The outer response reports that the call worked, while the inner one carries the
            // verdict, so an unsigned file shows as an inner failure only.
            Assert.False(sinFirmas.RespuestaAlValidarElDocumento.FueExitosa);
            Assert.Contains("no contiene firmas", sinFirmas.RespuestaAlValidarElDocumento.ErrorGeneradoAlValidar);

            // Signed through the agent's own chain: request, the card signs the hash, complete.
            var elFirmador = new Firma.Coordinador();
            var laSolicitud = elFirmador.SoliciteLaFirma(1, elOriginal, 1, "Aprobado", "contrato.pdf");
            // The server's hash is signed on the card with PIN 1234 and sent back as base64 under
            // the same request id.
            byte[] elHashFirmado = new FirmadorDigital().FirmeElHashSinSolicitarElPin(laSolicitud.HashAFirmar, "1234").HashFirmado;
            var alCompletar = elFirmador.CompleteLaFirma(1, new DatosParaCompletarFirma
            { FueExitosa = true, HashFirmado = Convert.ToBase64String(elHashFirmado), IdSolicitud = laSolicitud.IdSolicitud });
            // The signed document returns as base64 and is written to a second temp file, so the
            // validator reads it from disk like the original.
            File.WriteAllBytes(elFirmado, Convert.FromBase64String(alCompletar.DocumentoFirmado));

            var laRespuesta = new Validador.Coordinador().ValideElDocumento(elFirmado, "contrato.pdf");
            Assert.Equal("contrato.pdf", laRespuesta.NombreDelDocumento);
            var elResultado = laRespuesta.RespuestaAlValidarElDocumento;
            Assert.True(elResultado.FueExitosa && elResultado.Resumen.GarantiaDeIntegridadYAutenticidad);
            // The summary and the detailed list must each hold exactly one signature.
            Assert.Equal("ANA PEREZ MORA", Assert.Single(elResultado.Resumen.ResumenDeFirmas).Firmante);
            var laFirma = Assert.Single(elResultado.Firmas);
            Assert.True(laFirma.EsValida && laFirma.AutoriaDelFirmante.SeObtuvoAutoria);
            Assert.Equal(2, laFirma.Detalle.Integridad.EstadoRespuesta);
        }
    }
}
