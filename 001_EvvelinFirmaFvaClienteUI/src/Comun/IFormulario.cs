/*
 * Lets callers close a form through Cierrese without depending on the concrete window.
 */
namespace Evvelin.Firma.Fva.Cliente.UI.Comun
{
    public interface IFormulario
    {
        void Cierrese();
    }
}
