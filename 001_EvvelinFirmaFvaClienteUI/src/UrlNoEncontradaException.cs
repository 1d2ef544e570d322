/*
 * Exception with no members of its own beyond a parameterless and a message constructor.
 */
using System;

namespace Evvelin.Firma.Fva.Cliente.UI
{
    public class UrlNoEncontradaException : Exception
    {

        public UrlNoEncontradaException() : base()
        {
        }

        public UrlNoEncontradaException(string elMensaje) : base(elMensaje)
        {
        }
    }
}
