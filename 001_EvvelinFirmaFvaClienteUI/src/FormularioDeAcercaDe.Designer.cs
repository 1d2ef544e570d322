namespace Evvelin.Firma.Fva.Cliente.UI
{
    [global::Microsoft.VisualBasic.CompilerServices.DesignerGenerated()]
    public partial class FormularioDeAcercaDe : FormularioBase, Evvelin.Firma.Fva.Cliente.UI.Comun.IFormulario
    {
        private BotonRedondeado _btnCerrar;
        [System.Diagnostics.DebuggerBrowsable(System.Diagnostics.DebuggerBrowsableState.Never)]
        private System.Windows.Forms.PictureBox _PictureBox1;
        [System.Diagnostics.DebuggerBrowsable(System.Diagnostics.DebuggerBrowsableState.Never)]
        private System.Windows.Forms.RichTextBox _rtbCopyright;
        [System.Diagnostics.DebuggerBrowsable(System.Diagnostics.DebuggerBrowsableState.Never)]
        private System.Windows.Forms.RichTextBox _RichTextBox1;
        [System.Diagnostics.DebuggerBrowsable(System.Diagnostics.DebuggerBrowsableState.Never)]
        private System.Windows.Forms.PictureBox _PictureBox2;
        [System.Diagnostics.DebuggerBrowsable(System.Diagnostics.DebuggerBrowsableState.Never)]
        private System.Windows.Forms.Label _lblLineaPrincipal;
        [System.Diagnostics.DebuggerBrowsable(System.Diagnostics.DebuggerBrowsableState.Never)]
        private System.Windows.Forms.Label _Label2;
        private System.ComponentModel.IContainer components;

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

        [System.Diagnostics.DebuggerStepThrough()]
        private void InitializeComponent()
        {
            this.rtbTextoVersion = new System.Windows.Forms.RichTextBox();
            this.rtbCopyright = new System.Windows.Forms.RichTextBox();
            this.PictureBox2 = new System.Windows.Forms.PictureBox();
            this.lblLineaPrincipal = new System.Windows.Forms.Label();
            this.lblAyudaTitulo = new System.Windows.Forms.Label();
            this.btnCerrar = new BotonRedondeado();
            ((System.ComponentModel.ISupportInitialize)(this.PictureBox2)).BeginInit();
            this.SuspendLayout();
            // 
            // rtbTextoVersion
            // 
            this.rtbTextoVersion.AccessibleRole = System.Windows.Forms.AccessibleRole.StaticText;
            this.rtbTextoVersion.BackColor = System.Drawing.Color.White;
            this.rtbTextoVersion.BorderStyle = System.Windows.Forms.BorderStyle.None;
            this.rtbTextoVersion.Location = new System.Drawing.Point(134, 86);
            this.rtbTextoVersion.Name = "rtbTextoVersion";
            this.rtbTextoVersion.ReadOnly = true;
            this.rtbTextoVersion.Size = new System.Drawing.Size(202, 113);
            this.rtbTextoVersion.TabIndex = 1;
            this.rtbTextoVersion.Text = "";
            // 
            // rtbCopyright
            // 
            this.rtbCopyright.AccessibleRole = System.Windows.Forms.AccessibleRole.StaticText;
            this.rtbCopyright.BackColor = System.Drawing.Color.White;
            this.rtbCopyright.BorderStyle = System.Windows.Forms.BorderStyle.None;
            this.rtbCopyright.Location = new System.Drawing.Point(64, 218);
            this.rtbCopyright.Name = "rtbCopyright";
            this.rtbCopyright.ReadOnly = true;
            this.rtbCopyright.Size = new System.Drawing.Size(342, 44);
            this.rtbCopyright.TabIndex = 2;
            this.rtbCopyright.Text = "";
            // 
            // PictureBox2
            // 
            this.PictureBox2.Anchor = System.Windows.Forms.AnchorStyles.Left;
            this.PictureBox2.BackColor = System.Drawing.Color.Transparent;
            this.PictureBox2.Image = global::Evvelin.Firma.Fva.Cliente.UI.My.Resources.Resources.logo_firma_digital;
            this.PictureBox2.Location = new System.Drawing.Point(404, 20);
            this.PictureBox2.Name = "PictureBox2";
            this.PictureBox2.Size = new System.Drawing.Size(33, 33);
            this.PictureBox2.SizeMode = System.Windows.Forms.PictureBoxSizeMode.StretchImage;
            this.PictureBox2.TabIndex = 19;
            this.PictureBox2.TabStop = false;
            // 
            // lblLineaPrincipal
            // 
            this.lblLineaPrincipal.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(39)))), ((int)(((byte)(64)))), ((int)(((byte)(99)))));
            this.lblLineaPrincipal.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
            this.lblLineaPrincipal.Location = new System.Drawing.Point(30, 60);
            this.lblLineaPrincipal.Margin = new System.Windows.Forms.Padding(2, 0, 2, 0);
            this.lblLineaPrincipal.Name = "lblLineaPrincipal";
            this.lblLineaPrincipal.Size = new System.Drawing.Size(410, 1);
            this.lblLineaPrincipal.TabIndex = 4;
            // 
            // lblAyudaTitulo
            // 
            this.lblAyudaTitulo.AutoSize = true;
            this.lblAyudaTitulo.Font = new System.Drawing.Font("Arial", 18F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblAyudaTitulo.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(39)))), ((int)(((byte)(64)))), ((int)(((byte)(99)))));
            this.lblAyudaTitulo.Location = new System.Drawing.Point(30, 30);
            this.lblAyudaTitulo.Margin = new System.Windows.Forms.Padding(2, 0, 2, 0);
            this.lblAyudaTitulo.Name = "lblAyudaTitulo";
            this.lblAyudaTitulo.Size = new System.Drawing.Size(96, 27);
            this.lblAyudaTitulo.TabIndex = 0;
            this.lblAyudaTitulo.Text = "Soporte";
            // 
            // btnCerrar
            // 
            this.btnCerrar.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left) | System.Windows.Forms.AnchorStyles.Right)));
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
            this.btnCerrar.Location = new System.Drawing.Point(179, 304);
            this.btnCerrar.Margin = new System.Windows.Forms.Padding(2);
            this.btnCerrar.Name = "btnCerrar";
            this.btnCerrar.Size = new System.Drawing.Size(112, 34);
            this.btnCerrar.TabIndex = 3;
            this.btnCerrar.Text = "Cerrar";
            this.btnCerrar.TextColor = System.Drawing.Color.White;
            this.btnCerrar.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageBeforeText;
            this.btnCerrar.UseVisualStyleBackColor = false;
            // 
            // FormularioDeAcercaDe
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackColor = System.Drawing.Color.White;
            this.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Stretch;
            this.CancelButton = this.btnCerrar;
            this.ClientSize = new System.Drawing.Size(467, 378);
            this.Controls.Add(this.btnCerrar);
            this.Controls.Add(this.lblLineaPrincipal);
            this.Controls.Add(this.lblAyudaTitulo);
            this.Controls.Add(this.rtbTextoVersion);
            this.Controls.Add(this.rtbCopyright);
            this.Controls.Add(this.PictureBox2);
            this.Margin = new System.Windows.Forms.Padding(4);
            this.MaximumSize = new System.Drawing.Size(467, 378);
            this.MinimumSize = new System.Drawing.Size(467, 378);
            this.Name = "FormularioDeAcercaDe";
            this.SizeGripStyle = System.Windows.Forms.SizeGripStyle.Show;
            this.Text = "Acerca de Agente GAUDI";
            this.TopMost = true;
            ((System.ComponentModel.ISupportInitialize)(this.PictureBox2)).EndInit();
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

        internal virtual System.Windows.Forms.RichTextBox rtbCopyright
        {
            get
            {
                return _rtbCopyright;
            }

            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
            set
            {
                _rtbCopyright = value;
            }
        }

        internal virtual System.Windows.Forms.RichTextBox rtbTextoVersion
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

        internal virtual System.Windows.Forms.PictureBox PictureBox2
        {
            get
            {
                return _PictureBox2;
            }

            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
            set
            {
                _PictureBox2 = value;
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

        internal virtual System.Windows.Forms.Label lblAyudaTitulo
        {
            get
            {
                return _Label2;
            }

            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
            set
            {
                _Label2 = value;
            }
        }

        internal virtual BotonRedondeado btnCerrar
        {
            [System.Diagnostics.DebuggerNonUserCode()]
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
            get
            {
                return _btnCerrar;
            }
            [System.Diagnostics.DebuggerNonUserCode()]
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
            set
            {
                System.EventHandler obj = this.btnCerrar_Click;
                BotonRedondeado tempBtnCerrar = _btnCerrar;
                if (tempBtnCerrar != null)
                {
                    tempBtnCerrar.Click -= obj;
                }
                _btnCerrar = value;
                tempBtnCerrar = _btnCerrar;
                if (tempBtnCerrar != null)
                {
                    tempBtnCerrar.Click += obj;
                }
            }
        }
    }
}
