using System;
using System.Drawing;
using System.Linq;
using System.Reflection;
using System.Windows.Forms;
using Evvelin.Firma.Fva.Cliente.UI;
using Xunit;

namespace Tests.Agente
{
    /// <summary>
    /// The agent's fixed-size forms as Mono scales them by their font: with the fonts .ci/run installs
    /// (stubs/fuentes) they keep their designed size, and their buttons stay inside it. A toast under
    /// a modal window, which Mono disables. The hub's requests, placed at the corner. And the console, shown again or closed by the window manager.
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

        static void Procese()
        {
            for (int i = 0; i < 40; i++)
            {
                Application.DoEvents();
                System.Threading.Thread.Sleep(50);
            }
        }

        [Fact]
        public void LasSolicitudesDelHubSeAbrenEnLaEsquina()
        {
            var laSolicitud = Suplentes.Solicitud(1);
            foreach (Form laVentana in new Form[] { new SolicitanteDeFirma(laSolicitud), new SolicitanteDeAutenticacion(laSolicitud) })
            {
                using (laVentana)
                {
                    laVentana.Show();
                    Procese();
                    var elArea = Screen.GetWorkingArea(laVentana);
                    Assert.Equal(new Point(elArea.Right - laVentana.Width, elArea.Bottom - laVentana.Height), laVentana.Location);
                }
            }
        }

        [Fact]
        public void LaConsolaMostradaDeNuevoPintaSuFondo()
        {
            var laConsola = FormularioConsola.laInstancia;
            laConsola.Show();
            Procese();
            laConsola.Hide();
            Procese();
            laConsola.Show();
            Procese();
            using (var laImagen = new Bitmap(laConsola.Width, laConsola.Height))
            {
                using (var elGrafico = Graphics.FromImage(laImagen))
                {
                    elGrafico.CopyFromScreen(laConsola.Location, Point.Empty, laConsola.Size);
                }
                laConsola.Hide();
                // The background (white) fills most of the console; unpainted, the black screen shows through.
                int losBlancos = Enumerable.Range(0, laImagen.Width / 4).SelectMany(x => Enumerable.Range(0, laImagen.Height / 4).Select(y => laImagen.GetPixel(x * 4, y * 4))).Count(c => c.R > 240 && c.G > 240 && c.B > 240);
                Assert.True(losBlancos > laImagen.Width * laImagen.Height / 32, losBlancos.ToString());
            }
        }

        [Fact]
        public void LaConsolaCerradaDesdeElGestorDeVentanasSoloSeOculta()
        {
            // The tray, as Aplicacion makes it: closing the console enables its Consola entry.
            new CreadorDeUI().CreeElUI(new Evvelin.Firma.Fva.Cliente.UI.Sesiones.Vistas.Aplicacion.Vista());
            var laConsola = FormularioConsola.laInstancia;
            laConsola.Show();
            Procese();
            // WM_CLOSE, as the window manager's close (Alt+F4) sends it.
            var elMensaje = Message.Create(laConsola.Handle, 0x10, IntPtr.Zero, IntPtr.Zero);
            typeof(Form).GetMethod("WndProc", BindingFlags.NonPublic | BindingFlags.Instance).Invoke(laConsola, new object[] { elMensaje });
            Procese();

            Assert.False(laConsola.IsDisposed);
            Assert.False(laConsola.Visible);
            Assert.Same(laConsola, FormularioConsola.laInstancia);
        }
    }
}
