using System.Security.Cryptography.X509Certificates;

namespace MonitorSUGEF.classes
{
    /// <summary>
    /// Busca el certificado de firma de la tarjeta en el almacén del usuario (CurrentUser\My, donde el
    /// middleware de la tarjeta lo deja): el vigente cuyo sujeto trae SERIALNUMBER y que sirve para
    /// firmar (no repudio). El PIN no se verifica aquí: lo usa el firmador al autenticar en el CIC.
    /// </summary>
    public static class CertificateHelper
    {
        public static X509Certificate2 PickCertificate(string pin)
        {
            if (string.IsNullOrEmpty(pin))
            {
                return null;
            }
            var store = new X509Store(StoreName.My, StoreLocation.CurrentUser);
            try
            {
                store.Open(OpenFlags.ReadOnly);
                foreach (X509Certificate2 cert in store.Certificates)
                {
                    if (cert.Subject.Contains("SERIALNUMBER=") && EsDeFirma(cert)
                        && cert.NotBefore <= DateTime.Now && cert.NotAfter >= DateTime.Now)
                    {
                        return cert;
                    }
                }
                return null;
            }
            finally
            {
                store.Close();
            }
        }

        private static bool EsDeFirma(X509Certificate2 cert)
        {
            foreach (X509Extension ext in cert.Extensions)
            {
                if (ext is X509KeyUsageExtension uso)
                {
                    return (uso.KeyUsages & X509KeyUsageFlags.NonRepudiation) != 0;
                }
            }
            return cert.Subject.Contains("(FIRMA)");
        }

        /// <summary>
        /// El valor de un campo del sujeto, por ejemplo SERIALNUMBER da "CPF-01-0101-0101"; "N/D" si no está.
        /// </summary>
        public static string GetValueFromSmartcard(string campo, string sujeto)
        {
            foreach (string parte in sujeto.Split(','))
            {
                string p = parte.Trim();
                if (p.StartsWith(campo + "=", StringComparison.OrdinalIgnoreCase))
                {
                    return p.Substring(campo.Length + 1).Trim();
                }
            }
            return "N/D";
        }
    }
}
