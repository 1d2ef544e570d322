namespace Evvelin.Firma.Fva.Cliente.UI
{
    [Microsoft.VisualBasic.CompilerServices.DesignerGenerated()]
    public class FormularioDeRegMovilCargaDeDispositivos : FormularioBase, Comun.IFormulario
    {
        public FormularioDeRegMovilCargaDeDispositivos()
        {
            Load += FormularioDeRegMovilCargaDeDispositivos_Load;
            Closing += (object sender, System.ComponentModel.CancelEventArgs e) => Formulario_Closing(sender, (System.Windows.Forms.FormClosingEventArgs)e);
            elProcesoDelListar = new System.ComponentModel.BackgroundWorker();

            InitializeComponent();
            elCoordinador = new RegistrarMovil.Coordinador();
            debeHabilitarElBoton = true;
        }

        public void Cierrese()
        {
            if (this.InvokeRequired)
            {
                this.Invoke(new System.Action(() =>
                {
                Close();
                    Dispose();
                }));
                return;
            }
            Close();
            Dispose();
        }

        private System.Windows.Forms.RichTextBox _rtbInstruccion;
        internal virtual System.Windows.Forms.RichTextBox rtbInstruccion
        {
            [System.Diagnostics.DebuggerStepThrough()]
            get
            {
                return _rtbInstruccion;
            }

            [System.Diagnostics.DebuggerStepThrough()]
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
            set
            {
                _rtbInstruccion = value;
            }
        }

        private System.Windows.Forms.PictureBox _PictureBox1;
        internal virtual System.Windows.Forms.PictureBox PictureBox1
        {
            [System.Diagnostics.DebuggerStepThrough()]
            get
            {
                return _PictureBox1;
            }

            [System.Diagnostics.DebuggerStepThrough()]
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
            set
            {
                _PictureBox1 = value;
            }
        }

        private System.Windows.Forms.PictureBox _PictureBox2;
        internal virtual System.Windows.Forms.PictureBox PictureBox2
        {
            [System.Diagnostics.DebuggerStepThrough()]
            get
            {
                return _PictureBox2;
            }

            [System.Diagnostics.DebuggerStepThrough()]
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
            set
            {
                _PictureBox2 = value;
            }
        }

        private System.Windows.Forms.Label _lblLineaPrincipal;
        internal virtual System.Windows.Forms.Label lblLineaPrincipal
        {
            [System.Diagnostics.DebuggerStepThrough()]
            get
            {
                return _lblLineaPrincipal;
            }

            [System.Diagnostics.DebuggerStepThrough()]
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
            set
            {
                _lblLineaPrincipal = value;
            }
        }

        private System.Windows.Forms.Label _lblValidadorTitulo;
        internal virtual System.Windows.Forms.Label lblValidadorTitulo
        {
            [System.Diagnostics.DebuggerStepThrough()]
            get
            {
                return _lblValidadorTitulo;
            }

            [System.Diagnostics.DebuggerStepThrough()]
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
            set
            {
                _lblValidadorTitulo = value;
            }
        }
        private System.ComponentModel.BackgroundWorker _elProcesoDelListar;

        protected virtual System.ComponentModel.BackgroundWorker elProcesoDelListar
        {
            [System.Diagnostics.DebuggerStepThrough()]
            get
            {
                return _elProcesoDelListar;
            }

            [System.Diagnostics.DebuggerStepThrough()]
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
            set
            {
                System.ComponentModel.DoWorkEventHandler DoWorkEventHandler = InicieElListar;
                System.ComponentModel.RunWorkerCompletedEventHandler RunWorkerCompletedEventHandler = FinaliceElListar;
                if (_elProcesoDelListar != null)
                {
                    _elProcesoDelListar.DoWork -= DoWorkEventHandler;
                    _elProcesoDelListar.RunWorkerCompleted -= RunWorkerCompletedEventHandler;
                }

                _elProcesoDelListar = value;
                if (_elProcesoDelListar != null)
                {
                    _elProcesoDelListar.DoWork += DoWorkEventHandler;
                    _elProcesoDelListar.RunWorkerCompleted += RunWorkerCompletedEventHandler;
                }
            }
        }
        private bool debeHabilitarElBoton;
        private RegistrarMovil.Coordinador elCoordinador;

        /// <summary>
        /// Required designer variable.
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        /// <summary>
        /// Clean up any resources being used.
        /// </summary>
        /// <param name="disposing">true if managed resources should be disposed; otherwise, false.</param>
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

        // NOTE: The following procedure is required by the Windows Form Designer
        // It can be modified using the Windows Form Designer.  
        // Do not modify it using the code editor.
        [System.Diagnostics.DebuggerStepThrough()]
        private void InitializeComponent()
        {
            rtbInstruccion = new System.Windows.Forms.RichTextBox();
            PictureBox1 = new System.Windows.Forms.PictureBox();
            PictureBox2 = new System.Windows.Forms.PictureBox();
            lblLineaPrincipal = new System.Windows.Forms.Label();
            lblValidadorTitulo = new System.Windows.Forms.Label();
            ((System.ComponentModel.ISupportInitialize)PictureBox1).BeginInit();
            ((System.ComponentModel.ISupportInitialize)PictureBox2).BeginInit();
            SuspendLayout();
            // 
            // rtbInstruccion
            // 
            rtbInstruccion.AccessibleRole = System.Windows.Forms.AccessibleRole.StaticText;
            rtbInstruccion.BackColor = System.Drawing.Color.White;
            rtbInstruccion.BorderStyle = System.Windows.Forms.BorderStyle.None;
            rtbInstruccion.Cursor = System.Windows.Forms.Cursors.IBeam;
            rtbInstruccion.Font = new System.Drawing.Font("Arial", 8.25f, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            rtbInstruccion.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(39)))), ((int)(((byte)(64)))), ((int)(((byte)(99)))));
            rtbInstruccion.ImeMode = System.Windows.Forms.ImeMode.NoControl;
            rtbInstruccion.Location = new System.Drawing.Point(30, 99);
            rtbInstruccion.Name = "rtbInstruccion";
            rtbInstruccion.ReadOnly = true;
            rtbInstruccion.Size = new System.Drawing.Size(410, 54);
            rtbInstruccion.TabIndex = 2;
            rtbInstruccion.Text = "";
            // 
            // PictureBox1
            // 
            PictureBox1.Image = My.Resources.Resources.logo_firma_digital;
            PictureBox1.Location = new System.Drawing.Point(407, 20);
            PictureBox1.Name = "PictureBox1";
            PictureBox1.Size = new System.Drawing.Size(33, 33);
            PictureBox1.SizeMode = System.Windows.Forms.PictureBoxSizeMode.StretchImage;
            PictureBox1.TabIndex = 13;
            PictureBox1.TabStop = false;
            // 
            // PictureBox2
            // 
            PictureBox2.Image = My.Resources.Resources.Cargando;
            PictureBox2.Location = new System.Drawing.Point(200, 184);
            PictureBox2.Name = "PictureBox2";
            PictureBox2.Size = new System.Drawing.Size(70, 66);
            PictureBox2.SizeMode = System.Windows.Forms.PictureBoxSizeMode.StretchImage;
            PictureBox2.TabIndex = 15;
            PictureBox2.TabStop = false;
            // 
            // lblLineaPrincipal
            // 
            lblLineaPrincipal.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(39)))), ((int)(((byte)(64)))), ((int)(((byte)(99)))));
            lblLineaPrincipal.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
            lblLineaPrincipal.Location = new System.Drawing.Point(30, 60);
            lblLineaPrincipal.Name = "lblLineaPrincipal";
            lblLineaPrincipal.Size = new System.Drawing.Size(410, 1);
            lblLineaPrincipal.TabIndex = 1;
            // 
            // lblValidadorTitulo
            // 
            lblValidadorTitulo.AutoSize = true;
            lblValidadorTitulo.Font = new System.Drawing.Font("Arial", 18f, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            lblValidadorTitulo.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(39)))), ((int)(((byte)(64)))), ((int)(((byte)(99)))));
            lblValidadorTitulo.Location = new System.Drawing.Point(30, 30);
            lblValidadorTitulo.Margin = new System.Windows.Forms.Padding(2, 0, 2, 0);
            lblValidadorTitulo.Name = "lblValidadorTitulo";
            lblValidadorTitulo.Size = new System.Drawing.Size(317, 27);
            lblValidadorTitulo.TabIndex = 0;
            lblValidadorTitulo.Text = "Registro de Dispositivo Móvil";
            // 
            // FormularioDeRegMovilCargaDeDispositivos
            // 
            AutoScaleDimensions = new System.Drawing.SizeF(6f, 13f);
            AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            BackColor = System.Drawing.Color.White;
            BackgroundImageLayout = System.Windows.Forms.ImageLayout.Stretch;
            ClientSize = new System.Drawing.Size(470, 363);
            Controls.Add(lblLineaPrincipal);
            Controls.Add(lblValidadorTitulo);
            Controls.Add(PictureBox2);
            Controls.Add(PictureBox1);
            Controls.Add(rtbInstruccion);
            Margin = new System.Windows.Forms.Padding(2);
            MaximumSize = new System.Drawing.Size(470, 363);
            MinimumSize = new System.Drawing.Size(470, 363);
            Name = "FormularioDeRegMovilCargaDeDispositivos";
            Text = "Agente GAUDI - Registro de Dispositivo Móvil";
            TopMost = true;
            ((System.ComponentModel.ISupportInitialize)PictureBox1).EndInit();
            ((System.ComponentModel.ISupportInitialize)PictureBox2).EndInit();
            ResumeLayout(false);
            PerformLayout();
        }

        private void FormularioDeRegMovilCargaDeDispositivos_Load(object sender, System.EventArgs e)
        {
            CargueLaInstruccion();
            elProcesoDelListar.RunWorkerAsync();
        }

        private RegistrarMovil.RespuestaRegistroMovil.RespuestaAlListar ObtengaLosDipositivosPorRegistrar()
        {
            return elCoordinador.ObtengaLosDipositivosPorRegistrar();
        }

        private void CargueLaInstruccion()
        {
            System.Drawing.Font fuente = new System.Drawing.Font("Arial", 16, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel, System.Convert.ToByte(0));

            rtbInstruccion.Text = "";
            rtbInstruccion.SelectionFont = fuente;
            rtbInstruccion.SelectionAlignment = System.Windows.Forms.HorizontalAlignment.Center;
            rtbInstruccion.AppendText("Cargando los dispositivos a registrar");
            rtbInstruccion.ForeColor = Sesion.Instancia.ColorPrimerPlano;
        }

        private void MuestreElResultadoObtenido(RegistrarMovil.RespuestaRegistroMovil.RespuestaAlListar laRespuestaAlListar)
        {
            debeHabilitarElBoton = false;
            Close();
            Dispose();
            new FormularioDeRegMovilListar(laRespuestaAlListar).ShowDialog();
        }

        private void InicieElListar(object sender, System.ComponentModel.DoWorkEventArgs e)
        {
            RegistrarMovil.RespuestaRegistroMovil.RespuestaAlListar resultado;
            resultado = ObtengaLosDipositivosPorRegistrar();
            e.Result = resultado;
        }

        private void FinaliceElListar(object sender, System.ComponentModel.RunWorkerCompletedEventArgs e)
        {
            if (IsDisposed || !Visible)
            {
                return;
            }
            object resultado = e.Result;
            MuestreElResultadoObtenido((RegistrarMovil.RespuestaRegistroMovil.RespuestaAlListar)resultado);
        }

        private void Formulario_Closing(System.Object sender, System.Windows.Forms.FormClosingEventArgs e)
        {
            if (debeHabilitarElBoton)
            {
                if (Sesion.Instancia.Estado != UI.Comun.EstadoDeConexion.Conectado)
                {
                    FormularioConsola.laInstancia.DeshabiliteElBotonRegistroMovil();
                }
                else
                    FormularioConsola.laInstancia.HabiliteElBotonRegistroMovil();
            }
        }
    }
}
