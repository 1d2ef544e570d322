using Evvelin.Firma.Fva.Cliente.UI.Comun;

namespace Evvelin.Firma.Fva.Cliente.UI
{
    /// <summary>
    /// Why the hub connection ended and the message to show for it; filled by the hub's
    /// disconnect calls and handed to the view with each state change.
    /// </summary>
    public class TipoDeDesconexion
    {
        public TipoDeDesconexionEnum tipoDeDesconexion;

        public string mensajeDesconexion;
    }
}
