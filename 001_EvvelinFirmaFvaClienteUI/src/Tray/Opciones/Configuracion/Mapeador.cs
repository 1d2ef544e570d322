/*
 * Builds the completion payload for a signing request from the configuration option. One factory
 * carries the signed hash and the other a failure code, and both are tied to the request id.
 */
#pragma warning disable
using System;
using Evvelin.Firma.Fva.Cliente.UI.Comun.Opciones;
using Microsoft.VisualBasic.CompilerServices;
using Microsoft.VisualBasic;

namespace Evvelin.Firma.Fva.Cliente.UI.Tray.Opciones.Configuracion
{
    public static class Mapeador
    {
        public static DatosParaCompletarFirma MapeeLosDatosParaCompletarLaSolicitudSinError(byte[] elHashFirmado, int elIdSolicitud)
        {
            // Success always carries code 1 and the signed bytes in Base64, so {1,2,3} becomes
            // "AQID"; a null array makes Convert.ToBase64String throw.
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
