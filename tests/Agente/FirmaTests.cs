/*
 * Drives document signing end to end and checks what the signing windows show. A small PDF is
 * written to the temp folder and its information is fetched. A signing request then returns a
 * hash, the software card signs it with PIN 1234, and completing the request returns the signed
 * document in base64. The other tests open SolicitanteDeFirma with a wrong PIN, FormularioDeFirma
 * with a text file, and the mobile signing form with a 90-second limit, then read their labels.
 */
using System;
using System.IO;
using System.Text;
using Evvelin.Firma.Fva.Cliente.UI;
using Evvelin.Firma.Fva.Cliente.UI.FirmarDocumentos;
using Xunit;

namespace Tests.Agente
{
    /// <summary>
    /// Signing a document through FirmarDocumentos.Coordinador with the software card (PIN 1234) and
    /// the stand-in server, the way the signing forms join the steps.
    /// </summary>
    public class FirmaTests
    {

        /// <summary>
        /// xUnit builds a new instance for each test, so this session setup runs before every one
        /// of them.
        /// </summary>
        public FirmaTests()
        {
            Sesion.Instancia.CertificadoDeFirma = Suplentes.Certificado("firma");
            Sesion.Instancia.IdentificacionDelSuscriptor = "01-0101-0101";
        }

        [Fact]
        public void FirmaUnPdfConLaTarjeta()
        {
            string laRuta = Path.Combine(Path.GetTempPath(), "firma-prueba.pdf");
            // A minimal PDF: header, one catalog object, trailer and end marker. The next asserts
            // check it is taken as a PDF with no validation message.
            byte[] elOriginal = Encoding.ASCII.GetBytes("%PDF-1.4\n1 0 obj << /Type /Catalog >> endobj\ntrailer << /Root 1 0 R >>\n%%EOF\n");
            File.WriteAllBytes(laRuta, elOriginal);
            var elCoordinador = new Coordinador();

            var losDatos = elCoordinador.ObtengaLaInformacionDelDocumento(laRuta);
            Assert.True(losDatos.FueExitosa && losDatos.SiEsPdf);
            Assert.Equal(string.Empty, losDatos.MensajeValidacionFallida);

            var laSolicitud = elCoordinador.SoliciteLaFirma(losDatos.TipoDeFirma, laRuta, losDatos.TipoDeFormato, "Soy el autor de este documento", "firma-prueba.pdf");
            Assert.True(laSolicitud.FueExitosa);

            var laFirma = new FirmadorDigital().FirmeElHashSinSolicitarElPin(laSolicitud.HashAFirmar, "1234");
            // The mapper pairs the signed hash with the request id in the shape CompleteLaFirma
            // takes.
            var losDatosParaCompletar = Evvelin.Firma.Fva.Cliente.UI.Tray.Opciones.FirmarDocumentos.Mapeador.MapeeLosDatosParaCompletarLaSolicitudSinError(laFirma.HashFirmado, laSolicitud.IdSolicitud);
            var laRespuesta = elCoordinador.CompleteLaFirma(losDatos.TipoDeFirma, losDatosParaCompletar);

            Assert.True(laRespuesta.FueExitosa);
            byte[] elFirmado = Convert.FromBase64String(laRespuesta.DocumentoFirmado);
            // The signed document must be longer than the original and still begin with the %PDF-
            // header.
            Assert.True(elFirmado.Length > elOriginal.Length);
            Assert.Equal("%PDF-", Encoding.ASCII.GetString(elFirmado, 0, 5));
        }

        [Fact]
        public void UnPinIncorrectoEnLaSolicitudDeFirmaDelHubDejaVerSuMensaje()
        {
            using (var laVentana = new SolicitanteDeFirma(Suplentes.Solicitud(1)))
            {
                laVentana.Show();
                // Picks the first code button and signs with 9999 rather than the card's PIN 1234.
                // The window must show the PIN error and empty the PIN box.
                laVentana.btnCodigo1.PerformClick();
                laVentana.txtPin.Text = "9999";
                laVentana.btnFirmar.PerformClick();

                Assert.StartsWith("PIN de tarjeta incorrecto", laVentana.lblMensajeDeError.Text);
                Assert.Equal(string.Empty, laVentana.txtPin.Text);
            }
        }

        [Fact]
        public void UnDocumentoDeFormatoNoValidoMuestraSuMensaje()
        {
            string laRuta = Path.Combine(Path.GetTempPath(), "notas.txt");
            File.WriteAllText(laRuta, "notas");
            using (var elFormulario = new FormularioDeFirma(laRuta, 10))
            {
                elFormulario.Show();
                // Pumps pending messages so the form's start-up work has run before its controls
                // are read.
                System.Windows.Forms.Application.DoEvents();

                Assert.True(elFormulario.rtbError.Visible);
                Assert.Contains("formato del documento no es válido", elFormulario.rtbError.Text);
                Assert.False(elFormulario.btnSiguiente.Visible);
            }
        }

        [Fact]
        public void LaCuentaRegresivaDeLaFirmaMovilEmpiezaEnLosMinutosCompletos()
        {
            Sesion.Instancia.NombreDelSuscriptor = "ANA PEREZ MORA";
            var laRespuesta = new Evvelin.Firma.Fva.Cliente.UI.FirmarDocumentos.RespuestaFirma.RespuestaAlSolicitarIncluyendoMovilConToken { IdSolicitud = 1, TiempoMaximoDeFirma = 90 };
            using (var elFormulario = new FormularioDeFirmaSolicitaFirmaConToken(laRespuesta, "contrato.pdf"))
            {
                elFormulario.Show();
                // The counter label starts empty and is filled later, so the loop pumps messages
                // every 50 ms for at most 60 rounds, about 3 seconds.
                for (int i = 0; i < 60 && elFormulario.lblContador.Text == string.Empty; i++) { System.Windows.Forms.Application.DoEvents(); System.Threading.Thread.Sleep(50); }

                // A limit of 90 seconds shows as minutes and seconds: 01:30.
                Assert.Equal("01:30", elFormulario.lblContador.Text);
            }
        }
    }
}
