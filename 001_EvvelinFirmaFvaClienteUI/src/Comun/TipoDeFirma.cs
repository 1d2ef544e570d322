/*
 * Signature kinds Xades, PADes and Xades for authentication, numbered 1 to 3.
 */
namespace Evvelin.Firma.Fva.Cliente.UI.Comun
{
    public enum TipoDeFirma
    {
        Xades = 1,
        PADes = 2,
        XadesAutenticacion = 3
    }
}
