using Microsoft.VisualBasic.CompilerServices;
using System.Diagnostics;
using System.ComponentModel;
using System.Drawing;
using System.Threading;
using System.Windows.Forms;

using Microsoft.VisualBasic;

namespace Evvelin.Firma.Fva.Cliente.UI
{
    public partial class FormularioDeConfigAutenticacion
    {
        // Form reemplaza a Dispose para limpiar la lista de componentes.
        [DebuggerNonUserCode()]
        protected override void Dispose(bool disposing)
        {
            // The finally block makes base.Dispose run even if disposing a component throws.
            try
            {
                // components is null if InitializeComponent never ran. On the finalizer path
                // disposing is false, and managed components are left alone.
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

        // Requerido por el Diseñador de Windows Forms
        private IContainer components;

        // NOTA: el Diseñador de Windows Forms necesita el siguiente procedimiento
        [DebuggerStepThrough()]
        private void InitializeComponent()
        {
            components = new Container();
            Contador = new System.Windows.Forms.Timer(components);
            Label3 = new Label();
            txtPin = new TextBox();
            rtbInstruccion = new RichTextBox();
            rtbMensajeDeError = new RichTextBox();
            PictureBox1 = new PictureBox();
            lblLineaPrincipal = new Label();
            lblAyudaTitulo = new Label();
            btnFirmar = new BotonRedondeado();
            btnCerrar = new BotonRedondeado();
            btnRechazar = new BotonRedondeado();
            TextBox1 = new TextBox();
            rtbContador = new RichTextBox();
            ((ISupportInitialize)PictureBox1).BeginInit();
            SuspendLayout();
            // 
            // Contador
            // 
            Contador.Interval = 1000;
            // 
            // Label3
            // 
            Label3.AutoSize = true;
            Label3.BackColor = Color.Transparent;
            Label3.Font = new Font("Arial", 12f);
            Label3.ForeColor = Color.FromArgb(39, 64, 99);
            Label3.Location = new Point(151, 203);
            Label3.Name = "Label3";
            Label3.Size = new Size(188, 18);
            Label3.TabIndex = 4;
            Label3.Text = "Digite el PIN de su tarjeta:";
            // 
            // txtPin
            // 
            txtPin.BackColor = Color.White;
            txtPin.Font = new Font("Calibri Light", 18f, FontStyle.Regular, GraphicsUnit.Pixel, 0);
            txtPin.ForeColor = Color.Black;
            txtPin.Location = new Point(153, 227);
            txtPin.MaxLength = 14;
            txtPin.Name = "txtPin";
            txtPin.PasswordChar = '●';
            txtPin.Size = new Size(184, 29);
            txtPin.TabIndex = 5;
            // 
            // rtbInstruccion
            // 
            rtbInstruccion.AccessibleRole = AccessibleRole.StaticText;
            rtbInstruccion.BackColor = Color.White;
            rtbInstruccion.BorderStyle = BorderStyle.None;
            rtbInstruccion.Cursor = Cursors.IBeam;
            rtbInstruccion.Font = new Font("Arial", 9f, FontStyle.Regular, GraphicsUnit.Point, 0);
            rtbInstruccion.ForeColor = Color.FromArgb(39, 64, 99);
            rtbInstruccion.ImeMode = ImeMode.NoControl;
            rtbInstruccion.Location = new Point(30, 91);
            rtbInstruccion.Name = "rtbInstruccion";
            rtbInstruccion.ReadOnly = true;
            rtbInstruccion.Size = new Size(430, 96);
            rtbInstruccion.TabIndex = 3;
            rtbInstruccion.Text = "";
            // 
            // rtbMensajeDeError
            // 
            rtbMensajeDeError.AccessibleDescription = "Presione tab para continuar";
            rtbMensajeDeError.AccessibleRole = AccessibleRole.StaticText;
            rtbMensajeDeError.BackColor = Color.White;
            rtbMensajeDeError.BorderStyle = BorderStyle.None;
            rtbMensajeDeError.Font = new Font("Arial", 15f, FontStyle.Regular, GraphicsUnit.Pixel, 0);
            rtbMensajeDeError.ForeColor = Color.FromArgb(206, 0, 0);
            rtbMensajeDeError.Location = new Point(30, 266);
            rtbMensajeDeError.Name = "rtbMensajeDeError";
            rtbMensajeDeError.ReadOnly = true;
            rtbMensajeDeError.Size = new Size(430, 60);
            rtbMensajeDeError.TabIndex = 6;
            rtbMensajeDeError.TabStop = false;
            rtbMensajeDeError.Text = "";
            // 
            // PictureBox1
            // 
            PictureBox1.Image = My.Resources.Resources.logo_firma_digital;
            PictureBox1.Location = new Point(430, 20);
            PictureBox1.Name = "PictureBox1";
            PictureBox1.Size = new Size(33, 33);
            PictureBox1.SizeMode = PictureBoxSizeMode.StretchImage;
            PictureBox1.TabIndex = 13;
            PictureBox1.TabStop = false;
            // 
            // lblLineaPrincipal
            // 
            lblLineaPrincipal.BackColor = Color.FromArgb(39, 64, 99);
            lblLineaPrincipal.BorderStyle = BorderStyle.Fixed3D;
            lblLineaPrincipal.Location = new Point(30, 60);
            lblLineaPrincipal.Margin = new Padding(2, 0, 2, 0);
            lblLineaPrincipal.Name = "lblLineaPrincipal";
            lblLineaPrincipal.Size = new Size(430, 1);
            lblLineaPrincipal.TabIndex = 9;
            // 
            // lblAyudaTitulo
            // 
            lblAyudaTitulo.AutoSize = true;
            lblAyudaTitulo.Font = new Font("Arial", 18f, FontStyle.Regular, GraphicsUnit.Point, 0);
            lblAyudaTitulo.ForeColor = Color.FromArgb(39, 64, 99);
            lblAyudaTitulo.Location = new Point(30, 30);
            lblAyudaTitulo.Margin = new Padding(2, 0, 2, 0);
            lblAyudaTitulo.Name = "lblAyudaTitulo";
            lblAyudaTitulo.Size = new Size(287, 27);
            lblAyudaTitulo.TabIndex = 0;
            lblAyudaTitulo.Text = "Solicitud de autenticación";
            // 
            // btnFirmar
            // 
            btnFirmar.AccessibleName = "Botón Firmar";
            btnFirmar.AccessibleRole = AccessibleRole.None;
            btnFirmar.Anchor = AnchorStyles.Bottom | AnchorStyles.Left | AnchorStyles.Right;
            btnFirmar.BackColor = Color.FromArgb(39, 64, 99);
            btnFirmar.BackgroundColor = Color.FromArgb(39, 64, 99);
            btnFirmar.BorderColor = Color.Green;
            btnFirmar.BorderRadius = 12;
            btnFirmar.BorderSize = 0;
            btnFirmar.Enabled = false;
            btnFirmar.FlatAppearance.BorderSize = 0;
            btnFirmar.FlatStyle = FlatStyle.Flat;
            btnFirmar.Font = new Font("Arial", 11f);
            btnFirmar.ForeColor = Color.White;
            btnFirmar.ImageAlign = ContentAlignment.MiddleLeft;
            btnFirmar.Location = new Point(125, 350);
            btnFirmar.Margin = new Padding(2);
            btnFirmar.Name = "btnFirmar";
            btnFirmar.Size = new Size(112, 34);
            btnFirmar.TabIndex = 7;
            btnFirmar.Text = "Aceptar";
            btnFirmar.TextColor = Color.White;
            btnFirmar.TextImageRelation = TextImageRelation.ImageBeforeText;
            btnFirmar.UseVisualStyleBackColor = false;
            // 
            // btnCerrar
            // 
            btnCerrar.AccessibleName = "Botón Cerrar";
            btnCerrar.AccessibleRole = AccessibleRole.None;
            btnCerrar.Anchor = AnchorStyles.Bottom | AnchorStyles.Left | AnchorStyles.Right;
            btnCerrar.BackColor = Color.FromArgb(231, 55, 71);
            btnCerrar.BackgroundColor = Color.FromArgb(231, 55, 71);
            btnCerrar.BorderColor = Color.Green;
            btnCerrar.BorderRadius = 12;
            btnCerrar.BorderSize = 0;
            btnCerrar.FlatAppearance.BorderSize = 0;
            btnCerrar.FlatStyle = FlatStyle.Flat;
            btnCerrar.Font = new Font("Arial", 11f);
            btnCerrar.ForeColor = Color.White;
            btnCerrar.ImageAlign = ContentAlignment.MiddleLeft;
            btnCerrar.Location = new Point(255, 350);
            btnCerrar.Margin = new Padding(2);
            btnCerrar.Name = "btnCerrar";
            btnCerrar.Size = new Size(112, 34);
            btnCerrar.TabIndex = 9;
            btnCerrar.Text = "Cerrar";
            btnCerrar.TextColor = Color.White;
            btnCerrar.TextImageRelation = TextImageRelation.ImageBeforeText;
            btnCerrar.UseVisualStyleBackColor = false;
            btnCerrar.Visible = false;
            // 
            // btnRechazar
            // 
            btnRechazar.AccessibleName = "Botón Rechazar";
            btnRechazar.AccessibleRole = AccessibleRole.None;
            btnRechazar.Anchor = AnchorStyles.Bottom | AnchorStyles.Left | AnchorStyles.Right;
            btnRechazar.BackColor = Color.FromArgb(231, 55, 71);
            btnRechazar.BackgroundColor = Color.FromArgb(231, 55, 71);
            btnRechazar.BorderColor = Color.Green;
            btnRechazar.BorderRadius = 12;
            btnRechazar.BorderSize = 0;
            btnRechazar.FlatAppearance.BorderSize = 0;
            btnRechazar.FlatStyle = FlatStyle.Flat;
            btnRechazar.Font = new Font("Arial", 11f);
            btnRechazar.ForeColor = Color.White;
            btnRechazar.ImageAlign = ContentAlignment.MiddleLeft;
            btnRechazar.Location = new Point(255, 350);
            btnRechazar.Margin = new Padding(2);
            btnRechazar.Name = "btnRechazar";
            btnRechazar.Size = new Size(112, 34);
            btnRechazar.TabIndex = 8;
            btnRechazar.Text = "Rechazar";
            btnRechazar.TextColor = Color.White;
            btnRechazar.TextImageRelation = TextImageRelation.ImageBeforeText;
            btnRechazar.UseVisualStyleBackColor = false;
            // 
            // TextBox1
            // 
            TextBox1.AccessibleRole = AccessibleRole.None;
            TextBox1.BackColor = SystemColors.ControlLightLight;
            TextBox1.BorderStyle = BorderStyle.None;
            TextBox1.Font = new Font("Arial", 11.25f);
            TextBox1.ForeColor = Color.FromArgb(39, 64, 99);
            TextBox1.Location = new Point(35, 64);
            TextBox1.Name = "TextBox1";
            TextBox1.ReadOnly = true;
            TextBox1.Size = new Size(112, 18);
            TextBox1.TabIndex = 19;
            TextBox1.Text = "Tiempo restante:";
            // 
            // rtbContador
            // 
            rtbContador.AccessibleRole = AccessibleRole.None;
            rtbContador.BackColor = SystemColors.ButtonHighlight;
            rtbContador.BorderStyle = BorderStyle.None;
            rtbContador.Font = new Font("Arial", 11.25f);
            rtbContador.ForeColor = Color.FromArgb(231, 55, 71);
            rtbContador.Location = new Point(153, 64);
            rtbContador.Name = "rtbContador";
            rtbContador.ReadOnly = true;
            rtbContador.Size = new Size(55, 24);
            rtbContador.TabIndex = 20;
            rtbContador.Text = "2:00";
            // 
            // FormularioDeConfigAutenticacion
            // 
            AutoScaleDimensions = new SizeF(6f, 13f);
            AutoScaleMode = AutoScaleMode.Font;
            BackColor = Color.White;
            BackgroundImageLayout = ImageLayout.Stretch;
            ClientSize = new Size(493, 404);
            Controls.Add(TextBox1);
            Controls.Add(rtbContador);
            Controls.Add(btnRechazar);
            Controls.Add(btnFirmar);
            Controls.Add(btnCerrar);
            Controls.Add(lblLineaPrincipal);
            Controls.Add(PictureBox1);
            Controls.Add(rtbMensajeDeError);
            Controls.Add(rtbInstruccion);
            Controls.Add(txtPin);
            Controls.Add(Label3);
            Controls.Add(lblAyudaTitulo);
            Margin = new Padding(4);
            MaximumSize = new Size(493, 404);
            MinimumSize = new Size(493, 404);
            Name = "FormularioDeConfigAutenticacion";
            Text = "Agente GAUDI - Solicitud de autenticación";
            TopMost = true;
            ((ISupportInitialize)PictureBox1).EndInit();
            ResumeLayout(false);
            PerformLayout();
        }

        private System.Windows.Forms.Timer _Contador;

        internal virtual System.Windows.Forms.Timer Contador
        {
            get
            {
                return _Contador;
            }
            // Synchronized locks on the form instance, so two assignments cannot interleave the
            // unhook and hook steps.
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
            set
            {
                // The old timer is unhooked first, so swapping timers never leaves two timers
                // calling Contador_Tick, which would count down twice per second.
                if (_Contador != null)
                {
                    _Contador.Tick -= Contador_Tick;
                }

                _Contador = value;
                if (_Contador != null)
                {
                    _Contador.Tick += Contador_Tick;
                }
            }
        }

        internal virtual Label Label3 { get; set; }

        private TextBox _txtPin;

        internal virtual TextBox txtPin
        {
            get
            {
                return _txtPin;
            }
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
            set
            {
                if (_txtPin != null)
                {
                    _txtPin.TextChanged -= txtPin_TextChanged;
                    _txtPin.KeyPress -= txtPin_KeyPress;
                }

                // Assigning null only unhooks the handlers. They enable btnFirmar for a PIN of at
                // least 4 characters and turn Enter into a click.
                _txtPin = value;
                if (_txtPin != null)
                {
                    _txtPin.TextChanged += txtPin_TextChanged;
                    _txtPin.KeyPress += txtPin_KeyPress;
                }
            }
        }

        private RichTextBox _rtbInstruccion;

        internal virtual RichTextBox rtbInstruccion
        {
            get
            {
                return _rtbInstruccion;
            }
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
            set
            {
                if (_rtbInstruccion != null)
                {
                    _rtbInstruccion.LinkClicked -= rtbInstruccion_LinkClicked;
                }

                _rtbInstruccion = value;
                if (_rtbInstruccion != null)
                {
                    _rtbInstruccion.LinkClicked += rtbInstruccion_LinkClicked;
                }
            }
        }

        /// <summary>
        /// Plain auto-properties have no event handlers attached, so assigning them wires nothing.
        /// </summary>
        internal virtual RichTextBox rtbMensajeDeError { get; set; }

        internal virtual PictureBox PictureBox1 { get; set; }

        internal virtual Label lblLineaPrincipal { get; set; }

        internal virtual Label lblAyudaTitulo { get; set; }

        private BotonRedondeado _btnFirmar;

        internal virtual BotonRedondeado btnFirmar
        {
            get
            {
                return _btnFirmar;
            }
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
            set
            {
                if (_btnFirmar != null)
                {
                    _btnFirmar.Click -= btnFirmar_Click;
                    _btnFirmar.EnabledChanged -= btnFirmar_EnabledChanged;
                    _btnFirmar.Paint -= btnFirmar_Paint;
                }

                // The Paint handler blanks Text and draws "Firmar", so the designer text "Aceptar"
                // is replaced on first paint.
                _btnFirmar = value;
                if (_btnFirmar != null)
                {
                    // EnabledChanged recolours the button on every toggle, so its look follows
                    // each Enabled change made in code.
                    _btnFirmar.Click += btnFirmar_Click;
                    _btnFirmar.EnabledChanged += btnFirmar_EnabledChanged;
                    _btnFirmar.Paint += btnFirmar_Paint;
                }
            }
        }

        private BotonRedondeado _btnCerrar;

        internal virtual BotonRedondeado btnCerrar
        {
            get
            {
                return _btnCerrar;
            }
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
            set
            {
                if (_btnCerrar != null)
                {
                    _btnCerrar.Click -= btnCerrar_Click;
                }

                _btnCerrar = value;
                if (_btnCerrar != null)
                {
                    _btnCerrar.Click += btnCerrar_Click;
                }
            }
        }

        private BotonRedondeado _btnRechazar;

        internal virtual BotonRedondeado btnRechazar
        {
            get
            {
                return _btnRechazar;
            }
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
            set
            {
                if (_btnRechazar != null)
                {
                    _btnRechazar.Click -= btnRechazar_Click;
                }

                _btnRechazar = value;
                if (_btnRechazar != null)
                {
                    _btnRechazar.Click += btnRechazar_Click;
                }
            }
        }

        internal virtual TextBox TextBox1 { get; set; }

        internal virtual RichTextBox rtbContador { get; set; }
    }
}
