/*
 * Share mode for a smart-card connection: exclusive, shared or direct.
 */
namespace Evvelin.Firma.Fva.Cliente.UI
{
    public enum SHARE
    {
        Exclusive = 1,
        Shared = 2,
        Direct = 3,
    }
}
