/*
 * Document signature formats; Comun.TipoDeFirma uses the same name, so code that imports both
 * namespaces must qualify it.
 */
namespace Evvelin.Firma.Fva.Cliente.UI.Comun.Opciones
{
    public enum TipoDeFirma
    {
        PAdES = 1,
        OOXML = 2,
        ODF = 3
    }
}
