/*
 * Holds one X.509 certificate in a settable property.
 */
using System.Security.Cryptography.X509Certificates;

namespace Evvelin.Firma.Fva.Cliente.UI
{
		public class Certificado
		{
				public X509Certificate2 X509Certificado { get; set; }
		}
}
