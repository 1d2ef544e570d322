/*
 * Outcome of a signing attempt: the signed bytes (null on the failure paths Firmador builds), an
 * ExcepcionEnFirmador whose category is Ninguna on success, and the card's remaining PIN attempts,
 * which only the int? constructor sets. Every constructor fills ExcepcionEnFirmador, so a freshly
 * built result can be read without a null check.
 */
using System;

namespace Evvelin.Firma.Fva.Cliente.UI.Firmador

{
    [System.Serializable()]
    public class ResultadoDeFirma
    {
        public byte[] HashFirmado { get; set; }

        public ExcepcionEnFirmador ExcepcionEnFirmador { get; set; }

        public int? CantidadDeIntentosRestantes { get; set; }

        public ResultadoDeFirma()
        {

            HashFirmado = null;

            ExcepcionEnFirmador = new ExcepcionEnFirmador();

        }

        public ResultadoDeFirma(byte[] elHashFirmado, TipoExcepcion elTipoExcepcion)
        {
            HashFirmado = elHashFirmado;
            ExcepcionEnFirmador = new ExcepcionEnFirmador(elTipoExcepcion, new System.Exception());
        }

        public ResultadoDeFirma(byte[] elHashFirmado, TipoExcepcion elTipoExcepcion, Exception laExcepcion)
        {
            HashFirmado = elHashFirmado;
            ExcepcionEnFirmador = new ExcepcionEnFirmador(elTipoExcepcion, laExcepcion);
        }

        public ResultadoDeFirma(byte[] elHashFirmado, TipoExcepcion elTipoExcepcion, int? CantidadDeIntentosRestantes)
        {
            HashFirmado = elHashFirmado;
            ExcepcionEnFirmador = new ExcepcionEnFirmador(elTipoExcepcion, new System.Exception());
            this.CantidadDeIntentosRestantes = CantidadDeIntentosRestantes;
        }

    }
}
