namespace Evvelin.Firma.Fva.Cliente.UI.RegistrarMovil.RespuestaRegistroMovil
{
    /// <summary>
    /// One entry in the device list; IdDispositivoMovil is the value passed back to
    /// ObtengaLaInformacion.
    /// </summary>
    public class DispositivoMovil
    {
        public string Marca { get; set; }

        public string Modelo { get; set; }

        public string Nombre { get; set; }

        public int IdDispositivoMovil { get; set; }
    }
}
