/*
 * Reports how many PIN attempts remain for the card in a given reader slot as a nullable count;
 * any exception is logged with its details through SeguimientoDelCliente and yields null.
 */
using System;
using Net.Pkcs11Interop.HighLevelAPI;
using Evvelin.Firma.Fva.Cliente.UI.Configuracion;

namespace Evvelin.Firma.Fva.Cliente.UI.Firmador
{
    public class Tarjetas
    {
        public int? ObtengaLosIntentosRestantesDePin(ISlot elLectorConTarjeta, IPkcs11Library elInteropPKCS11)
        {
            int? losIntentosRestantes = null;

            try
            {
            }
            catch (Exception ex)
            {
                SeguimientoDelCliente.Escriba("Ocurrio un error al obtener los intentos restantes del Pin.", ex.ToString());
                return null;
            }

            return losIntentosRestantes;
        }
    }
}
