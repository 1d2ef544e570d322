/*
 * Lets the user pick or drop a document, checks its extension and size against an optional maximum
 * in MB, and then hands the path to a loading form or, without an active token or connected
 * session, to a login-options form. The constructors only store state. Load fills the static texts
 * and decides from elTamanoMaximo and errorAlValidar which controls stay usable. Shown validates a
 * path passed in at construction. Selecting or dropping a file re-runs the same two checks, which
 * together decide whether btnValidar is visible. Closing re-enables the console's validate button
 * unless the user clicked Validar.
 */
using System;
using System.Drawing;
using System.IO;
using System.Security.Principal;
using System.Windows.Forms;

namespace Evvelin.Firma.Fva.Cliente.UI
{
    partial class FormularioDeValidacion
    {
        /// <summary>
        /// A non-empty elUrl sets esCargaConURL, so Shown validates that path at once. A null
        /// elTamanoMaximo later leads Load to show the generic error and disable file selection.
        /// </summary>
        public FormularioDeValidacion(string elUrl, int? elTamanoMaximo)
        {
            InitializeComponent();
            errorAlValidar = false;
            mensajeDeErrorAlValidar = string.Empty;
            this.elTamanoMaximo = elTamanoMaximo;
            debeHabilitarElBoton = true;
            laRutaDelArchivo = elUrl;
            esCargaConURL = !string.IsNullOrEmpty(elUrl);
        }

        /// <summary>
        /// Reopens the form after a failed attempt. Because the size here is a plain int,
        /// elTamanoMaximo always has a value on this path. A true errorAlValidar shows the generic
        /// error with Validar visible for a retry, while a non-empty message goes to rtbError
        /// instead.
        /// </summary>
        public FormularioDeValidacion(bool errorAlValidar, string mensajeDeErrorAlValidar, string laRutaDelArchivo, string elNombreDelDocumento, int elTamanoMaximo)
        {
            InitializeComponent();
            this.errorAlValidar = errorAlValidar;
            this.mensajeDeErrorAlValidar = mensajeDeErrorAlValidar;
            this.laRutaDelArchivo = laRutaDelArchivo;
            this.elNombreDelDocumento = elNombreDelDocumento;
            this.elTamanoMaximo = elTamanoMaximo;
            debeHabilitarElBoton = true;
            esCargaConURL = false;
        }

        /// <summary>
        /// Validar and the error box start hidden; only a passing format check or the
        /// errorAlValidar branch in CargueLosTextosEnLosLabels shows Validar. The admin check runs
        /// first, so the missing-maximum branch can still hide the drop area afterwards.
        /// </summary>
        private void FormularioDeValidacion_Load(object sender, EventArgs e)
        {
            txtRutaDelDocumento.Text = laRutaDelArchivo;
            btnValidar.Visible = false;
            rtbError.Visible = false;
            VerifiqueSiEjecutoComoAdministrador();
            CargueLosTextosEnLosLabels();
        }

        /// <summary>
        /// Windows does not deliver drag-and-drop from a non-elevated process to an elevated one,
        /// and here the drop area is hidden when the process runs as Administrator.
        /// </summary>
        private void VerifiqueSiEjecutoComoAdministrador()
        {
            WindowsIdentity identidad = WindowsIdentity.GetCurrent();
            if (new WindowsPrincipal(identidad).IsInRole(WindowsBuiltInRole.Administrator))
            {
                txtArrastreElDocumento.Visible = false;
            }
            else
            {
                txtArrastreElDocumento.Visible = true;
            }
        }

        private void CargueLosTextosEnLosLabels()
        {
            // These fonts use GraphicsUnit.Pixel, 16 px, while the designer fonts are in points.
            Font fuenteNegrita = new Font("Arial", 16f, FontStyle.Bold, GraphicsUnit.Pixel, 0);
            Font fuenteNormal = new Font("Arial", 16f, FontStyle.Regular, GraphicsUnit.Pixel, 0);
            RichTextBox1.ForeColor = Sesion.Instancia.ColorPrimerPlano;
            // Each SelectionFont set before AppendText applies to the text appended next at the
            // caret, so it is repeated before every line.
            rtbInformacion.SelectionFont = fuenteNormal;
            rtbInformacion.SelectionAlignment = HorizontalAlignment.Left;
            rtbInformacion.AppendText(string.Format("El tamaño máximo permitido es de {0}MB.{1}", elTamanoMaximo, "\r\n"));
            rtbInformacion.SelectionFont = fuenteNormal;
            rtbInformacion.AppendText(string.Format("Los Formatos permitidos son:{0}", "\r\n"));
            rtbInformacion.SelectionFont = fuenteNormal;
            rtbInformacion.AppendText(string.Format("    • Microsoft Office (.docx, .pptx, .xlsx){0}", "\r\n"));
            rtbInformacion.SelectionFont = fuenteNormal;
            rtbInformacion.AppendText(string.Format("    • Libre Office (.odt, .ods, .odp){0}", "\r\n"));
            rtbInformacion.SelectionFont = fuenteNormal;
            rtbInformacion.AppendText("    • PDF");
            rtbInformacion.ForeColor = Sesion.Instancia.ColorPrimerPlano;
            rtbConfidencialidad.SelectionFont = fuenteNegrita;
            rtbConfidencialidad.SelectionAlignment = HorizontalAlignment.Left;
            rtbConfidencialidad.AppendText("Por razones de seguridad y confidencialidad el EVVELIN no almacenará este documento firmado.");
            rtbConfidencialidad.ForeColor = Sesion.Instancia.ColorPrimerPlano;
            // Example: elTamanoMaximo null, errorAlValidar false gives the generic message, a
            // disabled select button, a hidden drop area and Validar still hidden. With
            // elTamanoMaximo 10 and errorAlValidar true, selection stays enabled and Validar is
            // shown to retry the stored path.
            if (!elTamanoMaximo.HasValue || errorAlValidar)
            {
                rtbInformacion.Text = "";
                rtbInformacion.SelectionColor = Color.Red;
                rtbInformacion.SelectionFont = fuenteNormal;
                rtbInformacion.SelectionAlignment = HorizontalAlignment.Center;
                rtbInformacion.AppendText("No es posible validar el documento, por favor intente de nuevo. Si el problema persiste, contacte al Centro de Soporte de Firma Digital al teléfono +506 5555 0100 o al siguiente enlace: https://www.centro-ayuda.example");
                if (!elTamanoMaximo.HasValue)
                {
                    btnSeleccionar.Enabled = false;
                    txtArrastreElDocumento.Visible = false;
                }
                if (errorAlValidar)
                {
                    btnValidar.Visible = true;
                }
            }
            else if (mensajeDeErrorAlValidar != string.Empty)
            {
                // Reached only when a maximum is known and errorAlValidar is false; the caller's
                // message is shown as given.
                rtbError.Text = "";
                rtbError.SelectionColor = Color.Red;
                rtbError.SelectionFont = fuenteNormal;
                rtbError.SelectionAlignment = HorizontalAlignment.Center;
                rtbError.AppendText(mensajeDeErrorAlValidar);
                rtbError.Visible = true;
            }
        }

        /// <summary>
        /// Controls may only be touched on the thread that created them, so a call from another
        /// thread is marshalled with Invoke before closing.
        /// </summary>
        public void Cierrese()
        {
            if (this.InvokeRequired)
            {
                this.Invoke(new Action(() =>
                {
                    Close();
                    base.Dispose();
                }));
                return;
            }
            Close();
            base.Dispose();
        }

        private void btnValidar_Click(object sender, EventArgs e)
        {
            // Cleared before Close so Formulario_Closing does not re-enable the console button
            // while another form takes over. The single | evaluates the token check even when the
            // session is connected. Validar is shown only on paths where elTamanoMaximo has a
            // value, which .Value relies on.
            debeHabilitarElBoton = false;
            Close();
            base.Dispose();
            if (ValidacionToken.ObtengaSiElTokenEstaActivo() | Sesion.Instancia.Estado == Comun.EstadoDeConexion.Conectado)
            {
                new FormularioDeCargaDeValidacion(laRutaDelArchivo, elNombreDelDocumento, elTamanoMaximo.Value) { AccessibleName = "Agente GAUDI" }.ShowDialog();
            }
            else
            {
                Sesion.Instancia.OpcionSeleccionadaAutenticacion = Comun.Opciones.Opcion.Validacion;
                new FormularioDeIngresoOpciones().ShowDialog();
            }
        }

        private void btnCerrar_Click(object sender, EventArgs e)
        {
            // debeHabilitarElBoton stays true here, so closing re-enables the console button.
            Close();
            base.Dispose();
        }

        private void btnSeleccionar_Click(object sender, EventArgs e)
        {
            OpenFileDialog dialogo = new OpenFileDialog();
            dialogo.Filter = "Todos los formatos soportados|*.docx;*.xlsx;*.pptx;*.odp;*.ods;*.odt;*.pdf";
            dialogo.Title = "Seleccione el archivo a validar";
            try
            {
                // On Cancel nothing is validated and the text box is rewritten with the previous
                // path. The format check runs before the size check, and a size failure overwrites
                // a format message; for example a 30 MB .txt file with a 20 MB maximum ends
                // showing only the size error.
                if (dialogo.ShowDialog() == DialogResult.OK)
                {
                    laRutaDelArchivo = dialogo.FileName;
                    ValideElFormatoDelDocumento();
                    ValideElTamanoDelDocumento();
                }
                txtRutaDelDocumento.Text = laRutaDelArchivo;
            }
            catch (IOException)
            {
                // File.ReadAllBytes inside the size check throws IOException for a file locked by
                // another process, and UnauthorizedAccessException for one the user may not read.
                AbraElFormularioDeCargaDeDocEnUsoYDeshabiliteElBotonSiguiente();
            }
            catch (UnauthorizedAccessException)
            {
                AbraElFormularioDeCargaDocSinPermisosYDeshabiliteElBotonSiguiente();
            }
        }

        private void AbraElFormularioDeCargaDocSinPermisosYDeshabiliteElBotonSiguiente()
        {
            new FormularioDeCargaDocSinPermisos().ShowDialog();
            // Hiding Validar keeps a file that could not be read from being submitted.
            btnValidar.Visible = false;
        }

        private void AbraElFormularioDeCargaDeDocEnUsoYDeshabiliteElBotonSiguiente()
        {
            new FormularioDeCargaDocEnUso().ShowDialog();
            btnValidar.Visible = false;
        }

        private void ValideElFormatoDelDocumento()
        {
            // The name is taken before the extension test, so even a rejected file updates
            // elNombreDelDocumento. ToLower makes ".PDF" pass as ".pdf".
            elNombreDelDocumento = Path.GetFileName(laRutaDelArchivo);
            string extension = Path.GetExtension(laRutaDelArchivo).ToLower();
            if (extension != ".docx" && extension != ".xlsx" && extension != ".pptx" && extension != ".odp" && extension != ".ods" && extension != ".odt" && extension != ".pdf")
            {
                Font fuente = new Font("Arial", 16f, FontStyle.Regular, GraphicsUnit.Pixel, 0);
                rtbError.Text = "";
                rtbError.SelectionColor = Color.Red;
                rtbError.SelectionFont = fuente;
                rtbError.SelectionAlignment = HorizontalAlignment.Center;
                rtbError.AppendText("No es posible validar el documento porque el formato del documento no es válido.");
                rtbError.Visible = true;
                btnValidar.Visible = false;
                // Moves focus to the message.
                rtbError.Select();
            }
            else
            {
                rtbError.Text = "";
                rtbError.Visible = false;
                btnValidar.Visible = true;
            }
        }

        private void ValideElTamanoDelDocumento()
        {
            // The whole file is read into memory only to obtain its length. The comparison is
            // strictly greater, so a file exactly at the maximum passes.
            decimal elTamano = Calculos.CalculeElTamanoDelDocumentoEnMB(ObtengaElDocumentoEnBytes().Length);
            // There is no else branch; a passing size leaves whatever visibility the format check
            // set.
            if (elTamanoMaximo.HasValue && elTamano > elTamanoMaximo.Value)
            {
                Font fuente = new Font("Arial", 16f, FontStyle.Regular, GraphicsUnit.Pixel, 0);
                string elTamanoAMostrar = Calculos.ObtengaElTamanoAMostrar(elTamano);
                rtbError.Text = "";
                rtbError.SelectionColor = Color.Red;
                rtbError.SelectionFont = fuente;
                rtbError.SelectionAlignment = HorizontalAlignment.Center;
                rtbError.AppendText(string.Format("No es posible validar el documento porque el tamaño ({0}) supera el máximo permitido.", elTamanoAMostrar));
                rtbError.Visible = true;
                btnValidar.Visible = false;
                rtbError.Select();
            }
        }

        private byte[] ObtengaElDocumentoEnBytes()
        {
            byte[] elContenido = null;
            // An empty or null path yields null instead of reading.
            if (!string.IsNullOrEmpty(laRutaDelArchivo))
            {
                elContenido = File.ReadAllBytes(laRutaDelArchivo);
            }
            return elContenido;
        }

        private void rtbInformacion_LinkClicked(object sender, LinkClickedEventArgs e)
        {
            NavegadorWeb.IngreseALaPaginaDeSoporte();
        }

        private void Formulario_Closing(object sender, FormClosingEventArgs e)
        {
            // Closing fires for every way the form closes, including Cierrese and Cerrar; only
            // btnValidar_Click clears the flag.
            if (debeHabilitarElBoton)
            {
                FormularioConsola.laInstancia.HabiliteElBotonValidarDocumento();
            }
        }

        private void txtArrastreElDocumento_DragDrop(object sender, DragEventArgs e)
        {
            try
            {
                // Only the first file of a multi-file drop is used.
                string laRuta = ((string[])e.Data.GetData(DataFormats.FileDrop))[0];
                elDocumento = new FileInfo(laRuta);
                // A dropped file with no extension is ignored without a message, and the
                // previous path stays in laRutaDelArchivo.
                if (!string.IsNullOrWhiteSpace(elDocumento.Extension))
                {
                    laRutaDelArchivo = laRuta;
                    ValideElFormatoDelDocumento();
                    ValideElTamanoDelDocumento();
                    txtRutaDelDocumento.Text = laRutaDelArchivo;
                }
            }
            catch (IOException)
            {
                AbraElFormularioDeCargaDeDocEnUsoYDeshabiliteElBotonSiguiente();
            }
            catch (UnauthorizedAccessException)
            {
                AbraElFormularioDeCargaDocSinPermisosYDeshabiliteElBotonSiguiente();
            }
        }

        private void txtArrastreElDocumento_DragEnter(object sender, DragEventArgs e)
        {
            // Without setting Effect to Copy the drop is refused and DragDrop is never raised.
            if (e.Data.GetDataPresent(DataFormats.FileDrop))
            {
                e.Effect = DragDropEffects.Copy;
            }
        }

        private void FormularioDeValidacion_Shown(object sender, EventArgs e)
        {
            // Shown fires after Load, so any error dialog opens over the visible form. The path
            // from the constructor is checked only when a maximum is known; the single & evaluates
            // both operands.
            if (esCargaConURL & elTamanoMaximo.HasValue)
            {
                try
                {
                    ValideElFormatoDelDocumento();
                    ValideElTamanoDelDocumento();
                }
                catch (IOException)
                {
                    AbraElFormularioDeCargaDeDocEnUsoYDeshabiliteElBotonSiguiente();
                }
                catch (UnauthorizedAccessException)
                {
                    AbraElFormularioDeCargaDocSinPermisosYDeshabiliteElBotonSiguiente();
                }
            }
        }
    }
}
