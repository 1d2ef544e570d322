using System.Windows.Forms;
using Evvelin.Firma.Fva.Cliente.UI;
using Xunit;

namespace Tests.Agente
{
    /// <summary>
    /// The agent's fixed-size forms as Mono scales them by their font: with the fonts .ci/run installs
    /// (stubs/fuentes) they keep their designed size, and their buttons stay inside it. And a toast under
    /// a modal window, which Mono disables.
    /// </summary>
    public class VentanasTests
    {
        [Fact]
        public void BorrarCertificadosMuestraSusBotonesDentroDeSuTamanoFijo()
        {
            using (var laVentana = new BorrarCertificados(null))
            {
                Assert.All(new[] { laVentana.btnAceptar, laVentana.btnCancelar }, b =>
                    Assert.True(b.Right <= laVentana.MaximumSize.Width && b.Bottom <= laVentana.MaximumSize.Height, b.Name + " " + b.Bounds));
            }
        }

        [Fact]
        public void UnAvisoSeCierraASuTiempoAunqueUnaVentanaModalLoDeshabilite()
        {
            var elAviso = new NotificacionToast();
            elAviso.Show();
            using (var laModal = new Form())
            {
                var elReloj = new Timer { Interval = 6000 };
                elReloj.Tick += (s, e) => { elReloj.Stop(); laModal.Close(); };
                laModal.Shown += (s, e) => elReloj.Start();
                laModal.ShowDialog();
            }
            Assert.True(elAviso.IsDisposed);
        }
    }
}
