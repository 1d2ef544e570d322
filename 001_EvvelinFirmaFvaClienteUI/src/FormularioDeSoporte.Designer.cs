using System.ComponentModel;
using System.Runtime.CompilerServices;
using Microsoft.VisualBasic.CompilerServices;
using System.Diagnostics;
using System.Windows.Forms;
using System.Drawing;
using Microsoft.VisualBasic;

namespace Evvelin.Firma.Fva.Cliente.UI
{
    [global::Microsoft.VisualBasic.CompilerServices.DesignerGenerated()]
    public partial class FormularioDeSoporte : FormularioBase, Comun.IFormulario
    {
        private BotonRedondeado _btnCerrar;
        private RichTextBox _rtbAyudaEnLinea;
        private RichTextBox _rtbTexto;
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private Label _Label1;
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private PictureBox _PictureBox2;
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private Label _lblLineaPrincipal;
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private Label _lblAyudaTitulo;

        [DebuggerNonUserCode()]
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

        // Required by the Windows Form Designer
        private IContainer components;

        internal virtual Label Label1
        {
            get
            {
                return _Label1;
            }

            [MethodImpl(MethodImplOptions.Synchronized)]
            set
            {
                _Label1 = value;
            }
        }

        internal virtual PictureBox PictureBox2
        {
            get
            {
                return _PictureBox2;
            }

            [MethodImpl(MethodImplOptions.Synchronized)]
            set
            {
                _PictureBox2 = value;
            }
        }

        internal virtual RichTextBox rtbTexto
        {
            get
            {
                return _rtbTexto;
            }

            [MethodImpl(MethodImplOptions.Synchronized)]
            set
            {
                try
                {
                    if (_rtbTexto != null)
                    {
                        _rtbTexto.LinkClicked -= rtbTexto_LinkClicked;
                    }

                    _rtbTexto = value;
                    if (_rtbTexto != null)
                    {
                        _rtbTexto.LinkClicked += rtbTexto_LinkClicked;
                    }
                }
                finally
                {
                }
            }
        }

        internal virtual Label lblLineaPrincipal
        {
            get
            {
                return _lblLineaPrincipal;
            }

            [MethodImpl(MethodImplOptions.Synchronized)]
            set
            {
                _lblLineaPrincipal = value;
            }
        }

        internal virtual Label lblAyudaTitulo
        {
            get
            {
                return _lblAyudaTitulo;
            }

            [MethodImpl(MethodImplOptions.Synchronized)]
            set
            {
                _lblAyudaTitulo = value;
            }
        }

        internal virtual BotonRedondeado btnCerrar
        {
            get
            {
                return _btnCerrar;
            }

            [MethodImpl(MethodImplOptions.Synchronized)]
            set
            {
                try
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
                finally
                {
                }
            }
        }

        internal virtual RichTextBox rtbAyudaEnLinea
        {
            get
            {
                return _rtbAyudaEnLinea;
            }

            [MethodImpl(MethodImplOptions.Synchronized)]
            set
            {
                try
                {
                    if (_rtbAyudaEnLinea != null)
                    {
                        _rtbAyudaEnLinea.LinkClicked -= rtbAyudaEnLinea_LinkClicked;
                    }

                    _rtbAyudaEnLinea = value;
                    if (_rtbAyudaEnLinea != null)
                    {
                        _rtbAyudaEnLinea.LinkClicked += rtbAyudaEnLinea_LinkClicked;
                    }
                }
                finally
                {
                }
            }
        }

        [DebuggerStepThrough()]
        private void InitializeComponent()
        {
            rtbTexto = new System.Windows.Forms.RichTextBox();
            PictureBox2 = new System.Windows.Forms.PictureBox();
            Label1 = new System.Windows.Forms.Label();
            lblLineaPrincipal = new System.Windows.Forms.Label();
            lblAyudaTitulo = new System.Windows.Forms.Label();
            btnCerrar = new BotonRedondeado();
            rtbAyudaEnLinea = new System.Windows.Forms.RichTextBox();
            ((System.ComponentModel.ISupportInitialize)PictureBox2).BeginInit();
            SuspendLayout();
            //
            //rtbTexto
            //
            rtbTexto.AccessibleRole = System.Windows.Forms.AccessibleRole.StaticText;
            rtbTexto.BackColor = System.Drawing.Color.White;
            rtbTexto.BorderStyle = System.Windows.Forms.BorderStyle.None;
            rtbTexto.Location = new System.Drawing.Point(35, 84);
            rtbTexto.Name = "rtbTexto";
            rtbTexto.ReadOnly = true;
            rtbTexto.Size = new System.Drawing.Size(327, 62);
            rtbTexto.TabIndex = 1;
            rtbTexto.Text = "";
            //
            //PictureBox2
            //
            PictureBox2.Anchor = System.Windows.Forms.AnchorStyles.Left;
            PictureBox2.BackColor = System.Drawing.Color.Transparent;
            PictureBox2.Image = global::Evvelin.Firma.Fva.Cliente.UI.My.Resources.Resources.logo_firma_digital;
            PictureBox2.Location = new System.Drawing.Point(329, 20);
            PictureBox2.Name = "PictureBox2";
            PictureBox2.Size = new System.Drawing.Size(33, 33);
            PictureBox2.SizeMode = System.Windows.Forms.PictureBoxSizeMode.StretchImage;
            PictureBox2.TabIndex = 19;
            PictureBox2.TabStop = false;
            //
            //Label1
            //
            Label1.Anchor = AnchorStyles.Bottom | AnchorStyles.Left | AnchorStyles.Right;
            Label1.BackColor = Color.Transparent;
            Label1.Font = new System.Drawing.Font("Franklin Gothic Medium", 9.75f, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, 0);
            Label1.Location = new System.Drawing.Point(25, 306);
            Label1.Name = "Label1";
            Label1.Size = new System.Drawing.Size(454, 32);
            Label1.TabIndex = 17;
            Label1.Text = "© Copyright 2016-2017, Entidad Ejemplo. Todos los derechos reservados";
            Label1.Visible = false;
            //
            //lblLineaPrincipal
            //
            lblLineaPrincipal.BackColor = Color.FromArgb(39, 64, 99);
            lblLineaPrincipal.BorderStyle = BorderStyle.Fixed3D;
            lblLineaPrincipal.Location = new Point(30, 60);
            lblLineaPrincipal.Margin = new System.Windows.Forms.Padding(2, 0, 2, 0);
            lblLineaPrincipal.Name = "lblLineaPrincipal";
            lblLineaPrincipal.Size = new Size(335, 1);
            lblLineaPrincipal.TabIndex = 3;
            //
            //lblAyudaTitulo
            //
            lblAyudaTitulo.AutoSize = true;
            lblAyudaTitulo.Font = new Font("Arial", 18, FontStyle.Regular, GraphicsUnit.Point, ((byte)0));
            lblAyudaTitulo.ForeColor = Color.FromArgb(39, 64, 99);
            lblAyudaTitulo.Location = new System.Drawing.Point(30, 30);
            lblAyudaTitulo.Margin = new System.Windows.Forms.Padding(2, 0, 2, 0);
            lblAyudaTitulo.Name = "lblAyudaTitulo";
            lblAyudaTitulo.Size = new System.Drawing.Size(96, 27);
            lblAyudaTitulo.TabIndex = 0;
            lblAyudaTitulo.Text = "Soporte";
            //
            //btnCerrar
            //
            btnCerrar.Anchor = System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right;
            btnCerrar.BackColor = System.Drawing.Color.FromArgb(231, 55, 71);
            btnCerrar.BackgroundColor = System.Drawing.Color.FromArgb(231, 55, 71);
            btnCerrar.BorderColor = System.Drawing.Color.Green;
            btnCerrar.BorderRadius = 12;
            btnCerrar.BorderSize = 0;
            btnCerrar.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            btnCerrar.FlatAppearance.BorderSize = 0;
            btnCerrar.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            btnCerrar.Font = new Font("Arial", 11);
            btnCerrar.ForeColor = System.Drawing.Color.White;
            btnCerrar.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
            btnCerrar.Location = new System.Drawing.Point(142, 207);
            btnCerrar.Margin = new System.Windows.Forms.Padding(2);
            btnCerrar.Name = "btnCerrar";
            btnCerrar.Size = new System.Drawing.Size(112, 34);
            btnCerrar.TabIndex = 2;
            btnCerrar.Text = "Cerrar";
            btnCerrar.TextColor = System.Drawing.Color.White;
            btnCerrar.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageBeforeText;
            btnCerrar.UseVisualStyleBackColor = false;
            //
            //rtbAyudaEnLinea
            //
            rtbAyudaEnLinea.AccessibleRole = System.Windows.Forms.AccessibleRole.StaticText;
            rtbAyudaEnLinea.BackColor = System.Drawing.Color.White;
            rtbAyudaEnLinea.BorderStyle = System.Windows.Forms.BorderStyle.None;
            rtbAyudaEnLinea.Font = new System.Drawing.Font("Arial", 12);
            rtbAyudaEnLinea.ForeColor = System.Drawing.SystemColors.WindowText;
            rtbAyudaEnLinea.Location = new System.Drawing.Point(35, 139);
            rtbAyudaEnLinea.Name = "rtbAyudaEnLinea";
            rtbAyudaEnLinea.ReadOnly = true;
            rtbAyudaEnLinea.Size = new System.Drawing.Size(327, 28);
            rtbAyudaEnLinea.TabIndex = 20;
            rtbAyudaEnLinea.Text = "";
            //
            //FormularioDeSoporte
            //
            AutoScaleDimensions = new System.Drawing.SizeF(6.0f, 13.0f);
            AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            BackColor = System.Drawing.Color.White;
            BackgroundImageLayout = System.Windows.Forms.ImageLayout.Stretch;
            CancelButton = btnCerrar;
            ClientSize = new System.Drawing.Size(392, 274);
            Controls.Add(rtbAyudaEnLinea);
            Controls.Add(btnCerrar);
            Controls.Add(lblLineaPrincipal);
            Controls.Add(lblAyudaTitulo);
            Controls.Add(rtbTexto);
            Controls.Add(PictureBox2);
            Controls.Add(Label1);
            Margin = new System.Windows.Forms.Padding(4);
            MaximumSize = new System.Drawing.Size(392, 274);
            MinimumSize = new System.Drawing.Size(392, 274);
            Name = "FormularioDeSoporte";
            SizeGripStyle = System.Windows.Forms.SizeGripStyle.Show;
            Text = "Agente GAUDI - Soporte";
            TopMost = true;
            ((System.ComponentModel.ISupportInitialize)PictureBox2).EndInit();
            ResumeLayout(false);
            PerformLayout();
        }
    }
}
