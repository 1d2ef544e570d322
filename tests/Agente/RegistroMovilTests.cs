/*
 * Drives the mobile registration and mobile PIN unblocking coordinators through their whole
 * sequence against the server at the UrlsDelDmzFirmador setting, with every hash signed by the
 * card. The coordinator calls take no token argument, so the test writes each token it receives
 * into the shared Sesion singleton before the next call: first from authentication, then from the
 * device detail and from the signature request. The unblocking test also posts to the server's
 * control path to mark the newest QR code as scanned. It then checks that the renewed code reports
 * as validated.
 */
using System;
using System.IO;
using System.Configuration;
using System.Drawing;
using System.Net;
using Evvelin.Firma.Fva.Cliente.UI;
using Xunit;

namespace Tests.Agente
{
    /// <summary>
    /// Each chain's coordinator against the stand-in server (stubs/Servidor) and the software card (PIN 1234):
    /// authenticate with the card, list the devices, pick one, sign the request, the QR code and its renewal.
    /// </summary>
    public class RegistroMovilTests
    {

        /// <summary>
        /// xUnit builds a new instance for each test, so both tests start with the signing
        /// certificate and subscriber identification set, even if another test class changed them.
        /// </summary>
        public RegistroMovilTests()
        {
            Sesion.Instancia.CertificadoDeFirma = Suplentes.Certificado("firma");
            Sesion.Instancia.IdentificacionDelSuscriptor = "01-0101-0101";
        }

        /// <summary>
        /// Signs a base64 hash on the card with PIN 1234 and no prompt, returning the signed bytes
        /// that the mappers turn into completion data.
        /// </summary>
        static byte[] Firme(string elHash) => new FirmadorDigital().FirmeElHashSinSolicitarElPin(elHash, "1234").HashFirmado;

        [Fact]
        public void RegistraUnDispositivoHastaSuCodigoQR()
        {
            var elCoordinador = new Evvelin.Firma.Fva.Cliente.UI.RegistrarMovil.Coordinador();
            var laSolicitud = elCoordinador.SoliciteLaAutenticacion();
            var laAutenticacion = elCoordinador.CompleteLaAutenticacion(Evvelin.Firma.Fva.Cliente.UI.Tray.Opciones.RegistroMovil.Mapeador
                .MapeeLosDatosParaCompletarLaSolicitudSinError(Firme(laSolicitud.HashAFirmar), laSolicitud.IdSolicitud));
            Assert.True(laAutenticacion.FueExitosa);
            Sesion.Instancia.TokenAutenticacionDerivacion = laAutenticacion.Token;

            // The stand-in's data: one device of this subscriber waits to be registered.
            var elDispositivo = Assert.Single(elCoordinador.ObtengaLosDipositivosPorRegistrar().Dispositivos);
            // A pre-registration whose expiry does not fall after its start, including equal
            // dates, fails here.
            Assert.True(elDispositivo.FechaDelPreregistroVencimiento > elDispositivo.FechaDelPreregistro);
            var elDocumento = elCoordinador.ObtengaLaInformacion(elDispositivo.IdDispositivoMovil);
            // The detail fetched by device id must describe the same device as the list entry,
            // checked through its brand.
            Assert.Equal(elDispositivo.Marca, elDocumento.Marca);
            Sesion.Instancia.TokenAutenticacionDerivacion = elDocumento.NuevoToken;
            var laFirma = elCoordinador.SoliciteLaFirma();
            Sesion.Instancia.TokenAutenticacionDerivacion = laFirma.NuevoToken;

            var elQR = elCoordinador.ObtengaElCodigoQR(Evvelin.Firma.Fva.Cliente.UI.Tray.Opciones.RegistroMovil.Mapeador
                .MapeeLosDatosParaCompletarLaSolicitudSinError(Firme(laFirma.HashAFirmar)));
            Assert.True(elQR.FueExitosa);
            // The QR code arrives as base64 image data, and decoding it into a Bitmap with a
            // positive width shows it is a readable image.
            using (var laImagen = new Bitmap(new MemoryStream(Convert.FromBase64String(elQR.CodigoQR))))
                Assert.True(laImagen.Width > 0);
            var laRenovacion = elCoordinador.ObtengaElNuevoQr();
            Assert.True(laRenovacion.FueExitosa);
            // A freshly renewed code has not been scanned yet.
            Assert.False(laRenovacion.YaFueValidado);
        }

        [Fact]
        public void DesbloqueaElPinHastaQueElMovilEscaneaElQR()
        {
            var elCoordinador = new Evvelin.Firma.Fva.Cliente.UI.DesbloqueoPinMovil.Coordinador();
            var laSolicitud = elCoordinador.SoliciteLaAutenticacion();
            var laAutenticacion = elCoordinador.CompleteLaAutenticacion(Evvelin.Firma.Fva.Cliente.UI.Tray.Opciones.DesbloqueoPinMovil.Mapeador
                .MapeeLosDatosParaCompletarLaSolicitudSinError(Firme(laSolicitud.HashAFirmar), laSolicitud.IdSolicitud));
            Sesion.Instancia.TokenAutenticacionDesbloqueo = laAutenticacion.Token;

            // Here the list only has to succeed, and the first device is taken without asserting
            // how many there are.
            var laLista = elCoordinador.ObtengaLosDipositivosPorRegistrar();
            Assert.True(laLista.FueExitosa);
            Sesion.Instancia.TokenAutenticacionDesbloqueo = elCoordinador.ObtengaLaInformacion(laLista.Dispositivos[0].IdDispositivoMovil).NuevoToken;
            var laFirma = elCoordinador.SoliciteLaFirma();
            Sesion.Instancia.TokenAutenticacionDesbloqueo = laFirma.NuevoToken;
            Assert.True(elCoordinador.ObtengaElCodigoQR(Evvelin.Firma.Fva.Cliente.UI.Tray.Opciones.DesbloqueoPinMovil.Mapeador
                .MapeeLosDatosParaCompletarLaSolicitudSinError(Firme(laFirma.HashAFirmar))).FueExitosa);
            // Before the scan the renewed code reports not validated, so the final assertion can
            // pass only because of the POST below.
            Assert.False(elCoordinador.ObtengaElNuevoQr().YaFueValidado);

            // The phone scans the newest QR code of this subscriber (the stand-in's control endpoint).
            var elEscaneo = WebRequest.Create(ConfigurationManager.AppSettings["UrlsDelDmzFirmador"] + "control/movil/qr/escanear?identificacion=01-0101-0101");
            elEscaneo.Method = "POST";
            // The POST has an empty body declared as zero length, and GetResponse throws on an
            // error status, which fails the test.
            elEscaneo.ContentLength = 0;
            elEscaneo.GetResponse().Close();
            Assert.True(elCoordinador.ObtengaElNuevoQr().YaFueValidado);
        }
    }
}
