namespace Evvelin.Firma.Fva.Cliente.UI {
    [global::Microsoft.VisualBasic.CompilerServices.DesignerGenerated()]
    public class FormularioDeDesbloqMovilCargaDeAutenticacion : FormularioBase, Comun.IFormulario
    {
               private System.ComponentModel.BackgroundWorker _elProcesoDeAutenticacion;
        private bool debeHabilitarElBoton;
        private DesbloqueoPinMovil.Coordinador elCoordinador;
        private System.ComponentModel.IContainer components;
        internal virtual System.Windows.Forms.RichTextBox rtbInstruccion { get; set; }
        internal virtual System.Windows.Forms.PictureBox PictureBox1 { get; set; }
        internal virtual System.Windows.Forms.PictureBox PictureBox2 { get; set; }
        internal virtual System.Windows.Forms.Label lblLineaPrincipal { get; set; }
        internal virtual System.Windows.Forms.Label lblAyudaTitulo { get; set; }
        protected virtual System.ComponentModel.BackgroundWorker elProcesoDeAutenticacion {
            get {
                return this._elProcesoDeAutenticacion;
            }
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
            set {
                System.ComponentModel.DoWorkEventHandler elManejadorDeTrabajo = new System.ComponentModel.DoWorkEventHandler(this.InicieLaValidacion);
                System.ComponentModel.RunWorkerCompletedEventHandler elManejadorDeFin = new System.ComponentModel.RunWorkerCompletedEventHandler(this.FinaliceLaValidacion);
                System.ComponentModel.BackgroundWorker elProceso = this._elProcesoDeAutenticacion;
                if (elProceso != null)
                {
                    elProceso.DoWork -= elManejadorDeTrabajo;
                    elProceso.RunWorkerCompleted -= elManejadorDeFin;
                }
                this._elProcesoDeAutenticacion = value;
                elProceso = this._elProcesoDeAutenticacion;
                if (elProceso != null)
                {
                    elProceso.DoWork += elManejadorDeTrabajo;
                    elProceso.RunWorkerCompleted += elManejadorDeFin;
                }
            }
        }
        public FormularioDeDesbloqMovilCargaDeAutenticacion()
        {
            base.Load += new System.EventHandler(this.FormularioDeDesbloqMovilCargandoAutenticacion_Load);
            base.Closing += new System.ComponentModel.CancelEventHandler((sender, e) => this.Formulario_Closing(sender, (System.Windows.Forms.FormClosingEventArgs)e));
            this.elProcesoDeAutenticacion = new System.ComponentModel.BackgroundWorker();
            this.InitializeComponent();
            this.elCoordinador = new DesbloqueoPinMovil.Coordinador();
            this.debeHabilitarElBoton = true;
        }

        public void Cierrese()
        {
            if (this.InvokeRequired) {
                this.Invoke(new System.Action(delegate
                {
                    this.Close();
                    this.Dispose();
                }));
                return;
            }
            this.Close();
            this.Dispose();
        }

        private void FormularioDeDesbloqMovilCargandoAutenticacion_Load(object sender, System.EventArgs e)
        {
            this.CargueLaInstruccion();
            this.elProcesoDeAutenticacion.RunWorkerAsync();
        }

        private Evvelin.Firma.Fva.Cliente.UI.DesbloqueoPinMovil.RespuestaDesbloqueoPinMovil.RespuestaAlSolicitar SoliciteLaAutenticacion()
        {
        return this.elCoordinador.SoliciteLaAutenticacion();
        }

        private void CargueLaInstruccion()
        {
            System.Drawing.Font laFuente = new System.Drawing.Font("Arial", 16f, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel, 0);
            this.rtbInstruccion.Text = "";
            this.rtbInstruccion.SelectionFont = laFuente;
            this.rtbInstruccion.SelectionAlignment = System.Windows.Forms.HorizontalAlignment.Center;
            this.rtbInstruccion.AppendText("Cargando el desbloqueo del pin");
            this.rtbInstruccion.ForeColor = Sesion.Instancia.ColorPrimerPlano;
        }

        private void MuestreElResultadoObtenido(Evvelin.Firma.Fva.Cliente.UI.DesbloqueoPinMovil.RespuestaDesbloqueoPinMovil.RespuestaAlSolicitar laRespuestaAlSolicitar)
        {
        this.debeHabilitarElBoton = false;
            this.Close();
            this.Dispose();
            if (laRespuestaAlSolicitar.FueExitosa)
            {
                var laInstancia = new FormularioDeDesbloqMovilAutenticacion(laRespuestaAlSolicitar);
                laInstancia.ShowDialog();
            }
            else {
                var laInstancia = new FormularioDeDesbloqMovilAutenticacion();
                laInstancia.ShowDialog();
            }

        }

        private void InicieLaValidacion(object sender, System.ComponentModel.DoWorkEventArgs e)
        {
            var laRespuesta = this.SoliciteLaAutenticacion();
            e.Result = laRespuesta;
        }

        private void FinaliceLaValidacion(object sender, System.ComponentModel.RunWorkerCompletedEventArgs e)
        {
            if (IsDisposed || !Visible)
            {
                return;
            }
            var elResultado = e.Result;
            this.MuestreElResultadoObtenido((Evvelin.Firma.Fva.Cliente.UI.DesbloqueoPinMovil.RespuestaDesbloqueoPinMovil.RespuestaAlSolicitar)elResultado);
        }

        private void Formulario_Closing(object sender, System.Windows.Forms.FormClosingEventArgs e)
        {
            if (this.debeHabilitarElBoton)
            {
            if (Sesion.Instancia.Estado != Comun.EstadoDeConexion.Conectado)
                {
                    FormularioConsola.laInstancia.DeshabiliteElBotonDesbloqueoPinMovil();
                }
                else FormularioConsola.laInstancia.HabiliteElBotonDesbloqueoPinMovil();
            }

        }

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
            this.rtbInstruccion = new System.Windows.Forms.RichTextBox();
            this.PictureBox1 = new System.Windows.Forms.PictureBox();
            this.PictureBox2 = new System.Windows.Forms.PictureBox();
            this.lblLineaPrincipal = new System.Windows.Forms.Label();
            this.lblAyudaTitulo = new System.Windows.Forms.Label();
            ((System.ComponentModel.ISupportInitialize)this.PictureBox1).BeginInit();
            ((System.ComponentModel.ISupportInitialize)this.PictureBox2).BeginInit();
            this.SuspendLayout();
            //
            //rtbInstruccion
            //
            this.rtbInstruccion.AccessibleRole = System.Windows.Forms.AccessibleRole.StaticText;
            this.rtbInstruccion.BackColor = System.Drawing.Color.White;
            this.rtbInstruccion.BorderStyle = System.Windows.Forms.BorderStyle.None;
            this.rtbInstruccion.Cursor = System.Windows.Forms.Cursors.IBeam;
            this.rtbInstruccion.Font = new System.Drawing.Font("Arial", 8.25f, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, 0);
            this.rtbInstruccion.ForeColor = System.Drawing.Color.FromArgb(39, 64, 99);
            this.rtbInstruccion.ImeMode = System.Windows.Forms.ImeMode.NoControl;
            this.rtbInstruccion.Location = new System.Drawing.Point(30, 99);
            this.rtbInstruccion.Name = "rtbInstruccion";
            this.rtbInstruccion.ReadOnly = true;
            this.rtbInstruccion.Size = new System.Drawing.Size(410, 54);
            this.rtbInstruccion.TabIndex = 2;
            this.rtbInstruccion.Text = "";
            //
            //PictureBox1
            //
            this.PictureBox1.Image = Evvelin.Firma.Fva.Cliente.UI.My.Resources.Resources.logo_firma_digital;
            this.PictureBox1.Location = new System.Drawing.Point(407, 20);
            this.PictureBox1.Name = "PictureBox1";
            this.PictureBox1.Size = new System.Drawing.Size(33, 33);
            this.PictureBox1.SizeMode = System.Windows.Forms.PictureBoxSizeMode.StretchImage;
            this.PictureBox1.TabIndex = 13;
            this.PictureBox1.TabStop = false;
            //
            //PictureBox2
            //
            this.PictureBox2.Image = Evvelin.Firma.Fva.Cliente.UI.My.Resources.Resources.Cargando;
            this.PictureBox2.Location = new System.Drawing.Point(200, 184);
            this.PictureBox2.Name = "PictureBox2";
            this.PictureBox2.Size = new System.Drawing.Size(70, 66);
            this.PictureBox2.SizeMode = System.Windows.Forms.PictureBoxSizeMode.StretchImage;
            this.PictureBox2.TabIndex = 15;
            this.PictureBox2.TabStop = false;
            //
            //lblLineaPrincipal
            //
            this.lblLineaPrincipal.BackColor = System.Drawing.Color.FromArgb(39, 64, 99);
            this.lblLineaPrincipal.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
            this.lblLineaPrincipal.Location = new System.Drawing.Point(30, 60);
            this.lblLineaPrincipal.Margin = new System.Windows.Forms.Padding(2, 0, 2, 0);
            this.lblLineaPrincipal.Name = "lblLineaPrincipal";
            this.lblLineaPrincipal.Size = new System.Drawing.Size(410, 1);
            this.lblLineaPrincipal.TabIndex = 1;
            //
            //lblAyudaTitulo
            //
            this.lblAyudaTitulo.AutoSize = true;
            this.lblAyudaTitulo.Font = new System.Drawing.Font("Arial", 18f, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, 0);
            this.lblAyudaTitulo.ForeColor = System.Drawing.Color.FromArgb(39, 64, 99);
            this.lblAyudaTitulo.Location = new System.Drawing.Point(30, 30);
            this.lblAyudaTitulo.Margin = new System.Windows.Forms.Padding(2, 0, 2, 0);
            this.lblAyudaTitulo.Name = "lblAyudaTitulo";
            this.lblAyudaTitulo.Size = new System.Drawing.Size(287, 27);
            this.lblAyudaTitulo.TabIndex = 0;
            this.lblAyudaTitulo.Text = "Solicitud de autenticación";
            //
            this.AutoScaleDimensions = new System.Drawing.SizeF(6.0f, 13.0f);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackColor = System.Drawing.Color.White;
            this.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Stretch;
            this.ClientSize = new System.Drawing.Size(470, 366);
            this.Controls.Add(this.lblLineaPrincipal);
            this.Controls.Add(this.lblAyudaTitulo);
            this.Controls.Add(this.PictureBox2);
            this.Controls.Add(this.PictureBox1);
            this.Controls.Add(this.rtbInstruccion);
            this.Margin = new System.Windows.Forms.Padding(2, 2, 2, 2);
            this.Name = "FormularioDeDesbloqMovilCargaDeAutenticacion";
            this.Text = "Agente GAUDI - Solicitud de autenticación";
            this.TopMost = true;
            ((System.ComponentModel.ISupportInitialize)this.PictureBox1).EndInit();
            ((System.ComponentModel.ISupportInitialize)this.PictureBox2).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();
        }
    }
}
