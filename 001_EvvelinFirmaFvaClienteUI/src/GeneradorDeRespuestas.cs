/*
 * Builds the ResultadoDeFirma sent back for a signing request. A rejection carries the given error
 * code with both hashes empty. A success fixes the error code at 0 and carries both signed hashes
 * as Base64 text.
 */
using System;
using Evvelin.Firma.Fva.Cliente.UI.Comun;

namespace Evvelin.Firma.Fva.Cliente.UI
{
    public static class GeneradorDeRespuestas
    {
        public static ResultadoDeFirma ConstruyaLaRespuestaConRechazo(string elCodigoDeVerificacion, int elCodigoDeError, int elIdDelaSolicitud)
        {
            // Both hashes are empty strings, not null, so callers reading a rejection still get
            // non-null values.
            return new ResultadoDeFirma { CodigoDeVerificacion = elCodigoDeVerificacion, CodigoDeError = elCodigoDeError, HashFirmadoDocumento = string.Empty, HashFirmadoResumen = string.Empty, IdDelaSolicitud = elIdDelaSolicitud };
        }

        public static ResultadoDeFirma ConstruyaLaRespuestaCorrecta(string elCodigoDeVerificacion, RespuestaDelFirmador laRespuestaDelFirmador, int elIdDelaSolicitud)
        {
            // Convert.ToBase64String throws on a null byte array, so both hash arrays from the
            // signer must be set.
            return new ResultadoDeFirma { CodigoDeVerificacion = elCodigoDeVerificacion, HashFirmadoDocumento = Convert.ToBase64String(laRespuestaDelFirmador.HashFirmadoDocumento), HashFirmadoResumen = Convert.ToBase64String(laRespuestaDelFirmador.HashFirmadoResumen), CodigoDeError = 0, IdDelaSolicitud = elIdDelaSolicitud };
        }
    }
}
