/*
 * Builds the completion payload for a request signed through the document-signing option. The
 * success form includes the signed hash and the failure form includes the caller's error code,
 * both keyed by the request id.
 */
#pragma warning disable
using System;
using Evvelin.Firma.Fva.Cliente.UI.Comun.Opciones;
using Microsoft.VisualBasic.CompilerServices;
using Microsoft.VisualBasic;

namespace Evvelin.Firma.Fva.Cliente.UI.Tray.Opciones.FirmarDocumentos
{
    public static class Mapeador
    {
        public static DatosParaCompletarFirma MapeeLosDatosParaCompletarLaSolicitudSinError(byte[] elHashFirmado, int elIdSolicitud)
        {
            // Code 1 marks success, and the hash goes out in Base64, so the bytes {1,2,3} become
            // "AQID".
            return new DatosParaCompletarFirma
            {
                FueExitosa = true,
                CodigoDeError = 1,
                HashFirmado = Convert.ToBase64String(elHashFirmado),
                IdSolicitud = elIdSolicitud
            };
        }
        public static DatosParaCompletarFirma MapeeLosDatosParaCompletarLaSolicitudConError(int elCodigoDeError, int elIdSolicitud)
        {
            return new DatosParaCompletarFirma
            {
                FueExitosa = false,
                CodigoDeError = elCodigoDeError,
                IdSolicitud = elIdSolicitud
            };
        }
    }
}
