/*
 * Shows the confirmation dialog after signing. On load it writes the styled message, then decodes
 * the Base64 signed document and writes it to the given path, after which the user can open the
 * file, open its folder or close. If the write throws IOException or UnauthorizedAccessException,
 * the dialog closes itself and shows FormularioDeFirmaDocEnUso or FormularioDeFirmaDocSinPermisos
 * instead. The debeHabilitarElBoton flag decides, when the form closes, whether the console's
 * sign-document button is enabled again.
 */
using Evvelin.Firma.Fva.Cliente.UI.Comun;
using System;
using System.Drawing;
using System.IO;
using System.Windows.Forms;

namespace Evvelin.Firma.Fva.Cliente.UI
{
    public partial class FormularioDeFirmaDocFirmado : FormularioBase, IFormulario
    {
        /// <summary>
        /// Starts true and is cleared only in the two failure paths, so closing after a failed
        /// write does not re-enable the console button.
        /// </summary>
        private bool debeHabilitarElBoton;
        private string laRutaDelArchivo;
        private string elDocumentoFirmado;

        public FormularioDeFirmaDocFirmado(string laRutaDelArchivo, string elDocumentoFirmado)
        {
            // The constructor only stores the path and content; nothing is written to disk until
            // Load fires.
            Load += new EventHandler(FormularioDeFirmaDocFirmado_Load);
            FormClosing += new FormClosingEventHandler(Formulario_Closing);
            InitializeComponent();
            this.laRutaDelArchivo = laRutaDelArchivo;
            this.elDocumentoFirmado = elDocumentoFirmado;
            debeHabilitarElBoton = true;
        }

        public void Cierrese()
        {
            // When called from another thread, Close and Dispose are marshalled to the thread that
            // owns the form, and the early return keeps them from running twice.
            if (InvokeRequired)
            {
                Invoke(new Action(() =>
                {
                    Close();
                    Dispose();
                }));
                return;
            }
            Close();
            Dispose();
        }
        private void FormularioDeFirmaDocFirmado_Load(object sender, EventArgs e)
        {
            CargueLosTextosEnLosLabels();
            // The file is written only after the message text has been built.
            GuardeElDocumentoFirmado(laRutaDelArchivo, elDocumentoFirmado);
        }

        private void CargueLosTextosEnLosLabels()
        {
            // regularFont is the bold one and italicFont is regular. Each AppendText takes the
            // SelectionFont set just before it, so "abrir", "examinar" and "NO" come out bold.
            Font regularFont = new Font("Arial", 16, FontStyle.Bold, GraphicsUnit.Pixel);
            Font italicFont = new Font("Arial", 16, FontStyle.Regular, GraphicsUnit.Pixel);

            rtbInformacion.SelectionFont = italicFont;
            rtbInformacion.SelectionAlignment = HorizontalAlignment.Left;
            rtbInformacion.AppendText("Documento firmado con éxito, presione ");
            rtbInformacion.SelectionFont = regularFont;
            rtbInformacion.AppendText("abrir");
            rtbInformacion.SelectionFont = italicFont; rtbInformacion.AppendText(" para ver el archivo o ");
            rtbInformacion.SelectionFont = regularFont;
            rtbInformacion.AppendText("examinar");
            rtbInformacion.SelectionFont = italicFont; rtbInformacion.AppendText($" para ir a la ubicación del documento.{"\r\n"}{"\r\n"}");
            rtbInformacion.SelectionFont = italicFont; rtbInformacion.AppendText("El documento se ha firmado correctamente, recuerde que por razones de seguridad y confidencialidad el EVVELIN ");
            rtbInformacion.SelectionFont = regularFont;
            rtbInformacion.AppendText("NO");
            rtbInformacion.SelectionFont = italicFont; rtbInformacion.AppendText(" almacenará este documento firmado.");
            // Set after all the appends, so the session colour applies to the whole text.
            rtbInformacion.ForeColor = Sesion.Instancia.ColorPrimerPlano;
            rtbInformacion.Select();
        }

        private void btnCerrar_Click(object sender, EventArgs e)
        {
            Close();
            Dispose();
        }

        private void btnExaminar_Click(object sender, EventArgs e)
        {
            Close();
            Dispose();
            // The path is kept in a field, so it is still readable after Dispose.
            ExploradorArchivos.AbraLaCarpetaEnElExploradorDeArchivos(laRutaDelArchivo);
        }

        private void btnAbrir_Click(object sender, EventArgs e)
        {
            Close();
            Dispose();
            ExploradorArchivos.AbraElArchivoEnElExploradorDeArchivos(laRutaDelArchivo);
        }

        private void GuardeElDocumentoFirmado(string laRutaDelArchivo, string elDocumentoFirmado)
        {
            try
            {
                byte[] elDocumentoFirmadoEnBinario = Convert.FromBase64String(elDocumentoFirmado);
                File.WriteAllBytes(laRutaDelArchivo, elDocumentoFirmadoEnBinario);
            }
            catch (IOException)
            {
                // Cleared before Close, because Close raises Formulario_Closing, which checks this
                // flag.
                debeHabilitarElBoton = false;
                Close();
                new FormularioDeFirmaDocEnUso(laRutaDelArchivo, elDocumentoFirmado).ShowDialog();
            }
            catch (UnauthorizedAccessException)
            {
                debeHabilitarElBoton = false;
                Close();
                new FormularioDeFirmaDocSinPermisos(laRutaDelArchivo, elDocumentoFirmado).ShowDialog();
            }
        }

        private void Formulario_Closing(object sender, FormClosingEventArgs e)
        {
            if (debeHabilitarElBoton)
            {
                FormularioConsola.laInstancia.HabiliteElBotonFirmaDocumento();
            }
        }
    }
}
