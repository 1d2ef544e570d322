/*
 * Wraps one smart card reader, identified by its reader name, around a Winscard Invocador.
 * Insertion events from the Invocador are re-raised as TarjetaInsertada with the reader name.
 * Monitoring starts only after MonitoreeLasTarjetas is called. The finalizer stops the events and
 * disconnects.
 */
using System.Security.Cryptography.X509Certificates;

namespace Evvelin.Firma.Fva.Cliente.UI
{
    public class Lector
    {
        private Interops.Winscard.Invocador elInvocador;
        private string elId;

        public string Id {
            get { return elId; }
        }

        public delegate void TarjetaInsertadaEventHandler(string elLector);
        public event TarjetaInsertadaEventHandler TarjetaInsertada;

        public Comun.Tarjeta Tarjeta { get; set; }

        public Lector(string elId)
        {
            this.elId = elId;
            elInvocador = new Interops.Winscard.Invocador();      // Inicialización con el monitoreo de inserción de tarjetas
            // The handler is attached here, but no events arrive until StartCardEvents is called
            // with this reader's id.
            elInvocador.OnCardInserted += new Interops.Winscard.CardEvents.CardInsertedEventHandler(ManejeLaInsercionDeTarjeta);
        }

        ~Lector()
        {
            // Disconnect uses DISCONNECT.Leave, so the card is left as it is when the reader
            // object is collected.
            if (elInvocador != null)
            {
                elInvocador.StopCardEvents(); 
                elInvocador.Disconnect(Interops.Winscard.DISCONNECT.Leave);
            }
        }

        public void DetengaElMonitoreoDeTarjetas()
        {
            elInvocador.StopCardEvents();
        }

        public void MonitoreeLasTarjetas()
        {
            elInvocador.StartCardEvents(elId);
        }

        private void ManejeLaInsercionDeTarjeta(string elLector) {
            // Copying the delegate to a local keeps a subscriber removed on another thread from
            // making the call hit null between the check and the invoke.
            TarjetaInsertadaEventHandler vector = TarjetaInsertada;
            if (vector != null) {
                vector(elLector);
            }
        }
    }
}
