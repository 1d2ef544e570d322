/*
 * Supplies the fixed Spanish messages shown to the user when a verification code is rejected,
 * either because its format is wrong when typed or pasted, or because the clipboard is empty at
 * paste time.
 */
using System;

namespace Evvelin.Firma.Fva.Cliente.UI.Negocio.CodigoDeVerificacion
{
    static class MensajesParaElSuscriptor
    {
        public static String ObtengaElMensajeDeCodigoDeVerificacionFormatoNoCorrecto()
        {
            return "El código de verificación no posee el formato correcto.";
        }

        public static String ObtengaElMensajeDeCodigoDeVerificacionFormatoNoCorrectoAlPegar()
        {
            return "El código de verificación no se puede pegar porque no posee un formato correcto.";
        }
        public static String ObtengaElMensajeDePortapapelesVacioAlPegar()
        {
            return "El código de verificación no se puede pegar porque el portapapeles se encuentra vacío.";
        }
    }
}
