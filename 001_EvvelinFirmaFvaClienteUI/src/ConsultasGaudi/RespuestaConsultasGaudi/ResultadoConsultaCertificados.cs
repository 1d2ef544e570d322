using System.Collections.Generic;

namespace Evvelin.Firma.Fva.Cliente.UI.ConsultasGaudi.RespuestaConsultasGaudi
{
    /// <summary>
    /// CertificadosAInstalar may be null when FueExitoso is false.
    /// </summary>
    public class ResultadoConsultaCertificados
    {
        public bool FueExitoso { get; set; }

        public List<CertificadoAInstalar> CertificadosAInstalar { get; set; }
    }

    /// <summary>
    /// One certificate, base64 of its DER bytes, and the StoreName value of the user's store it
    /// goes into.
    /// </summary>
    public class CertificadoAInstalar
    {
        public string Certificado { get; set; }

        public int Store { get; set; }
    }
}
