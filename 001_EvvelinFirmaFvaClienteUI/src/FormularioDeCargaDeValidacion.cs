/*
 * Shows a fixed-size, topmost progress window while a chosen document is validated on a
 * BackgroundWorker, then replaces itself with a result window. Load fills in the path and status
 * text and starts the worker; DoWork picks one of two Coordinador calls from the session's
 * connection state; RunWorkerCompleted closes this form and opens the follow-up dialog. The flag
 * debeHabilitarElBoton ties them together: it stays true until a result is about to be shown, so
 * any other way of closing re-enables the console's validate button.
 */
using Evvelin.Firma.Fva.Cliente.UI.ValidadorDeDocumentos;
using System;
using System.ComponentModel;
using System.Diagnostics;
using System.Drawing;
using System.Runtime.CompilerServices;
using System.Windows.Forms;
using static Evvelin.Firma.Fva.Cliente.UI.ValidadorDeDocumentos.RespuestaValidacion;
namespace Evvelin.Firma.Fva.Cliente.UI
{
    [global::Microsoft.VisualBasic.CompilerServices.DesignerGenerated()]
    internal class FormularioDeCargaDeValidacion : FormularioBase, global::Evvelin.Firma.Fva.Cliente.UI.Comun.IFormulario
    {

        internal virtual global::System.Windows.Forms.PictureBox PictureBox1 { get; [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.Synchronized)] set; }

        internal virtual global::System.Windows.Forms.Label Label1 { get; [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.Synchronized)] set; }

        internal virtual global::System.Windows.Forms.TextBox txtRutaDelDocumento { get; [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.Synchronized)] set; }

        internal virtual global::System.Windows.Forms.RichTextBox rtbInformacion { get; [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.Synchronized)] set; }

        internal virtual global::System.Windows.Forms.PictureBox PictureBox2 { get; [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.Synchronized)] set; }

        internal virtual global::System.Windows.Forms.Label lblLineaPrincipal { get; [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.Synchronized)] set; }

        internal virtual global::System.Windows.Forms.Label lblValidadorTitulo { get; [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.Synchronized)] set; }
        private global::System.ComponentModel.BackgroundWorker _elProcesoDeValidacionDeDocumentos;

        internal virtual global::Evvelin.Firma.Fva.Cliente.UI.BotonRedondeado btnSeleccionar { get; [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.Synchronized)] set; }

        /// <summary>
        /// Moves the DoWork and RunWorkerCompleted handlers from the old worker to the new one.
        /// Removal works even though fresh delegates are built each call, because delegates to the
        /// same method on the same instance compare equal.
        /// </summary>
        protected virtual global::System.ComponentModel.BackgroundWorker elProcesoDeValidacionDeDocumentos
        {
            get
            {
                return _elProcesoDeValidacionDeDocumentos;
            }
            [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
            set
            {
                global::System.ComponentModel.DoWorkEventHandler alTrabajar = new global::System.ComponentModel.DoWorkEventHandler(InicieLaValidacion);
                global::System.ComponentModel.RunWorkerCompletedEventHandler alTerminar = new global::System.ComponentModel.RunWorkerCompletedEventHandler(FinaliceLaValidacion);
                global::System.ComponentModel.BackgroundWorker backgroundWorker = _elProcesoDeValidacionDeDocumentos;
                if (backgroundWorker != null)
                {
                    backgroundWorker.DoWork -= alTrabajar;
                    backgroundWorker.RunWorkerCompleted -= alTerminar;
                }

                _elProcesoDeValidacionDeDocumentos = value;
                backgroundWorker = _elProcesoDeValidacionDeDocumentos;
                if (backgroundWorker != null)
                {
                    backgroundWorker.DoWork += alTrabajar;
                    backgroundWorker.RunWorkerCompleted += alTerminar;
                }
            }
        }

        /// <summary>
        /// True from construction until a result is about to be shown; Formulario_Closing reads it
        /// to decide whether to give the validate button back.
        /// </summary>
        bool debeHabilitarElBoton;
        private Coordinador elCoordinador;
        private string laRutaDelArchivo;
        private string elNombreDelDocumento;

        /// <summary>
        /// Not used here except to be passed unchanged to FormularioDeValidacion.
        /// </summary>
        private int elTamanoMaximo;
        private IContainer components;
        public FormularioDeCargaDeValidacion(
            string laRutaDelArchivo,
            string elNombreDelDocumento,
            int elTamanoMaximo)
        {
            base.Load += this.FormularioDeCargaDeValidacion_Load;
            base.Closing += delegate (object a0, CancelEventArgs a1)
            {
                Formulario_Closing(RuntimeHelpers.GetObjectValue(a0), (FormClosingEventArgs)a1);
            };
            // Assigned through the property, not the field, so the setter wires InicieLaValidacion
            // and FinaliceLaValidacion before Load can start the worker.
            this.elProcesoDeValidacionDeDocumentos = new BackgroundWorker();
            this.InitializeComponent();
            this.elCoordinador = new Coordinador();
            this.laRutaDelArchivo = laRutaDelArchivo;
            this.elNombreDelDocumento = elNombreDelDocumento;
            this.elTamanoMaximo = elTamanoMaximo;
            debeHabilitarElBoton = true;
        }
        private void FormularioDeCargaDeValidacion_Load(object sender, EventArgs e)
        {
            btnSeleccionar.Enabled = false;
            txtRutaDelDocumento.Enabled = false;
            txtRutaDelDocumento.Text = (string)laRutaDelArchivo;
            CargueLosTextosEnLosLabels();
            // Returns at once; the validation runs on a pool thread while the window shows the
            // loading image.
            elProcesoDeValidacionDeDocumentos.RunWorkerAsync();
        }
        private void CargueLosTextosEnLosLabels()
        {
            // The font and alignment are set as the selection before AppendText, so the appended
            // status text is 16-pixel Arial and centred.
            Font font = new Font("Arial", 16, FontStyle.Regular, GraphicsUnit.Pixel, (byte)0);
            rtbInformacion.SelectionFont = font;
            rtbInformacion.SelectionAlignment = HorizontalAlignment.Center;
            rtbInformacion.AppendText("Validando el documento");
            rtbInformacion.ForeColor = Sesion.Instancia.ColorPrimerPlano;
        }
        private void MuestreElResultadoObtenido(Respuesta laRespuestaDeValidacion)
        {
            // Cleared before Close so the Closing handler does not re-enable the console button
            // while a result dialog is still to come.
            debeHabilitarElBoton = false;
            Close();
            this.Dispose();
            // Three outcomes: FueExitosa false gives FormularioDeValidacion as an error;
            // FueExitosa true with ExisteUnValidacionFallida gives FormularioDeValidacion as a
            // non-error; FueExitosa true and no failed validation gives
            // FormularioDeRespuestaDeValidacion.
            if (!laRespuestaDeValidacion.FueExitosa || laRespuestaDeValidacion.ExisteUnValidacionFallida)
            {
                bool esMensajeDeError = false;
                if (!laRespuestaDeValidacion.FueExitosa)
                {
                    esMensajeDeError = true;
                }
                // Runs after this form is disposed; the path, name and size limit are plain fields
                // that the Dispose override does not touch, so they can still be handed on.
                // ShowDialog blocks until the user closes the new window.
                new FormularioDeValidacion(esMensajeDeError, laRespuestaDeValidacion.MensajeValidacionFallida, laRutaDelArchivo, elNombreDelDocumento, elTamanoMaximo) { AccessibleName = "Agente GAUDI" }.ShowDialog();
            }
            else
            {
                new FormularioDeRespuestaDeValidacion(laRespuestaDeValidacion) { AccessibleName = "Agente GAUDI" }.ShowDialog();
            }
        }
        private Respuesta ValideElDocumento()
        {
            return this.elCoordinador.ValideElDocumento(this.laRutaDelArchivo, this.elNombreDelDocumento);
        }
        private Respuesta ValideElDocumentoConToken()
        {
            return this.elCoordinador.ValideElDocumentoConToken(this.laRutaDelArchivo, this.elNombreDelDocumento);
        }
        private void InicieLaValidacion(
            object sender,
            DoWorkEventArgs e)
        {
            object objectValue;
            // Runs on the worker thread. Conectado uses the plain call and every other state uses
            // the token call. Anything thrown here reaches FinaliceLaValidacion as e.Error instead
            // of a result.
            if (Sesion.Instancia.Estado == Comun.EstadoDeConexion.Conectado)
            {
                objectValue = ValideElDocumento();

            }
            else
            {
                objectValue = ValideElDocumentoConToken();
            }
            e.Result = objectValue;
        }
        private void FinaliceLaValidacion(
            object sender,
            RunWorkerCompletedEventArgs e)
        {
            // If the window was already closed, for example through Cierrese, the result is
            // dropped and no dialog opens.
            if (IsDisposed || !Visible)
            {
                return;
            }
            // If DoWork threw, for example reading a document removed after it was chosen, the
            // window closes and Formulario_Closing gives the validate button back.
            if (e.Error != null)
            {
                Close();
                Dispose();
                return;
            }
            // Reached only when e.Error is null; reading Result on a failed run would rethrow the
            // worker's exception, which is why the error check comes first.
            object objectValue = RuntimeHelpers.GetObjectValue(e.Result);
            Respuesta laRespuestaDeValidacion = (Respuesta)objectValue;
            MuestreElResultadoObtenido(laRespuestaDeValidacion);
        }
        /// <summary>
        /// Closing here while debeHabilitarElBoton is still true re-enables the console button, and
        /// the later completion finds the form disposed and ignores the result.
        /// </summary>
        public void Cierrese()
        {
            if (this.InvokeRequired)//Este invoke es porque el método está siendo llamado desde una tarea paralela que manipula el Ui
            {
                this.Invoke(new Action(() =>
                {
                    this.Close();
                    this.Dispose();
                }));
            }
            else
            {
                this.Close();
                this.Dispose();
            }
        }

        private void Formulario_Closing(object sender, FormClosingEventArgs e)
        {
            // True on any close that does not lead to a result dialog: user close, Cierrese, or a
            // worker error.
            if (debeHabilitarElBoton)
            {
                FormularioConsola.laInstancia.HabiliteElBotonValidarDocumento();
            }
        }

        [DebuggerNonUserCode()]
        protected override void Dispose(bool disposing)
        {
            try
            {
                if (disposing && components != null)
                {
                    this.components.Dispose();
                }
            }
            finally
            {
                // In finally so the base form is still disposed if disposing the components
                // container throws.
                base.Dispose(disposing);
            }
        }

        // NOTE: The following procedure is required by the Windows Form Designer
        // It can be modified using the Windows Form Designer.  
        // Do not modify it using the code editor.
        [DebuggerStepThrough()]
        private void InitializeComponent()
        {
            this.PictureBox1 = new PictureBox();
            this.Label1 = new Label();
            this.txtRutaDelDocumento = new TextBox();
            this.rtbInformacion = new RichTextBox();
            this.PictureBox2 = new PictureBox();
            this.lblLineaPrincipal = new Label();
            this.lblValidadorTitulo = new Label();
            this.btnSeleccionar = new Evvelin.Firma.Fva.Cliente.UI.BotonRedondeado();
            ((ISupportInitialize)this.PictureBox1).BeginInit();
            ((ISupportInitialize)this.PictureBox2).BeginInit();
            this.SuspendLayout();
            // 
            // PictureBox1
            // 
            this.PictureBox1.Image = Cliente.UI.My.Resources.Resources.logo_firma_digital;
            this.PictureBox1.Location = new Point(430, 20);
            this.PictureBox1.Name = "PictureBox1";
            this.PictureBox1.Size = new Size(33, 33);
            this.PictureBox1.SizeMode = PictureBoxSizeMode.StretchImage;
            this.PictureBox1.TabIndex = 6;
            this.PictureBox1.TabStop = false;
            // 
            // Label1
            // 
            this.Label1.AutoSize = true;
            this.Label1.BackColor = Color.White;
            this.Label1.Font = new Font("Arial", 12F);
            this.Label1.ForeColor = Color.FromArgb(39, 64, 99);
            this.Label1.Location = new Point(30, 81);
            this.Label1.Margin = new global::System.Windows.Forms.Padding(2, 0, 2, 0);
            this.Label1.Name = "Label1";
            this.Label1.Size = new Size(151, 18);
            this.Label1.TabIndex = 2;
            this.Label1.Text = "Documento a validar";
            // 
            // txtRutaDelDocumento
            // 
            this.txtRutaDelDocumento.Font = new Font("Arial", 12F, FontStyle.Regular, GraphicsUnit.Point, (byte)0);
            this.txtRutaDelDocumento.ForeColor = Color.FromArgb(39, 64, 99);
            this.txtRutaDelDocumento.Location = new Point(208, 114);
            this.txtRutaDelDocumento.Margin = new global::System.Windows.Forms.Padding(2);
            this.txtRutaDelDocumento.Name = "txtRutaDelDocumento";
            this.txtRutaDelDocumento.Size = new Size(255, 26);
            this.txtRutaDelDocumento.TabIndex = 4;
            // 
            // rtbInformacion
            // 
            this.rtbInformacion.AccessibleRole = AccessibleRole.StaticText;
            this.rtbInformacion.BackColor = Color.White;
            this.rtbInformacion.BorderStyle = BorderStyle.None;
            this.rtbInformacion.Font = new Font("Arial", 8.25F);
            this.rtbInformacion.ForeColor = Color.FromArgb(39, 64, 99);
            this.rtbInformacion.Location = new Point(35, 203);
            this.rtbInformacion.Margin = new global::System.Windows.Forms.Padding(2);
            this.rtbInformacion.Name = "rtbInformacion";
            this.rtbInformacion.ReadOnly = true;
            this.rtbInformacion.ScrollBars = RichTextBoxScrollBars.None;
            this.rtbInformacion.Size = new Size(428, 37);
            this.rtbInformacion.TabIndex = 5;
            this.rtbInformacion.Text = "";
            // 
            // PictureBox2
            // 
            this.PictureBox2.Image = Cliente.UI.My.Resources.Resources.Cargando;
            this.PictureBox2.Location = new Point(208, 245);
            this.PictureBox2.Name = "PictureBox2";
            this.PictureBox2.Size = new Size(70, 66);
            this.PictureBox2.SizeMode = PictureBoxSizeMode.StretchImage;
            this.PictureBox2.TabIndex = 14;
            this.PictureBox2.TabStop = false;
            // 
            // lblLineaPrincipal
            // 
            this.lblLineaPrincipal.BackColor = Color.FromArgb(39, 64, 99);
            this.lblLineaPrincipal.BorderStyle = BorderStyle.Fixed3D;
            this.lblLineaPrincipal.Location = new Point(30, 60);
            this.lblLineaPrincipal.Name = "lblLineaPrincipal";
            this.lblLineaPrincipal.Size = new Size(433, 1);
            this.lblLineaPrincipal.TabIndex = 1;
            // 
            // lblValidadorTitulo
            // 
            this.lblValidadorTitulo.AutoSize = true;
            this.lblValidadorTitulo.Font = new Font("Arial", 18F, FontStyle.Regular, GraphicsUnit.Point, (byte)0);
            this.lblValidadorTitulo.ForeColor = Color.FromArgb(39, 64, 99);
            this.lblValidadorTitulo.Location = new Point(30, 30);
            this.lblValidadorTitulo.Margin = new global::System.Windows.Forms.Padding(2, 0, 2, 0);
            this.lblValidadorTitulo.MaximumSize = new Size(284, 27);
            this.lblValidadorTitulo.MinimumSize = new Size(284, 27);
            this.lblValidadorTitulo.Name = "lblValidadorTitulo";
            this.lblValidadorTitulo.Size = new Size(284, 27);
            this.lblValidadorTitulo.TabIndex = 0;
            this.lblValidadorTitulo.Text = "Validador de documentos";
            // 
            // btnSeleccionar
            // 
            this.btnSeleccionar.AccessibleName = "Botón seleccionar documento";
            this.btnSeleccionar.AccessibleRole = AccessibleRole.None;
            this.btnSeleccionar.Anchor = AnchorStyles.Bottom | AnchorStyles.Left | AnchorStyles.Right;
            this.btnSeleccionar.BackColor = Color.FromArgb(39, 64, 99);
            this.btnSeleccionar.BackgroundColor = Color.FromArgb(39, 64, 99);
            this.btnSeleccionar.BorderColor = Color.Green;
            this.btnSeleccionar.BorderRadius = 12;
            this.btnSeleccionar.BorderSize = 0;
            this.btnSeleccionar.FlatAppearance.BorderSize = 0;
            this.btnSeleccionar.FlatStyle = FlatStyle.Flat;
            this.btnSeleccionar.Font = new Font("Arial", 11F);
            this.btnSeleccionar.ForeColor = Color.White;
            this.btnSeleccionar.ImageAlign = ContentAlignment.MiddleLeft;
            this.btnSeleccionar.Location = new Point(30, 112);
            this.btnSeleccionar.Margin = new global::System.Windows.Forms.Padding(2);
            this.btnSeleccionar.Name = "btnSeleccionar";
            this.btnSeleccionar.Size = new Size(174, 28);
            this.btnSeleccionar.TabIndex = 3;
            this.btnSeleccionar.Text = "Seleccionar documento";
            this.btnSeleccionar.TextColor = Color.White;
            this.btnSeleccionar.TextImageRelation = TextImageRelation.ImageBeforeText;
            this.btnSeleccionar.UseVisualStyleBackColor = false;
            // 
            // FormularioDeCargaDeValidacion
            // 
            this.AutoScaleDimensions = new SizeF(6F, 13F);
            this.AutoScaleMode = AutoScaleMode.Font;
            this.BackColor = Color.White;
            this.BackgroundImageLayout = ImageLayout.Stretch;
            this.ClientSize = new Size(493, 472);
            this.Controls.Add(this.btnSeleccionar);
            this.Controls.Add(this.lblLineaPrincipal);
            this.Controls.Add(this.lblValidadorTitulo);
            this.Controls.Add(this.PictureBox2);
            this.Controls.Add(this.rtbInformacion);
            this.Controls.Add(this.txtRutaDelDocumento);
            this.Controls.Add(this.Label1);
            this.Controls.Add(this.PictureBox1);
            this.ForeColor = Color.FromArgb(39, 64, 99);
            this.Margin = new global::System.Windows.Forms.Padding(2);
            this.MaximumSize = new Size(493, 472);
            this.MinimumSize = new Size(493, 472);
            this.Name = "FormularioDeCargaDeValidacion";
            this.Text = "Agente GAUDI - Validador de Documentos";
            this.TopMost = true;
            ((ISupportInitialize)this.PictureBox1).EndInit();
            ((ISupportInitialize)this.PictureBox2).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();

        }
    }


}
