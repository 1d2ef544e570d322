/*
 * Delegate signatures for card insertion and removal, each receiving the reader's name.
 */
namespace Evvelin.Firma.Fva.Cliente.UI.Interops.Winscard
{
    public class CardEvents
    {
        public delegate void CardInsertedEventHandler(string lector);

        public delegate void CardRemovedEventHandler(string lector);
    }
}
