/*
 * Result of the device listing: success flag and the devices awaiting registration.
 */
using System.Collections.Generic;

namespace Evvelin.Firma.Fva.Cliente.UI.RegistrarMovil.RespuestaRegistroMovil
{
    public class RespuestaAlListar
    {
        public bool FueExitosa { get; set; }

        public List<DispositivoMovil> Dispositivos { get; set; }
    }
}
