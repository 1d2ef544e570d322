/*
 * Builds the payloads sent back when a mobile PIN-unlock request finishes, and maps the device
 * details shown to the user. Each outcome has two overloads. The one with a request id yields
 * DatosParaCompletarFirma, and the one without yields DatosParaCompletarFirmaSinIdSolicitud.
 * Overload resolution picks between them by argument count. Failure codes are meant to come from
 * the nested CausasDeError constants.
 */
#pragma warning disable
using System;
using Evvelin.Firma.Fva.Cliente.UI.Comun.Opciones;
using Evvelin.Firma.Fva.Cliente.UI.DesbloqueoPinMovil;
using RespuestaDesbloqueoPinMovil = Evvelin.Firma.Fva.Cliente.UI.DesbloqueoPinMovil.RespuestaDesbloqueoPinMovil;
using Microsoft.VisualBasic.CompilerServices;
using Microsoft.VisualBasic;

namespace Evvelin.Firma.Fva.Cliente.UI.Tray.Opciones.DesbloqueoPinMovil
{
    public static class Mapeador
    {
        /// <summary>
        /// Error codes sent when the request is completed without a signature; the same numbers
        /// the mobile registration chain sends.
        /// </summary>
        public static class CausasDeError
        {
            /// <summary>
            /// The success factories below use code 1, which none of these four values shares.
            /// </summary>
            public const int CanceloElUsuario = 2;
            public const int NoPuedeDesbloquearPorBloqueoPIN = 3;
            public const int TiempoExpiro = 4;
            public const int ErrorEnElProcesoDeFirmade = 5;
        }

        public static DatosParaCompletarFirma MapeeLosDatosParaCompletarLaSolicitudSinError(byte[] elHashFirmado, int elIdSolicitud)
        {
            // The signed hash is Base64-encoded for the payload, so the bytes {1,2,3} give "AQID",
            // and FueExitosa together with code 1 marks success.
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
            // No HashFirmado is set on failure, so it stays as the type initializes it.
            return new DatosParaCompletarFirma
            {
                FueExitosa = false,
                CodigoDeError = elCodigoDeError,
                IdSolicitud = elIdSolicitud
            };
        }

        /// <summary>
        /// This is the same success mapping without a request id, for completions that don't carry
        /// one.
        /// </summary>
        public static DatosParaCompletarFirmaSinIdSolicitud MapeeLosDatosParaCompletarLaSolicitudSinError(byte[] elHashFirmado)
        {
            return new DatosParaCompletarFirmaSinIdSolicitud
            {
                FueExitosa = true,
                CodigoDeError = 1,
                HashFirmado = Convert.ToBase64String(elHashFirmado)
            };
        }
        /// <summary>
        /// Pass one of the CausasDeError values; TiempoExpiro, for example, gives CodigoDeError 4.
        /// </summary>
        public static DatosParaCompletarFirmaSinIdSolicitud MapeeLosDatosParaCompletarLaSolicitudConError(int elCodigoDeError)
        {
            return new DatosParaCompletarFirmaSinIdSolicitud
            {
                FueExitosa = false,
                CodigoDeError = elCodigoDeError
            };
        }
        public static DatosDispositivoMovil MapeeLosDatosDelDispositivo(RespuestaDesbloqueoPinMovil.DatosParaMostrar losDatosParaMostrar)
        {
            // Only the brand, model and name are copied from the unlock response, and a null
            // argument throws on the first property read.
            return new DatosDispositivoMovil
            {
                Marca = losDatosParaMostrar.Marca,
                Modelo = losDatosParaMostrar.Modelo,
                Nombre = losDatosParaMostrar.Nombre
            };
        }


    }
}
