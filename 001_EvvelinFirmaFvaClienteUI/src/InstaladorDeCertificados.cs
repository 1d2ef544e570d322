/*
 * Installs code-signing certificates that Coordinador reports as needed. Each certificate arrives
 * as base64 text with a store number and is added to that store for the current user only when no
 * certificate with the same thumbprint is already there. The work can run on its own thread
 * through the Thread variant. Errors raised while opening the store or adding a certificate are
 * logged and do not stop the loop.
 */
using System;
using System.Threading;
using System.Security.Cryptography.X509Certificates;
using Evvelin.Firma.Fva.Cliente.UI.ConsultasGaudi;
using RespuestaConsultasGaudi = Evvelin.Firma.Fva.Cliente.UI.ConsultasGaudi.RespuestaConsultasGaudi;
using Evvelin.Firma.Fva.Cliente.UI.Configuracion;

namespace Evvelin.Firma.Fva.Cliente.UI {
internal class InstaladorDeCertificados {
        internal void InstaleCertificadosDeFirmaDeCodigoSiEsNecesarioThread() {
            // The thread argument is ignored; the new thread is a foreground thread, so it keeps
            // the process alive until installation finishes.
            new Thread(new ParameterizedThreadStart((object a) => InstaleCertificadosDeFirmaDeCodigoSiEsNecesario())).Start();
        }
        internal void InstaleCertificadosDeFirmaDeCodigoSiEsNecesario() {
            var refLosCertificadosAInstalar = new Coordinador().ObtengaLosCerticadosAInstalar();
            // When the query fails, nothing is installed and nothing is logged here.
            if (refLosCertificadosAInstalar.FueExitoso)
            {
                InstaleTodosLosCertificadosSiNoExisten(refLosCertificadosAInstalar);
            }
        }
        private void InstaleTodosLosCertificadosSiNoExisten(RespuestaConsultasGaudi.ResultadoConsultaCertificados elResultado) {
            foreach (var elCertificado in elResultado.CertificadosAInstalar)
            {
                var certificadoEnBytes = Convert.FromBase64String(elCertificado.Certificado);
                // The store number is cast straight to StoreName, so the server must use that
                // enum's numbering.
                InstaleCertificadoDeFirmaDeCodigoSiNoExiste(certificadoEnBytes, (StoreName)elCertificado.Store);
            }
        }
        private void InstaleCertificadoDeFirmaDeCodigoSiNoExiste(byte[] elCertificadoEnBytes, StoreName elNombreDelStore) {
            var x509Store = new X509Store(elNombreDelStore, StoreLocation.CurrentUser);

            try {
                var refCertificadoDeFirma = new X509Certificate2(elCertificadoEnBytes);
                x509Store.Open(OpenFlags.ReadWrite);

                // Matching is by thumbprint with validOnly false, so an expired or untrusted copy
                // already in the store still counts as present and is not added again.
                if (x509Store.Certificates.Find(X509FindType.FindByThumbprint, refCertificadoDeFirma.Thumbprint, false).Count
                    == 0) {
                    x509Store.Add(refCertificadoDeFirma);
                }
            }
            catch(Exception ex) {
                SeguimientoDelCliente.Escriba("Ocurrió un error al intentar instalar el certificado de firma de codigo en el store", ex.ToString());
            }
            finally {
                // Close runs in finally, so the store is released even if parsing the certificate
                // or opening the store threw.
                x509Store.Close();
            }
        }
}
}
