/*
 * Shows the result of a document validation in a fixed-size window, with a short glossary of terms
 * below it. The constructor keeps the given response, and the Load handler first fills the
 * glossary box and then builds the result area from panels produced by Mapeador. On a failed
 * validation the result area holds a single error panel. Otherwise the panels are stacked
 * vertically, each placed below the previous one. Whenever the window closes, the closing handler
 * re-enables the validate button on the console form.
 */
using System;
using System.ComponentModel;
using System.Diagnostics;
using System.Drawing;
using System.Windows.Forms;
using Evvelin.Firma.Fva.Cliente.UI.Comun;
using Evvelin.Firma.Fva.Cliente.UI.Tray.Opciones.ValidadorDeDocumentos;
using static Evvelin.Firma.Fva.Cliente.UI.ValidadorDeDocumentos.RespuestaValidacion;
using Microsoft.VisualBasic.CompilerServices;

namespace Evvelin.Firma.Fva.Cliente.UI
{
    [DesignerGenerated()]
    internal class FormularioDeRespuestaDeValidacion : FormularioBase, IFormulario
    {
        internal RichTextBox rtbDefiniciones;
        internal Panel PanelResultadoValidacion;
        internal Label lblLineaPrincipal;
        internal Label lblValidadorTitulo;
        internal BotonRedondeado btnCerrar;
        internal PictureBox PictureBox2;
        /// <summary>
        /// Set to true in the constructor and read by Formulario_Closing to decide whether the
        /// console's validate button is re-enabled.
        /// </summary>
        private bool debeHabilitarElBoton;
        private Respuesta laRespuestaDeValidacion;
        private IContainer components;

        public FormularioDeRespuestaDeValidacion(Respuesta laRespuestaDeValidacion)
        {
            Closing += (sender, e) => Formulario_Closing(sender, (FormClosingEventArgs)e);
            Load += new EventHandler(FormularioDeRespuestaDeValidacion_Load);
            // Creates the child controls, so it must run before any field such as rtbDefiniciones
            // is used; the Load handler that fills them fires later.
            InitializeComponent();
            this.laRespuestaDeValidacion = laRespuestaDeValidacion;
            debeHabilitarElBoton = true;
        }

        private void FormularioDeRespuestaDeValidacion_Load(object sender, EventArgs e)
        {
            CargueLasDefinicionesEnLosLabels();
            CargueLaRespuestaObtenida();
            // Leaves focus on the title label, whose accessible description tells screen-reader
            // users to press Tab to hear the result.
            lblValidadorTitulo.Select();
        }

        /// <summary>
        /// RichTextBox formatting applies to text appended after SelectionFont is set, so each term
        /// is written in bold and its definition in regular text. Sizes are in pixels, not points.
        /// </summary>
        private void CargueLasDefinicionesEnLosLabels()
        {
            Font fuenteNoRegular = new Font("Arial", 13, FontStyle.Bold, GraphicsUnit.Pixel, 0);
            Font fuenteRegular = new Font("Arial", 13, FontStyle.Regular, GraphicsUnit.Pixel, 0);

            rtbDefiniciones.SelectionFont = fuenteNoRegular;
            rtbDefiniciones.SelectionAlignment = HorizontalAlignment.Left;
            rtbDefiniciones.AppendText("Definiciones:" + "\r\n");
            rtbDefiniciones.SelectionFont = fuenteNoRegular;
            rtbDefiniciones.AppendText("    • " + "Garantía de integridad y autenticidad" + ":");
            rtbDefiniciones.SelectionFont = fuenteRegular;
            rtbDefiniciones.AppendText(" " + "El documento no ha sido modificado después de ser firmado. Las firmas fueron realizadas con certificados digitales de la jerarquía nacional." + "\r\n");
            rtbDefiniciones.SelectionFont = fuenteNoRegular;
            rtbDefiniciones.AppendText("    • " + "Garantía de validez en el tiempo" + ":");
            rtbDefiniciones.SelectionFont = fuenteRegular;
            rtbDefiniciones.AppendText(" " + "El documento contiene todos los elementos que aseguran la validez de las firmas a través del tiempo." + "\r\n");
            rtbDefiniciones.SelectionFont = fuenteNoRegular;
            rtbDefiniciones.AppendText("    • " + "Firmante" + ":");
            rtbDefiniciones.SelectionFont = fuenteRegular;
            rtbDefiniciones.AppendText(" " + "Persona física o jurídica que realizó la firma digital." + "\r\n");
            rtbDefiniciones.SelectionFont = fuenteNoRegular;
            rtbDefiniciones.AppendText("    • " + "Fecha oficial de la firma" + ":");
            rtbDefiniciones.SelectionFont = fuenteRegular;
            rtbDefiniciones.AppendText(" " + "Fecha en que una autoridad competente ubica la firma en el tiempo.");
            // Applied after all the text is appended, so the session's foreground colour covers
            // the whole glossary.
            rtbDefiniciones.ForeColor = Sesion.Instancia.ColorPrimerPlano;
        }

        private void CargueLaRespuestaObtenida()
        {
            // On failure only the error panel is added and AutoScroll stays off, so no summary,
            // signer or detail panels are built.
            if (!laRespuestaDeValidacion.RespuestaAlValidarElDocumento.FueExitosa)
            {
                var panelErrorAlValidar = Mapeador.CargueElErrorAlValidar(laRespuestaDeValidacion.RespuestaAlValidarElDocumento.ErrorGeneradoAlValidar);
                PanelResultadoValidacion.Controls.Add(panelErrorAlValidar);
            }
            else
            {
                PanelResultadoValidacion.AutoScroll = true;
                // Running top edge for the next panel. Each panel's height plus a 3-pixel gap is
                // added to it: a 60-pixel data panel gives 63, and a 100-pixel summary then gives
                // 63 + 103 = 166 for the signer panel.
                int ultimaPosicionYUtilizada;
                if (laRespuestaDeValidacion.RespuestaAlValidarElDocumento.ResultadoAdvertenciaCambiosEnDocumentoPDf.DebeMostrarLaAdvertencia)
                {
                    var panelDatosDocumentoConAdvertencia = Mapeador.CargueLosDeDatosDelDocumentoConAdvertencia(
                        laRespuestaDeValidacion.NombreDelDocumento,
                        laRespuestaDeValidacion.Formato,
                        laRespuestaDeValidacion.Tamano,
                        laRespuestaDeValidacion.RespuestaAlValidarElDocumento.ResultadoAdvertenciaCambiosEnDocumentoPDf.Mensaje);
                    ultimaPosicionYUtilizada = (panelDatosDocumentoConAdvertencia.Height + 3);
                    PanelResultadoValidacion.Controls.Add(panelDatosDocumentoConAdvertencia);
                }
                else
                {
                    var panelDatosDocumento = Mapeador.CargueLosDeDatosDelDocumento(
                        laRespuestaDeValidacion.NombreDelDocumento,
                        laRespuestaDeValidacion.Formato, laRespuestaDeValidacion.Tamano);
                    ultimaPosicionYUtilizada = (panelDatosDocumento.Height + 3);
                    PanelResultadoValidacion.Controls.Add(panelDatosDocumento);
                }
                var panelResumen =
                    Mapeador.CargueElResumen(laRespuestaDeValidacion.RespuestaAlValidarElDocumento.Resumen,
                        ultimaPosicionYUtilizada);
                ultimaPosicionYUtilizada = (ultimaPosicionYUtilizada + (panelResumen.Height + 3));
                PanelResultadoValidacion.Controls.Add(panelResumen);
                var panelFirmante = Mapeador.CargueLosFirmantes(laRespuestaDeValidacion.RespuestaAlValidarElDocumento.Resumen.ResumenDeFirmas, ultimaPosicionYUtilizada);
                PanelResultadoValidacion.Controls.Add(panelFirmante);
                // Called after the signer panel is added and before its Height is read, so the
                // detail panel's offset uses the height this adjustment leaves.
                Mapeador.AjusteDePanelDatosDeFirmantes(panelFirmante);
                ultimaPosicionYUtilizada = (ultimaPosicionYUtilizada + (panelFirmante.Height + 3));
                var panelDetalleFirmaPrincipal = Mapeador.CargueElDetalleDelResultadoDeLaFirma(laRespuestaDeValidacion.RespuestaAlValidarElDocumento.Firmas, ultimaPosicionYUtilizada, laRespuestaDeValidacion.RespuestaAlValidarElDocumento.FechaActual);
                PanelResultadoValidacion.Controls.Add(panelDetalleFirmaPrincipal);
            }
        }

        /// <summary>
        /// Close raises the closing handler, which re-enables the console button, before the form
        /// is disposed.
        /// </summary>
        private void btnCerrar_Click(object sender, EventArgs e)
        {
            Close();
            Dispose();
        }

        /// <summary>
        /// Can be called from any thread. When the caller is not the UI thread, Close and Dispose
        /// are marshalled through Invoke, and the early return stops them from running twice.
        /// </summary>
        public void Cierrese()
        {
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

        private void Formulario_Closing(object sender, FormClosingEventArgs e)
        {
            if (debeHabilitarElBoton) FormularioConsola.laInstancia.HabiliteElBotonValidarDocumento();
        }

        /// <summary>
        /// Disposes the designer component container, if one was created, and always finishes with
        /// the base form's disposal, even if that throws.
        /// </summary>
        [DebuggerNonUserCode]
        protected override void Dispose(bool disposing)
        {
            try
            {
                if (disposing && components != null)
                    components.Dispose();
            }
            finally
            {
                base.Dispose(disposing);
            }
        }

        /// <summary>
        /// Designer layout. Setting MinimumSize and MaximumSize equal to ClientSize fixes the
        /// window at 810×560. CancelButton maps the Escape key to btnCerrar, and TopMost keeps the
        /// window above others.
        /// </summary>
        [DebuggerStepThrough]
        private void InitializeComponent()
        {
            rtbDefiniciones = new RichTextBox();
            PanelResultadoValidacion = new Panel();
            lblLineaPrincipal = new Label();
            lblValidadorTitulo = new Label();
            btnCerrar = new BotonRedondeado();
            PictureBox2 = new PictureBox();
            ((ISupportInitialize)PictureBox2).BeginInit();
            SuspendLayout();
            // 
            // rtbDefiniciones
            // 
            rtbDefiniciones.AccessibleRole = AccessibleRole.StaticText;
            rtbDefiniciones.BackColor = Color.White;
            rtbDefiniciones.BorderStyle = BorderStyle.None;
            rtbDefiniciones.Font = new Font("Arial", 8.25f);
            rtbDefiniciones.ForeColor = Color.FromArgb(39, 64, 99);
            rtbDefiniciones.Location = new Point(30, 404);
            rtbDefiniciones.Margin = new Padding(2);
            rtbDefiniciones.Name = "rtbDefiniciones";
            rtbDefiniciones.ReadOnly = true;
            rtbDefiniciones.ScrollBars = RichTextBoxScrollBars.None;
            rtbDefiniciones.Size = new Size(632, 128);
            rtbDefiniciones.TabIndex = 3;
            rtbDefiniciones.Text = "";
            // 
            // PanelResultadoValidacion
            // 
            PanelResultadoValidacion.Font = new Font("Arial", 8.25f);
            PanelResultadoValidacion.ForeColor = Color.FromArgb(39, 64, 99);
            PanelResultadoValidacion.Location = new Point(30, 84);
            PanelResultadoValidacion.Margin = new Padding(2);
            PanelResultadoValidacion.Name = "PanelResultadoValidacion";
            PanelResultadoValidacion.Size = new Size(745, 316);
            PanelResultadoValidacion.TabIndex = 2;
            // 
            // lblLineaPrincipal
            // 
            lblLineaPrincipal.BackColor = Color.FromArgb(39, 64, 99);
            lblLineaPrincipal.BorderStyle = BorderStyle.Fixed3D;
            lblLineaPrincipal.Location = new Point(30, 60);
            lblLineaPrincipal.Name = "lblLineaPrincipal";
            lblLineaPrincipal.Size = new Size(750, 1);
            lblLineaPrincipal.TabIndex = 1;
            // 
            // lblValidadorTitulo
            // 
            lblValidadorTitulo.AccessibleDescription = "Presione tab para escuchar el resultado de la validación";
            lblValidadorTitulo.AutoSize = true;
            lblValidadorTitulo.Font = new Font("Arial", 18f, FontStyle.Regular, GraphicsUnit.Point, 0);
            lblValidadorTitulo.ForeColor = Color.FromArgb(39, 64, 99);
            lblValidadorTitulo.Location = new Point(30, 30);
            lblValidadorTitulo.Margin = new Padding(2, 0, 2, 0);
            lblValidadorTitulo.Name = "lblValidadorTitulo";
            lblValidadorTitulo.Size = new Size(284, 27);
            lblValidadorTitulo.TabIndex = 0;
            lblValidadorTitulo.Text = "Validador de documentos";
            // 
            // btnCerrar
            // 
            btnCerrar.BackColor = Color.FromArgb(231, 55, 71);
            btnCerrar.BackgroundColor = Color.FromArgb(231, 55, 71);
            btnCerrar.BorderColor = Color.Green;
            btnCerrar.BorderRadius = 12;
            btnCerrar.BorderSize = 0;
            btnCerrar.DialogResult = DialogResult.Cancel;
            btnCerrar.FlatAppearance.BorderSize = 0;
            btnCerrar.FlatStyle = FlatStyle.Flat;
            btnCerrar.Font = new Font("Arial", 11f);
            btnCerrar.ForeColor = Color.White;
            btnCerrar.ImageAlign = ContentAlignment.MiddleLeft;
            btnCerrar.Location = new Point(668, 498);
            btnCerrar.Margin = new Padding(2);
            btnCerrar.Name = "btnCerrar";
            btnCerrar.Size = new Size(112, 34);
            btnCerrar.TabIndex = 4;
            btnCerrar.Text = "Cerrar";
            btnCerrar.TextColor = Color.White;
            btnCerrar.TextImageRelation = TextImageRelation.ImageBeforeText;
            btnCerrar.UseVisualStyleBackColor = false;
            btnCerrar.Click += new EventHandler(btnCerrar_Click);
            // 
            // PictureBox2
            // 
            PictureBox2.Image = My.Resources.Resources.logo_firma_digital;
            PictureBox2.Location = new Point(750, 20);
            PictureBox2.Name = "PictureBox2";
            PictureBox2.Size = new Size(33, 33);
            PictureBox2.SizeMode = PictureBoxSizeMode.StretchImage;
            PictureBox2.TabIndex = 24;
            PictureBox2.TabStop = false;
            // 
            // FormularioDeRespuestaDeValidacion
            // 
            AutoScaleDimensions = new SizeF(6f, 13f);
            AutoScaleMode = AutoScaleMode.Font;
            BackColor = Color.White;
            BackgroundImageLayout = ImageLayout.Stretch;
            CancelButton = btnCerrar;
            ClientSize = new Size(810, 560);
            Controls.Add(btnCerrar);
            Controls.Add(lblLineaPrincipal);
            Controls.Add(lblValidadorTitulo);
            Controls.Add(PictureBox2);
            Controls.Add(rtbDefiniciones);
            Controls.Add(PanelResultadoValidacion);
            ForeColor = Color.FromArgb(39, 64, 99);
            Margin = new Padding(4);
            MaximumSize = new Size(810, 560);
            MinimumSize = new Size(810, 560);
            Name = "FormularioDeRespuestaDeValidacion";
            Text = "Agente GAUDI - Validador de Documentos";
            TopMost = true;
            ((ISupportInitialize)PictureBox2).EndInit();
            ResumeLayout(false);
            PerformLayout();
        }
    }
}
