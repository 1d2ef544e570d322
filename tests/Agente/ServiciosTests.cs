/*
 * Calls the agent's service clients and the ConsultasGaudi coordinator directly against the server
 * at the UrlsDelDmzFirmador setting. They check both accepted requests and rejections: a cancelled
 * authentication, a hash the card never signed, tokens the server never issued and a certificate
 * from another issuer. Most requests carry the API key "k" and one subscriber identification. The
 * signing certificate goes in as base64 of its raw bytes. Coordinator calls take no arguments, so
 * those tests first write the certificate they need into the shared Sesion singleton.
 */
using System;
using System.IO;
using System.Diagnostics;
using System.Configuration;
using System.Net;
using System.Text;
using System.Security.Cryptography.X509Certificates;
using Evvelin.Firma.Fva.Cliente.UI;
using Xunit;
using Gaudi = Evvelin.Firma.Fva.Cliente.UI.ConsultasGaudi;
using Aut = Evvelin.Firma.Fva.Cliente.UI.Autenticacion;
using Acc = Evvelin.Firma.Fva.Cliente.UI.Configuracion.Accesibilidad;
using Reg = Evvelin.Firma.Fva.Cliente.UI.RegistrarMovil;
using Des = Evvelin.Firma.Fva.Cliente.UI.DesbloqueoPinMovil;
using Servicio = Evvelin.Firma.Fva.Cliente.UI.Infraestructura.Servicio;

namespace Tests.Agente
{
    // Against the stand-in server (stubs/Servidor, started by .ci/test) and the software card's CA.
    public class ServiciosTests
    {
        /// <summary>
        /// Base64 of the signing certificate's DER bytes, the form sent by every request here that
        /// needs the certificate; it is built once for the class.
        /// </summary>
        static readonly string LaFirma = Convert.ToBase64String(Suplentes.Certificado("firma").RawData);
        const string Ana = "01-0101-0101";

        /// <summary>
        /// Builds the data for polling an authentication request by its token for this subscriber.
        /// </summary>
        Aut.DatosParaConsultarConApiKey LaConsulta(string elToken) => new Aut.DatosParaConsultarConApiKey
        { ApiKey = "k", DatosParaConsultar = new Aut.DatosParaConsultar { Identificacion = Ana, Token = elToken } };

        [Fact]
        public void LaAutenticacionMovilCanceladaYaNoSeAprueba()
        {
            var elConsultante = new Servicio.Autenticacion.Consultante();
            var laSolicitud = elConsultante.SoliciteLaAutenticacion(new Aut.DatosParaSolicitarAutenticacionConApiKey
            { ApiKey = "k", DatosParaSolicitarAutenticacion = new Aut.DatosParaSolicitar { Identificacion = Ana } });
            // Cancellation must report true before the query, so the query sees a request that is
            // already cancelled.
            Assert.True(elConsultante.CanceleLaSolicitud(new Aut.DatosParaCancelarConApiKey { ApiKey = "k", DatosParaCancelar = new Aut.DatosParaCancelar { Token = laSolicitud.Token } }));
            var laRespuesta = elConsultante.ConsulteLaSolicitud(LaConsulta(laSolicitud.Token));
            // The query itself goes through and carries an error to show, yet the authentication
            // is not successful: a cancelled request does not turn approved.
            Assert.True(laRespuesta.SeRealizo && laRespuesta.DebeMostrarElError);
            Assert.False(laRespuesta.FueExitosa);
        }

        [Fact]
        public void LaConfiguracionPideUnHashYRechazaUnaFirmaQueNoEsDeLaTarjeta()
        {
            var elConsultante = new Servicio.Configuraciones.Consultante();
            var laSolicitud = elConsultante.SoliciteLaAutenticacion(new Acc.DatosParaSolicitarAutenticacionConApiKey
            { ApiKey = "k", DatosParaSolicitarAutenticacion = new Acc.DatosParaSolicitar { Identificacion = Ana, CertificadoDeFirma = LaFirma } });
            // The request must both succeed and give a positive time limit for signing.
            Assert.True(laSolicitud.FueExitosa && laSolicitud.TiempoMaximoDeFirma > 0);
            // HashAFirmar must be valid base64 of at least one byte; Convert throws on malformed
            // text, which fails the test.
            Assert.NotEmpty(Convert.FromBase64String(laSolicitud.HashAFirmar));
            var alCompletar = elConsultante.CompleteLaAutenticacion(new Acc.DatosParaCompletarAutenticacionConApiKey
            {
                ApiKey = "k",
                DatosParaCompletarAutenticacion = new Acc.DatosParaCompletar
                { FueExitosa = true, CodigoDeError = 1, IdSolicitud = laSolicitud.IdSolicitud, HashFirmado = Convert.ToBase64String(new byte[256]), Identificacion = Ana, CertificadoDeFirma = LaFirma }
            });
            Assert.False(alCompletar.FueExitosa);
            // A token the server never issued must make the configuration update return false.
            Assert.False(elConsultante.ActualiceLaConfiguracion(new Acc.DatosParaActualizarConApiKey
            { ApiKey = "k", DatosParaActualizar = new Acc.DatosParaActualizar { IdSuscriptor = Ana, Token = "no-emitido", AccesibilidadActiva = true } }));
            // The accessibility check for this subscriber must also return false.
            Assert.False(new Servicio.ConsultaAccesibilidad.Consultante().ConsulteYNotifiqueSolicitudEnProcesoAlAgenteGaudiPorAccesibilidad(
                new Evvelin.Firma.Fva.Cliente.UI.ConsultaAccesibilidad.DatosParaConsultarConApiKey
                { ApiKey = "k", DatosParaConsultar = new Evvelin.Firma.Fva.Cliente.UI.ConsultaAccesibilidad.DatosParaConsultar { Identificacion = Ana } }));
        }

        [Fact]
        public void ElRegistroYElDesbloqueoMovilPidenUnHashYExigenElToken()
        {
            var elRegistro = new Servicio.RegistrarMovil.Consultante();
            var alSolicitar = elRegistro.SoliciteLaAutenticacion(new Reg.DatosParaSolicitarAutenticacionConApiKey
            { ApiKey = "k", DatosParaSolicitarAutenticacion = new Reg.DatosParaSolicitar { Identificacion = Ana, CertificadoDeFirma = LaFirma } });
            // A request id above zero marks the registration request as created.
            Assert.True(alSolicitar.FueExitosa && alSolicitar.IdSolicitud > 0);
            // Listing devices with an unissued token must fail; the authentication just started is
            // never completed here.
            Assert.False(elRegistro.ObtengaLosDipositivosPorRegistrar(new Reg.DatosParaListarConApiKey
            { ApiKey = "k", DatosParaListar = new Reg.DatosParaListar { Identificacion = Ana, Token = "no-emitido" } }).FueExitosa);

            var elDesbloqueo = new Servicio.DesbloqueoPinMovil.Consultante();
            var alSolicitarElDesbloqueo = elDesbloqueo.SoliciteLaAutenticacion(new Des.DatosParaSolicitarAutenticacionConApiKey
            { ApiKey = "k", DatosParaSolicitarAutenticacion = new Des.DatosParaSolicitar { Identificacion = Ana, CertificadoDeFirma = LaFirma } });
            Assert.True(alSolicitarElDesbloqueo.FueExitosa);
            Assert.NotEmpty(Convert.FromBase64String(alSolicitarElDesbloqueo.HashAFirmar));
        }

        [Fact]
        public void LosLimitesDeTamanoYLosDatosDelDocumentoVienenDelServidor()
        {
            var elParametro = new DatosParaObtenerParametroConApiKey
            { ApiKey = "k", DatosParaObtenerParametro = new DatosParaObtenerParametro { Identificacion = Ana, CertificadoDeFirma = LaFirma } };
            // Both size limits are read from the server with the same parameter data, and each
            // must equal 10.
            Assert.Equal(10, new Servicio.ValidadorDeDocumentos.Consultante().ObtengaElTamanoMaximoParaValidarDocumentos(elParametro));
            var laFirma = new Servicio.FirmarDocumentos.Consultante();
            Assert.Equal(10, laFirma.ObtengaElTamanoMaximoParaFirmarDocumentos(elParametro));
            // A header and an end-of-file marker in PDF syntax are enough for the server to flag
            // the bytes as a PDF.
            var losDatos = laFirma.ObtengaLaInformacionDelDocumento(new Evvelin.Firma.Fva.Cliente.UI.FirmarDocumentos.DatosParaValidarConApiKey
            {
                ApiKey = "k",
                DatosParaValidar = new Evvelin.Firma.Fva.Cliente.UI.FirmarDocumentos.DatosParaValidar
                { Identificacion = Ana, CertificadoDeFirma = LaFirma, Documento = Convert.ToBase64String(Encoding.ASCII.GetBytes("%PDF-1.4\n%%EOF\n")) }
            });
            Assert.True(losDatos.FueExitosa && losDatos.SiEsPdf);
            // Validating the same bytes only has to complete; whether the document holds
            // signatures is not checked here.
            Assert.True(new Servicio.ValidadorDeDocumentos.Consultante().ValideElDocumento(new Evvelin.Firma.Fva.Cliente.UI.ValidadorDeDocumentos.DatosParaValidarConApiKey
            {
                ApiKey = "k",
                DatosParaValidar = new Evvelin.Firma.Fva.Cliente.UI.ValidadorDeDocumentos.DatosParaValidar { Identificacion = Ana, Documento = Convert.ToBase64String(Encoding.ASCII.GetBytes("%PDF-1.4\n%%EOF\n")) }
            }).FueExitosa);
            // Trim drops surrounding whitespace, so a version text with a trailing newline still
            // matches.
            Assert.Equal("1.0.0.0", new Servicio.Consultante().ObtengaLaVersionMinima().Trim());
        }

        [Fact]
        public void ElAnioActualVieneDelServidor()
        {
            var laRespuesta = new Gaudi.Coordinador().ObtengaElAnioActual();
            Assert.True(laRespuesta.FueExitoso);
            // The year is compared with the local clock, so the server and the test machine must
            // agree on the current year.
            Assert.Equal(DateTime.Now.Year, laRespuesta.Anio);
        }

        [Fact]
        public void ElCertificadoDeLaCaQuedaInstaladoEnElAlmacenDelUsuario()
        {
            var laCa = Suplentes.Certificado("ca");
            // The installer runs first. The test then fetches the list of certificates to install
            // and finds the test CA's entry by thumbprint; that entry's Store value names the
            // store the certificate must now be in.
            new InstaladorDeCertificados().InstaleCertificadosDeFirmaDeCodigoSiEsNecesario();
            var losCertificados = new Gaudi.Coordinador().ObtengaLosCerticadosAInstalar().CertificadosAInstalar;
            // With no match, Find gives null and the next line throws, failing the test.
            var elAInstalar = losCertificados.Find(c => new X509Certificate2(Convert.FromBase64String(c.Certificado)).Thumbprint == laCa.Thumbprint);
            // Store holds a StoreName value as a number, and the cast opens that store in the
            // current user's location.
            var elAlmacen = new X509Store((StoreName)elAInstalar.Store, StoreLocation.CurrentUser);
            elAlmacen.Open(OpenFlags.ReadOnly);
            // Exactly one copy must be found; passing false for validOnly counts it even if its
            // chain is not trusted.
            Assert.Single(elAlmacen.Certificates.Find(X509FindType.FindByThumbprint, laCa.Thumbprint, false));
            elAlmacen.Close();
        }

        [Fact]
        public void ElCertificadoDeAutenticacionDeLaTarjetaEsValido()
        {
            Sesion.Instancia.CertificadoDeAutenticacion = Suplentes.Certificado("autenticacion");
            var elResultado = new Gaudi.Coordinador().ValideElCertificadoDeAutenticacion();
            Assert.True(elResultado.FueExitosa);
            // FueExitosa says the query worked, and the error code separately says the certificate
            // passed.
            Assert.Equal(Gaudi.RespuestaConsultasGaudi.CodigoDeError.SinErrores, elResultado.CodigoDeError);
        }

        [Fact]
        public void UnCertificadoQueLaCaNoEmitioNoEsValido()
        {
            // openssl makes a fresh self-signed certificate, discards the key to /dev/null and
            // prints the PEM on standard output, so the card's CA did not issue it.
            var elOpenssl = Process.Start(new ProcessStartInfo("openssl", "req -x509 -newkey rsa:2048 -nodes -keyout /dev/null -subj /CN=OTRO")
                { RedirectStandardOutput = true, UseShellExecute = false });
            Sesion.Instancia.CertificadoDeAutenticacion = new X509Certificate2(Encoding.ASCII.GetBytes(elOpenssl.StandardOutput.ReadToEnd()));
            var elResultado = new Gaudi.Coordinador().ValideElCertificadoDeAutenticacion();
            // The query still succeeds; only the error code marks the certificate as not valid.
            Assert.True(elResultado.FueExitosa);
            Assert.Equal(Gaudi.RespuestaConsultasGaudi.CodigoDeError.CertificadoNoValido, elResultado.CodigoDeError);
        }

        // The services' address pointed at a port where nothing answers, as when the server is stopped
        // (in its own application domain, which reads that settings file).
        [Fact]
        public void ConElServidorDetenidoLasConsultasDevuelvenLaRespuestaFallida()
        {
            string elArchivo = Path.GetTempFileName();
            // The current configuration file is copied to a temp file with the server address
            // replaced, leaving this domain's settings untouched.
            File.WriteAllText(elArchivo, File.ReadAllText(AppDomain.CurrentDomain.SetupInformation.ConfigurationFile)
                .Replace(ConfigurationManager.AppSettings["UrlsDelDmzFirmador"], "http://127.0.0.1:9/"));
            // ConfigurationManager caches a domain's settings, so a new domain with the same base
            // directory is needed to read the edited file.
            var elDominio = AppDomain.CreateDomain("ServidorDetenido", null, new AppDomainSetup
            { ApplicationBase = AppDomain.CurrentDomain.BaseDirectory, ConfigurationFile = elArchivo });
            // The callback runs inside the new domain, and its result returns as text through the
            // domain's data slot.
            elDominio.DoCallBack(ConsulteConElServidorDetenido);
            // Each of the three calls must report failure rather than throw, giving three False
            // values in call order.
            Assert.Equal("False False False", elDominio.GetData("resultado"));
            AppDomain.Unload(elDominio);
        }

        static void ConsulteConElServidorDetenido()
        {
            // The new domain has its own Sesion singleton, so the certificate must be set again
            // here.
            Sesion.Instancia.CertificadoDeAutenticacion = Suplentes.Certificado("autenticacion");
            var elCoordinador = new Gaudi.Coordinador();
            AppDomain.CurrentDomain.SetData("resultado", $"{elCoordinador.ObtengaElAnioActual().FueExitoso} "
                + $"{elCoordinador.ValideElCertificadoDeAutenticacion().FueExitosa} {elCoordinador.ObtengaLosCerticadosAInstalar().FueExitoso}");
        }
    }
}
