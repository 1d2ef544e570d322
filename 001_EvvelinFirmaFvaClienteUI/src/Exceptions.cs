/*
 * Two exception types that add no state; each passes an optional message and inner exception to
 * Exception, so handlers can tell failures apart by type.
 */
using System;

namespace Evvelin.Firma.Fva.Cliente.UI
{
    public class ProblemasAlCargarPkcs11Exception : Exception
    {
        public ProblemasAlCargarPkcs11Exception() : base()
        {
        }

        /// <summary>
        /// Passing ex keeps the original failure as InnerException.
        /// </summary>
        public ProblemasAlCargarPkcs11Exception(string elMensaje, Exception ex) : base (elMensaje, ex)
        {
        }
    }

    public class ProblemasAlConectarException : Exception
    {
        public ProblemasAlConectarException() : base()
        {
        }

        public ProblemasAlConectarException(string elMensaje, Exception ex) : base(elMensaje, ex)
        {
        }
    }
}
