using System;
using System.Runtime.CompilerServices;
using System.Windows.Forms;
using Evvelin.Firma.Fva.Cliente.UI.Comun;

namespace Evvelin.Firma.Fva.Cliente.UI
{
    [global::Microsoft.VisualBasic.CompilerServices.DesignerGenerated()]
    public partial class FormularioDeIngresoOpciones : FormularioBase, IFormulario
    {

        // Descartar invalidaciones de clases base generadas por el Diseñador de Windows Forms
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

        private System.ComponentModel.IContainer components;

        // NOTA: el Diseñador de Windows Forms necesita el siguiente procedimiento
        // Se puede modificar con el Diseñador de Windows Forms.  
        // No lo modifique con el editor de código.
        [System.Diagnostics.DebuggerStepThrough()]
        private void InitializeComponent()
        {
            btnCerrar = new BotonRedondeado();
            _tbcIngreso = new System.Windows.Forms.TabControl();
            _tbcIngreso.SelectedIndexChanged += new EventHandler(tbcIngreso_SelectedIndexChanged);
            tbpTarjeta = new System.Windows.Forms.TabPage();
            rtbTextoIngresoTarjeta = new System.Windows.Forms.RichTextBox();
            PictureBox2 = new System.Windows.Forms.PictureBox();
            tbpMovil = new System.Windows.Forms.TabPage();
            _pbxInformacion = new System.Windows.Forms.PictureBox();
            _pbxInformacion.MouseEnter += new EventHandler(pbxInformacion_MouseEnter);
            _pbxInformacion.MouseLeave += new EventHandler(pbxInformacion_MouseLeave);
            _rdbExtranjero = new System.Windows.Forms.RadioButton();
            _rdbExtranjero.CheckedChanged += new EventHandler(rdbExtranjero_CheckedChanged);
            _rdbNacional = new System.Windows.Forms.RadioButton();
            _rdbNacional.CheckedChanged += new EventHandler(rdbNacional_CheckedChanged);
            _txtIdentificacion = new System.Windows.Forms.TextBox();
            _txtIdentificacion.KeyPress += new System.Windows.Forms.KeyPressEventHandler(txtIdentificacion_KeyPress);
            _txtIdentificacion.TextChanged += new EventHandler(txtIdentificacion_TextChanged);
            rtbTextoIngresoMovil = new System.Windows.Forms.RichTextBox();
            rtbInformacion = new System.Windows.Forms.RichTextBox();
            _btnAutenticar = new BotonRedondeado();
            _btnAutenticar.EnabledChanged += new EventHandler(btnAutenticar_EnabledChanged);
            _btnAutenticar.Click += new EventHandler(btnAutenticar_Click);
            lblLineaPrincipal = new System.Windows.Forms.Label();
            lblAyudaTitulo = new System.Windows.Forms.Label();
            PictureBox1 = new System.Windows.Forms.PictureBox();
            _tbcIngreso.SuspendLayout();
            tbpTarjeta.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)PictureBox2).BeginInit();
            tbpMovil.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)_pbxInformacion).BeginInit();
            ((System.ComponentModel.ISupportInitialize)PictureBox1).BeginInit();
            SuspendLayout();
            // 
            // btnCerrar
            // 
            btnCerrar.AccessibleName = "Botón cerrar";
            btnCerrar.AccessibleRole = System.Windows.Forms.AccessibleRole.None;
            btnCerrar.BackColor = System.Drawing.Color.FromArgb(231, 55, 71);
            btnCerrar.BackgroundColor = System.Drawing.Color.FromArgb(231, 55, 71);
            btnCerrar.BorderColor = System.Drawing.Color.PaleVioletRed;
            btnCerrar.BorderRadius = 12;
            btnCerrar.BorderSize = 0;
            btnCerrar.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            btnCerrar.FlatAppearance.BorderSize = 0;
            btnCerrar.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            btnCerrar.Font = new System.Drawing.Font("Arial", 11.0F);
            btnCerrar.ForeColor = System.Drawing.SystemColors.Window;
            btnCerrar.Location = new System.Drawing.Point(464, 499);
            btnCerrar.Name = "btnCerrar";
            btnCerrar.Size = new System.Drawing.Size(112, 35);
            btnCerrar.TabIndex = 7;
            btnCerrar.Text = "Cerrar";
            btnCerrar.TextColor = System.Drawing.SystemColors.Window;
            btnCerrar.UseVisualStyleBackColor = false;
            // 
            // tbcIngreso
            // 
            _tbcIngreso.Controls.Add(tbpTarjeta);
            _tbcIngreso.Controls.Add(tbpMovil);
            _tbcIngreso.Font = new System.Drawing.Font("Arial", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, 0);
            _tbcIngreso.Location = new System.Drawing.Point(30, 141);
            _tbcIngreso.Margin = new System.Windows.Forms.Padding(2);
            _tbcIngreso.Name = "tbcIngreso";
            _tbcIngreso.SelectedIndex = 0;
            _tbcIngreso.Size = new System.Drawing.Size(550, 353);
            _tbcIngreso.TabIndex = 2;
            // 
            // tbpTarjeta
            // 
            tbpTarjeta.AccessibleName = "Ingrese con tarjeta";
            tbpTarjeta.BackColor = System.Drawing.Color.White;
            tbpTarjeta.Controls.Add(rtbTextoIngresoTarjeta);
            tbpTarjeta.Controls.Add(PictureBox2);
            tbpTarjeta.Font = new System.Drawing.Font("Arial", 7.8F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, 0);
            tbpTarjeta.ForeColor = System.Drawing.Color.FromArgb(39, 64, 99);
            tbpTarjeta.Location = new System.Drawing.Point(4, 23);
            tbpTarjeta.Margin = new System.Windows.Forms.Padding(2);
            tbpTarjeta.Name = "tbpTarjeta";
            tbpTarjeta.Padding = new System.Windows.Forms.Padding(2);
            tbpTarjeta.Size = new System.Drawing.Size(542, 326);
            tbpTarjeta.TabIndex = 0;
            tbpTarjeta.Text = "Tarjeta";
            tbpTarjeta.UseVisualStyleBackColor = true;
            // 
            // rtbTextoIngresoTarjeta
            // 
            rtbTextoIngresoTarjeta.AccessibleRole = System.Windows.Forms.AccessibleRole.None;
            rtbTextoIngresoTarjeta.BackColor = System.Drawing.Color.White;
            rtbTextoIngresoTarjeta.BorderStyle = System.Windows.Forms.BorderStyle.None;
            rtbTextoIngresoTarjeta.Font = new System.Drawing.Font("Arial", 7.8F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, 0);
            rtbTextoIngresoTarjeta.ForeColor = System.Drawing.Color.FromArgb(39, 64, 99);
            rtbTextoIngresoTarjeta.Location = new System.Drawing.Point(124, 15);
            rtbTextoIngresoTarjeta.Margin = new System.Windows.Forms.Padding(2);
            rtbTextoIngresoTarjeta.Name = "rtbTextoIngresoTarjeta";
            rtbTextoIngresoTarjeta.ReadOnly = true;
            rtbTextoIngresoTarjeta.Size = new System.Drawing.Size(310, 41);
            rtbTextoIngresoTarjeta.TabIndex = 0;
            rtbTextoIngresoTarjeta.Text = "";
            // 
            // PictureBox2
            // 
            PictureBox2.Image = My.Resources.Resources.lector_tarjeta;
            PictureBox2.Location = new System.Drawing.Point(236, 71);
            PictureBox2.Margin = new System.Windows.Forms.Padding(2);
            PictureBox2.Name = "PictureBox2";
            PictureBox2.Size = new System.Drawing.Size(90, 127);
            PictureBox2.SizeMode = System.Windows.Forms.PictureBoxSizeMode.AutoSize;
            PictureBox2.TabIndex = 1;
            PictureBox2.TabStop = false;
            // 
            // tbpMovil
            // 
            tbpMovil.AccessibleName = "Ingrese con dispositivo móvil";
            tbpMovil.BackColor = System.Drawing.Color.White;
            tbpMovil.Controls.Add(_pbxInformacion);
            tbpMovil.Controls.Add(_rdbExtranjero);
            tbpMovil.Controls.Add(_rdbNacional);
            tbpMovil.Controls.Add(_txtIdentificacion);
            tbpMovil.Controls.Add(rtbTextoIngresoMovil);
            tbpMovil.Font = new System.Drawing.Font("Arial", 7.8F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, 0);
            tbpMovil.ForeColor = System.Drawing.Color.FromArgb(39, 64, 99);
            tbpMovil.Location = new System.Drawing.Point(4, 23);
            tbpMovil.Margin = new System.Windows.Forms.Padding(2);
            tbpMovil.Name = "tbpMovil";
            tbpMovil.Padding = new System.Windows.Forms.Padding(2);
            tbpMovil.Size = new System.Drawing.Size(542, 326);
            tbpMovil.TabIndex = 1;
            tbpMovil.Text = "Dispositivo móvil";
            tbpMovil.UseVisualStyleBackColor = true;
            // 
            // pbxInformacion
            // 
            _pbxInformacion.AccessibleName = "Botón de información";
            _pbxInformacion.Image = My.Resources.Resources.Informacion1;
            _pbxInformacion.Location = new System.Drawing.Point(415, 122);
            _pbxInformacion.Margin = new System.Windows.Forms.Padding(2);
            _pbxInformacion.Name = "pbxInformacion";
            _pbxInformacion.Size = new System.Drawing.Size(30, 30);
            _pbxInformacion.SizeMode = System.Windows.Forms.PictureBoxSizeMode.CenterImage;
            _pbxInformacion.TabIndex = 4;
            _pbxInformacion.TabStop = false;
            // 
            // rdbExtranjero
            // 
            _rdbExtranjero.AutoSize = true;
            _rdbExtranjero.BackColor = System.Drawing.Color.White;
            _rdbExtranjero.Font = new System.Drawing.Font("Arial", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, 0);
            _rdbExtranjero.ForeColor = System.Drawing.Color.FromArgb(39, 64, 99);
            _rdbExtranjero.Location = new System.Drawing.Point(297, 93);
            _rdbExtranjero.Margin = new System.Windows.Forms.Padding(2);
            _rdbExtranjero.Name = "rdbExtranjero";
            _rdbExtranjero.Size = new System.Drawing.Size(96, 22);
            _rdbExtranjero.TabIndex = 5;
            _rdbExtranjero.Text = "Extranjero";
            _rdbExtranjero.UseVisualStyleBackColor = true;
            // 
            // rdbNacional
            // 
            _rdbNacional.AutoSize = true;
            _rdbNacional.BackColor = System.Drawing.Color.White;
            _rdbNacional.Font = new System.Drawing.Font("Arial", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, 0);
            _rdbNacional.ForeColor = System.Drawing.Color.FromArgb(39, 64, 99);
            _rdbNacional.Location = new System.Drawing.Point(166, 93);
            _rdbNacional.Margin = new System.Windows.Forms.Padding(2);
            _rdbNacional.Name = "rdbNacional";
            _rdbNacional.Size = new System.Drawing.Size(87, 22);
            _rdbNacional.TabIndex = 4;
            _rdbNacional.Text = "Nacional";
            _rdbNacional.UseVisualStyleBackColor = true;
            // 
            // txtIdentificacion
            // 
            _txtIdentificacion.AccessibleName = "Digite su número de Identificación";
            _txtIdentificacion.BackColor = System.Drawing.Color.White;
            _txtIdentificacion.Font = new System.Drawing.Font("Franklin Gothic Book", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, 0);
            _txtIdentificacion.ForeColor = System.Drawing.Color.Black;
            _txtIdentificacion.Location = new System.Drawing.Point(131, 124);
            _txtIdentificacion.Margin = new System.Windows.Forms.Padding(2);
            _txtIdentificacion.Name = "txtIdentificacion";
            _txtIdentificacion.Size = new System.Drawing.Size(281, 26);
            _txtIdentificacion.TabIndex = 3;
            _txtIdentificacion.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            // 
            // rtbTextoIngresoMovil
            // 
            rtbTextoIngresoMovil.AccessibleDescription = "";
            rtbTextoIngresoMovil.AccessibleRole = System.Windows.Forms.AccessibleRole.None;
            rtbTextoIngresoMovil.BackColor = System.Drawing.Color.White;
            rtbTextoIngresoMovil.BorderStyle = System.Windows.Forms.BorderStyle.None;
            rtbTextoIngresoMovil.Font = new System.Drawing.Font("Arial", 7.8F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, 0);
            rtbTextoIngresoMovil.ForeColor = System.Drawing.Color.FromArgb(39, 64, 99);
            rtbTextoIngresoMovil.Location = new System.Drawing.Point(20, 24);
            rtbTextoIngresoMovil.Margin = new System.Windows.Forms.Padding(2);
            rtbTextoIngresoMovil.Name = "rtbTextoIngresoMovil";
            rtbTextoIngresoMovil.ReadOnly = true;
            rtbTextoIngresoMovil.Size = new System.Drawing.Size(502, 60);
            rtbTextoIngresoMovil.TabIndex = 0;
            rtbTextoIngresoMovil.TabStop = false;
            rtbTextoIngresoMovil.Text = "";
            // 
            // rtbInformacion
            // 
            rtbInformacion.AccessibleRole = System.Windows.Forms.AccessibleRole.None;
            rtbInformacion.BackColor = System.Drawing.Color.White;
            rtbInformacion.BorderStyle = System.Windows.Forms.BorderStyle.None;
            rtbInformacion.Font = new System.Drawing.Font("Arial", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, 0);
            rtbInformacion.ForeColor = System.Drawing.Color.FromArgb(39, 64, 99);
            rtbInformacion.Location = new System.Drawing.Point(30, 73);
            rtbInformacion.Margin = new System.Windows.Forms.Padding(2);
            rtbInformacion.Name = "rtbInformacion";
            rtbInformacion.ReadOnly = true;
            rtbInformacion.Size = new System.Drawing.Size(550, 42);
            rtbInformacion.TabIndex = 1;
            rtbInformacion.Text = "";
            // 
            // btnAutenticar
            // 
            btnAutenticar.AccessibleName = "Botón autenticar";
            btnAutenticar.AccessibleRole = System.Windows.Forms.AccessibleRole.None;
            btnAutenticar.BackColor = System.Drawing.Color.FromArgb(39, 64, 99);
            btnAutenticar.BackgroundColor = System.Drawing.Color.FromArgb(39, 64, 99);
            btnAutenticar.BorderColor = System.Drawing.Color.PaleVioletRed;
            btnAutenticar.BorderRadius = 12;
            btnAutenticar.BorderSize = 0;
            btnAutenticar.FlatAppearance.BorderSize = 0;
            btnAutenticar.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            btnAutenticar.Font = new System.Drawing.Font("Arial", 11.0F);
            btnAutenticar.ForeColor = System.Drawing.SystemColors.Window;
            btnAutenticar.Location = new System.Drawing.Point(346, 499);
            btnAutenticar.Name = "btnAutenticar";
            btnAutenticar.Size = new System.Drawing.Size(112, 35);
            btnAutenticar.TabIndex = 6;
            btnAutenticar.Text = "Autenticar";
            btnAutenticar.TextColor = System.Drawing.SystemColors.Window;
            btnAutenticar.UseVisualStyleBackColor = false;
            // 
            // lblLineaPrincipal
            // 
            lblLineaPrincipal.BackColor = System.Drawing.Color.FromArgb(39, 64, 99);
            lblLineaPrincipal.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
            lblLineaPrincipal.Location = new System.Drawing.Point(30, 60);
            lblLineaPrincipal.Margin = new System.Windows.Forms.Padding(2, 0, 2, 0);
            lblLineaPrincipal.Name = "lblLineaPrincipal";
            lblLineaPrincipal.Size = new System.Drawing.Size(550, 1);
            lblLineaPrincipal.TabIndex = 21;
            // 
            // lblAyudaTitulo
            // 
            lblAyudaTitulo.AutoSize = true;
            lblAyudaTitulo.Font = new System.Drawing.Font("Arial", 18.0F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, 0);
            lblAyudaTitulo.ForeColor = System.Drawing.Color.FromArgb(39, 64, 99);
            lblAyudaTitulo.Location = new System.Drawing.Point(30, 30);
            lblAyudaTitulo.Margin = new System.Windows.Forms.Padding(2, 0, 2, 0);
            lblAyudaTitulo.Name = "lblAyudaTitulo";
            lblAyudaTitulo.Size = new System.Drawing.Size(156, 27);
            lblAyudaTitulo.TabIndex = 20;
            lblAyudaTitulo.Text = "Autenticación";
            // 
            // PictureBox1
            // 
            PictureBox1.Anchor = System.Windows.Forms.AnchorStyles.Left;
            PictureBox1.BackColor = System.Drawing.Color.Transparent;
            PictureBox1.Image = My.Resources.Resources.logo_firma_digital;
            PictureBox1.Location = new System.Drawing.Point(547, 20);
            PictureBox1.Name = "PictureBox1";
            PictureBox1.Size = new System.Drawing.Size(33, 33);
            PictureBox1.SizeMode = System.Windows.Forms.PictureBoxSizeMode.StretchImage;
            PictureBox1.TabIndex = 22;
            PictureBox1.TabStop = false;
            // 
            // FormularioDeIngresoOpciones
            // 
            AutoScaleDimensions = new System.Drawing.SizeF(6.0F, 13.0F);
            AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            BackColor = System.Drawing.Color.White;
            BackgroundImageLayout = System.Windows.Forms.ImageLayout.Stretch;
            CancelButton = btnCerrar;
            ClientSize = new System.Drawing.Size(610, 550);
            Controls.Add(lblLineaPrincipal);
            Controls.Add(lblAyudaTitulo);
            Controls.Add(PictureBox1);
            Controls.Add(btnAutenticar);
            Controls.Add(rtbInformacion);
            Controls.Add(btnCerrar);
            Controls.Add(_tbcIngreso);
            Margin = new System.Windows.Forms.Padding(2);
            Name = "FormularioDeIngresoOpciones";
            Text = "Agente GAUDI - Autenticación";
            TopMost = true;
            _tbcIngreso.ResumeLayout(false);
            tbpTarjeta.ResumeLayout(false);
            tbpTarjeta.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)PictureBox2).EndInit();
            tbpMovil.ResumeLayout(false);
            tbpMovil.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)_pbxInformacion).EndInit();
            ((System.ComponentModel.ISupportInitialize)PictureBox1).EndInit();
            ResumeLayout(false);
            PerformLayout();
        }

        [global::System.Diagnostics.DebuggerBrowsable(global::System.Diagnostics.DebuggerBrowsableState.Never)]
        private System.Windows.Forms.TabPage _tbpTarjeta;

        internal virtual System.Windows.Forms.TabPage tbpTarjeta
        {
            get
            {
                return _tbpTarjeta;
            }

            [MethodImpl(MethodImplOptions.Synchronized)]
            set
            {
                _tbpTarjeta = value;
            }
        }

        [global::System.Diagnostics.DebuggerBrowsable(global::System.Diagnostics.DebuggerBrowsableState.Never)]
        private System.Windows.Forms.TabPage _tbpMovil;

        internal virtual System.Windows.Forms.TabPage tbpMovil
        {
            get
            {
                return _tbpMovil;
            }

            [MethodImpl(MethodImplOptions.Synchronized)]
            set
            {
                _tbpMovil = value;
            }
        }

        [global::System.Diagnostics.DebuggerBrowsable(global::System.Diagnostics.DebuggerBrowsableState.Never)]
        private System.Windows.Forms.RichTextBox _rtbInformacion;

        internal virtual System.Windows.Forms.RichTextBox rtbInformacion
        {
            get
            {
                return _rtbInformacion;
            }

            [MethodImpl(MethodImplOptions.Synchronized)]
            set
            {
                _rtbInformacion = value;
            }
        }

        [global::System.Diagnostics.DebuggerBrowsable(global::System.Diagnostics.DebuggerBrowsableState.Never)]
        private System.Windows.Forms.PictureBox _PictureBox2;

        internal virtual System.Windows.Forms.PictureBox PictureBox2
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

        [global::System.Diagnostics.DebuggerBrowsable(global::System.Diagnostics.DebuggerBrowsableState.Never)]
        private System.Windows.Forms.RichTextBox _rtbTextoIngresoTarjeta;

        internal virtual System.Windows.Forms.RichTextBox rtbTextoIngresoTarjeta
        {
            get
            {
                return _rtbTextoIngresoTarjeta;
            }

            [MethodImpl(MethodImplOptions.Synchronized)]
            set
            {
                _rtbTextoIngresoTarjeta = value;
            }
        }

        [global::System.Diagnostics.DebuggerBrowsable(global::System.Diagnostics.DebuggerBrowsableState.Never)]
        private System.Windows.Forms.RichTextBox _rtbTextoIngresoMovil;

        internal virtual System.Windows.Forms.RichTextBox rtbTextoIngresoMovil
        {
            get
            {
                return _rtbTextoIngresoMovil;
            }

            [MethodImpl(MethodImplOptions.Synchronized)]
            set
            {
                _rtbTextoIngresoMovil = value;
            }
        }

        private System.Windows.Forms.TextBox _txtIdentificacion;

        internal virtual System.Windows.Forms.TextBox txtIdentificacion
        {
            get
            {
                return _txtIdentificacion;
            }

            [MethodImpl(MethodImplOptions.Synchronized)]
            set
            {
                KeyPressEventHandler eventHandler = this.txtIdentificacion_KeyPress;
                EventHandler eventHandler1 = this.txtIdentificacion_TextChanged;
                if (_txtIdentificacion != null)
                {
                    _txtIdentificacion.KeyPress -= eventHandler;
                    _txtIdentificacion.TextChanged -= eventHandler1;
                }

                _txtIdentificacion = value;
                if (_txtIdentificacion != null)
                {
                    _txtIdentificacion.KeyPress += eventHandler;
                    _txtIdentificacion.TextChanged += eventHandler1;
                }
            }
        }

        private System.Windows.Forms.RadioButton _rdbExtranjero;

        internal virtual System.Windows.Forms.RadioButton rdbExtranjero
        {
            get
            {
                return _rdbExtranjero;
            }

            [MethodImpl(MethodImplOptions.Synchronized)]
            set
            {
                EventHandler eventHandler = this.rdbExtranjero_CheckedChanged;
                if (_rdbExtranjero != null)
                {
                    _rdbExtranjero.CheckedChanged -= eventHandler;
                }

                _rdbExtranjero = value;
                if (_rdbExtranjero != null)
                {
                    _rdbExtranjero.CheckedChanged += eventHandler;
                }
            }
        }

        private System.Windows.Forms.RadioButton _rdbNacional;

        internal virtual System.Windows.Forms.RadioButton rdbNacional
        {
            get
            {
                return _rdbNacional;
            }

            [MethodImpl(MethodImplOptions.Synchronized)]
            set
            {
                EventHandler eventHandler = this.rdbNacional_CheckedChanged;
                if (_rdbNacional != null)
                {
                    _rdbNacional.CheckedChanged -= eventHandler;
                }

                _rdbNacional = value;
                if (_rdbNacional != null)
                {
                    _rdbNacional.CheckedChanged += eventHandler;
                }
            }
        }

        private System.Windows.Forms.PictureBox _pbxInformacion;

        internal virtual System.Windows.Forms.PictureBox pbxInformacion
        {
            get
            {
                return _pbxInformacion;
            }

            [MethodImpl(MethodImplOptions.Synchronized)]
            set
            {
                EventHandler eventHandler = this.pbxInformacion_MouseEnter;
                EventHandler eventHandler1 = this.pbxInformacion_MouseLeave;
                if (_pbxInformacion != null)
                {
                    _pbxInformacion.MouseEnter -= eventHandler;
                    _pbxInformacion.MouseLeave -= eventHandler1;
                }

                _pbxInformacion = value;
                if (_pbxInformacion != null)
                {
                    _pbxInformacion.MouseEnter += eventHandler;
                    _pbxInformacion.MouseLeave += eventHandler1;
                }
            }
        }

        [global::System.Diagnostics.DebuggerBrowsable(global::System.Diagnostics.DebuggerBrowsableState.Never)]
        private System.Windows.Forms.Label _lblLineaPrincipal;

        internal virtual System.Windows.Forms.Label lblLineaPrincipal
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

        [global::System.Diagnostics.DebuggerBrowsable(global::System.Diagnostics.DebuggerBrowsableState.Never)]
        private System.Windows.Forms.Label _lblAyudaTitulo;

        internal virtual System.Windows.Forms.Label lblAyudaTitulo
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

        [global::System.Diagnostics.DebuggerBrowsable(global::System.Diagnostics.DebuggerBrowsableState.Never)]
        private System.Windows.Forms.PictureBox _PictureBox1;

        internal virtual System.Windows.Forms.PictureBox PictureBox1
        {
            get
            {
                return _PictureBox1;
            }

            [MethodImpl(MethodImplOptions.Synchronized)]
            set
            {
                _PictureBox1 = value;
            }
        }

        private BotonRedondeado _btnCerrar;

        internal virtual BotonRedondeado btnCerrar
        {
            get
            {
                return _btnCerrar;
            }

            [MethodImpl(MethodImplOptions.Synchronized)]
            set
            {
                EventHandler eventHandler = this.btnCerrar_Click;
                if (_btnCerrar != null)
                {
                    _btnCerrar.Click -= eventHandler;
                }

                _btnCerrar = value;
                if (_btnCerrar != null)
                {
                    _btnCerrar.Click += eventHandler;
                }
            }
        }

        private BotonRedondeado _btnAutenticar;

        internal virtual BotonRedondeado btnAutenticar
        {
            get
            {
                return _btnAutenticar;
            }

            [MethodImpl(MethodImplOptions.Synchronized)]
            set
            {
                EventHandler eventHandler = this.btnAutenticar_EnabledChanged;
                EventHandler eventHandler1 = this.btnAutenticar_Click;
                if (_btnAutenticar != null)
                {
                    _btnAutenticar.EnabledChanged -= eventHandler;
                    _btnAutenticar.Click -= eventHandler1;
                }

                _btnAutenticar = value;
                if (_btnAutenticar != null)
                {
                    _btnAutenticar.EnabledChanged += eventHandler;
                    _btnAutenticar.Click += eventHandler1;
                }
            }
        }

        private System.Windows.Forms.TabControl _tbcIngreso;

        internal virtual System.Windows.Forms.TabControl tbcIngreso
        {
            get
            {
                return _tbcIngreso;
            }

            [MethodImpl(MethodImplOptions.Synchronized)]
            set
            {
                EventHandler eventHandler = this.tbcIngreso_SelectedIndexChanged;
                if (_tbcIngreso != null)
                {
                    _tbcIngreso.SelectedIndexChanged -= eventHandler;
                }

                _tbcIngreso = value;
                if (_tbcIngreso != null)
                {
                    _tbcIngreso.SelectedIndexChanged += eventHandler;
                }
            }
        }


        private bool debeHabilitarElBoton;
        private bool estaBorrando;
        private ToolTip laAyuda;
    }
}
