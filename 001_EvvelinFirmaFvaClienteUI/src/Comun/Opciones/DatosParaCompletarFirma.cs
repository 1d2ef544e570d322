namespace Evvelin.Firma.Fva.Cliente.UI.Comun.Opciones
{
    /// <summary>
    /// The outcome of signing a service's hash with the card, for a request with an id.
    /// </summary>
    public class DatosParaCompletarFirma
    {
        public bool FueExitosa { get; set; }

        public int CodigoDeError { get; set; }

        /// <summary>
        /// Base64.
        /// </summary>
        public string HashFirmado { get; set; }

        public int IdSolicitud { get; set; }
    }

    /// <summary>
    /// The same outcome for a request that carries no id.
    /// </summary>
    public class DatosParaCompletarFirmaSinIdSolicitud
    {
        public bool FueExitosa { get; set; }

        public int CodigoDeError { get; set; }

        public string HashFirmado { get; set; }
    }

    /// <summary>
    /// The phone shown to the user: brand, model and name.
    /// </summary>
    public class DatosDispositivoMovil
    {
        public string Marca { get; set; }

        public string Modelo { get; set; }

        public string Nombre { get; set; }
    }
}
