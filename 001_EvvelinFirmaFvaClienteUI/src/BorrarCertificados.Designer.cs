using System;
using System.Windows.Forms;
using Microsoft.VisualBasic.CompilerServices;
using Evvelin.Firma.Fva.Cliente.UI.Controles;

namespace Evvelin.Firma.Fva.Cliente.UI
{
    
    [global::Microsoft.VisualBasic.CompilerServices.DesignerGenerated()]
    public partial class BorrarCertificados : FormularioBase, Evvelin.Firma.Fva.Cliente.UI.Comun.IFormulario
    {
        [global::System.Diagnostics.DebuggerNonUserCode()]
        protected override void Dispose(bool disposing)
        {
            try
            {
                if (disposing && components is object)
                {
                    components.Dispose();
                }
            }
            finally
            {
                base.Dispose(disposing);
            }
        }

        // Required by the Windows Form Designer
        private System.ComponentModel.IContainer components;

        // NOTE: The following procedure is required by the Windows Form Designer
        // It can be modified using the Windows Form Designer.  
        // Do not modify it using the code editor.
        [global::System.Diagnostics.DebuggerStepThrough()]
        private void InitializeComponent()
        {
            btnAceptar = new BotonRedondeado();
            btnCancelar = new BotonRedondeado();
            PictureBox1 = new System.Windows.Forms.PictureBox();
            rtbMensaje = new System.Windows.Forms.RichTextBox();
            txtPIN = new System.Windows.Forms.TextBox();
            labelDigitePin = new System.Windows.Forms.Label();
            rtbMensajeDeError = new System.Windows.Forms.RichTextBox();
            btnCerrar = new BotonRedondeado();
            lblLineaPrincipal = new System.Windows.Forms.Label();
            lblAyudaTitulo = new System.Windows.Forms.Label();
            PictureBox2 = new System.Windows.Forms.PictureBox();
            ((System.ComponentModel.ISupportInitialize)PictureBox1).BeginInit();
            ((System.ComponentModel.ISupportInitialize)PictureBox2).BeginInit();
            SuspendLayout();
            // 
            // btnAceptar
            // 
            btnAceptar.BackColor = System.Drawing.Color.FromArgb(39, 64, 99);
            btnAceptar.BackgroundColor = System.Drawing.Color.FromArgb(39, 64, 99);
            btnAceptar.BorderColor = System.Drawing.Color.PaleVioletRed;
            btnAceptar.BorderRadius = 12;
            btnAceptar.BorderSize = 0;
            btnAceptar.FlatAppearance.BorderSize = 0;
            btnAceptar.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            btnAceptar.Font = new System.Drawing.Font("Arial", (float)(11));
            btnAceptar.ForeColor = System.Drawing.SystemColors.Window;
            btnAceptar.Location = new System.Drawing.Point(78, 337);
            btnAceptar.Name = "btnAceptar";
            btnAceptar.Size = new System.Drawing.Size(135, 35);
            btnAceptar.TabIndex = 6;
            btnAceptar.Text = "Aceptar";
            btnAceptar.TextColor = System.Drawing.SystemColors.Window;
            btnAceptar.UseVisualStyleBackColor = false;
            // 
            // btnCancelar
            // 
            btnCancelar.BackColor = System.Drawing.Color.FromArgb(231, 55, 71);
            btnCancelar.BackgroundColor = System.Drawing.Color.FromArgb(231, 55, 71);
            btnCancelar.BorderColor = System.Drawing.Color.PaleVioletRed;
            btnCancelar.BorderRadius = 12;
            btnCancelar.BorderSize = 0;
            btnCancelar.FlatAppearance.BorderSize = 0;
            btnCancelar.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            btnCancelar.Font = new System.Drawing.Font("Arial", (float)(11));
            btnCancelar.ForeColor = System.Drawing.SystemColors.Window;
            btnCancelar.Location = new System.Drawing.Point(269, 337);
            btnCancelar.Name = "btnCancelar";
            btnCancelar.Size = new System.Drawing.Size(135, 35);
            btnCancelar.TabIndex = 7;
            btnCancelar.Text = "Cancelar";
            btnCancelar.TextColor = System.Drawing.SystemColors.Window;
            btnCancelar.UseVisualStyleBackColor = false;
            // 
            // PictureBox1
            // 
            PictureBox1.BackColor = System.Drawing.Color.Transparent;
            PictureBox1.Image = My.Resources.Resources.Informacion;
            PictureBox1.Location = new System.Drawing.Point(223, 74);
            PictureBox1.Name = "PictureBox1";
            PictureBox1.Size = new System.Drawing.Size(48, 43);
            PictureBox1.SizeMode = System.Windows.Forms.PictureBoxSizeMode.CenterImage;
            PictureBox1.TabIndex = 22;
            PictureBox1.TabStop = false;
            // 
            // rtbMensaje
            // 
            rtbMensaje.AccessibleRole = System.Windows.Forms.AccessibleRole.StaticText;
            rtbMensaje.BackColor = System.Drawing.Color.White;
            rtbMensaje.BorderStyle = System.Windows.Forms.BorderStyle.None;
            rtbMensaje.Font = new System.Drawing.Font("Arial", (float)(8.25), System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, Conversions.ToByte(0));
            rtbMensaje.ForeColor = System.Drawing.Color.FromArgb(39, 64, 99);
            rtbMensaje.Location = new System.Drawing.Point(30, 128);
            rtbMensaje.Name = "rtbMensaje";
            rtbMensaje.ReadOnly = true;
            rtbMensaje.Size = new System.Drawing.Size(434, 82);
            rtbMensaje.TabIndex = 2;
            rtbMensaje.Text = "";
            // 
            // txtPIN
            // 
            txtPIN.BackColor = System.Drawing.Color.White;
            txtPIN.CharacterCasing = System.Windows.Forms.CharacterCasing.Upper;
            txtPIN.Font = new System.Drawing.Font("Calibri Light", (float)(18), System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel, Conversions.ToByte(0));
            txtPIN.ForeColor = System.Drawing.Color.Black;
            txtPIN.Location = new System.Drawing.Point(157, 252);
            txtPIN.MaxLength = 14;
            txtPIN.Name = "txtPIN";
            txtPIN.PasswordChar = '●';
            txtPIN.Size = new System.Drawing.Size(181, 29);
            txtPIN.TabIndex = 4;
            // 
            // labelDigitePin
            // 
            labelDigitePin.AutoSize = true;
            labelDigitePin.BackColor = System.Drawing.Color.White;
            labelDigitePin.Font = new System.Drawing.Font("Franklin Gothic Book", (float)(16), System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel, Conversions.ToByte(0));
            labelDigitePin.ForeColor = System.Drawing.Color.FromArgb(39, 64, 99);
            labelDigitePin.Location = new System.Drawing.Point(155, 213);
            labelDigitePin.Name = "labelDigitePin";
            labelDigitePin.Size = new System.Drawing.Size(185, 21);
            labelDigitePin.TabIndex = 3;
            labelDigitePin.Text = "Digite el PIN de su tarjeta:";
            // 
            // rtbMensajeDeError
            // 
            rtbMensajeDeError.AccessibleDescription = "Presione tab para continuar";
            rtbMensajeDeError.AccessibleRole = System.Windows.Forms.AccessibleRole.StaticText;
            rtbMensajeDeError.BackColor = System.Drawing.Color.White;
            rtbMensajeDeError.BorderStyle = System.Windows.Forms.BorderStyle.None;
            rtbMensajeDeError.Font = new System.Drawing.Font("Arial", (float)(15), System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            rtbMensajeDeError.ForeColor = System.Drawing.Color.FromArgb(206, 0, 0);
            rtbMensajeDeError.Location = new System.Drawing.Point(88, 287);
            rtbMensajeDeError.Name = "rtbMensajeDeError";
            rtbMensajeDeError.ReadOnly = true;
            rtbMensajeDeError.Size = new System.Drawing.Size(326, 42);
            rtbMensajeDeError.TabIndex = 5;
            rtbMensajeDeError.TabStop = false;
            rtbMensajeDeError.Text = "";
            // 
            // btnCerrar
            // 
            btnCerrar.BackColor = System.Drawing.Color.FromArgb(231, 55, 71);
            btnCerrar.BackgroundColor = System.Drawing.Color.FromArgb(231, 55, 71);
            btnCerrar.BorderColor = System.Drawing.Color.PaleVioletRed;
            btnCerrar.BorderRadius = 12;
            btnCerrar.BorderSize = 0;
            btnCerrar.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            btnCerrar.FlatAppearance.BorderSize = 0;
            btnCerrar.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            btnCerrar.Font = new System.Drawing.Font("Arial", (float)(11));
            btnCerrar.ForeColor = System.Drawing.SystemColors.Window;
            btnCerrar.Location = new System.Drawing.Point(269, 337);
            btnCerrar.Name = "btnCerrar";
            btnCerrar.Size = new System.Drawing.Size(135, 35);
            btnCerrar.TabIndex = 8;
            btnCerrar.Text = "Cerrar";
            btnCerrar.TextColor = System.Drawing.SystemColors.Window;
            btnCerrar.UseVisualStyleBackColor = false;
            // 
            // lblLineaPrincipal
            // 
            lblLineaPrincipal.BackColor = System.Drawing.Color.FromArgb(39, 64, 99);
            lblLineaPrincipal.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
            lblLineaPrincipal.Location = new System.Drawing.Point(30, 60);
            lblLineaPrincipal.Margin = new System.Windows.Forms.Padding(2, 0, 2, 0);
            lblLineaPrincipal.Name = "lblLineaPrincipal";
            lblLineaPrincipal.Size = new System.Drawing.Size(434, 1);
            lblLineaPrincipal.TabIndex = 1;
            // 
            // lblAyudaTitulo
            // 
            lblAyudaTitulo.AutoSize = true;
            lblAyudaTitulo.Font = new System.Drawing.Font("Arial", (float)(18), System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, Conversions.ToByte(0));
            lblAyudaTitulo.ForeColor = System.Drawing.Color.FromArgb(39, 64, 99);
            lblAyudaTitulo.Location = new System.Drawing.Point(30, 30);
            lblAyudaTitulo.Margin = new System.Windows.Forms.Padding(2, 0, 2, 0);
            lblAyudaTitulo.Name = "lblAyudaTitulo";
            lblAyudaTitulo.Size = new System.Drawing.Size(211, 27);
            lblAyudaTitulo.TabIndex = 0;
            lblAyudaTitulo.Text = "Información";
            // 
            // PictureBox2
            // 
            PictureBox2.Image = My.Resources.Resources.logo_firma_digital;
            PictureBox2.Location = new System.Drawing.Point(431, 20);
            PictureBox2.Name = "PictureBox2";
            PictureBox2.Size = new System.Drawing.Size(33, 33);
            PictureBox2.SizeMode = System.Windows.Forms.PictureBoxSizeMode.StretchImage;
            PictureBox2.TabIndex = 29;
            PictureBox2.TabStop = false;
            // 
            // BorrarCertificados
            // 
            AutoScaleDimensions = new System.Drawing.SizeF((float)(6), (float)(13));
            AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            BackColor = System.Drawing.Color.White;
            BackgroundImageLayout = System.Windows.Forms.ImageLayout.Stretch;
            CancelButton = btnCerrar;
            ClientSize = new System.Drawing.Size(494, 387);
            Controls.Add(lblLineaPrincipal);
            Controls.Add(lblAyudaTitulo);
            Controls.Add(PictureBox2);
            Controls.Add(btnCerrar);
            Controls.Add(rtbMensajeDeError);
            Controls.Add(labelDigitePin);
            Controls.Add(txtPIN);
            Controls.Add(rtbMensaje);
            Controls.Add(PictureBox1);
            Controls.Add(btnCancelar);
            Controls.Add(btnAceptar);
            MaximumSize = new System.Drawing.Size(494, 387);
            MinimumSize = new System.Drawing.Size(494, 387);
            Name = "BorrarCertificados";
            Text = "Agente GAUDI";
            TopMost = true;
            ((System.ComponentModel.ISupportInitialize)PictureBox1).EndInit();
            ((System.ComponentModel.ISupportInitialize)PictureBox2).EndInit();
            ResumeLayout(false);
            PerformLayout();
        }

        [global::System.Diagnostics.DebuggerBrowsable(global::System.Diagnostics.DebuggerBrowsableState.Never)]
        internal virtual System.Windows.Forms.PictureBox PictureBox1 { get; [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.Synchronized)] set; }

        [global::System.Diagnostics.DebuggerBrowsable(global::System.Diagnostics.DebuggerBrowsableState.Never)]
        internal virtual System.Windows.Forms.RichTextBox rtbMensaje { get; [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.Synchronized)] set; }

        private System.Windows.Forms.TextBox _txtPIN;

        internal virtual System.Windows.Forms.TextBox txtPIN
        {
            [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
            get
            {
                return _txtPIN;
            }

            [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
            set
            {
                EventHandler handler = txtPIN_TextChanged;
                KeyPressEventHandler handler1 = txtPIN_KeyPress;
                TextBox textBox = _txtPIN;
                if (textBox != null)
                {
                    textBox.TextChanged -= handler;
                    textBox.KeyPress -= handler1;
                }

                _txtPIN = value;
                textBox = _txtPIN;
                if (textBox != null)
                {
                    textBox.TextChanged += handler;
                    textBox.KeyPress += handler1;
                }
            }
        }
        [global::System.Diagnostics.DebuggerBrowsable(global::System.Diagnostics.DebuggerBrowsableState.Never)]
        internal virtual System.Windows.Forms.Label labelDigitePin { get; [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.Synchronized)] set; }

        [global::System.Diagnostics.DebuggerBrowsable(global::System.Diagnostics.DebuggerBrowsableState.Never)]
        internal virtual System.Windows.Forms.RichTextBox rtbMensajeDeError { get; [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.Synchronized)] set; }

        [global::System.Diagnostics.DebuggerBrowsable(global::System.Diagnostics.DebuggerBrowsableState.Never)]
        internal virtual System.Windows.Forms.Label lblLineaPrincipal { get; [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.Synchronized)] set; }

        [global::System.Diagnostics.DebuggerBrowsable(global::System.Diagnostics.DebuggerBrowsableState.Never)]
        internal virtual System.Windows.Forms.Label lblAyudaTitulo { get; [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.Synchronized)] set; }

        [global::System.Diagnostics.DebuggerBrowsable(global::System.Diagnostics.DebuggerBrowsableState.Never)]
        internal virtual System.Windows.Forms.PictureBox PictureBox2 { get; [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.Synchronized)] set; }

        private BotonRedondeado _btnAceptar;

        internal virtual BotonRedondeado btnAceptar
        {
            [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
            get
            {
                return _btnAceptar;
            }

            [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
            set
            {
                EventHandler handler = btnAceptar_Click;
                PaintEventHandler handler1 = btnAceptar_Paint;
                EventHandler handler2 = btnAceptar_EnabledChanged;
                BotonRedondeado button = _btnAceptar;
                if (button != null)
                {
                    button.Click -= handler;
                    button.Paint -= handler1;
                    button.EnabledChanged -= handler2;
                }

                _btnAceptar = value;
                button = _btnAceptar;
                if (button != null)
                {
                    button.Click += handler;
                    button.Paint += handler1;
                    button.EnabledChanged += handler2;
                }
            }
        }

        private BotonRedondeado _btnCancelar;

        internal virtual BotonRedondeado btnCancelar
        {
            [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
            get
            {
                return _btnCancelar;
            }

            [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
            set
            {
                EventHandler handler = btnCancelar_Click;
                BotonRedondeado button = _btnCancelar;
                if (button != null)
                {
                    button.Click -= handler;
                }

                _btnCancelar = value;
                button = _btnCancelar;
                if (button != null)
                {
                    button.Click += handler;
                }
            }
        }

        private BotonRedondeado _btnCerrar;

        internal virtual BotonRedondeado btnCerrar
        {
            [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
            get
            {
                return _btnCerrar;
            }

            [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
            set
            {
                EventHandler handler = btnCerrar_Click;
                BotonRedondeado button = _btnCerrar;
                if (button != null)
                {
                    button.Click -= handler;
                }

                _btnCerrar = value;
                button = _btnCerrar;
                if (button != null)
                {
                    button.Click += handler;
                }
            }
        }
    }
}
