/*
 * Builds completion payloads for signatures made during mobile registration, and maps the
 * registration response's device data for display. Success and failure each have an overload with
 * a request id and one without, and the two families return different types. Success payloads
 * carry code 1 and a Base64 hash, while failure payloads carry only the given code.
 */
#pragma warning disable
using System;
using Evvelin.Firma.Fva.Cliente.UI.Comun.Opciones;
using Evvelin.Firma.Fva.Cliente.UI.RegistrarMovil;
using RespuestaRegistroMovil = Evvelin.Firma.Fva.Cliente.UI.RegistrarMovil.RespuestaRegistroMovil;
using Microsoft.VisualBasic.CompilerServices;
using Microsoft.VisualBasic;

namespace Evvelin.Firma.Fva.Cliente.UI.Tray.Opciones.RegistroMovil
{
    public static class Mapeador
    {
        public static DatosParaCompletarFirma MapeeLosDatosParaCompletarLaSolicitudSinError(byte[] elHashFirmado, int elIdSolicitud)
        {
            // The signed bytes are Base64-encoded, so {1,2,3} becomes "AQID", and a null array
            // makes Convert.ToBase64String throw.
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
            // HashFirmado is left unset on failure, and the code passes through unchanged.
            return new DatosParaCompletarFirma
            {
                FueExitosa = false,
                CodigoDeError = elCodigoDeError,
                IdSolicitud = elIdSolicitud
            };
        }

        public static DatosParaCompletarFirmaSinIdSolicitud MapeeLosDatosParaCompletarLaSolicitudSinError(byte[] elHashFirmado)
        {
            // This is the success payload for completions without a request id, and it still uses
            // code 1.
            return new DatosParaCompletarFirmaSinIdSolicitud
            {
                FueExitosa = true,
                CodigoDeError = 1,
                HashFirmado = Convert.ToBase64String(elHashFirmado)
            };
        }
        public static DatosParaCompletarFirmaSinIdSolicitud MapeeLosDatosParaCompletarLaSolicitudConError(int elCodigoDeError)
        {
            return new DatosParaCompletarFirmaSinIdSolicitud
            {
                FueExitosa = false,
                CodigoDeError = elCodigoDeError
            };
        }
        public static DatosDispositivoMovil MapeeLosDatosDelDispositivo(RespuestaRegistroMovil.DatosParaMostrar losDatosParaMostrar)
        {
            // Brand, model and name are copied field by field from the registration response, and
            // nothing else is carried over.
            return new DatosDispositivoMovil
            {
                Marca = losDatosParaMostrar.Marca,
                Modelo = losDatosParaMostrar.Modelo,
                Nombre = losDatosParaMostrar.Nombre
            };
        }


    }
}
