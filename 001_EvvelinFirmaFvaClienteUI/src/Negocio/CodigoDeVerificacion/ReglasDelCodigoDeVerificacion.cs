/*
 * Checks verification codes: whether a code should be validated at all, whether clipboard text is
 * empty, and whether a code is exactly six hexadecimal characters.
 */
using System;
using System.Text.RegularExpressions;

namespace Evvelin.Firma.Fva.Cliente.UI.Negocio.CodigoDeVerificacion
{
    static class ReglasDelCodigoDeVerificacion
    {
        public static Boolean DebeValidarElCodigoDeVerificacion(String elCodigoDeVerificacion)
        {
            return !string.IsNullOrEmpty(elCodigoDeVerificacion);
        }

        public static Boolean SeEncuentraVacioElTextoDelPotapapeles(String elTextoDelPortapapeles)
        {
            return string.IsNullOrEmpty(elTextoDelPortapapeles);
        }

        public static Boolean ElCodigoDeVerificacionCumpleConLaLongitud(String elCodigoDeVerificacion)
        {
            // A null code throws here, unlike the two null-checking rules above.
            return elCodigoDeVerificacion.Length == 6;
        }

        public static Boolean ElCodigoDeVerificacionTieneCaracteresValidos(String elCodigoDeVerificacion)
        {
            // Accepts hex digits in either case, and the + makes an empty string fail, so "0a1B9f"
            // passes and "0a1g9f" fails.
            var  expresion = "^[a-fA-F0-9]+$";
            var reg = new Regex(expresion);
            var Match = reg.Match(elCodigoDeVerificacion);
            return Match.Success;
        }
    }
}
