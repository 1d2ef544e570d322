namespace Evvelin.Firma.Fva.Cliente.UI
{
    public partial class FormularioDeRegMovilCargaDeSolicitudFirma
    {
        [global::System.Diagnostics.DebuggerBrowsable(global::System.Diagnostics.DebuggerBrowsableState.Never)]
        private global::System.Windows.Forms.RichTextBox _rtbInstruccion;
        [global::System.Diagnostics.DebuggerBrowsable(global::System.Diagnostics.DebuggerBrowsableState.Never)]
        private global::System.Windows.Forms.PictureBox _PictureBox1;
        [global::System.Diagnostics.DebuggerBrowsable(global::System.Diagnostics.DebuggerBrowsableState.Never)]
        private global::System.Windows.Forms.PictureBox _PictureBox2;
        [global::System.Diagnostics.DebuggerBrowsable(global::System.Diagnostics.DebuggerBrowsableState.Never)]
        private global::System.Windows.Forms.Label _lblLineaPrincipal;
        [global::System.Diagnostics.DebuggerBrowsable(global::System.Diagnostics.DebuggerBrowsableState.Never)]
        private global::System.Windows.Forms.Label _lblValidadorTitulo;
        private global::System.ComponentModel.IContainer components;

        internal virtual global::System.Windows.Forms.RichTextBox rtbInstruccion
        {
            get
            {
                return _rtbInstruccion;
            }
            [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
            set
            {
                _rtbInstruccion = value;
            }
        }
        internal virtual global::System.Windows.Forms.PictureBox PictureBox1
        {
            get
            {
                return _PictureBox1;
            }
            [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
            set
            {
                _PictureBox1 = value;
            }
        }
        internal virtual global::System.Windows.Forms.PictureBox PictureBox2
        {
            get
            {
                return _PictureBox2;
            }
            [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
            set
            {
                _PictureBox2 = value;
            }
        }
        internal virtual global::System.Windows.Forms.Label lblLineaPrincipal
        {
            get
            {
                return _lblLineaPrincipal;
            }
            [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
            set
            {
                _lblLineaPrincipal = value;
            }
        }
        internal virtual global::System.Windows.Forms.Label lblValidadorTitulo
        {
            get
            {
                return _lblValidadorTitulo;
            }
            [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
            set
            {
                _lblValidadorTitulo = value;
            }
        }
        protected virtual global::System.ComponentModel.BackgroundWorker elProcesoDelListar
        {
            get
            {
                return _elProcesoDelListar;
            }

            [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
            set
            {
                global::System.ComponentModel.DoWorkEventHandler handler = InicieElListar;
                global::System.ComponentModel.RunWorkerCompletedEventHandler handler1 = FinaliceElListar;
                global::System.ComponentModel.BackgroundWorker backgroundWorker = _elProcesoDelListar;
                if (backgroundWorker is object)
                {
                    backgroundWorker.DoWork -= handler;
                    backgroundWorker.RunWorkerCompleted -= handler1;
                }

                _elProcesoDelListar = value;
                backgroundWorker = _elProcesoDelListar;
                if (backgroundWorker is object)
                {
                    backgroundWorker.DoWork += handler;
                    backgroundWorker.RunWorkerCompleted += handler1;
                }
            }
        }

        [global::System.Diagnostics.DebuggerNonUserCode]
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

        [global::System.Diagnostics.DebuggerStepThrough]
        private void InitializeComponent()
        {
            rtbInstruccion = new global::System.Windows.Forms.RichTextBox();
            PictureBox1 = new global::System.Windows.Forms.PictureBox();
            PictureBox2 = new global::System.Windows.Forms.PictureBox();
            lblLineaPrincipal = new global::System.Windows.Forms.Label();
            lblValidadorTitulo = new global::System.Windows.Forms.Label();
            ((global::System.ComponentModel.ISupportInitialize)PictureBox1).BeginInit();
            ((global::System.ComponentModel.ISupportInitialize)PictureBox2).BeginInit();
            SuspendLayout();
            rtbInstruccion.AccessibleRole = global::System.Windows.Forms.AccessibleRole.StaticText;
            rtbInstruccion.BackColor = global::System.Drawing.Color.White;
            rtbInstruccion.BorderStyle = global::System.Windows.Forms.BorderStyle.None;
            rtbInstruccion.Cursor = global::System.Windows.Forms.Cursors.IBeam;
            rtbInstruccion.Font = new global::System.Drawing.Font("Arial", 8.25f, global::System.Drawing.FontStyle.Regular, global::System.Drawing.GraphicsUnit.Point, 0);
            rtbInstruccion.ForeColor = global::System.Drawing.Color.FromArgb(39, 64, 99);
            rtbInstruccion.ImeMode = global::System.Windows.Forms.ImeMode.NoControl;
            rtbInstruccion.Location = new global::System.Drawing.Point(30, 99);
            rtbInstruccion.Name = "rtbInstruccion";
            rtbInstruccion.ReadOnly = true;
            rtbInstruccion.Size = new global::System.Drawing.Size(410, 54);
            rtbInstruccion.TabIndex = 2;
            rtbInstruccion.Text = "";
            PictureBox1.Image = global::Evvelin.Firma.Fva.Cliente.UI.My.Resources.Resources.logo_firma_digital;
            PictureBox1.Location = new global::System.Drawing.Point(407, 20);
            PictureBox1.Name = "PictureBox1";
            PictureBox1.Size = new global::System.Drawing.Size(33, 33);
            PictureBox1.SizeMode = global::System.Windows.Forms.PictureBoxSizeMode.StretchImage;
            PictureBox1.TabIndex = 13;
            PictureBox1.TabStop = false;
            PictureBox2.Image = global::Evvelin.Firma.Fva.Cliente.UI.My.Resources.Resources.Cargando;
            PictureBox2.Location = new global::System.Drawing.Point(200, 184);
            PictureBox2.Name = "PictureBox2";
            PictureBox2.Size = new global::System.Drawing.Size(70, 66);
            PictureBox2.SizeMode = global::System.Windows.Forms.PictureBoxSizeMode.StretchImage;
            PictureBox2.TabIndex = 15;
            PictureBox2.TabStop = false;
            lblLineaPrincipal.BackColor = global::System.Drawing.Color.FromArgb(39, 64, 99);
            lblLineaPrincipal.BorderStyle = global::System.Windows.Forms.BorderStyle.Fixed3D;
            lblLineaPrincipal.Location = new global::System.Drawing.Point(30, 60);
            lblLineaPrincipal.Name = "lblLineaPrincipal";
            lblLineaPrincipal.Size = new global::System.Drawing.Size(410, 1);
            lblLineaPrincipal.TabIndex = 1;
            lblValidadorTitulo.AutoSize = true;
            lblValidadorTitulo.Font = new global::System.Drawing.Font("Arial", 18f, global::System.Drawing.FontStyle.Regular, global::System.Drawing.GraphicsUnit.Point, 0);
            lblValidadorTitulo.ForeColor = global::System.Drawing.Color.FromArgb(39, 64, 99);
            lblValidadorTitulo.Location = new global::System.Drawing.Point(30, 30);
            lblValidadorTitulo.Margin = new global::System.Windows.Forms.Padding(2, 0, 2, 0);
            lblValidadorTitulo.Name = "lblValidadorTitulo";
            lblValidadorTitulo.Size = new global::System.Drawing.Size(317, 27);
            lblValidadorTitulo.TabIndex = 0;
            lblValidadorTitulo.Text = "Registro de Dispositivo Móvil";
            AutoScaleDimensions = new global::System.Drawing.SizeF(6f, 13f);
            AutoScaleMode = global::System.Windows.Forms.AutoScaleMode.Font;
            BackColor = global::System.Drawing.Color.White;
            BackgroundImageLayout = global::System.Windows.Forms.ImageLayout.Stretch;
            ClientSize = new global::System.Drawing.Size(470, 363);
            Controls.Add(lblLineaPrincipal);
            Controls.Add(lblValidadorTitulo);
            Controls.Add(PictureBox2);
            Controls.Add(PictureBox1);
            Controls.Add(rtbInstruccion);
            Margin = new global::System.Windows.Forms.Padding(2);
            MaximumSize = new global::System.Drawing.Size(470, 363);
            MinimumSize = new global::System.Drawing.Size(470, 363);
            Name = "FormularioDeRegMovilCargaDeSolicitudFirma";
            Text = "Agente GAUDI - Registro de Dispositivo Móvil";
            TopMost = true;
            ((global::System.ComponentModel.ISupportInitialize)PictureBox1).EndInit();
            ((global::System.ComponentModel.ISupportInitialize)PictureBox2).EndInit();
            ResumeLayout(false);
            PerformLayout();
        }
    }
}
