/*
 * Signs base64 hashes with the session's signing certificate through the shared signer instance,
 * passing the PIN instead of prompting for it. The two-hash path signs the document hash first and
 * the summary hash only if the first succeeds. It returns both signed values, or an error code
 * from the first failure. The single-hash path signs one hash and maps the result the same way.
 * Exception type Ninguna means success. A wrong PIN carries the remaining attempt count, a blocked
 * PIN gets its own code, and any other type becomes ProblemasAlFirmar.
 */
using Evvelin.Firma.Fva.Cliente.UI.Comun;
using Evvelin.Firma.Fva.Cliente.UI.Firmador;
using ResultadoDeFirma = Evvelin.Firma.Fva.Cliente.UI.Firmador.ResultadoDeFirma;

namespace Evvelin.Firma.Fva.Cliente.UI
{
    public class FirmadorDigital
    {
        public RespuestaDelFirmador FirmeSinSolicitarElPin(SolicitudDeFirma laSolicitudDeFirma, string elPin)
        {
            ResultadoDeFirma elResultadoDelaFirmaDelDocumento = FirmeElHash(laSolicitudDeFirma.HashAFirmarDocumento, elPin);
            RespuestaDelFirmador laRespuesta;
            // The summary hash is attempted only after the document hash succeeds, so a rejected
            // PIN goes to the signer once per call, not twice.
            if (LaFirmaFueExitosa(elResultadoDelaFirmaDelDocumento))
            {
                laRespuesta = FirmeElHashDelResumen(laSolicitudDeFirma, elPin, elResultadoDelaFirmaDelDocumento);
            }
            else
            {
                laRespuesta = ConstruyaLaRespuestaConRechazo(elResultadoDelaFirmaDelDocumento);
            }
            return laRespuesta;
        }

        private RespuestaDelFirmador FirmeElHashDelResumen(SolicitudDeFirma laSolicitudDeFirma, string elPin, ResultadoDeFirma elResultadoDelaFirmaDelDocumento)
        {
            ResultadoDeFirma elResultadoDelaFirmaDelResumen = FirmeElHash(laSolicitudDeFirma.HashAFirmarResumen, elPin);
            RespuestaDelFirmador laRespuesta;
            if (LaFirmaFueExitosa(elResultadoDelaFirmaDelResumen))
            {
                // Both signed hashes are returned together. If the summary fails, the already
                // signed document hash is dropped and only the summary's error is reported.
                laRespuesta = ConstruyaLaRespuestaCorrecta(elResultadoDelaFirmaDelDocumento.HashFirmado, elResultadoDelaFirmaDelResumen.HashFirmado);
            }
            else
            {
                laRespuesta = ConstruyaLaRespuestaConRechazo(elResultadoDelaFirmaDelResumen);
            }

            return laRespuesta;
        }
        
        private RespuestaDelFirmador ConstruyaLaRespuestaConRechazo(ResultadoDeFirma elResultadoDelaFirma)
        {
            // Only PinIncorrecto copies the remaining attempts, for example 2 left after a wrong
            // PIN. PinBloqueado and every other type leave that property unset.
            var elTipoDeExcepcion = elResultadoDelaFirma.ExcepcionEnFirmador.TipoExcepcion;
            RespuestaDelFirmador laRespuesta;
            switch (elTipoDeExcepcion)
            {
                case TipoExcepcion.PinIncorrecto:
                    laRespuesta = ConstruyaLaRespuestaConRechazo(CodigoDeError.PinIncorrecto);
                    laRespuesta.CantidadDeIntentosRestantes = elResultadoDelaFirma.CantidadDeIntentosRestantes;
                    break;
                case TipoExcepcion.PinBloqueado:
                    laRespuesta = ConstruyaLaRespuestaConRechazo(CodigoDeError.PinBloqueado);
                    break;
                default:
                    laRespuesta = ConstruyaLaRespuestaConRechazo(CodigoDeError.ProblemasAlFirmar);
                    break;
            }

            return laRespuesta;
        }

        private bool LaFirmaFueExitosa(ResultadoDeFirma elResultadoDelaFirmaDelDocumento)
        {
            // ExcepcionEnFirmador is read without a null check, so every signer result must carry
            // an exception object, with Ninguna on success.
            return elResultadoDelaFirmaDelDocumento.ExcepcionEnFirmador.TipoExcepcion == TipoExcepcion.Ninguna;
        }

        private ResultadoDeFirma FirmeElHash(string hashAFirmar, string elPin)
        {
            DatosParaFirmar losDatosParaFirmar = ConstruyaLosDatosParaFirmar(hashAFirmar);
            return Firmador.Firmador.Instancia.FirmeSinSolicitarElPin(losDatosParaFirmar, elPin);
        }

        private DatosParaFirmar ConstruyaLosDatosParaFirmar(string elHashAFirmar)
        {
            // The hash arrives as base64 and is decoded here. A malformed string makes
            // Convert.FromBase64String throw FormatException, which these methods do not catch.
            // The declared algorithm is SHA256, whose digest is 32 bytes, or 44 base64 characters.
            return new DatosParaFirmar()
            {
                Algoritmo = AlgoritmosDeHash.SHA256,
                HashAFirmar = System.Convert.FromBase64String(elHashAFirmar),
                CertificadoDelFirmante = Sesion.Instancia.CertificadoDeFirma
            };
        }

        private RespuestaDelFirmador ConstruyaLaRespuestaCorrecta(byte[] elHashFirmadoDelDocumento, byte[] elHashFirmadoDelResumen)
        {
            return new RespuestaDelFirmador()
            {
                HashFirmadoDocumento = elHashFirmadoDelDocumento,
                HashFirmadoResumen = elHashFirmadoDelResumen
            };
        }

        private RespuestaDelFirmador ConstruyaLaRespuestaConRechazo(CodigoDeError elCodigoDeError)
        {
            return new RespuestaDelFirmador()
            {
                CodigoDeError = elCodigoDeError,
            };
        }

        public RespuestaDeLaFirma FirmeElHashSinSolicitarElPin(string elHashAFirmar, string elPin)
        {
            var losDatosParaFirmar = ConstruyaLosDatosParaFirmar(elHashAFirmar);

            var elResultado = Firmador.Firmador.Instancia.FirmeSinSolicitarElPin(losDatosParaFirmar, elPin);

            return ConstruyaLaRespuesta(elResultado);
        }

        private RespuestaDeLaFirma ConstruyaLaRespuesta(ResultadoDeFirma elResultado)
        {
            RespuestaDeLaFirma laRespuesta;
            // Uses the same mapping as the two-hash rejection path, but builds a
            // RespuestaDeLaFirma holding a single signed hash.
            switch (elResultado.ExcepcionEnFirmador.TipoExcepcion)
            {
                case TipoExcepcion.Ninguna:
                    laRespuesta = new RespuestaDeLaFirma {HashFirmado = elResultado.HashFirmado};
                    break;
                case TipoExcepcion.PinIncorrecto:
                    laRespuesta = new RespuestaDeLaFirma()
                        {CodigoDeError = CodigoDeError.PinIncorrecto, CantidadDeIntentosRestantes = elResultado.CantidadDeIntentosRestantes};
                    break;
                case TipoExcepcion.PinBloqueado:
                    laRespuesta = new RespuestaDeLaFirma {CodigoDeError = CodigoDeError.PinBloqueado};
                    break;
                default:
                    laRespuesta = new RespuestaDeLaFirma {CodigoDeError = CodigoDeError.ProblemasAlFirmar};
                    break;
            }

            return laRespuesta;
        }
    }
}
