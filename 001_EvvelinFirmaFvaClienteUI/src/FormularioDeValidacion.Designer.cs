namespace Evvelin.Firma.Fva.Cliente.UI
{
    [global::Microsoft.VisualBasic.CompilerServices.DesignerGenerated()]
    partial class FormularioDeValidacion : FormularioBase, Comun.IFormulario
    {

        //Form overrides dispose to clean up the component list.
        [System.Diagnostics.DebuggerNonUserCode()]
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

        //Required by the Windows Form Designer

        private System.ComponentModel.IContainer components;

        //NOTE: The following procedure is required by the Windows Form Designer
        //It can be modified using the Windows Form Designer.  
        //Do not modify it using the code editor.
        [System.Diagnostics.DebuggerStepThrough()]
        private void InitializeComponent()
        {
            this.PictureBox1 = new System.Windows.Forms.PictureBox();
            this.txtRutaDelDocumento = new System.Windows.Forms.TextBox();
            this.rtbConfidencialidad = new System.Windows.Forms.RichTextBox();
            this.rtbInformacion = new System.Windows.Forms.RichTextBox();
            this.rtbError = new System.Windows.Forms.RichTextBox();
            this.txtArrastreElDocumento = new System.Windows.Forms.TextBox();
            this.RichTextBox1 = new System.Windows.Forms.RichTextBox();
            this.btnCerrar = new Cliente.UI.BotonRedondeado();
            this.lblLineaPrincipal = new System.Windows.Forms.Label();
            this.lblValidadorTitulo = new System.Windows.Forms.Label();
            this.btnValidar = new Cliente.UI.BotonRedondeado();
            this.btnSeleccionar = new Cliente.UI.BotonRedondeado();
            ((System.ComponentModel.ISupportInitialize)this.PictureBox1).BeginInit();
            this.SuspendLayout();
            // 
            // PictureBox1
            // 
            this.PictureBox1.Image = global::Evvelin.Firma.Fva.Cliente.UI.My.Resources.Resources.logo_firma_digital;
            this.PictureBox1.Location = new System.Drawing.Point(430, 20);
            this.PictureBox1.Name = "PictureBox1";
            this.PictureBox1.Size = new System.Drawing.Size(33, 33);
            this.PictureBox1.SizeMode = System.Windows.Forms.PictureBoxSizeMode.StretchImage;
            this.PictureBox1.TabIndex = 6;
            this.PictureBox1.TabStop = false;
            // 
            // txtRutaDelDocumento
            // 
            this.txtRutaDelDocumento.Font = new System.Drawing.Font("Arial", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, 0);
            this.txtRutaDelDocumento.Location = new System.Drawing.Point(209, 233);
            this.txtRutaDelDocumento.Margin = new System.Windows.Forms.Padding(2);
            this.txtRutaDelDocumento.Name = "txtRutaDelDocumento";
            this.txtRutaDelDocumento.ReadOnly = true;
            this.txtRutaDelDocumento.Size = new System.Drawing.Size(254, 26);
            this.txtRutaDelDocumento.TabIndex = 4;
            this.txtRutaDelDocumento.TabStop = false;
            // 
            // rtbConfidencialidad
            // 
            this.rtbConfidencialidad.AccessibleRole = System.Windows.Forms.AccessibleRole.StaticText;
            this.rtbConfidencialidad.BackColor = System.Drawing.Color.White;
            this.rtbConfidencialidad.BorderStyle = System.Windows.Forms.BorderStyle.None;
            this.rtbConfidencialidad.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(39)))), ((int)(((byte)(64)))), ((int)(((byte)(99)))));
            this.rtbConfidencialidad.Location = new System.Drawing.Point(29, 387);
            this.rtbConfidencialidad.Margin = new System.Windows.Forms.Padding(2);
            this.rtbConfidencialidad.Name = "rtbConfidencialidad";
            this.rtbConfidencialidad.ReadOnly = true;
            this.rtbConfidencialidad.ScrollBars = System.Windows.Forms.RichTextBoxScrollBars.None;
            this.rtbConfidencialidad.Size = new System.Drawing.Size(434, 46);
            this.rtbConfidencialidad.TabIndex = 7;
            this.rtbConfidencialidad.Text = "";
            // 
            // rtbInformacion
            // 
            this.rtbInformacion.AccessibleRole = System.Windows.Forms.AccessibleRole.StaticText;
            this.rtbInformacion.BackColor = System.Drawing.Color.White;
            this.rtbInformacion.BorderStyle = System.Windows.Forms.BorderStyle.None;
            this.rtbInformacion.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(39)))), ((int)(((byte)(64)))), ((int)(((byte)(99)))));
            this.rtbInformacion.Location = new System.Drawing.Point(30, 69);
            this.rtbInformacion.Margin = new System.Windows.Forms.Padding(2);
            this.rtbInformacion.Name = "rtbInformacion";
            this.rtbInformacion.ReadOnly = true;
            this.rtbInformacion.ScrollBars = System.Windows.Forms.RichTextBoxScrollBars.None;
            this.rtbInformacion.Size = new System.Drawing.Size(428, 115);
            this.rtbInformacion.TabIndex = 1;
            this.rtbInformacion.Text = "";
            // 
            // rtbError
            // 
            this.rtbError.AccessibleRole = System.Windows.Forms.AccessibleRole.StaticText;
            this.rtbError.BackColor = System.Drawing.Color.White;
            this.rtbError.BorderStyle = System.Windows.Forms.BorderStyle.None;
            this.rtbError.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(39)))), ((int)(((byte)(64)))), ((int)(((byte)(99)))));
            this.rtbError.Location = new System.Drawing.Point(30, 325);
            this.rtbError.Margin = new System.Windows.Forms.Padding(2);
            this.rtbError.Name = "rtbError";
            this.rtbError.ReadOnly = true;
            this.rtbError.ScrollBars = System.Windows.Forms.RichTextBoxScrollBars.None;
            this.rtbError.Size = new System.Drawing.Size(433, 46);
            this.rtbError.TabIndex = 6;
            this.rtbError.Text = "";
            // 
            // txtArrastreElDocumento
            // 
            this.txtArrastreElDocumento.AllowDrop = true;
            this.txtArrastreElDocumento.BackColor = System.Drawing.Color.DimGray;
            this.txtArrastreElDocumento.Font = new System.Drawing.Font("Arial", 15F, System.Drawing.FontStyle.Bold);
            this.txtArrastreElDocumento.Location = new System.Drawing.Point(30, 271);
            this.txtArrastreElDocumento.Multiline = true;
            this.txtArrastreElDocumento.Name = "txtArrastreElDocumento";
            this.txtArrastreElDocumento.ReadOnly = true;
            this.txtArrastreElDocumento.Size = new System.Drawing.Size(433, 32);
            this.txtArrastreElDocumento.TabIndex = 5;
            this.txtArrastreElDocumento.TabStop = false;
            this.txtArrastreElDocumento.Text = "Arrastre el documento en esta área";
            this.txtArrastreElDocumento.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            // 
            // RichTextBox1
            // 
            this.RichTextBox1.AccessibleRole = System.Windows.Forms.AccessibleRole.StaticText;
            this.RichTextBox1.BackColor = System.Drawing.Color.White;
            this.RichTextBox1.BorderStyle = System.Windows.Forms.BorderStyle.None;
            this.RichTextBox1.Font = new System.Drawing.Font("Arial", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, 0);
            this.RichTextBox1.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(39)))), ((int)(((byte)(64)))), ((int)(((byte)(99)))));
            this.RichTextBox1.Location = new System.Drawing.Point(30, 201);
            this.RichTextBox1.Margin = new System.Windows.Forms.Padding(3, 2, 3, 2);
            this.RichTextBox1.Name = "RichTextBox1";
            this.RichTextBox1.ReadOnly = true;
            this.RichTextBox1.ScrollBars = System.Windows.Forms.RichTextBoxScrollBars.None;
            this.RichTextBox1.Size = new System.Drawing.Size(419, 28);
            this.RichTextBox1.TabIndex = 2;
            this.RichTextBox1.Text = "Documento a validar";
            // 
            // btnCerrar
            // 
            this.btnCerrar.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(231)))), ((int)(((byte)(55)))), ((int)(((byte)(71)))));
            this.btnCerrar.BackgroundColor = System.Drawing.Color.FromArgb(((int)(((byte)(231)))), ((int)(((byte)(55)))), ((int)(((byte)(71)))));
            this.btnCerrar.BorderColor = System.Drawing.Color.Green;
            this.btnCerrar.BorderRadius = 12;
            this.btnCerrar.BorderSize = 0;
            this.btnCerrar.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.btnCerrar.FlatAppearance.BorderSize = 0;
            this.btnCerrar.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.btnCerrar.Font = new System.Drawing.Font("Arial", 11F);
            this.btnCerrar.ForeColor = System.Drawing.Color.White;
            this.btnCerrar.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.btnCerrar.Location = new System.Drawing.Point(351, 448);
            this.btnCerrar.Margin = new System.Windows.Forms.Padding(2);
            this.btnCerrar.Name = "btnCerrar";
            this.btnCerrar.Size = new System.Drawing.Size(112, 34);
            this.btnCerrar.TabIndex = 10;
            this.btnCerrar.Text = "Cerrar";
            this.btnCerrar.TextColor = System.Drawing.Color.White;
            this.btnCerrar.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageBeforeText;
            this.btnCerrar.UseVisualStyleBackColor = false;
            // 
            // lblLineaPrincipal
            // 
            this.lblLineaPrincipal.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(39)))), ((int)(((byte)(64)))), ((int)(((byte)(99)))));
            this.lblLineaPrincipal.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
            this.lblLineaPrincipal.Location = new System.Drawing.Point(30, 60);
            this.lblLineaPrincipal.Name = "lblLineaPrincipal";
            this.lblLineaPrincipal.Size = new System.Drawing.Size(433, 1);
            this.lblLineaPrincipal.TabIndex = 1;
            // 
            // lblValidadorTitulo
            // 
            this.lblValidadorTitulo.AutoSize = true;
            this.lblValidadorTitulo.Font = new System.Drawing.Font("Arial", 18F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, 0);
            this.lblValidadorTitulo.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(39)))), ((int)(((byte)(64)))), ((int)(((byte)(99)))));
            this.lblValidadorTitulo.Location = new System.Drawing.Point(30, 30);
            this.lblValidadorTitulo.Margin = new System.Windows.Forms.Padding(2, 0, 2, 0);
            this.lblValidadorTitulo.Name = "lblValidadorTitulo";
            this.lblValidadorTitulo.Size = new System.Drawing.Size(284, 27);
            this.lblValidadorTitulo.TabIndex = 0;
            this.lblValidadorTitulo.Text = "Validador de documentos";
            // 
            // btnValidar
            // 
            this.btnValidar.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.btnValidar.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(39)))), ((int)(((byte)(64)))), ((int)(((byte)(99)))));
            this.btnValidar.BackgroundColor = System.Drawing.Color.FromArgb(((int)(((byte)(39)))), ((int)(((byte)(64)))), ((int)(((byte)(99)))));
            this.btnValidar.BorderColor = System.Drawing.Color.Green;
            this.btnValidar.BorderRadius = 12;
            this.btnValidar.BorderSize = 0;
            this.btnValidar.FlatAppearance.BorderSize = 0;
            this.btnValidar.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.btnValidar.Font = new System.Drawing.Font("Arial", 11F);
            this.btnValidar.ForeColor = System.Drawing.Color.White;
            this.btnValidar.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.btnValidar.Location = new System.Drawing.Point(235, 448);
            this.btnValidar.Margin = new System.Windows.Forms.Padding(2);
            this.btnValidar.Name = "btnValidar";
            this.btnValidar.Size = new System.Drawing.Size(112, 34);
            this.btnValidar.TabIndex = 9;
            this.btnValidar.Text = "Validar";
            this.btnValidar.TextColor = System.Drawing.Color.White;
            this.btnValidar.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageBeforeText;
            this.btnValidar.UseVisualStyleBackColor = false;
            // 
            // btnSeleccionar
            // 
            this.btnSeleccionar.AccessibleName = "Botón seleccionar documento";
            this.btnSeleccionar.AccessibleRole = System.Windows.Forms.AccessibleRole.None;
            this.btnSeleccionar.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.btnSeleccionar.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(39)))), ((int)(((byte)(64)))), ((int)(((byte)(99)))));
            this.btnSeleccionar.BackgroundColor = System.Drawing.Color.FromArgb(((int)(((byte)(39)))), ((int)(((byte)(64)))), ((int)(((byte)(99)))));
            this.btnSeleccionar.BorderColor = System.Drawing.Color.Green;
            this.btnSeleccionar.BorderRadius = 12;
            this.btnSeleccionar.BorderSize = 0;
            this.btnSeleccionar.FlatAppearance.BorderSize = 0;
            this.btnSeleccionar.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.btnSeleccionar.Font = new System.Drawing.Font("Arial", 11F);
            this.btnSeleccionar.ForeColor = System.Drawing.Color.White;
            this.btnSeleccionar.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.btnSeleccionar.Location = new System.Drawing.Point(30, 232);
            this.btnSeleccionar.Margin = new System.Windows.Forms.Padding(2);
            this.btnSeleccionar.Name = "btnSeleccionar";
            this.btnSeleccionar.Size = new System.Drawing.Size(175, 28);
            this.btnSeleccionar.TabIndex = 3;
            this.btnSeleccionar.Text = "Seleccionar documento";
            this.btnSeleccionar.TextColor = System.Drawing.Color.White;
            this.btnSeleccionar.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageBeforeText;
            this.btnSeleccionar.UseVisualStyleBackColor = false;
            // 
            // FormularioDeValidacion
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackColor = System.Drawing.Color.White;
            this.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Stretch;
            this.CancelButton = this.btnCerrar;
            this.ClientSize = new System.Drawing.Size(493, 511);
            this.Controls.Add(this.btnSeleccionar);
            this.Controls.Add(this.btnValidar);
            this.Controls.Add(this.lblLineaPrincipal);
            this.Controls.Add(this.lblValidadorTitulo);
            this.Controls.Add(this.btnCerrar);
            this.Controls.Add(this.RichTextBox1);
            this.Controls.Add(this.txtArrastreElDocumento);
            this.Controls.Add(this.rtbError);
            this.Controls.Add(this.rtbInformacion);
            this.Controls.Add(this.rtbConfidencialidad);
            this.Controls.Add(this.txtRutaDelDocumento);
            this.Controls.Add(this.PictureBox1);
            this.ForeColor = System.Drawing.Color.Black;
            this.Margin = new System.Windows.Forms.Padding(4);
            this.MaximumSize = new System.Drawing.Size(625, 511);
            this.MinimumSize = new System.Drawing.Size(493, 511);
            this.Name = "FormularioDeValidacion";
            this.Text = "Agente GAUDI - Validador de Documentos";
            this.TopMost = true;
            this.Load += new System.EventHandler(this.FormularioDeValidacion_Load);
            this.Closing += new System.ComponentModel.CancelEventHandler((object sender, System.ComponentModel.CancelEventArgs e) => { this.Formulario_Closing(sender, (System.Windows.Forms.FormClosingEventArgs)e); });
            this.Shown += new System.EventHandler(this.FormularioDeValidacion_Shown);
            ((System.ComponentModel.ISupportInitialize)this.PictureBox1).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();

        }
        internal virtual System.Windows.Forms.PictureBox PictureBox1
        {
            get
            {
                return _PictureBox1;
            }

            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
            set
            {
                _PictureBox1 = value;
            }
        }
        internal virtual System.Windows.Forms.TextBox txtRutaDelDocumento
        {
            get
            {
                return _txtRutaDelDocumento;
            }

            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
            set
            {
                _txtRutaDelDocumento = value;
            }
        }
        internal virtual System.Windows.Forms.RichTextBox rtbConfidencialidad
        {
            get
            {
                return _rtbConfidencialidad;
            }

            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
            set
            {
                _rtbConfidencialidad = value;
            }
        }

        internal virtual System.Windows.Forms.RichTextBox rtbInformacion
        {
            get
            {
                return _rtbInformacion;
            }

            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
            set
            {
                var handler = new System.Windows.Forms.LinkClickedEventHandler(this.rtbInformacion_LinkClicked);
                if (_rtbInformacion != null)
                {
                    _rtbInformacion.LinkClicked -= handler;
                }

                _rtbInformacion = value;
                if (_rtbInformacion != null)
                {
                    _rtbInformacion.LinkClicked += handler;
                }
            }
        }

        internal virtual System.Windows.Forms.RichTextBox rtbError
        {
            get
            {
                return _rtbError;
            }

            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
            set
            {
                _rtbError = value;
            }
        }

        internal virtual System.Windows.Forms.TextBox txtArrastreElDocumento
        {
            get
            {
                return _txtArrastreElDocumento;
            }

            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
            set
            {
                var handler = new System.Windows.Forms.DragEventHandler(this.txtArrastreElDocumento_DragDrop);
                var handler1 = new System.Windows.Forms.DragEventHandler(this.txtArrastreElDocumento_DragEnter);
                if (_txtArrastreElDocumento != null)
                {
                    _txtArrastreElDocumento.DragDrop -= handler;
                    _txtArrastreElDocumento.DragEnter -= handler1;
                }

                _txtArrastreElDocumento = value;
                if (_txtArrastreElDocumento != null)
                {
                    _txtArrastreElDocumento.DragDrop += handler;
                    _txtArrastreElDocumento.DragEnter += handler1;
                }
            }
        }
        internal virtual System.Windows.Forms.RichTextBox RichTextBox1
        {
            get
            {
                return _RichTextBox1;
            }

            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
            set
            {
                _RichTextBox1 = value;
            }
        }
        internal virtual BotonRedondeado btnCerrar
        {
            get
            {
                return _btnCerrar;
            }

            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
            set
            {
                var handler = new System.EventHandler(this.btnCerrar_Click);
                if (_btnCerrar != null)
                {
                    _btnCerrar.Click -= handler;
                }

                _btnCerrar = value;
                if (_btnCerrar != null)
                {
                    _btnCerrar.Click += handler;
                }
            }
        }
        internal virtual System.Windows.Forms.Label lblLineaPrincipal
        {
            get
            {
                return _lblLineaPrincipal;
            }

            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
            set
            {
                _lblLineaPrincipal = value;
            }
        }
        internal virtual System.Windows.Forms.Label lblValidadorTitulo
        {
            get
            {
                return _lblValidadorTitulo;
            }

            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
            set
            {
                _lblValidadorTitulo = value;
            }
        }
        internal virtual BotonRedondeado btnValidar
        {
            get
            {
                return _btnValidar;
            }

            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
            set
            {
                var handler = new System.EventHandler(this.btnValidar_Click);
                if (_btnValidar != null)
                {
                    _btnValidar.Click -= handler;
                }

                _btnValidar = value;
                if (_btnValidar != null)
                {
                    _btnValidar.Click += handler;
                }
            }
        }
        internal virtual BotonRedondeado btnSeleccionar
        {
            get
            {
                return _btnSeleccionar;
            }

            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
            set
            {
                var handler = new System.EventHandler(this.btnSeleccionar_Click);
                if (_btnSeleccionar != null)
                {
                    _btnSeleccionar.Click -= handler;
                }

                _btnSeleccionar = value;
                if (_btnSeleccionar != null)
                {
                    _btnSeleccionar.Click += handler;
                }
            }
        }

        private BotonRedondeado _btnCerrar;
        private BotonRedondeado _btnValidar;
        private BotonRedondeado _btnSeleccionar;
        private System.Windows.Forms.RichTextBox _rtbInformacion;
        private System.Windows.Forms.TextBox _txtArrastreElDocumento;
        [System.Diagnostics.DebuggerBrowsable(System.Diagnostics.DebuggerBrowsableState.Never)]
        private System.Windows.Forms.PictureBox _PictureBox1;
        [System.Diagnostics.DebuggerBrowsable(System.Diagnostics.DebuggerBrowsableState.Never)]
        private System.Windows.Forms.TextBox _txtRutaDelDocumento;
        [System.Diagnostics.DebuggerBrowsable(System.Diagnostics.DebuggerBrowsableState.Never)]
        private System.Windows.Forms.RichTextBox _rtbConfidencialidad;
        [System.Diagnostics.DebuggerBrowsable(System.Diagnostics.DebuggerBrowsableState.Never)]
        private System.Windows.Forms.RichTextBox _rtbError;
        [System.Diagnostics.DebuggerBrowsable(System.Diagnostics.DebuggerBrowsableState.Never)]
        private System.Windows.Forms.RichTextBox _RichTextBox1;
        [System.Diagnostics.DebuggerBrowsable(System.Diagnostics.DebuggerBrowsableState.Never)]
        private System.Windows.Forms.Label _lblLineaPrincipal;
        [System.Diagnostics.DebuggerBrowsable(System.Diagnostics.DebuggerBrowsableState.Never)]
        private System.Windows.Forms.Label _lblValidadorTitulo;

        private bool debeHabilitarElBoton;
        private bool errorAlValidar;
        private string mensajeDeErrorAlValidar;
        private string laRutaDelArchivo;
        private string elNombreDelDocumento;
        private int? elTamanoMaximo;
        private System.IO.FileInfo elDocumento;
        private bool esCargaConURL;
    }
}
