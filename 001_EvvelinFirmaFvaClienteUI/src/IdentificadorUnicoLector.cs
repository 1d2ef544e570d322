/*
 * Pairs a Descripcion text with an IdLector string; the constructor sets both, and the public
 * setters allow later changes.
 */
namespace Evvelin.Firma.Fva.Cliente.UI
{
    public class IdentificadorUnicoLector
    {
        public string Descripcion { get; set; }
        public string IdLector { get; set; }
        public IdentificadorUnicoLector(string laDescripcion, string elIdlector)
        {
            this.Descripcion = laDescripcion;
            this.IdLector = elIdlector;
        }
    }
}
