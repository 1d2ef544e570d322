using System.Collections.Generic;

namespace Evvelin.Firma.Fva.Cliente.UI.Interops.PKCS_11
{
    /// <summary>
    /// Outcome of deleting certificates from the card; CertificadosBorrados is only meaningful when
    /// FueExitoso is true.
    /// </summary>
    public class ResultadoAlBorrarLosCertificados
    {
        public CodigoDeError CodigoDeError { get; set; }

        public bool FueExitoso { get; set; }

        /// <summary>
        /// Nullable because the remaining attempt count may not be reported.
        /// </summary>
        public int? CantidadDeIntentosRestantes { get; set; }

        /// <summary>
        /// Es Válido si el contenido de la lista es exitoso. Borraron los certificados
        /// </summary>
        public List<byte[]> CertificadosBorrados { get; set; }
    }
}
