/*
 * Parses a certificate subject distinguished name, given as text, into country, organization,
 * unit, common name, serial number, surname and given name. The constructor parses at once: it
 * splits on commas and matches each trimmed field by its attribute prefix including the equals
 * sign, so matching is exact and case-sensitive. Attributes not listed are ignored, and properties
 * with no matching field stay null.
 */
using System;

namespace Evvelin.Firma.Fva.Cliente.UI.Firmador
{
    [Serializable]
    public class Sujeto
    {
        private const string SimboloEqual = "=";
        private const string SimboloSeparator = ",";

        private const string SimboloCountry = "C";
        private const string SimboloOrganization = "O";
        private const string SimboloOrganizationUnit = "OU";
        private const string SimboloCommonName = "CN";
        /// <summary>
        /// Both the object identifier form and the SERIALNUMBER text form fill NumeroSerial;
        /// whichever appears later in the subject wins.
        /// </summary>
        private const string SimboloSerialNumber = "OID.2.5.4.5";
        private const string SimboloSerialNumberTexto = "SERIALNUMBER";
        private const string SimboloSurname = "SN";
        private const string SimboloGivenName = "G";
        private const string SimboloGuion = "-";

        public string Pais { get; set; }

        public string Organizacion { get; set; }

        public string UnidadOrganizacional { get; set; }

        public string NombreComun { get; set; }

        public string NumeroSerial { get; set; }

        public string Apellidos { get; set; }

        public string Nombre { get; set; }

        /// <summary>
        /// A null subject throws on Split; an empty one yields a single empty field and leaves
        /// every property null.
        /// </summary>
        public Sujeto(string subjectAsn1)
        {
            AnalizarGramaticalmente(subjectAsn1);
        }

        private void AnalizarGramaticalmente(string sujetoCompleto)
        {
            // Splitting on every comma also splits values that contain commas: "O=Uno, Dos" gives
            // Organizacion "Uno" plus a field "Dos" that matches nothing.
            string[] listaDeCampos = sujetoCompleto.Split(SimboloSeparator.ToCharArray());
            Int32 elUltimo = listaDeCampos.Length - 1;

            for (int i = 0; i <= elUltimo; i++)
            {
                string campo = listaDeCampos[i].Trim();

                // Each prefix includes the equals sign, so "CN=" never matches "C=" and "OU="
                // never matches "O="; the order of these checks does not change the result.
                if (campo.StartsWith(SimboloCommonName + SimboloEqual))
                {
                    // The value is everything after the first equals sign, trimmed: "CN= A=B "
                    // gives "A=B". A repeated attribute overwrites the earlier one.
                    NombreComun = campo.Substring(campo.IndexOf(SimboloEqual) + 1).Trim();
                }
                else if (campo.StartsWith(SimboloCountry + SimboloEqual))
                {
                    Pais = campo.Substring(campo.IndexOf(SimboloEqual) + 1).Trim();
                }
                else if (campo.StartsWith(SimboloOrganization + SimboloEqual))
                {
                    Organizacion = campo.Substring(campo.IndexOf(SimboloEqual) + 1).Trim();
                }
                else if (campo.StartsWith(SimboloOrganizationUnit + SimboloEqual))
                {
                    UnidadOrganizacional = campo.Substring(campo.IndexOf(SimboloEqual) + 1).Trim();
                }
                else if (campo.StartsWith(SimboloSurname + SimboloEqual))
                {
                    Apellidos = campo.Substring(campo.IndexOf(SimboloEqual) + 1).Trim();
                }
                else if (campo.StartsWith(SimboloSerialNumber + SimboloEqual))
                {
                    NumeroSerial = campo.Substring(campo.IndexOf(SimboloEqual) + 1).Trim();
                }
                else if (campo.StartsWith(SimboloSerialNumberTexto + SimboloEqual))
                {
                    NumeroSerial = campo.Substring(campo.IndexOf(SimboloEqual) + 1).Trim();
                }
                else if (campo.StartsWith(SimboloGivenName + SimboloEqual))
                {
                    Nombre = campo.Substring(campo.IndexOf(SimboloEqual) + 1).Trim();
                }
            }
        }
    }
}
