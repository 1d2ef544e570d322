/*
 * Reports whether the PKCS#11 library lists at least one slot with a token present, that is, a
 * reader holding a card.
 */
using Net.Pkcs11Interop.Common;
using Net.Pkcs11Interop.HighLevelAPI;

namespace Evvelin.Firma.Fva.Cliente.UI.Firmador
{
    internal sealed class LectorConTarjeta
    {
        public static bool HayLectoresConectados(IPkcs11Library elInteropPKCS11)
        {
            var elListadoDeLectores = elInteropPKCS11.GetSlotList(SlotsType.WithTokenPresent);
            return elListadoDeLectores.Count != 0;
        }
    }
}
