using System;

namespace Evvelin.Firma.Fva.Cliente.UI.RegistrarMovil.RespuestaRegistroMovil
{
    /// <summary>
    /// One device waiting to be registered, with the date of its pre-registration and when that
    /// pre-registration expires; IdDispositivoMovil is the value passed back to ObtengaLaInformacion.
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
