/*
 * Holds a signing failure as data: a TipoExcepcion category plus the caught exception, kept in the
 * Excepcion property rather than InnerException. The parameterless constructor sets category
 * Ninguna and a new empty Exception.
 */
using System;

namespace Evvelin.Firma.Fva.Cliente.UI.Firmador
{
    public class ExcepcionEnFirmador : Exception
    {
        #region "Propiedades"

        public TipoExcepcion TipoExcepcion { get; set; }

        public Exception Excepcion { get; set; }
        #endregion

        #region "Constructores"

        public ExcepcionEnFirmador() : base()
        {
            TipoExcepcion = TipoExcepcion.Ninguna;
            Excepcion = new Exception();
        }

        public ExcepcionEnFirmador(TipoExcepcion elTipoExcepcion, Exception laExcepcion) : base()
        {
            TipoExcepcion = elTipoExcepcion;
            Excepcion = laExcepcion;
        }
        #endregion

    }
}
