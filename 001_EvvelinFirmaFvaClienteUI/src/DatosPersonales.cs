namespace Evvelin.Firma.Fva.Cliente.UI
{
    /// <summary>
    /// The subscriber as the authentication certificate names them.
    /// </summary>
    public class DatosPersonales
    {
        public string Nombre { get; set; }

        public string Identificacion { get; set; }
    }
}
