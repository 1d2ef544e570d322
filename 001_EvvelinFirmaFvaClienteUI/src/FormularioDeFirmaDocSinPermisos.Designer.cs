using System;
using System.CodeDom.Compiler;
using System.ComponentModel;
using System.Diagnostics;
using System.Drawing;
using System.IO;
using System.Runtime.CompilerServices;
using System.Windows.Forms;
using Microsoft.VisualBasic.CompilerServices;

namespace Evvelin.Firma.Fva.Cliente.UI
{
    [DesignerGenerated]
    public class FormularioDeFirmaDocSinPermisos : FormularioBase, Comun.IFormulario
    {
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private RichTextBox _rtbInformacion;

        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private PictureBox _PictureBox1;

        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private Label _lblAyudaTitulo;

        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private PictureBox _PictureBox2;

        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private Label _lblLineaPrincipal;

        private BotonRedondeado _btnGuardar;

        private BotonRedondeado _btnCerrar;

        private bool debeHabilitarElBoton;

        private string laRutaDelArchivo;

        private string elDocumentoFirmado;

        private IContainer components;

        internal virtual RichTextBox rtbInformacion
        {
            get { return this._rtbInformacion; }

            [MethodImpl(MethodImplOptions.Synchronized)]
            set { this._rtbInformacion = value; }
        }

        internal virtual PictureBox PictureBox1
        {
            get { return this._PictureBox1; }

            [MethodImpl(MethodImplOptions.Synchronized)]
            set { this._PictureBox1 = value; }
        }

        internal virtual Label lblAyudaTitulo
        {
            get { return this._lblAyudaTitulo; }

            [MethodImpl(MethodImplOptions.Synchronized)]
            set { this._lblAyudaTitulo = value; }
        }

        internal virtual PictureBox PictureBox2
        {
            get { return this._PictureBox2; }

            [MethodImpl(MethodImplOptions.Synchronized)]
            set { this._PictureBox2 = value; }
        }

        internal virtual Label lblLineaPrincipal
        {
            get { return this._lblLineaPrincipal; }

            [MethodImpl(MethodImplOptions.Synchronized)]
            set { this._lblLineaPrincipal = value; }
        }

        internal virtual BotonRedondeado btnGuardar
        {
            get
            {
                return this._btnGuardar;
            }

            [MethodImpl(MethodImplOptions.Synchronized)]
            set
            {
                EventHandler value2 = this.btnGuardar_Click;
                BotonRedondeado btnGuardar = this._btnGuardar;
                if (btnGuardar != null)
                {
                    btnGuardar.Click -= value2;
                }

                this._btnGuardar = value;
                btnGuardar = this._btnGuardar;
                if (btnGuardar != null)
                {
                    btnGuardar.Click += value2;
                }
            }
        }

        internal virtual BotonRedondeado btnCerrar
        {
            get
            {
                return this._btnCerrar;
            }

            [MethodImpl(MethodImplOptions.Synchronized)]
            set
            {
                EventHandler value2 = this.btnCerrar_Click;
                BotonRedondeado btnCerrar = this._btnCerrar;
                if (btnCerrar != null)
                {
                    btnCerrar.Click -= value2;
                }

                this._btnCerrar = value;
                btnCerrar = this._btnCerrar;
                if (btnCerrar != null)
                {
                    btnCerrar.Click += value2;
                }
            }
        }

        public FormularioDeFirmaDocSinPermisos(string laRutaDelArchivo, string elDocumentoFirmado)
        {
            base.Load += this.FormularioDeFirmaDocSinPermisos_Load;
            base.Closing += (sender, e) => this.Formulario_Closing(sender, (FormClosingEventArgs)e);
            this.InitializeComponent();
            this.laRutaDelArchivo = laRutaDelArchivo;
            this.elDocumentoFirmado = elDocumentoFirmado;
            debeHabilitarElBoton = true;
        }

        public void Cierrese()
        {
            if (this.InvokeRequired)
            {
                this.Invoke((Action)delegate
                {
                    base.Close();
                    base.Dispose();
                });
                return;
            }

            base.Close();
            base.Dispose();
        }

        private void FormularioDeFirmaDocSinPermisos_Load(object sender, EventArgs e)
        {
            CargueLosTextosEnLosLabels();
        }

        private void CargueLosTextosEnLosLabels()
        {
            Font selectionFont = new Font("Arial", 16f, FontStyle.Bold, GraphicsUnit.Pixel, 0);
            Font selectionFont2 = new Font("Arial", 16f, FontStyle.Regular, GraphicsUnit.Pixel, 0);
            rtbInformacion.SelectionFont = selectionFont2;
            rtbInformacion.SelectionAlignment = HorizontalAlignment.Left;
            rtbInformacion.AppendText("El usuario no cuenta con los permisos suficientes para guardar el documento firmado en la ruta definida. Por favor seleccione el botón \"Guardar\" para indicar la ruta donde desea guardar el archivo.");
            rtbInformacion.ForeColor = Sesion.Instancia.ColorPrimerPlano;
            rtbInformacion.Select();
        }

        private void btnCerrar_Click(object sender, EventArgs e)
        {
            base.Close();
            base.Dispose();
        }

        private void btnGuardar_Click(object sender, EventArgs e)
        {
            SaveFileDialog saveFileDialog = new SaveFileDialog();
            saveFileDialog.Title = "Seleccione la ruta donde desea guardar el documento";
            saveFileDialog.FileName = Path.GetFileNameWithoutExtension(laRutaDelArchivo);
            saveFileDialog.Filter = ObtengaElFiltroDelDocumentoAGuardar(Path.GetExtension(laRutaDelArchivo));
            if (saveFileDialog.ShowDialog() == DialogResult.OK)
            {
                debeHabilitarElBoton = false;
                base.Close();
                base.Dispose();
                new FormularioDeFirmaDocFirmado(saveFileDialog.FileName, elDocumentoFirmado).ShowDialog();
            }
        }

        private string ObtengaElFiltroDelDocumentoAGuardar(string laExtension)
        {
            string text = string.Empty;
            switch (laExtension.ToLower())
            {
                case ".pdf":
                    text = $"PDF|*{laExtension}";
                    break;
                case ".docx":
                    text = $"Documento de Word|*{laExtension}";
                    break;
                case ".xlsx":
                    text = $"Libro de Excel|*{laExtension}";
                    break;
                case ".pptx":
                    text = $"Presentación de PowerPoint|*{laExtension}";
                    break;
                case ".ods":
                    text = $"Hoja de cálculo de OpenDocument|*{laExtension}";
                    break;
                case ".odp":
                    text = $"Presentación de OpenDocument|*{laExtension}";
                    break;
                case ".odt":
                    text = $"Texto de OpenDocument|*{laExtension}";
                    break;
                default:
                    text = string.Empty;
                    break;
            }

            return text;
        }

        private void Formulario_Closing(object sender, FormClosingEventArgs e)
        {
            if (debeHabilitarElBoton)
            {
                FormularioConsola.laInstancia.HabiliteElBotonFirmaDocumento();
            }
        }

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

        [DebuggerStepThrough]
        private void InitializeComponent()
        {
            this.btnGuardar = new BotonRedondeado();
            this.rtbInformacion = new System.Windows.Forms.RichTextBox();
            this.PictureBox1 = new System.Windows.Forms.PictureBox();
            this.btnCerrar = new BotonRedondeado();
            this.lblAyudaTitulo = new System.Windows.Forms.Label();
            this.PictureBox2 = new System.Windows.Forms.PictureBox();
            this.lblLineaPrincipal = new System.Windows.Forms.Label();
            ((System.ComponentModel.ISupportInitialize)this.PictureBox1).BeginInit();
            ((System.ComponentModel.ISupportInitialize)this.PictureBox2).BeginInit();
            this.SuspendLayout();
            //
            //btnGuardar
            //
            this.btnGuardar.BackColor = System.Drawing.Color.FromArgb(39, 64, 99);
            this.btnGuardar.BackgroundColor = System.Drawing.Color.FromArgb(39, 64, 99);
            this.btnGuardar.BorderColor = System.Drawing.Color.PaleVioletRed;
            this.btnGuardar.BorderRadius = 12;
            this.btnGuardar.BorderSize = 0;
            this.btnGuardar.FlatAppearance.BorderSize = 0;
            this.btnGuardar.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.btnGuardar.Font = new System.Drawing.Font("Arial", 11.0f);
            this.btnGuardar.ForeColor = System.Drawing.SystemColors.Window;
            this.btnGuardar.Location = new System.Drawing.Point(192, 284);
            this.btnGuardar.Name = "btnGuardar";
            this.btnGuardar.Size = new System.Drawing.Size(112, 34);
            this.btnGuardar.TabIndex = 1;
            this.btnGuardar.Text = "Guardar";
            this.btnGuardar.TextColor = System.Drawing.SystemColors.Window;
            this.btnGuardar.UseVisualStyleBackColor = false;
            //
            //rtbInformacion
            //
            this.rtbInformacion.AccessibleRole = System.Windows.Forms.AccessibleRole.StaticText;
            this.rtbInformacion.BackColor = System.Drawing.Color.White;
            this.rtbInformacion.BorderStyle = System.Windows.Forms.BorderStyle.None;
            this.rtbInformacion.Cursor = System.Windows.Forms.Cursors.IBeam;
            this.rtbInformacion.ImeMode = System.Windows.Forms.ImeMode.NoControl;
            this.rtbInformacion.Location = new System.Drawing.Point(30, 162);
            this.rtbInformacion.Name = "rtbInformacion";
            this.rtbInformacion.ReadOnly = true;
            this.rtbInformacion.Size = new System.Drawing.Size(392, 89);
            this.rtbInformacion.TabIndex = 0;
            this.rtbInformacion.Text = "";
            //
            //PictureBox1
            //
            this.PictureBox1.Image = global::Evvelin.Firma.Fva.Cliente.UI.My.Resources.Resources.Icono_alerta_error;
            this.PictureBox1.Location = new System.Drawing.Point(191, 76);
            this.PictureBox1.Name = "PictureBox1";
            this.PictureBox1.Size = new System.Drawing.Size(70, 66);
            this.PictureBox1.SizeMode = System.Windows.Forms.PictureBoxSizeMode.StretchImage;
            this.PictureBox1.TabIndex = 13;
            this.PictureBox1.TabStop = false;
            //
            //btnCerrar
            //
            this.btnCerrar.BackColor = System.Drawing.Color.FromArgb(231, 55, 71);
            this.btnCerrar.BackgroundColor = System.Drawing.Color.FromArgb(231, 55, 71);
            this.btnCerrar.BorderColor = System.Drawing.Color.PaleVioletRed;
            this.btnCerrar.BorderRadius = 12;
            this.btnCerrar.BorderSize = 0;
            this.btnCerrar.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.btnCerrar.FlatAppearance.BorderSize = 0;
            this.btnCerrar.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.btnCerrar.Font = new System.Drawing.Font("Arial", 11.0f);
            this.btnCerrar.ForeColor = System.Drawing.SystemColors.Window;
            this.btnCerrar.Location = new System.Drawing.Point(310, 284);
            this.btnCerrar.Name = "btnCerrar";
            this.btnCerrar.Size = new System.Drawing.Size(112, 34);
            this.btnCerrar.TabIndex = 2;
            this.btnCerrar.Text = "Cerrar";
            this.btnCerrar.TextColor = System.Drawing.SystemColors.Window;
            this.btnCerrar.UseVisualStyleBackColor = false;
            //
            //lblAyudaTitulo
            //
            this.lblAyudaTitulo.AutoSize = true;
            this.lblAyudaTitulo.Font = new System.Drawing.Font("Arial", 18f, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, 0);
            this.lblAyudaTitulo.ForeColor = System.Drawing.Color.FromArgb(39, 64, 99);
            this.lblAyudaTitulo.Location = new System.Drawing.Point(30, 30);
            this.lblAyudaTitulo.Margin = new System.Windows.Forms.Padding(2, 0, 2, 0);
            this.lblAyudaTitulo.Name = "lblAyudaTitulo";
            this.lblAyudaTitulo.Size = new System.Drawing.Size(222, 27);
            this.lblAyudaTitulo.TabIndex = 19;
            this.lblAyudaTitulo.Text = "Documento firmado";
            //
            //PictureBox2
            //
            this.PictureBox2.Image = global::Evvelin.Firma.Fva.Cliente.UI.My.Resources.Resources.logo_firma_digital;
            this.PictureBox2.Location = new System.Drawing.Point(389, 20);
            this.PictureBox2.Name = "PictureBox2";
            this.PictureBox2.Size = new System.Drawing.Size(33, 33);
            this.PictureBox2.SizeMode = System.Windows.Forms.PictureBoxSizeMode.StretchImage;
            this.PictureBox2.TabIndex = 18;
            this.PictureBox2.TabStop = false;
            //
            //lblLineaPrincipal
            //
            this.lblLineaPrincipal.BackColor = System.Drawing.Color.FromArgb(39, 64, 99);
            this.lblLineaPrincipal.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
            this.lblLineaPrincipal.Location = new System.Drawing.Point(30, 60);
            this.lblLineaPrincipal.Margin = new System.Windows.Forms.Padding(2, 0, 2, 0);
            this.lblLineaPrincipal.Name = "lblLineaPrincipal";
            this.lblLineaPrincipal.Size = new System.Drawing.Size(392, 1);
            this.lblLineaPrincipal.TabIndex = 20;
            //
            //FormularioDeFirmaDocSinPermisos
            //
            this.AutoScaleDimensions = new System.Drawing.SizeF(6.0f, 13.0f);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackColor = System.Drawing.Color.White;
            this.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Stretch;
            this.CancelButton = this.btnCerrar;
            this.ClientSize = new System.Drawing.Size(452, 330);
            this.Controls.Add(this.lblLineaPrincipal);
            this.Controls.Add(this.lblAyudaTitulo);
            this.Controls.Add(this.PictureBox2);
            this.Controls.Add(this.btnCerrar);
            this.Controls.Add(this.PictureBox1);
            this.Controls.Add(this.rtbInformacion);
            this.Controls.Add(this.btnGuardar);
            this.Margin = new System.Windows.Forms.Padding(2);
            this.MaximumSize = new System.Drawing.Size(452, 330);
            this.MinimumSize = new System.Drawing.Size(452, 330);
            this.Name = "FormularioDeFirmaDocSinPermisos";
            this.Text = "Agente GAUDI - Documento firmado";
            this.TopMost = true;
            ((System.ComponentModel.ISupportInitialize)this.PictureBox1).EndInit();
            ((System.ComponentModel.ISupportInitialize)this.PictureBox2).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();
        }
    }
}
