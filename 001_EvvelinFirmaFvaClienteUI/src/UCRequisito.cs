/*
 * Builds a requirement row whose label text and accessible description both come from the
 * constructor argument.
 */
namespace Evvelin.Firma.Fva.Cliente.UI
{
    public partial class UCRequisito
    {
        public UCRequisito(string elTexto)
        {
            // Llamada necesaria para el diseñador.
            InitializeComponent();

            lblRequisito.Text = elTexto;
            AccessibleDescription = elTexto;
        }
    }
}
