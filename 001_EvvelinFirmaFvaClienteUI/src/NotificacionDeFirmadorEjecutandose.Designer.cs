namespace Evvelin.Firma.Fva.Cliente.UI
{
    [Microsoft.VisualBasic.CompilerServices.DesignerGenerated()]
    public partial class NotificacionDeFirmadorEjecutandose : System.Windows.Forms.Form, Evvelin.Firma.Fva.Cliente.UI.Comun.IFormulario
    {
        // Form overrides dispose to clean up the component list.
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
        // Required by the Windows Form Designer
        private System.ComponentModel.IContainer components;

        // NOTE: The following procedure is required by the Windows Form Designer
        // It can be modified using the Windows Form Designer.  
        // Do not modify it using the code editor.
        [System.Diagnostics.DebuggerStepThrough()]
        private void InitializeComponent()
        {
            this.LbServicio = new System.Windows.Forms.Label();
            this.btnAceptar = new System.Windows.Forms.Button();
            this.PictureBox1 = new System.Windows.Forms.PictureBox();
            this.txtAdvertencia = new System.Windows.Forms.TextBox();
            ((System.ComponentModel.ISupportInitialize)(this.PictureBox1)).BeginInit();
            this.SuspendLayout();
            // 
            // LbServicio
            // 
            this.LbServicio.AutoSize = true;
            this.LbServicio.BackColor = System.Drawing.SystemColors.ControlLightLight;
            this.LbServicio.Font = new System.Drawing.Font("Franklin Gothic Book", 10.0F, System.Drawing.FontStyle.Bold);
            this.LbServicio.ForeColor = System.Drawing.SystemColors.ControlText;
            this.LbServicio.Location = new System.Drawing.Point(12, 9);
            this.LbServicio.Name = "LbServicio";
            this.LbServicio.Size = new System.Drawing.Size(207, 18);
            this.LbServicio.TabIndex = 1;
            this.LbServicio.Text = "Firmador EVVELIN - Advertencia";
            // 
            // btnAceptar
            // 
            this.btnAceptar.AccessibleName = "Aceptar";
            this.btnAceptar.BackColor = System.Drawing.Color.FromArgb(39, 64, 99);
            this.btnAceptar.FlatAppearance.BorderSize = 0;
            this.btnAceptar.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.btnAceptar.Font = new System.Drawing.Font("Franklin Gothic Book", 13.0F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            this.btnAceptar.ForeColor = System.Drawing.SystemColors.Window;
            this.btnAceptar.Location = new System.Drawing.Point(304, 230);
            this.btnAceptar.Margin = new System.Windows.Forms.Padding(2, 3, 2, 3);
            this.btnAceptar.Name = "btnAceptar";
            this.btnAceptar.Size = new System.Drawing.Size(69, 28);
            this.btnAceptar.TabIndex = 0;
            this.btnAceptar.Text = "Aceptar";
            this.btnAceptar.TextAlign = System.Drawing.ContentAlignment.TopCenter;
            this.btnAceptar.UseVisualStyleBackColor = false;
            // 
            // PictureBox1
            // 
            this.PictureBox1.BackColor = System.Drawing.Color.Transparent;
            this.PictureBox1.Image = global::Evvelin.Firma.Fva.Cliente.UI.My.Resources.Resources.AyudaTray;
            this.PictureBox1.Location = new System.Drawing.Point(49, 51);
            this.PictureBox1.Name = "PictureBox1";
            this.PictureBox1.Size = new System.Drawing.Size(253, 220);
            this.PictureBox1.TabIndex = 31;
            this.PictureBox1.TabStop = false;
            // 
            // txtAdvertencia
            // 
            this.txtAdvertencia.AccessibleRole = System.Windows.Forms.AccessibleRole.StaticText;
            this.txtAdvertencia.BackColor = System.Drawing.SystemColors.Window;
            this.txtAdvertencia.BorderStyle = System.Windows.Forms.BorderStyle.None;
            this.txtAdvertencia.Font = new System.Drawing.Font("Franklin Gothic Book", 13.0F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            this.txtAdvertencia.Location = new System.Drawing.Point(12, 27);
            this.txtAdvertencia.Margin = new System.Windows.Forms.Padding(3, 0, 3, 0);
            this.txtAdvertencia.Name = "txtAdvertencia";
            this.txtAdvertencia.ReadOnly = true;
            this.txtAdvertencia.Size = new System.Drawing.Size(361, 15);
            this.txtAdvertencia.TabIndex = 1;
            this.txtAdvertencia.Text = "La aplicación ya se encuentra en ejecución.";
            // 
            // NotificacionDeFirmadorEjecutandose
            // 
            this.AccessibleName = "Firmador EVVELIN  Advertencia";
            this.AutoScaleDimensions = new System.Drawing.SizeF(6.0F, 13.0F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackColor = System.Drawing.SystemColors.ControlLightLight;
            this.BackgroundImage = global::Evvelin.Firma.Fva.Cliente.UI.My.Resources.Resources.Pantalla_Configuracion;
            this.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Stretch;
            this.ClientSize = new System.Drawing.Size(399, 283);
            this.ControlBox = false;
            this.Controls.Add(this.txtAdvertencia);
            this.Controls.Add(this.PictureBox1);
            this.Controls.Add(this.btnAceptar);
            this.Controls.Add(this.LbServicio);
            this.DoubleBuffered = true;
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.None;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "NotificacionDeFirmadorEjecutandose";
            this.ShowIcon = false;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "Firmador EVVELIN - Advertencia";
            this.TopMost = true;
            ((System.ComponentModel.ISupportInitialize)(this.PictureBox1)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        private System.Windows.Forms.Label _LbServicio;

        internal virtual System.Windows.Forms.Label LbServicio
        {
            [System.Diagnostics.DebuggerNonUserCode()]
            get
            {
                return _LbServicio;
            }

            [System.Diagnostics.DebuggerNonUserCode()]
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
            set
            {
                _LbServicio = value;
            }
        }

        private System.Windows.Forms.Button _btnAceptar;

        internal virtual System.Windows.Forms.Button btnAceptar
        {
            [System.Diagnostics.DebuggerNonUserCode()]
            get
            {
                return _btnAceptar;
            }

            [System.Diagnostics.DebuggerNonUserCode()]
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
            set
            {
                System.EventHandler value_Click = default;
                value_Click = btnAceptar_Click;
                var withBlock = _btnAceptar;
                if (withBlock != null)
                {
                    withBlock.Click -= value_Click;
                }

                _btnAceptar = value;
                withBlock = _btnAceptar;
                if (withBlock != null)
                {
                    withBlock.Click += value_Click;
                }
            }
        }

        private System.Windows.Forms.PictureBox _PictureBox1;

        internal virtual System.Windows.Forms.PictureBox PictureBox1
        {
            [System.Diagnostics.DebuggerNonUserCode()]
            get
            {
                return _PictureBox1;
            }

            [System.Diagnostics.DebuggerNonUserCode()]
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
            set
            {
                _PictureBox1 = value;
            }
        }

        private System.Windows.Forms.TextBox _txtAdvertencia;

        internal virtual System.Windows.Forms.TextBox txtAdvertencia
        {
            [System.Diagnostics.DebuggerNonUserCode()]
            get
            {
                return _txtAdvertencia;
            }

            [System.Diagnostics.DebuggerNonUserCode()]
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
            set
            {
                _txtAdvertencia = value;
            }
        }
    }
}
