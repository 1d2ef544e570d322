/*
 * Shows a fixed-size, topmost window while a signing request is completed off the UI thread. On
 * load it shows the document path and a progress message, then starts a BackgroundWorker. The
 * worker's DoWork maps the signed hash and request id into completion data and passes them, with
 * the signature type, to a Coordinador. When the worker finishes, this form closes and disposes
 * itself, then opens either the signed-document dialog or the request dialog. The
 * debeHabilitarElBoton flag decides whether closing re-enables the console's sign-document button.
 */
using Evvelin.Firma.Fva.Cliente.UI.Comun;
using Evvelin.Firma.Fva.Cliente.UI.Comun.Opciones;
using Evvelin.Firma.Fva.Cliente.UI.FirmarDocumentos;
using Evvelin.Firma.Fva.Cliente.UI.FirmarDocumentos.RespuestaFirma;
using Evvelin.Firma.Fva.Cliente.UI.Tray.Opciones.FirmarDocumentos;
using Microsoft.VisualBasic;
using Microsoft.VisualBasic.CompilerServices;
using System;
using System.ComponentModel;
using System.Diagnostics;
using System.Diagnostics.CodeAnalysis;
using System.Drawing;
using System.Runtime.CompilerServices;
using System.Windows.Forms;
using Resources = Evvelin.Firma.Fva.Cliente.UI.My.Resources.Resources;


namespace Evvelin.Firma.Fva.Cliente.UI
{
	[DesignerGenerated()]
	internal class FormularioDeFirmaCargaDeCompletar : FormularioBase, IFormulario
	{
		
		internal virtual PictureBox PictureBox1 {
			get {
				return _PictureBox1;
			}
			
			[MethodImpl(MethodImplOptions.Synchronized)]
			set {
				_PictureBox1 = value;
			}
		}
		
		internal virtual Label Label1 {
			get {
				return _Label1;
			}
			
			[MethodImpl(MethodImplOptions.Synchronized)]
			set {
				_Label1 = value;
			}
		}
		
		internal virtual TextBox txtRutaDelDocumento {
			get {
				return _txtRutaDelDocumento;
			}
			
			[MethodImpl(MethodImplOptions.Synchronized)]
			set {
				_txtRutaDelDocumento = value;
			}
		}
		
		internal virtual RichTextBox rtbInformacion {
			get {
				return _rtbInformacion;
			}
			
			[MethodImpl(MethodImplOptions.Synchronized)]
			set {
				_rtbInformacion = value;
			}
		}
		
		internal virtual PictureBox PictureBox2 {
			get {
				return _PictureBox2;
			}
			
			[MethodImpl(MethodImplOptions.Synchronized)]
			set {
				_PictureBox2 = value;
			}
		}
		
		internal virtual BotonRedondeado btnSeleccionar {
			get {
				return _btnSeleccionar;
			}
			
			[MethodImpl(MethodImplOptions.Synchronized)]
			set {
				_btnSeleccionar = value;
			}
		}
		
		internal virtual Label lblLineaPrincipal {
			get {
				return _lblLineaPrincipal;
			}
			
			[MethodImpl(MethodImplOptions.Synchronized)]
			set {
				_lblLineaPrincipal = value;
			}
		}
		
		internal virtual Label lblValidadorTitulo {
			get {
				return _lblValidadorTitulo;
			}
			
			[MethodImpl(MethodImplOptions.Synchronized)]
			set {
				_lblValidadorTitulo = value;
			}
		}
		/// <summary>
		/// The setter detaches InicieElProceso and FinaliceElProceso from the previous worker
		/// before attaching them to the new one, so swapping workers never leaves the handlers on
		/// two workers at once.
		/// </summary>
		protected virtual BackgroundWorker elProcesoDeFirma {
			get {
				return _elProcesoDeFirma;
			}
			
			[MethodImpl(MethodImplOptions.Synchronized)]
			set {
				DoWorkEventHandler value2 = InicieElProceso;
				RunWorkerCompletedEventHandler value3 = FinaliceElProceso;
				BackgroundWorker elProcesoDeFirma = _elProcesoDeFirma;
				if (elProcesoDeFirma != null) {
					elProcesoDeFirma.DoWork -= value2;
					elProcesoDeFirma.RunWorkerCompleted -= value3;
				}
				_elProcesoDeFirma = value;
				elProcesoDeFirma = _elProcesoDeFirma;
				if (elProcesoDeFirma != null) {
					elProcesoDeFirma.DoWork += value2;
					elProcesoDeFirma.RunWorkerCompleted += value3;
				}
			}
		}
		
		private BackgroundWorker _elProcesoDeFirma;

		/// <summary>
		/// The worker is assigned before InitializeComponent, so its handlers are wired before Load
		/// can start it. The four arguments are kept in fields because the worker thread reads them
		/// later.
		/// </summary>
		public FormularioDeFirmaCargaDeCompletar(string laRutaDelArchivo, int elIdSolicitud, byte[] elHashFirmado, int elTipoDeFirma)
		{
			base.Load += FormularioDeFirmaCargaDeCompletar_Load;
			// Closing carries a CancelEventArgs, so this lambda casts it to FormClosingEventArgs
			// and depends on the raised arguments being of that type.
			base.Closing += (sender, e) => Formulario_Closing(sender, (FormClosingEventArgs)e);
			elProcesoDeFirma = new BackgroundWorker();
			InitializeComponent();
			this.laRutaDelArchivo = laRutaDelArchivo;
			this.elIdSolicitud = elIdSolicitud;
			this.elHashFirmado = elHashFirmado;
			this.elTipoDeFirma = elTipoDeFirma;
			elCoordinador = new Coordinador();
			// Starts true so that closing the window before any result is shown still re-enables
			// the console button.
			debeHabilitarElBoton = true;
		}

		private void FormularioDeFirmaCargaDeCompletar_Load(object sender, EventArgs e)
		{
			// Both controls are disabled because the document was chosen earlier and cannot be
			// changed here.
			btnSeleccionar.Enabled = false;
			txtRutaDelDocumento.Enabled = false;
			txtRutaDelDocumento.Text = laRutaDelArchivo;
			CargueLosTextosEnLosLabels();
			// The work starts only on Load, so the window and its message are on screen before the
			// request is completed.
			elProcesoDeFirma.RunWorkerAsync();
		}

		private void CargueLosTextosEnLosLabels()
		{
			// The selection font and alignment are set before AppendText so the appended message
			// uses 16-pixel Arial, centered.
			Font font = new Font("Arial", 16f, FontStyle.Regular, GraphicsUnit.Pixel, 0);
			rtbInformacion.SelectionFont = font;
			rtbInformacion.SelectionAlignment = HorizontalAlignment.Center;
			rtbInformacion.AppendText("Realizando la firma");
			rtbInformacion.ForeColor = Sesion.Instancia.ColorPrimerPlano;
		}

		private void MuestreElResultadoObtenido(RespuestaAlCompletarSinGuardar laRespuesta)
		{
			// Cleared before Close so Formulario_Closing does not re-enable the button while a
			// follow-up dialog is still running. The next dialog opens modally only after this
			// form is closed and disposed.
			debeHabilitarElBoton = false;
			Close();
			Dispose();
			if (laRespuesta.FueExitosa) {
				new FormularioDeFirmaDocFirmado(laRutaDelArchivo, laRespuesta.DocumentoFirmado).ShowDialog();
			} else {
				new FormularioDeFirmaSolicitaFirma().ShowDialog();
			}
		}

		private void InicieElProceso(object sender, DoWorkEventArgs e)
		{
			// Runs on the worker thread and touches no controls; the response reaches the UI
			// thread only through e.Result.
			DatosParaCompletarFirma losDatos = Tray.Opciones.FirmarDocumentos.Mapeador.MapeeLosDatosParaCompletarLaSolicitudSinError(elHashFirmado, elIdSolicitud);
			RespuestaAlCompletarSinGuardar laRespuesta = CompleteLaFirma(elTipoDeFirma, losDatos);
			e.Result = laRespuesta;
		}

		private RespuestaAlCompletarSinGuardar CompleteLaFirma(int elTipoDeFirma, DatosParaCompletarFirma losDatos)
		{
			return elCoordinador.CompleteLaFirma(elTipoDeFirma, losDatos);
		}

		private void FinaliceElProceso(object sender, RunWorkerCompletedEventArgs e)
		{
			// If the form was closed or disposed while the work ran, for example by Cierrese, the
			// result is dropped and no follow-up dialog opens.
			if (IsDisposed || !Visible)
			{
				return;
			}
			RespuestaAlCompletarSinGuardar laRespuesta = (RespuestaAlCompletarSinGuardar)RuntimeHelpers.GetObjectValue(e.Result);
			MuestreElResultadoObtenido(laRespuesta);
		}

		public void Cierrese()
		{
			// Cierrese may be called from another thread, so Close and Dispose are marshalled to
			// the UI thread with Invoke.
			if (InvokeRequired) {
				Invoke(new Action(delegate ()
				{
					Close();
					Dispose();
				}));
				return;
			}
			Close();
			Dispose();
		}

		private void Formulario_Closing(object sender, FormClosingEventArgs e)
		{
			if (debeHabilitarElBoton) {
				FormularioConsola.laInstancia.HabiliteElBotonFirmaDocumento();
			}
		}

		[DebuggerNonUserCode]
		protected override void Dispose(bool disposing)
		{
			try
			{
				// Designer components are disposed only on an explicit dispose. base.Dispose sits
				// in finally, so it still runs if that disposal throws.
				bool flag2 = disposing && components != null;
				if (flag2)
				{
					components.Dispose();
				}
			}
			finally
			{
				base.Dispose(disposing);
			}
		}

		[DebuggerStepThrough]
		private void InitializeComponent()
		{
			PictureBox1 = new PictureBox();
			Label1 = new Label();
			btnSeleccionar = new BotonRedondeado();
			txtRutaDelDocumento = new TextBox();
			rtbInformacion = new RichTextBox();
			PictureBox2 = new PictureBox();
			lblLineaPrincipal = new Label();
			lblValidadorTitulo = new Label();
			((ISupportInitialize)PictureBox1).BeginInit();
			((ISupportInitialize)PictureBox2).BeginInit();
			SuspendLayout();

			PictureBox1.Image = Resources.logo_firma_digital;
			PictureBox1.Location = new Point(429, 20);
			PictureBox1.Name = "PictureBox1";
			PictureBox1.Size = new Size(33, 33);
			PictureBox1.SizeMode = PictureBoxSizeMode.StretchImage;
			PictureBox1.TabIndex = 6;
			PictureBox1.TabStop = false;

			Label1.AutoSize = true;
			Label1.BackColor = Color.White;
			Label1.Font = new Font("Arial", 12f, FontStyle.Regular, GraphicsUnit.Point, 0);
			Label1.ForeColor = Color.FromArgb(39, 64, 99);
			Label1.Location = new Point(30, 94);
			Label1.Margin = new Padding(2, 0, 2, 0);
			Label1.Name = "Label1";
			Label1.Size = new Size(145, 18);
			Label1.TabIndex = 2;
			Label1.Text = "Documento a firmar";

			btnSeleccionar.BackColor = Color.FromArgb(39, 64, 99);
			btnSeleccionar.BackgroundColor = Color.FromArgb(39, 64, 99);
			btnSeleccionar.BorderColor = Color.PaleVioletRed;
			btnSeleccionar.BorderRadius = 12;
			btnSeleccionar.BorderSize = 0;
			btnSeleccionar.FlatAppearance.BorderSize = 0;
			btnSeleccionar.FlatStyle = FlatStyle.Flat;
			btnSeleccionar.Font = new Font("Arial", 11f);
			btnSeleccionar.ForeColor = SystemColors.Window;
			btnSeleccionar.ImeMode = ImeMode.NoControl;
			btnSeleccionar.Location = new Point(30, 122);
			btnSeleccionar.Name = "btnSeleccionar";
			btnSeleccionar.Size = new Size(173, 28);
			btnSeleccionar.TabIndex = 3;
			btnSeleccionar.Text = "Seleccionar documento";
			btnSeleccionar.TextColor = SystemColors.Window;
			btnSeleccionar.UseVisualStyleBackColor = false;

			txtRutaDelDocumento.Font = new Font("Microsoft Sans Serif", 12f, FontStyle.Regular, GraphicsUnit.Point, 0);
			txtRutaDelDocumento.Location = new Point(208, 123);
			txtRutaDelDocumento.Margin = new Padding(2);
			txtRutaDelDocumento.Name = "txtRutaDelDocumento";
			txtRutaDelDocumento.Size = new Size(254, 26);
			txtRutaDelDocumento.TabIndex = 4;

			rtbInformacion.AccessibleRole = AccessibleRole.StaticText;
			rtbInformacion.BackColor = Color.White;
			rtbInformacion.BorderStyle = BorderStyle.None;
			rtbInformacion.Font = new Font("Arial", 8.25f, FontStyle.Regular, GraphicsUnit.Point, 0);
			rtbInformacion.ForeColor = Color.FromArgb(39, 64, 99);
			rtbInformacion.Location = new Point(92, 202);
			rtbInformacion.Margin = new Padding(2);
			rtbInformacion.Name = "rtbInformacion";
			rtbInformacion.ReadOnly = true;
			rtbInformacion.ScrollBars = RichTextBoxScrollBars.None;
			rtbInformacion.Size = new Size(336, 37);
			rtbInformacion.TabIndex = 5;
			rtbInformacion.Text = "";

			PictureBox2.Image = Resources.Cargando;
			PictureBox2.Location = new Point(230, 245);
			PictureBox2.Name = "PictureBox2";
			PictureBox2.Size = new Size(70, 66);
			PictureBox2.SizeMode = PictureBoxSizeMode.StretchImage;
			PictureBox2.TabIndex = 14;
			PictureBox2.TabStop = false;

			lblLineaPrincipal.BackColor = Color.FromArgb(39, 64, 99);
			lblLineaPrincipal.BorderStyle = BorderStyle.Fixed3D;
			lblLineaPrincipal.Location = new Point(30, 60);
			lblLineaPrincipal.Name = "lblLineaPrincipal";
			lblLineaPrincipal.Size = new Size(432, 1);
			lblLineaPrincipal.TabIndex = 1;

			lblValidadorTitulo.AutoSize = true;
			lblValidadorTitulo.Font = new Font("Arial", 18f, FontStyle.Regular, GraphicsUnit.Point, 0);
			lblValidadorTitulo.ForeColor = Color.FromArgb(39, 64, 99);
			lblValidadorTitulo.Location = new Point(30, 30);
			lblValidadorTitulo.Margin = new Padding(2, 0, 2, 0);
			lblValidadorTitulo.Name = "lblValidadorTitulo";
			lblValidadorTitulo.Size = new Size(246, 27);
			lblValidadorTitulo.TabIndex = 0;
			lblValidadorTitulo.Text = "Firma de documentos";

			AutoScaleDimensions = new SizeF(6f, 13f);
			AutoScaleMode = AutoScaleMode.Font;
			BackColor = Color.White;
			BackgroundImageLayout = ImageLayout.Stretch;
			ClientSize = new Size(492, 488);
			Controls.Add(lblLineaPrincipal);
			Controls.Add(lblValidadorTitulo);
			Controls.Add(PictureBox2);
			Controls.Add(rtbInformacion);
			Controls.Add(txtRutaDelDocumento);
			Controls.Add(btnSeleccionar);
			Controls.Add(Label1);
			Controls.Add(PictureBox1);
			ForeColor = Color.Black;
			Margin = new Padding(2);
			MaximumSize = new Size(492, 488);
			MinimumSize = new Size(492, 488);
			Name = "FormularioDeFirmaCargaDeCompletar";
			Text = "Agente GAUDI - Firma de Documentos";
			TopMost = true;
			((ISupportInitialize)PictureBox1).EndInit();
			((ISupportInitialize)PictureBox2).EndInit();
			ResumeLayout(false);
			PerformLayout();
		}

		
		/// <summary>
		/// True until MuestreElResultadoObtenido hands control to a result dialog.
		/// </summary>
		private bool debeHabilitarElBoton;

		private IContainer components;

		private PictureBox _PictureBox1;

		private Label _Label1;

		private TextBox _txtRutaDelDocumento;

		private RichTextBox _rtbInformacion;

		private PictureBox _PictureBox2;

		private BotonRedondeado _btnSeleccionar;

		private Label _lblLineaPrincipal;

		private Label _lblValidadorTitulo;

		
		private Coordinador elCoordinador;

		
		private string laRutaDelArchivo;

		
		private int elIdSolicitud;

		
		/// <summary>
		/// Passed, together with elIdSolicitud, to the mapper that builds the completion data.
		/// </summary>
		private byte[] elHashFirmado;

		
		/// <summary>
		/// Passed unchanged to Coordinador.CompleteLaFirma to select how the signature is
		/// completed.
		/// </summary>
		private int elTipoDeFirma;
	}
}
