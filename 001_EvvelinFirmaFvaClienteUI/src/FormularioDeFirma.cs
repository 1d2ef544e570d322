/*
 * Runs the document-selection step of signing in a Windows Forms dialog. A document comes from the
 * file dialog, from a drop on the drop area, or as a path given to the first constructor and
 * checked once the form is shown. Each route calls ValideElFormatoDelDocumento and then
 * ValideElTamanoDelDocumento, which share the esValido flag and the rtbError box. On success the
 * form clears debeHabilitarElBoton, closes and disposes itself, and opens
 * FormularioDeFirmaCargaDeDatos with the path, name and maximum size. When built from a signing
 * response, Load shows the document details and a Next button that opens
 * FormularioDeFirmaCargaDeFirma, and every close re-enables the console's sign button unless that
 * flag was cleared first.
 */
using System;
using System.ComponentModel;
using System.Diagnostics;
using System.Drawing;
using System.IO;
using System.Security.Principal;
using System.Windows.Forms;
using Evvelin.Firma.Fva.Cliente.UI.Comun;
using Evvelin.Firma.Fva.Cliente.UI.Comun.Opciones;
using Evvelin.Firma.Fva.Cliente.UI.FirmarDocumentos.RespuestaFirma;
using Microsoft.Win32;

namespace Evvelin.Firma.Fva.Cliente.UI
{
    /// <summary>
    /// Form where the user picks or drops a document. It checks the format and size, then hands off
    /// to the next signing step. The first constructor is for a fresh selection: an empty path
    /// means nothing to check yet, and a null maximum means no limit is known. The second
    /// constructor shows the result already returned for a document.
    /// </summary>
    [global::Microsoft.VisualBasic.CompilerServices.DesignerGenerated()]
    internal class FormularioDeFirma : FormularioBase, IFormulario
    {
        #region Campos
        internal System.Windows.Forms.PictureBox PictureBox1;
        internal System.Windows.Forms.TextBox txtRutaDelDocumento;
        internal System.Windows.Forms.RichTextBox rtbConfidencialidad;
        internal System.Windows.Forms.RichTextBox rtbInformacion;
        internal System.Windows.Forms.RichTextBox rtbError;
        internal System.Windows.Forms.RichTextBox rtbInformacionDocumento;
        internal System.Windows.Forms.ComboBox cmbRazon;
        internal System.Windows.Forms.Label lblRazon;
        internal System.Windows.Forms.TextBox txtArrastreElDocumento;
        internal System.Windows.Forms.RichTextBox RichTextBox1;
        internal System.Windows.Forms.Label lblLineaPrincipal;
        internal System.Windows.Forms.Label lblValidadorTitulo;
        internal BotonRedondeado btnSeleccionar;
        internal BotonRedondeado btnCerrar;
        internal BotonRedondeado btnSiguiente;
        /// <summary>
        /// Used only by the drop route. The drop handler starts it after closing the form, and its
        /// RunWorkerCompleted handler opens the data-loading form.
        /// </summary>
        protected BackgroundWorker elProcesoDeFirma;
        /// <summary>
        /// Read by Formulario_Closing. Both constructors set it to true, and each route that hands
        /// off to another form sets it to false just before Close.
        /// </summary>
        private bool debeHabilitarElBoton;
        /// <summary>
        /// Set only by the second constructor. When true, CargueLosTextosEnLosLabels replaces the
        /// information text with the support message, and Load keeps the details and Next hidden.
        /// </summary>
        private bool errorAlValidar;
        /// <summary>
        /// Empty for a fresh selection; otherwise it holds the response's failure text. A non-empty
        /// message appears in rtbError only when the maximum is known and errorAlValidar is false,
        /// and on its own it keeps the details block hidden.
        /// </summary>
        private string mensajeDeErrorAlValidar;
        /// <summary>
        /// The current document path. The file dialog and the drop handler overwrite it before
        /// validating, and Shown validates the value given to the first constructor.
        /// </summary>
        private string laRutaDelArchivo;
        private string elNombreDelDocumento;
        /// <summary>
        /// Maximum size in MB, used by the size check and passed on to the data-loading form. It
        /// can be null only through the first constructor; null disables selecting and dropping and
        /// makes Shown skip its check.
        /// </summary>
        private int? elTamanoMaximo;
        private string elFormatoDelDocumento;
        private string elTamanoDelDocumento;
        /// <summary>
        /// Outcome shared by both validators: the format check sets it to true or false, and the
        /// size check can only set it to false. Load also reads it as the response's success flag.
        /// </summary>
        private bool esValido;
        /// <summary>
        /// Copied as an int from the response's enum and cast back to TipoDeFirma when Next opens
        /// the signature-loading form. It stays 0 in the first constructor.
        /// </summary>
        private int elTipoDeFirma;
        /// <summary>
        /// Works like elTipoDeFirma, but for the response's format type, and is passed on as an
        /// int.
        /// </summary>
        private int laExtensionDelArchivo;
        /// <summary>
        /// True only when the response marks the document as a PDF. It makes a signing reason
        /// required before Next, and it is the only case where a reason is passed on.
        /// </summary>
        private bool esPdf;
        /// <summary>
        /// Used only by the drop handler, to read the dropped file's extension from its path.
        /// </summary>
        private FileInfo elDocumento;
        /// <summary>
        /// True only for the first constructor with a non-empty path. Shown validates that path
        /// straight away.
        /// </summary>
        private bool esCargaConURL;
        private IContainer components;
        #endregion

        #region Constructor
        /// <summary>
        /// Starts a fresh selection. The response fields (name, format, size, signature type,
        /// extension, esPdf) keep their defaults, and esValido is false, so Load never shows the
        /// details block or Next from this constructor.
        /// </summary>
        public FormularioDeFirma(string elUrl, int? elTamanoMaximo)
        {
            Load += FormularioDeFirma_Load;
            FormClosing += Formulario_Closing;
            Shown += FormularioDeFirma_Shown;
            elProcesoDeFirma = new BackgroundWorker();
            elProcesoDeFirma.DoWork += InicieElProceso;
            elProcesoDeFirma.RunWorkerCompleted += FinaliceElProceso;
            InitializeComponent();
            errorAlValidar = false;
            mensajeDeErrorAlValidar = string.Empty;
            esValido = false;
            this.elTamanoMaximo = elTamanoMaximo;
            debeHabilitarElBoton = true;
            laRutaDelArchivo = elUrl;
            // Any path other than the empty string counts as a preloaded document, which Shown
            // then validates.
            esCargaConURL = (elUrl != string.Empty);
        }
        /// <summary>
        /// Shows a response already returned for a document. The int maximum always has a value
        /// here, so selecting and dropping stay enabled and the support message appears only
        /// through errorAlValidar. esCargaConURL is false, so Shown does not validate the path
        /// again.
        /// </summary>
        public FormularioDeFirma(bool errorAlValidar, string laRutaDelArchivo, string elNombreDelDocumento, RespuestaDatosDelDocumento laRespuestaDeLaFirma, int elTamanoMaximo)
        {
            Load += FormularioDeFirma_Load;
            FormClosing += Formulario_Closing;
            Shown += FormularioDeFirma_Shown;
            elProcesoDeFirma = new BackgroundWorker();
            elProcesoDeFirma.DoWork += InicieElProceso;
            elProcesoDeFirma.RunWorkerCompleted += FinaliceElProceso;
            InitializeComponent();
            this.errorAlValidar = errorAlValidar;
            mensajeDeErrorAlValidar = laRespuestaDeLaFirma.MensajeValidacionFallida;
            this.laRutaDelArchivo = laRutaDelArchivo;
            this.elNombreDelDocumento = elNombreDelDocumento;
            elFormatoDelDocumento = laRespuestaDeLaFirma.Formato;
            elTamanoDelDocumento = laRespuestaDeLaFirma.Tamano;
            elTipoDeFirma = (int)laRespuestaDeLaFirma.TipoDeFirma;
            laExtensionDelArchivo = (int)laRespuestaDeLaFirma.TipoDeFormato;
            esValido = laRespuestaDeLaFirma.FueExitosa;
            esPdf = laRespuestaDeLaFirma.SiEsPdf;
            this.elTamanoMaximo = elTamanoMaximo;
            debeHabilitarElBoton = true;
            esCargaConURL = false;
        }
        #endregion

        #region Métodos
        /// <summary>
        /// Details, Next, the reason controls and the error box all start hidden. Only the
        /// successful-response path below shows them.
        /// </summary>
        private void FormularioDeFirma_Load(object sender, EventArgs e)
        {
            txtRutaDelDocumento.Text = laRutaDelArchivo;
            btnSiguiente.Visible = false;
            lblRazon.Visible = false;
            cmbRazon.Visible = false;
            rtbError.Visible = false;
            rtbInformacionDocumento.Visible = false;
            // Runs before the success check and may already show rtbError. Any message that does
            // so also fails the check below, so the error box and the details are never shown
            // together.
            CargueLosTextosEnLosLabels();
            // Document details and the Next button appear only when the response succeeded, the
            // error flag is off and no message came back.
            if ((esValido) && (!errorAlValidar) && (mensajeDeErrorAlValidar == string.Empty))
            {
                CargueLaInformacionDelDocumento();
                btnSiguiente.Visible = true;
                rtbInformacionDocumento.Visible = true;
                // Checked only on the success path. On other paths the drop area keeps its
                // designer visibility unless CargueLosTextosEnLosLabels has hidden it.
                VerifiqueSiSeEjecutoComoAdministrador();
                // For a PDF, Next stays disabled until a reason is chosen;
                // cmbRazon_SelectedIndexChanged enables it.
                if (esPdf == true)
                {
                    btnSiguiente.Enabled = false;
                    CargueLaRazonDeFirma();
                    lblRazon.Visible = true;
                    cmbRazon.Visible = true;
                }
            }
        }
        /// <summary>
        /// Hides the drop area when the process runs as administrator. Windows does not deliver
        /// drag and drop from a non-elevated window into an elevated one.
        /// </summary>
        private void VerifiqueSiSeEjecutoComoAdministrador()
        {
            // WindowsIdentity es una clase para admitir suplantación.
            WindowsIdentity _identidad = WindowsIdentity.GetCurrent();
            // WindowsPrincipal es una clase para determinar si el miembro está en un rol de
            // Windows/usuario específicos.
            WindowsPrincipal _principal = new WindowsPrincipal(_identidad);

            // Under User Account Control this is true only when the process token is elevated, not
            // merely when the user belongs to the Administrators group.
            if (_principal.IsInRole(WindowsBuiltInRole.Administrator))
            {
                txtArrastreElDocumento.Visible = false;
            }
            else txtArrastreElDocumento.Visible = true;
        }
        /// <summary>
        /// Fills the information and confidentiality texts and decides where an error appears. A
        /// missing maximum or errorAlValidar puts the support message in rtbInformacion; otherwise
        /// a non-empty response message goes to rtbError.
        /// </summary>
        private void CargueLosTextosEnLosLabels()
        {
            // GraphicsUnit.Pixel fixes these fonts at 16 pixels, while the designer fonts are
            // given in points.
            Font laFuenteDelDocumento = new Font("Arial", 16, FontStyle.Bold, GraphicsUnit.Pixel);
            Font laFuenteDeLaInformacion = new Font("Arial", 16, FontStyle.Regular, GraphicsUnit.Pixel);
            RichTextBox1.ForeColor = Sesion.Instancia.ColorPrimerPlano;
            // SelectionFont is set before each AppendText because appended text takes the
            // formatting of the current selection. Without it, later lines would keep whatever
            // font was last used.
            rtbInformacion.SelectionFont = laFuenteDeLaInformacion;
            rtbInformacion.SelectionAlignment = HorizontalAlignment.Left;
            // With elTamanoMaximo = 10 this reads "El tamaño máximo permitido es de 10MB."
            // followed by a line break.
            rtbInformacion.AppendText(string.Format("El tamaño máximo permitido es de {0}{1}.{2}", elTamanoMaximo, "MB", "\r\n"));
            rtbInformacion.SelectionFont = laFuenteDeLaInformacion;
            rtbInformacion.AppendText(string.Format("Los Formatos permitidos son:{0}", "\r\n"));
            rtbInformacion.SelectionFont = laFuenteDeLaInformacion;
            rtbInformacion.AppendText(string.Format("    • Microsoft Office (.docx, .pptx, .xlsx){0}", "\r\n"));
            rtbInformacion.SelectionFont = laFuenteDeLaInformacion;
            rtbInformacion.AppendText(string.Format("    • Libre Office (.odt, .ods, .odp){0}", "\r\n"));
            rtbInformacion.SelectionFont = laFuenteDeLaInformacion;
            rtbInformacion.AppendText("    • PDF");
            rtbInformacion.ForeColor = Sesion.Instancia.ColorPrimerPlano;

            rtbConfidencialidad.SelectionFont = laFuenteDelDocumento;
            rtbConfidencialidad.SelectionAlignment = HorizontalAlignment.Left;
            rtbConfidencialidad.AppendText("Por razones de seguridad y confidencialidad el EVVELIN no almacenará este documento firmado.");
            rtbConfidencialidad.ForeColor = Sesion.Instancia.ColorPrimerPlano;
            // A missing maximum or a validation error replaces the format list with the support
            // message. Only a missing maximum also blocks selecting and dropping, because no size
            // could be checked.
            if ((!elTamanoMaximo.HasValue) || (errorAlValidar))
            {
                // The text is cleared first so that the red colour and centred alignment apply to
                // the whole message and not to the earlier lines.
                rtbInformacion.Text = "";
                rtbInformacion.SelectionColor = Color.Red;
                rtbInformacion.SelectionFont = laFuenteDeLaInformacion;
                rtbInformacion.SelectionAlignment = HorizontalAlignment.Center;
                rtbInformacion.AppendText("No es posible firmar el documento, por favor intente de nuevo. Si el problema persiste, contacte al Centro de Soporte de Firma Digital al teléfono +506 0000 0000 o al siguiente enlace: https://www.soporte.example");
                // With only errorAlValidar set, the button and the drop area stay usable, so
                // another document can be chosen.
                if (!elTamanoMaximo.HasValue)
                {
                    btnSeleccionar.Enabled = false;
                    txtArrastreElDocumento.Visible = false;
                }
            }
            else if (mensajeDeErrorAlValidar != string.Empty)
            {
                // Uses the same red, centred formatting that the validators use for format and
                // size errors.
                rtbError.Text = "";
                rtbError.SelectionColor = Color.Red;
                rtbError.SelectionFont = laFuenteDeLaInformacion;
                rtbError.SelectionAlignment = HorizontalAlignment.Center;
                rtbError.AppendText(mensajeDeErrorAlValidar);
                rtbError.Visible = true;
            }
        }
        /// <summary>
        /// Writes three label and value pairs from the response, with bold labels and regular
        /// values. With name "a.pdf", format "PDF" and size "2 MB", the box reads "Nombre del
        /// documento: a.pdf", "Formato: PDF" and "Tamaño: 2 MB" on three lines.
        /// </summary>
        private void CargueLaInformacionDelDocumento()
        {
            Font laFuenteDelDocumento = new Font("Arial", 16, FontStyle.Bold, GraphicsUnit.Pixel);
            Font laFuenteDeLaInformacion = new Font("Arial", 16, FontStyle.Regular, GraphicsUnit.Pixel);
            rtbInformacionDocumento.SelectionAlignment = HorizontalAlignment.Left;
            rtbInformacionDocumento.SelectionFont = laFuenteDelDocumento;
            rtbInformacionDocumento.AppendText("Nombre del documento:");
            rtbInformacionDocumento.SelectionFont = laFuenteDeLaInformacion;
            rtbInformacionDocumento.AppendText(string.Format(" {0}{1}", elNombreDelDocumento, "\r\n"));
            rtbInformacionDocumento.SelectionFont = laFuenteDelDocumento;
            rtbInformacionDocumento.AppendText("Formato:");
            rtbInformacionDocumento.SelectionFont = laFuenteDeLaInformacion;
            rtbInformacionDocumento.AppendText(string.Format(" {0}{1}", elFormatoDelDocumento, "\r\n"));
            rtbInformacionDocumento.SelectionFont = laFuenteDelDocumento;
            rtbInformacionDocumento.AppendText("Tamaño:");
            rtbInformacionDocumento.SelectionFont = laFuenteDeLaInformacion;
            rtbInformacionDocumento.AppendText(string.Format(" {0}", elTamanoDelDocumento));
            rtbInformacionDocumento.ForeColor = Sesion.Instancia.ColorPrimerPlano;
            // Moves focus into the details box once it is filled.
            rtbInformacionDocumento.Select();
            rtbInformacionDocumento.Enabled = true;
        }

        /// <summary>
        /// Six fixed reasons. The text of the chosen item is what btnSiguiente_Click passes to the
        /// next form.
        /// </summary>
        private void CargueLaRazonDeFirma()
        {
            cmbRazon.Items.Add("Soy el autor de este documento");
            cmbRazon.Items.Add("He revisado este documento");
            cmbRazon.Items.Add("Estoy aprobando este documento");
            cmbRazon.Items.Add("Certifico la precisión e integridad de este documento");
            cmbRazon.Items.Add("Estoy de acuerdo con las condiciones definidas, estampando mi firma en este documento");
            cmbRazon.Items.Add("Estoy de acuerdo con las partes especificadas de este documento");
            // No reason is preselected, so the user must pick one explicitly.
            cmbRazon.SelectedIndex = -1;
        }
        /// <summary>
        /// Closes and disposes the form from any thread. Off the UI thread, Invoke runs both steps
        /// on the UI thread and waits for them, and the return keeps the same steps from running a
        /// second time on the calling thread.
        /// </summary>
        public void Cierrese()
        {
            if (this.InvokeRequired)
            {
                this.Invoke(new Action(() =>
                {
                    Close();
                    // base.Dispose() reaches the Dispose(bool) override below with disposing set
                    // to true.
                    base.Dispose();
                }));
                return;
            }
            Close();
            base.Dispose();
        }
        #endregion

        #region Eventos
        /// <summary>
        /// Next is visible only on Load's success path, so the fields read here were copied from
        /// the response.
        /// </summary>
        private void btnSiguiente_Click(object sender, EventArgs e)
        {
            // Cleared before Close so that Formulario_Closing does not re-enable the console's
            // sign button while the next step is taking over.
            debeHabilitarElBoton = false;
            string laRazon = string.Empty;
            // For a PDF, Next was enabled by a reason being selected, so a selected item exists
            // when this runs.
            if (esPdf)
            {
                // Only PDFs carry a reason; other formats pass an empty string. It is read before
                // Dispose clears the combo box's selection.
                laRazon = cmbRazon.SelectedItem.ToString();
            }
            Close();
            Dispose();
            // The ints stored from the response are cast back to the signing-type enum. They are
            // passed, with the path, extension, reason and name, to the signature-loading form,
            // which is shown modally.
            new FormularioDeFirmaCargaDeFirma((Comun.Opciones.TipoDeFirma)(int)elTipoDeFirma, laRutaDelArchivo, (int)laExtensionDelArchivo, laRazon, elNombreDelDocumento).ShowDialog();
        }
        /// <summary>
        /// The flag is still true here, so closing re-enables the console's sign button. The
        /// designer also makes this button the form's CancelButton, so Escape takes the same route.
        /// </summary>
        private void btnCerrar_Click(object sender, EventArgs e)
        {
            Close();
            Dispose();
        }
        private void btnSeleccionar_Click(object sender, EventArgs e)
        {

            // The filter lists the same extensions that ValideElFormatoDelDocumento accepts.
            // Dropped files bypass the filter, so that method is the actual check.
            OpenFileDialog _buscadorDocumentos = new OpenFileDialog()
            {
                Filter = @"Todos los formatos soportados|*.docx;*.xlsx;*.pptx;*.odp;*.ods;*.odt;*.pdf",
                Title = "Seleccione el archivo a validar"
            };

            try
            {
                // A cancelled dialog skips validation and leaves laRutaDelArchivo unchanged.
                if (_buscadorDocumentos.ShowDialog() == DialogResult.OK)
                {
                    laRutaDelArchivo = _buscadorDocumentos.FileName;
                    // Order matters: the format check sets elNombreDelDocumento and may set
                    // esValido to true. The size check can only turn it back to false, so swapping
                    // them would let an oversized file with a valid extension pass.
                    ValideElFormatoDelDocumento();
                    ValideElTamanoDelDocumento();
                    if (esValido)
                    {
                        // Same as the Next button: the console button stays disabled because the
                        // data-loading form follows.
                        debeHabilitarElBoton = false;
                        Close();
                        Dispose();
                        // This route runs only while btnSeleccionar is enabled, which needs a
                        // known maximum, so elTamanoMaximo has a value for this cast.
                        var elformulario = new FormularioDeFirmaCargaDeDatos(laRutaDelArchivo, elNombreDelDocumento, (int)elTamanoMaximo);
                        elformulario.ShowDialog();
                    }
                }
                // Also runs when the dialog is cancelled, so the box keeps showing the current
                // path.
                txtRutaDelDocumento.Text = laRutaDelArchivo;
                rtbInformacionDocumento.Select();
            }
            catch (IOException)
            {
                // Reading the file raises IOException when, for example, another program holds it
                // locked. The in-use dialog opens and this form stays open.
                AbraElFormularioDeCargaDeDocEnUsoYDeshabiliteElBotonSiguiente();
            }
            catch (UnauthorizedAccessException)
            {
                // Reading a file the user may not open raises UnauthorizedAccessException, which
                // shows the no-permission dialog instead.
                AbraElFormularioDeCargaDocSinPermisosYDeshabiliteElBotonSiguiente();
            }
        }
        /// <summary>
        /// Shows the in-use dialog modally, then hides Next because the new file could not be read.
        /// </summary>
        private void AbraElFormularioDeCargaDeDocEnUsoYDeshabiliteElBotonSiguiente()
        {
            new FormularioDeCargaDocEnUso().ShowDialog();
            btnSiguiente.Visible = false;
        }
        /// <summary>
        /// Sets elNombreDelDocumento from the path before checking, so the name is updated even
        /// when the format is rejected. For "C:\docs\Informe.PDF" the name is "Informe.PDF", the
        /// lowered extension ".pdf" is accepted, and esValido becomes true.
        /// </summary>
        private void ValideElFormatoDelDocumento()
        {
            elNombreDelDocumento = Path.GetFileName(laRutaDelArchivo);
            // Lower-casing makes ".PDF" and ".pdf" equivalent.
            var _extension = Path.GetExtension(laRutaDelArchivo).ToLower();
            // Whole extensions are compared, so ".doc" or ".pdfx" is rejected.
            if (_extension == ".docx" || _extension == ".xlsx"
                || _extension == ".pptx" || _extension == ".odp"
                || _extension == ".ods" || _extension == ".odt"
                || _extension == ".pdf")
            {
                // A valid format clears any earlier error text and shows Next again.
                rtbError.Text = "";
                btnSiguiente.Visible = true;
                esValido = true;
            }
            else
            {
                // On rejection this writes a red, centred message, hides Next, clears esValido and
                // moves focus to the error box. The size check that follows still runs and may
                // replace this text with its own message.
                Font laFuenteDeLaInformacion = new Font("Arial", 16, FontStyle.Regular, GraphicsUnit.Pixel);
                rtbError.Text = "";
                rtbError.SelectionColor = Color.Red;
                rtbError.SelectionFont = laFuenteDeLaInformacion;
                rtbError.SelectionAlignment = HorizontalAlignment.Center;
                rtbError.AppendText("No es posible firmar el documento porque el formato del documento no es válido.");
                rtbError.Visible = true;
                btnSiguiente.Visible = false;
                esValido = false;
                rtbError.Select();
            }
        }
        /// <summary>
        /// Converts the read length to MB through Calculos and compares it with the maximum. A
        /// passing size changes nothing, so esValido keeps the format check's result.
        /// </summary>
        private void ValideElTamanoDelDocumento()
        {
            // The whole file is read to obtain its length, so read failures surface here and are
            // caught by the callers.
            var _tamanoDelDocumento = Calculos.CalculeElTamanoDelDocumentoEnMB(ObtengaElDocumentoEnBytes().Length);
            // The nullable comparison is false when elTamanoMaximo is null, so a missing maximum
            // never rejects a file here. For example, 12.5 against a maximum of 10 rejects the
            // file, while 12.5 against null passes.
            if (_tamanoDelDocumento > (decimal?)elTamanoMaximo)
            {
                Font laFuenteDeLaInformacion = new Font("Arial", 16, FontStyle.Regular, GraphicsUnit.Pixel);
                // The message shows the file's own size, formatted by Calculos.
                var _tamanoAMostrar = Calculos.ObtengaElTamanoAMostrar(_tamanoDelDocumento);
                rtbError.Text = "";
                rtbError.SelectionColor = Color.Red;
                rtbError.SelectionFont = laFuenteDeLaInformacion;
                rtbError.SelectionAlignment = HorizontalAlignment.Center;
                rtbError.AppendText(string.Format("No es posible firmar el documento porque el tamaño ({0}) supera el máximo permitido.", _tamanoAMostrar));
                rtbError.Visible = true;
                btnSiguiente.Visible = false;
                esValido = false;
                rtbError.Select();
            }
        }
        /// <summary>
        /// Reads the whole file into memory and returns the bytes. An empty path gives null without
        /// any read.
        /// </summary>
        private byte[] ObtengaElDocumentoEnBytes()
        {
            byte[] _datosDelDocumento = null;
            if (laRutaDelArchivo != string.Empty)
            {
                _datosDelDocumento = File.ReadAllBytes(laRutaDelArchivo);
            }
            return _datosDelDocumento;
        }
        /// <summary>
        /// Any link in the information text opens the support page through NavegadorWeb, whichever
        /// link text was clicked.
        /// </summary>
        private void rtbInformacion_LinkClicked(object sender, LinkClickedEventArgs e)
        {
            NavegadorWeb.IngreseALaPaginaDeSoporte();
        }
        /// <summary>
        /// Re-enables the console's sign button on every close, unless a next step has taken over.
        /// </summary>
        private void Formulario_Closing(object sender, FormClosingEventArgs e)
        {
            if (debeHabilitarElBoton)
            {
                // laInstancia is a static reference to the console form, so this reaches it
                // without a reference being passed in.
                FormularioConsola.laInstancia.HabiliteElBotonFirmaDocumento();
            }
        }
        /// <summary>
        /// Drop route. A non-file drop never reaches here, because DragEnter leaves its effect at
        /// None. Read failures are handled the same way as in btnSeleccionar_Click.
        /// </summary>
        private void txtArrastreElDocumento_DragDrop(object sender, DragEventArgs e)
        {
            try
            {
                // Only the first dropped file is used; any others are ignored.
                string[] FileList = (string[])e.Data.GetData(DataFormats.FileDrop); 
                var _rutaCompletaDocumento = FileList[0];
                // FileInfo takes the extension from the path text alone. A missing file raises
                // FileNotFoundException, an IOException, later in the size check and shows the
                // in-use dialog.
                elDocumento = new FileInfo(_rutaCompletaDocumento);
                // A file without an extension is ignored silently: no error is shown, the form
                // stays open and the previous path stays in laRutaDelArchivo.
                if (!string.IsNullOrWhiteSpace(elDocumento.Extension))
                {
                    laRutaDelArchivo = _rutaCompletaDocumento;
                    ValideElFormatoDelDocumento();
                    ValideElTamanoDelDocumento();
                    if (esValido)
                    {
                        // The next form is opened from RunWorkerCompleted, which runs after this
                        // drop handler has returned, not from inside the drop itself.
                        debeHabilitarElBoton = false;
                        Close();
                        Dispose();
                        elProcesoDeFirma.RunWorkerAsync();
                    }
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
        private void AbraElFormularioDeCargaDocSinPermisosYDeshabiliteElBotonSiguiente()
        {
            new FormularioDeCargaDocSinPermisos().ShowDialog();
            btnSiguiente.Visible = false;
        }
        private void txtArrastreElDocumento_DragEnter(object sender, DragEventArgs e)
        {
            // Only file drops get the Copy effect. Other data keeps the None effect, so DragDrop
            // is not raised for it.
            if (e.Data.GetDataPresent(DataFormats.FileDrop))
            {
                e.Effect = DragDropEffects.Copy;
            }
        }
        private void InicieElProceso(object sender, DoWorkEventArgs e)
        {
        }
        /// <summary>
        /// Runs on the UI thread after the drop route's worker finishes, since RunWorkerAsync was
        /// called from the UI thread, and opens the data-loading form from there.
        /// </summary>
        private void FinaliceElProceso(object sender, RunWorkerCompletedEventArgs e)
        {
            InicieElFormulario();
        }
        /// <summary>
        /// Uses the path and name the drop handler set before closing. The maximum is known here
        /// because the drop area is hidden whenever it is missing.
        /// </summary>
        private void InicieElFormulario()
        {
            new FormularioDeFirmaCargaDeDatos(laRutaDelArchivo, elNombreDelDocumento, (int)elTamanoMaximo).ShowDialog();
        }
        /// <summary>
        /// Shown fires after Load, so the information texts are already in place when a preloaded
        /// path fails and its error appears.
        /// </summary>
        private void FormularioDeFirma_Shown(object sender, EventArgs e)
        {
            // Runs only when the form was built with a path and a known maximum. Otherwise the
            // form waits for a selection or a drop.
            if (esCargaConURL & elTamanoMaximo.HasValue)
            {
                try
                {
                    ValideElFormatoDelDocumento();
                    ValideElTamanoDelDocumento();
                    if (esValido)
                    {
                        // A path passed at construction is validated as soon as the form is
                        // visible, without user action.
                        debeHabilitarElBoton = false;
                        Close();
                        Dispose();
                        var elformulario = new FormularioDeFirmaCargaDeDatos(laRutaDelArchivo, elNombreDelDocumento, (int)elTamanoMaximo);
                        elformulario.ShowDialog();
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
        }

        /// <summary>
        /// Any selection, including the first, enables Next.
        /// </summary>
        private void cmbRazon_SelectedIndexChanged(object sender, EventArgs e)
        {
            btnSiguiente.Enabled = true;
        }
        #endregion

        #region Diseñador
        /// <summary>
        /// Releases designer components before the base form disposes itself.
        /// </summary>
        [DebuggerNonUserCode]
        protected override void Dispose(bool disposing)
        {
            try
            {
                if (disposing && components != null)
                {
                    components.Dispose();
                }
            }
            finally
            {
                base.Dispose(disposing);
            }
        }

        /// <summary>
        /// Builds a fixed 493 by 571 layout: equal minimum and maximum sizes prevent resizing, the
        /// form stays on top of other windows, and Escape presses btnCerrar through CancelButton.
        /// Control event handlers are attached here, before the constructors set their fields.
        /// </summary>
        [DebuggerStepThrough]
        private void InitializeComponent()
        {
            btnCerrar = new BotonRedondeado();
            btnSiguiente = new BotonRedondeado();
            PictureBox1 = new PictureBox();
            btnSeleccionar = new BotonRedondeado();
            txtRutaDelDocumento = new TextBox();
            rtbConfidencialidad = new RichTextBox();
            rtbInformacion = new RichTextBox();
            rtbError = new RichTextBox();
            rtbInformacionDocumento = new RichTextBox();
            cmbRazon = new ComboBox();
            lblRazon = new Label();
            txtArrastreElDocumento = new TextBox();
            RichTextBox1 = new RichTextBox();
            lblLineaPrincipal = new Label();
            lblValidadorTitulo = new Label();
            ((ISupportInitialize)PictureBox1).BeginInit();
            this.SuspendLayout();
            // 
            // btnCerrar
            // 
            btnCerrar.BackColor = Color.FromArgb(231, 55, 71);
            btnCerrar.BackgroundColor = Color.FromArgb(231, 55, 71);
            btnCerrar.BorderColor = Color.PaleVioletRed;
            btnCerrar.BorderRadius = 12;
            btnCerrar.BorderSize = 0;
            btnCerrar.DialogResult = DialogResult.Cancel;
            btnCerrar.FlatAppearance.BorderSize = 0;
            btnCerrar.FlatStyle = FlatStyle.Flat;
            btnCerrar.Font = new Font("Arial", 11F);
            btnCerrar.ForeColor = SystemColors.Window;
            btnCerrar.ImeMode = ImeMode.NoControl;
            btnCerrar.Location = new Point(357, 512);
            btnCerrar.Name = "btnCerrar";
            btnCerrar.Size = new Size(112, 34);
            btnCerrar.TabIndex = 11;
            btnCerrar.Text = "Cerrar";
            btnCerrar.TextColor = SystemColors.Window;
            btnCerrar.UseVisualStyleBackColor = false;
            btnCerrar.Click += btnCerrar_Click;
            // 
            // btnSiguiente
            // 
            btnSiguiente.BackColor = Color.FromArgb(39, 64, 99);
            btnSiguiente.BackgroundColor = Color.FromArgb(39, 64, 99);
            btnSiguiente.BorderColor = Color.PaleVioletRed;
            btnSiguiente.BorderRadius = 12;
            btnSiguiente.BorderSize = 0;
            btnSiguiente.FlatAppearance.BorderSize = 0;
            btnSiguiente.FlatStyle = FlatStyle.Flat;
            btnSiguiente.Font = new Font("Arial", 11F);
            btnSiguiente.ForeColor = SystemColors.Window;
            btnSiguiente.ImeMode = ImeMode.NoControl;
            btnSiguiente.Location = new Point(239, 512);
            btnSiguiente.Name = "btnSiguiente";
            btnSiguiente.Size = new Size(112, 34);
            btnSiguiente.TabIndex = 10;
            btnSiguiente.Text = "Siguiente";
            btnSiguiente.TextColor = SystemColors.Window;
            btnSiguiente.UseVisualStyleBackColor = false;
            btnSiguiente.Click += btnSiguiente_Click;
            // 
            // PictureBox1
            // 
            PictureBox1.Image = Evvelin.Firma.Fva.Cliente.UI.My.Resources.Resources.logo_firma_digital;
            PictureBox1.Location = new Point(430, 20);
            PictureBox1.Name = "PictureBox1";
            PictureBox1.Size = new Size(33, 33);
            PictureBox1.SizeMode = PictureBoxSizeMode.StretchImage;
            PictureBox1.TabIndex = 6;
            PictureBox1.TabStop = false;
            // 
            // btnSeleccionar
            // 
            btnSeleccionar.AccessibleName = "Botón seleccionar documento";
            btnSeleccionar.AccessibleRole = AccessibleRole.None;
            btnSeleccionar.BackColor = Color.FromArgb(39, 64, 99);
            btnSeleccionar.BackgroundColor = Color.FromArgb(39, 64, 99);
            btnSeleccionar.BorderColor = Color.PaleVioletRed;
            btnSeleccionar.BorderRadius = 12;
            btnSeleccionar.BorderSize = 0;
            btnSeleccionar.FlatAppearance.BorderSize = 0;
            btnSeleccionar.FlatStyle = FlatStyle.Flat;
            btnSeleccionar.Font = new Font("Arial", 11F);
            btnSeleccionar.ForeColor = SystemColors.Window;
            btnSeleccionar.ImeMode = ImeMode.NoControl;
            btnSeleccionar.Location = new Point(31, 206);
            btnSeleccionar.Name = "btnSeleccionar";
            btnSeleccionar.Size = new Size(173, 28);
            btnSeleccionar.TabIndex = 2;
            btnSeleccionar.Text = "Seleccionar documento";
            btnSeleccionar.TextColor = SystemColors.Window;
            btnSeleccionar.UseVisualStyleBackColor = false;
            btnSeleccionar.Click += btnSeleccionar_Click;
            // 
            // txtRutaDelDocumento
            // 
            txtRutaDelDocumento.Font = new Font("Microsoft Sans Serif", 12F, FontStyle.Regular, GraphicsUnit.Point, 0);
            txtRutaDelDocumento.Location = new Point(209, 207);
            txtRutaDelDocumento.Margin = new Padding(2);
            txtRutaDelDocumento.Name = "txtRutaDelDocumento";
            txtRutaDelDocumento.ReadOnly = true;
            txtRutaDelDocumento.Size = new Size(254, 26);
            txtRutaDelDocumento.TabIndex = 3;
            txtRutaDelDocumento.TabStop = false;
            // 
            // rtbConfidencialidad
            // 
            rtbConfidencialidad.AccessibleRole = AccessibleRole.StaticText;
            rtbConfidencialidad.BackColor = Color.White;
            rtbConfidencialidad.BorderStyle = BorderStyle.None;
            rtbConfidencialidad.Font = new Font("Arial", 8.25F, FontStyle.Regular, GraphicsUnit.Point, 0);
            rtbConfidencialidad.ForeColor = Color.FromArgb(39, 64, 99);
            rtbConfidencialidad.Location = new Point(30, 459);
            rtbConfidencialidad.Margin = new Padding(2);
            rtbConfidencialidad.Name = "rtbConfidencialidad";
            rtbConfidencialidad.ReadOnly = true;
            rtbConfidencialidad.ScrollBars = RichTextBoxScrollBars.None;
            rtbConfidencialidad.Size = new Size(425, 46);
            rtbConfidencialidad.TabIndex = 9;
            rtbConfidencialidad.Text = "";
            // 
            // rtbInformacion
            // 
            rtbInformacion.AccessibleRole = AccessibleRole.StaticText;
            rtbInformacion.BackColor = Color.White;
            rtbInformacion.BorderStyle = BorderStyle.None;
            rtbInformacion.Font = new Font("Arial", 8.25F, FontStyle.Regular, GraphicsUnit.Point, 0);
            rtbInformacion.ForeColor = Color.FromArgb(39, 64, 99);
            rtbInformacion.Location = new Point(30, 72);
            rtbInformacion.Margin = new Padding(2);
            rtbInformacion.Name = "rtbInformacion";
            rtbInformacion.ReadOnly = true;
            rtbInformacion.ScrollBars = RichTextBoxScrollBars.None;
            rtbInformacion.Size = new Size(434, 98);
            rtbInformacion.TabIndex = 0;
            rtbInformacion.Text = "";
            rtbInformacion.LinkClicked += rtbInformacion_LinkClicked;
            // 
            // rtbError
            // 
            rtbError.AccessibleRole = AccessibleRole.StaticText;
            rtbError.BackColor = Color.White;
            rtbError.BorderStyle = BorderStyle.None;
            rtbError.Font = new Font("Arial", 8.25F, FontStyle.Regular, GraphicsUnit.Point, 0);
            rtbError.ForeColor = Color.FromArgb(39, 64, 99);
            rtbError.Location = new Point(31, 281);
            rtbError.Margin = new Padding(2);
            rtbError.Name = "rtbError";
            rtbError.ReadOnly = true;
            rtbError.ScrollBars = RichTextBoxScrollBars.None;
            rtbError.Size = new Size(431, 46);
            rtbError.TabIndex = 5;
            rtbError.Text = "";
            // 
            // rtbInformacionDocumento
            // 
            rtbInformacionDocumento.AccessibleRole = AccessibleRole.StaticText;
            rtbInformacionDocumento.BackColor = Color.White;
            rtbInformacionDocumento.BorderStyle = BorderStyle.None;
            rtbInformacionDocumento.Font = new Font("Arial", 8.25F, FontStyle.Regular, GraphicsUnit.Point, 0);
            rtbInformacionDocumento.ForeColor = Color.FromArgb(39, 64, 99);
            rtbInformacionDocumento.Location = new Point(31, 327);
            rtbInformacionDocumento.Margin = new Padding(2);
            rtbInformacionDocumento.Name = "rtbInformacionDocumento";
            rtbInformacionDocumento.ReadOnly = true;
            rtbInformacionDocumento.Size = new Size(431, 84);
            rtbInformacionDocumento.TabIndex = 6;
            rtbInformacionDocumento.Text = "";
            // 
            // cmbRazon
            // 
            cmbRazon.AccessibleDescription = "Debe seleccionar la razón de la firma utilizando las flechas de arriba y abajo";
            cmbRazon.AccessibleName = "Razón de la firma";
            cmbRazon.AccessibleRole = AccessibleRole.None;
            cmbRazon.AutoCompleteSource = AutoCompleteSource.ListItems;
            cmbRazon.DropDownStyle = ComboBoxStyle.DropDownList;
            cmbRazon.DropDownWidth = 640;
            cmbRazon.Font = new Font("Arial", 12F, FontStyle.Regular, GraphicsUnit.Point, 0);
            cmbRazon.FormattingEnabled = true;
            cmbRazon.Location = new Point(100, 426);
            cmbRazon.Margin = new Padding(2);
            cmbRazon.Name = "cmbRazon";
            cmbRazon.Size = new Size(362, 26);
            cmbRazon.TabIndex = 8;
            cmbRazon.SelectedIndexChanged += cmbRazon_SelectedIndexChanged;
            // 
            // lblRazon
            // 
            lblRazon.AutoSize = true;
            lblRazon.Font = new Font("Arial", 12F, FontStyle.Bold, GraphicsUnit.Point, 0);
            lblRazon.ForeColor = Color.FromArgb(39, 64, 99);
            lblRazon.Location = new Point(26, 429);
            lblRazon.Name = "lblRazon";
            lblRazon.Size = new Size(65, 19);
            lblRazon.TabIndex = 7;
            lblRazon.Text = "Razón:";
            // 
            // txtArrastreElDocumento
            // 
            txtArrastreElDocumento.AllowDrop = true;
            txtArrastreElDocumento.BackColor = Color.DimGray;
            txtArrastreElDocumento.Font = new Font("Arial", 15F, FontStyle.Bold);
            txtArrastreElDocumento.Location = new Point(31, 244);
            txtArrastreElDocumento.Multiline = true;
            txtArrastreElDocumento.Name = "txtArrastreElDocumento";
            txtArrastreElDocumento.ReadOnly = true;
            txtArrastreElDocumento.Size = new Size(433, 32);
            txtArrastreElDocumento.TabIndex = 4;
            txtArrastreElDocumento.TabStop = false;
            txtArrastreElDocumento.Text = "Arrastre el documento en esta área";
            txtArrastreElDocumento.TextAlign = HorizontalAlignment.Center;
            txtArrastreElDocumento.DragDrop += txtArrastreElDocumento_DragDrop;
            txtArrastreElDocumento.DragEnter += txtArrastreElDocumento_DragEnter;
            // 
            // RichTextBox1
            // 
            RichTextBox1.AccessibleRole = AccessibleRole.StaticText;
            RichTextBox1.BackColor = Color.White;
            RichTextBox1.BorderStyle = BorderStyle.None;
            RichTextBox1.Font = new Font("Arial", 12F, FontStyle.Regular, GraphicsUnit.Point, 0);
            RichTextBox1.ForeColor = Color.FromArgb(39, 64, 99);
            RichTextBox1.Location = new Point(31, 174);
            RichTextBox1.Margin = new Padding(2);
            RichTextBox1.Name = "RichTextBox1";
            RichTextBox1.ReadOnly = true;
            RichTextBox1.ScrollBars = RichTextBoxScrollBars.None;
            RichTextBox1.Size = new Size(419, 28);
            RichTextBox1.TabIndex = 1;
            RichTextBox1.Text = "Documento a firmar";
            // 
            // lblLineaPrincipal
            // 
            lblLineaPrincipal.BackColor = Color.FromArgb(39, 64, 99);
            lblLineaPrincipal.BorderStyle = BorderStyle.Fixed3D;
            lblLineaPrincipal.Location = new Point(30, 60);
            lblLineaPrincipal.Name = "lblLineaPrincipal";
            lblLineaPrincipal.Size = new Size(433, 1);
            lblLineaPrincipal.TabIndex = 24;
            // 
            // lblValidadorTitulo
            // 
            lblValidadorTitulo.AutoSize = true;
            lblValidadorTitulo.Font = new Font("Arial", 18F, FontStyle.Regular, GraphicsUnit.Point, 0);
            lblValidadorTitulo.ForeColor = Color.FromArgb(39, 64, 99);
            lblValidadorTitulo.Location = new Point(30, 30);
            lblValidadorTitulo.Margin = new Padding(2, 0, 2, 0);
            lblValidadorTitulo.Name = "lblValidadorTitulo";
            lblValidadorTitulo.Size = new Size(246, 27);
            lblValidadorTitulo.TabIndex = 25;
            lblValidadorTitulo.Text = "Firma de documentos";
            // 
            // FormularioDeFirma
            // 
            this.AutoScaleDimensions = new SizeF(6F, 13F);
            this.AutoScaleMode = AutoScaleMode.Font;
            this.BackColor = Color.White;
            this.BackgroundImageLayout = ImageLayout.Stretch;
            this.CancelButton = btnCerrar;
            this.ClientSize = new Size(493, 571);
            this.Controls.Add(lblLineaPrincipal);
            this.Controls.Add(lblValidadorTitulo);
            this.Controls.Add(RichTextBox1);
            this.Controls.Add(txtArrastreElDocumento);
            this.Controls.Add(lblRazon);
            this.Controls.Add(cmbRazon);
            this.Controls.Add(rtbInformacionDocumento);
            this.Controls.Add(rtbError);
            this.Controls.Add(rtbInformacion);
            this.Controls.Add(rtbConfidencialidad);
            this.Controls.Add(txtRutaDelDocumento);
            this.Controls.Add(btnSeleccionar);
            this.Controls.Add(PictureBox1);
            this.Controls.Add(btnCerrar);
            this.Controls.Add(btnSiguiente);
            this.ForeColor = Color.Black;
            this.Margin = new Padding(4);
            this.MaximumSize = new Size(493, 571);
            this.MinimumSize = new Size(493, 571);
            this.Name = "FormularioDeFirma";
            this.Text = "Agente GAUDI - Firma de Documentos";
            this.TopMost = true;
            ((ISupportInitialize)PictureBox1).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();
        }
        #endregion
    }
}
