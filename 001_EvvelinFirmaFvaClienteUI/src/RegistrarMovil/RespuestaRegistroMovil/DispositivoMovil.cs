using System;

namespace Evvelin.Firma.Fva.Cliente.UI.RegistrarMovil.RespuestaRegistroMovil
{
    /// <summary>
    /// One entry in the device list; IdDispositivoMovil is the value passed back to
    /// ObtengaLaInformacion. The pre-registration date and its expiry are shown in the list.
    /// </summary>
    public class DispositivoMovil
    {
        public string Marca { get; set; }

        public string Modelo { get; set; }

        public string Nombre { get; set; }

        public DateTime FechaDelPreregistro { get; set; }

        public DateTime FechaDelPreregistroVencimiento { get; set; }

        public int IdDispositivoMovil { get; set; }
    }
}
