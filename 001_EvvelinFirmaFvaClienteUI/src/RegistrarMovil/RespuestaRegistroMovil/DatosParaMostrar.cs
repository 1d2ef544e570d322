/*
 * Details of one device, as returned by ObtengaLaInformacion: model, brand, name, a new token and
 * a success flag.
 */
namespace Evvelin.Firma.Fva.Cliente.UI.RegistrarMovil.RespuestaRegistroMovil
{
    public class DatosParaMostrar
    {
        public string Modelo { get; set; }

        public string Marca { get; set; }

        public string Nombre { get; set; }

        public string NuevoToken { get; set; }

        public bool FueExitosa { get; set; }
    }
}
