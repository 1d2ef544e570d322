/*
 * Declares three delegate types for reader disconnection, card insertion and card removal, each
 * receiving the reader as a string.
 */
namespace Evvelin.Firma.Fva.Cliente.UI
{
    public class EventosDeLector
    {
        public delegate void LectorDesconectado(string lector);

        public delegate void TarjetaInsertadaEnLector(string lector);

        public delegate void TarjetaRetiradaDelLector(string lector);
    }
}
