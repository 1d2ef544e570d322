using System;

namespace Evvelin.Firma.Fva.Cliente.UI
{
    /// <summary>
    /// No card reader is connected.
    /// </summary>
    public class SinLectoresException : Exception
    {
        public SinLectoresException() : base()
        {
        }

        public SinLectoresException(string elMensaje) : base(elMensaje)
        {
        }
    }
}
