namespace Evvelin.Firma.Fva.Cliente.UI.Configuracion.Seguimiento
{
    /// <summary>
    /// Held by the tray's "Configuración" option; the option reads and saves the settings through
    /// Configuracion.Repositorio and asks nothing of this coordinator.
    /// </summary>
    public class Coordinador
    {
    }
}
