using System.Security.Cryptography.X509Certificates;

namespace Evvelin.Firma.Fva.Cliente.UI.Controladores
{
    /// <summary>
    /// Reglas sobre los certificados que trae una tarjeta.
    /// </summary>
    public class Tarjetas
    {
        /// <summary>
        /// Un certificado es de confianza cuando su cadena llega a una raíz de confianza del usuario
        /// o de la máquina (las que instala InstaladorDeCertificados) y está vigente. No se consulta
        /// la revocación: la validación del estado del certificado la hace el servicio.
        /// </summary>
        public bool ElCertificadoEsDeConfianza(X509Certificate2 elCertificado)
        {
            using (X509Chain laCadena = new X509Chain())
            {
                laCadena.ChainPolicy.RevocationMode = X509RevocationMode.NoCheck;
                return laCadena.Build(elCertificado);
            }
        }
    }
}
