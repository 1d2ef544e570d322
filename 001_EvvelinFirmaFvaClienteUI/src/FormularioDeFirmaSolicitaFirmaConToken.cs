/*
 * Shows a countdown while a signing request waits on the user's mobile device, then reacts to how
 * it ends. The second constructor turns the request response into minutes, seconds, a request id
 * and a polling wait. Load then either shows an error (id 0) or starts the one-second countdown
 * timer and, when mobile signing applies, a second one-second timer that counts down to a query.
 * Each query runs on a BackgroundWorker through Coordinador. Its result opens the signed-document
 * dialog, ends the form with a message, or restarts the polling countdown. Closing re-enables the
 * console's signing button unless the document was signed.
 */
using System;
using System.ComponentModel;
using System.Data;
using System.Diagnostics;
using System.Drawing;
using System.Linq;
using System.Runtime.CompilerServices;
using System.Threading;
using System.Windows.Forms;
using Evvelin.Firma.Fva.Cliente.UI.Comun;
using Evvelin.Firma.Fva.Cliente.UI.Configuracion;
using Evvelin.Firma.Fva.Cliente.UI.FirmarDocumentos;
using Evvelin.Firma.Fva.Cliente.UI.FirmarDocumentos.RespuestaFirma;
using Evvelin.Firma.Fva.Cliente.UI.My.Resources;

namespace Evvelin.Firma.Fva.Cliente.UI
{
	[Microsoft.VisualBasic.CompilerServices.DesignerGenerated()]
	public class FormularioDeFirmaSolicitaFirmaConToken : FormularioBase, IFormulario
	{
		/// <summary>
		/// Raises Contador_Tick every 1000 ms to drive the visible countdown. It is created in
		/// InitializeComponent with the components container, so it is disposed with the form.
		/// </summary>
		private System.Windows.Forms.Timer _Contador;

		internal virtual System.Windows.Forms.Timer Contador
		{
			// Synchronized takes a lock on the form instance, so every accessor marked this way
			// serializes against the others.
			[MethodImpl(MethodImplOptions.Synchronized)]
			get
			{
				return _Contador;
			}

			[MethodImpl(MethodImplOptions.Synchronized)]
			set
			{
				// The handler is detached from the old timer before it is attached to the new one,
				// so Contador_Tick never fires from a replaced timer or twice per tick. The same
				// detach-then-attach pattern wires the other event-bearing members below.
				EventHandler eventHandler = Contador_Tick;
				var withEventsField__Contador = _Contador;
				if (withEventsField__Contador != null)
				{
					withEventsField__Contador.Tick -= eventHandler;
				}

				_Contador = value;
				withEventsField__Contador = _Contador;
				if (withEventsField__Contador != null)
				{
					withEventsField__Contador.Tick += eventHandler;
				}
			}
		}

		private Label _Label2;

		internal virtual Label Label2
		{
			[MethodImpl(MethodImplOptions.Synchronized)]
			get
			{
				return _Label2;
			}

			[MethodImpl(MethodImplOptions.Synchronized)]
			set
			{
				_Label2 = value;
			}
		}

		private Label _lblContador;

		internal virtual Label lblContador
		{
			[MethodImpl(MethodImplOptions.Synchronized)]
			get
			{
				return _lblContador;
			}

			[MethodImpl(MethodImplOptions.Synchronized)]
			set
			{
				_lblContador = value;
			}
		}

		private System.Windows.Forms.RichTextBox _rtbInstruccion;

		internal virtual System.Windows.Forms.RichTextBox rtbInstruccion
		{
			[MethodImpl(MethodImplOptions.Synchronized)]
			get
			{
				return _rtbInstruccion;
			}

			[MethodImpl(MethodImplOptions.Synchronized)]
			set
			{
				LinkClickedEventHandler eventHandler = rtbInstruccion_LinkClicked;
				var withEventsField__rtbInstruccion = _rtbInstruccion;
				if (withEventsField__rtbInstruccion != null)
				{
					withEventsField__rtbInstruccion.LinkClicked -= eventHandler;
				}

				_rtbInstruccion = value;
				withEventsField__rtbInstruccion = _rtbInstruccion;
				if (withEventsField__rtbInstruccion != null)
				{
					withEventsField__rtbInstruccion.LinkClicked += eventHandler;
				}
			}
		}

		private System.Windows.Forms.RichTextBox _rtbMensajeDeError;

		internal virtual System.Windows.Forms.RichTextBox rtbMensajeDeError
		{
			[MethodImpl(MethodImplOptions.Synchronized)]
			get
			{
				return _rtbMensajeDeError;
			}

			[MethodImpl(MethodImplOptions.Synchronized)]
			set
			{
				_rtbMensajeDeError = value;
			}
		}

		private System.Windows.Forms.PictureBox _PictureBox1;

		internal virtual System.Windows.Forms.PictureBox PictureBox1
		{
			[MethodImpl(MethodImplOptions.Synchronized)]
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

		/// <summary>
		/// Counts down to the next completion query. It is stopped while a query is running and
		/// restarted only when the result is still in progress.
		/// </summary>
		private System.Windows.Forms.Timer _ContadorConsultaFirma;

		internal virtual System.Windows.Forms.Timer ContadorConsultaFirma
		{
			[MethodImpl(MethodImplOptions.Synchronized)]
			get
			{
				return _ContadorConsultaFirma;
			}

			[MethodImpl(MethodImplOptions.Synchronized)]
			set
			{
				EventHandler eventHandler = ContadorConsultaFirma_Tick;
				var withEventsField__ContadorConsultaFirma = _ContadorConsultaFirma;
				if (withEventsField__ContadorConsultaFirma != null)
				{
					withEventsField__ContadorConsultaFirma.Tick -= eventHandler;
				}

				_ContadorConsultaFirma = value;
				withEventsField__ContadorConsultaFirma = _ContadorConsultaFirma;
				if (withEventsField__ContadorConsultaFirma != null)
				{
					withEventsField__ContadorConsultaFirma.Tick += eventHandler;
				}
			}
		}

		private Label _lblLineaPrincipal;

		internal virtual Label lblLineaPrincipal
		{
			[MethodImpl(MethodImplOptions.Synchronized)]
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

		private Label _lblAyudaTitulo;

		internal virtual Label lblAyudaTitulo
		{
			[MethodImpl(MethodImplOptions.Synchronized)]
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

		// Para poder habilitar o no el boton....
		private bool debeHabilitarElBoton;

		/// <summary>
		/// Carries every server call made by this form: completing the request and querying whether
		/// it finished.
		/// </summary>
		private Coordinador elCoordinador;
		/// <summary>
		/// Together with losSegundosRestantes, holds the time shown in lblContador; Contador_Tick
		/// decrements both.
		/// </summary>
		private int losMinutosRestantes;
		private int losSegundosRestantes;
		private bool tieneFirmaMovil;

		/// <summary>
		/// Seconds left before the next query. It is reset from
		/// elTiempoDeEsperaParaConsultarLaFirmaEnSegundos after each in-progress result.
		/// </summary>
		private int losSegundosRestantesDeEsperaParaConsultar;
		private int elTiempoDeEsperaParaConsultarLaFirmaEnSegundos;

		/// <summary>
		/// Zero makes Load show the error text and start no timer.
		/// </summary>
		private int elIdSolicitud;

		private string laRutaDelArchivo; // El path

		/// <summary>
		/// Leaves elIdSolicitud at 0 and all time fields at 0, so a form built this way always
		/// takes the error branch in Load.
		/// </summary>
		public FormularioDeFirmaSolicitaFirmaConToken()
		{
			Load += FormularioDeFirmaSolicitaFirma_Load;
			Closing += (sender, e) => Formulario_Closing(sender, (FormClosingEventArgs)e);
			// The worker is assigned before InitializeComponent, and its property setter attaches
			// the DoWork and RunWorkerCompleted handlers.
			elProcesoDeConsultaSiSeCompleto = new BackgroundWorker();
			InitializeComponent();
			elCoordinador = new Coordinador();
			elIdSolicitud = 0;
			debeHabilitarElBoton = true;
		}

		public FormularioDeFirmaSolicitaFirmaConToken(RespuestaAlSolicitarIncluyendoMovilConToken laRespuestaAlSolicitar, string laRutaDelArchivo)
		{
			Load += FormularioDeFirmaSolicitaFirma_Load;
			Closing += (sender, e) => Formulario_Closing(sender, (FormClosingEventArgs)e);
			elProcesoDeConsultaSiSeCompleto = new BackgroundWorker();
			InitializeComponent();
			elCoordinador = new Coordinador();
			// Whole hours are dropped before the minutes are taken. For 150 s, the whole minutes
			// are 2, and 150 % 60 gives 30 seconds, so the label starts at 2:30.
			losMinutosRestantes = (int)Math.Floor((laRespuestaAlSolicitar.TiempoMaximoDeFirma % 3600) / 60d);
			losSegundosRestantes = (laRespuestaAlSolicitar.TiempoMaximoDeFirma % 3600) % 60;
			elIdSolicitud = laRespuestaAlSolicitar.IdSolicitud;
			tieneFirmaMovil = laRespuestaAlSolicitar.TieneFirmaMovil;
			// The wait is reduced modulo 60, so a 90 s wait polls every 30 s.
			elTiempoDeEsperaParaConsultarLaFirmaEnSegundos = (laRespuestaAlSolicitar.TiempoDeEsperaParaConsultarLaFirmaEnSegundos % 3600) % 60;
			losSegundosRestantesDeEsperaParaConsultar = elTiempoDeEsperaParaConsultarLaFirmaEnSegundos;
			this.laRutaDelArchivo = laRutaDelArchivo;
			debeHabilitarElBoton = true;
		}

		/// <summary>
		/// May be called from any thread. Invoke runs Close and Dispose on the UI thread, and the
		/// return keeps them from running a second time on the caller's thread.
		/// </summary>
		public void Cierrese()
		{
			if (InvokeRequired)
			{
				Invoke(new Action(() =>
				{
					Close();
					Dispose();
				}));
				return;
			}

			Close();
			Dispose();
		}

		private void FormularioDeFirmaSolicitaFirma_Load(object sender, EventArgs e)
		{
			if (elIdSolicitud == 0)
			{
				CargueElErrorAlIntentarFirmar();
				btnRechazar.Visible = false;
				btnCerrar.Visible = true;
			}
			else
			{
				CargueLaInstruccion();
				Contador.Start();
				if (tieneFirmaMovil)
				{
					// Polling runs only when the response reports mobile signing; otherwise only
					// the countdown and its expiry can end the wait.
					ContadorConsultaFirma.Start();
				}
			}
		}

		/// <summary>
		/// Sends the given code together with the stored request id. Rejection passes 2 and expiry
		/// passes 4.
		/// </summary>
		private RespuestaAlCompletar CompleteLaFirmaConToken(int elCodigoDeError)
		{
			return elCoordinador.CompleteLaFirmaConToken(elCodigoDeError, elIdSolicitud);
		}

		/// <summary>
		/// Runs on the worker thread from InicieLaConsultaSiSeCompleto, so it must not touch
		/// controls.
		/// </summary>
		private RespuestaAlConsultar ConsulteSiLaSolicitudSeCompletoConToken()
		{
			return elCoordinador.ConsulteSiLaSolicitudSeCompletoConToken(elIdSolicitud);
		}

		private void CargueLaInstruccion()
		{
			Font normalBold = new Font("Arial", 16, FontStyle.Bold, GraphicsUnit.Pixel, ((byte)0));
			Font normal = new Font("Arial", 16, FontStyle.Regular, GraphicsUnit.Pixel, ((byte)0));
			rtbInstruccion.Text = "";
			// Setting SelectionFont before each AppendText formats only that appended run, so the
			// subscriber name is bold and the rest is regular.
			rtbInstruccion.SelectionFont = normalBold;
			rtbInstruccion.AppendText(Sesion.Instancia.NombreDelSuscriptor);
			rtbInstruccion.SelectionFont = normal;
			rtbInstruccion.AppendText(", se ha enviado una solicitud de firma a su dispositivo móvil.");
			rtbInstruccion.ForeColor = Sesion.Instancia.ColorPrimerPlano;
		}

		private void CargueElErrorAlIntentarFirmar()
		{
			Font normal = new Font("Arial", 16, FontStyle.Regular, GraphicsUnit.Pixel, ((byte)0));
			rtbInstruccion.Text = "";
			// Colours only the appended error text red, unlike CargueLaInstruccion, which sets the
			// whole box's ForeColor.
			rtbInstruccion.SelectionColor = Color.Red;
			rtbInstruccion.SelectionFont = normal;
			rtbInstruccion.AppendText("No es posible firmar el documento, por favor intente de nuevo. Si el problema persiste, contacte al Centro de Soporte de Firma Digital al teléfono +506 5550 0100 o al siguiente enlace: https://ayuda.example");
			rtbInstruccion.Select();
		}

		/// <summary>
		/// Shared ending for expiry and for a reported non-signature. It stops the countdown, shows
		/// the message and swaps Rechazar for Cerrar.
		/// </summary>
		private void ActualiceLaInterfazPorEstadoFinal(string elMensaje)
		{
			Contador.Stop();
			MuestreMensajeDeErrorDespuesIrAlBotonCerrar(elMensaje);
			btnRechazar.Visible = false;
			btnCerrar.Visible = true;
			rtbInstruccion.TabStop = false;
		}

		private void btnRechazar_Click(object sender, EventArgs e)
		{
			try
			{
				// Disabling the button first keeps a second click from sending another completion
				// while this one runs.
				btnRechazar.Enabled = false;
				Contador.Stop();
				ContadorConsultaFirma.Stop();
				CompleteLaFirmaConToken(2);
				this.Close();
				this.Dispose();
			}
			catch (Exception ex)
			{
				// Any failure is only logged, and the form stays open.
				SeguimientoDelCliente.Escriba("Ocurrió un error al rechazar", ex.ToString());
			}
		}

		private void btnCerrar_Click(object sender, EventArgs e)
		{
			Contador.Stop();
			ContadorConsultaFirma.Stop();
			this.Close();
			this.Dispose();
		}

		private void Contador_Tick(object sender, EventArgs e)
		{
			try
			{
				// The label shows the values before this tick's decrement.
				string minutosAMostrar = AdministradorDeTiempo.CalculeElTiempoAMostrar(losMinutosRestantes);
				string segundosAMostrar = AdministradorDeTiempo.CalculeElTiempoAMostrar(losSegundosRestantes);
				lblContador.Text = minutosAMostrar + ":" + segundosAMostrar;

				if (AdministradorDeTiempo.HayCambioDeMinuto(losMinutosRestantes, losSegundosRestantes))
				{
					losMinutosRestantes -= 1;
					// Seconds become 60 so that the decrement below leaves 59 for the new minute.
					losSegundosRestantes = 60;
				}
				else if (AdministradorDeTiempo.SeAcaboElTiempo(losMinutosRestantes, losSegundosRestantes))
				{
					Contador.Stop();
					ContadorConsultaFirma.Stop();
					// Both timers are stopped before the server call, so no further tick or query
					// can race the expiry.
					CompleteLaFirmaConToken(4);
					ActualiceLaInterfazPorEstadoFinal("El tiempo para realizar la firma ha expirado. Operación cancelada.");
				}

				losSegundosRestantes -= 1;
			}
			catch (Exception ex)
			{
				SeguimientoDelCliente.Escriba("Ocurrió un error en el Contador", ex.ToString());
			}
		}

		private void ContadorConsultaFirma_Tick(object sender, EventArgs e)
		{
			try
			{
				// The polling timer is stopped before the worker starts. This allows only one
				// query at a time and never calls RunWorkerAsync on a busy worker.
				if (AdministradorDeTiempo.SeAcaboElTiempo(losSegundosRestantesDeEsperaParaConsultar))
				{
					ContadorConsultaFirma.Stop();
					elProcesoDeConsultaSiSeCompleto.RunWorkerAsync();
				}

				losSegundosRestantesDeEsperaParaConsultar -= 1;
			}
			catch (Exception ex)
			{
				SeguimientoDelCliente.Escriba("Ocurrió un error en el Contador para consultar si se completo la firma en el móvil", ex.ToString());
			}
		}

		protected virtual BackgroundWorker elProcesoDeConsultaSiSeCompleto
		{
			[MethodImpl(MethodImplOptions.Synchronized)]
			get
			{
				return _elProcesoDeConsultaSiSeCompleto;
			}

			[MethodImpl(MethodImplOptions.Synchronized)]
			set
			{
				var eventHandler = new DoWorkEventHandler(InicieLaConsultaSiSeCompleto);
				var eventHandler1 = new RunWorkerCompletedEventHandler(FinaliceLaConsultaSiSeCompleto);
				var withEventsField__elProcesoDeConsultaSiSeCompleto = _elProcesoDeConsultaSiSeCompleto;
				if (withEventsField__elProcesoDeConsultaSiSeCompleto != null)
				{
					withEventsField__elProcesoDeConsultaSiSeCompleto.DoWork -= eventHandler;
					withEventsField__elProcesoDeConsultaSiSeCompleto.RunWorkerCompleted -= eventHandler1;
				}

				_elProcesoDeConsultaSiSeCompleto = value;
				withEventsField__elProcesoDeConsultaSiSeCompleto = _elProcesoDeConsultaSiSeCompleto;
				if (withEventsField__elProcesoDeConsultaSiSeCompleto != null)
				{
					withEventsField__elProcesoDeConsultaSiSeCompleto.DoWork += eventHandler;
					withEventsField__elProcesoDeConsultaSiSeCompleto.RunWorkerCompleted += eventHandler1;
				}
			}
		}

		// Para ese proceso en el hilo de bg
		private BackgroundWorker _elProcesoDeConsultaSiSeCompleto;

		/// <summary>
		/// Runs on a thread-pool thread. The response travels in e.Result to
		/// FinaliceLaConsultaSiSeCompleto.
		/// </summary>
		private void InicieLaConsultaSiSeCompleto(object sender, DoWorkEventArgs e)
		{
			var laRespuestaAlConsultar = ConsulteSiLaSolicitudSeCompletoConToken();
			e.Result = laRespuestaAlConsultar;
		}

		/// <summary>
		/// Runs on the UI thread, because the worker was started from a timer tick on that thread.
		/// The controls can therefore be changed directly here.
		/// </summary>
		private void FinaliceLaConsultaSiSeCompleto(object sender, RunWorkerCompletedEventArgs e)
		{
			object resultado = e.Result;
			ManejeElResultadoObtenido((RespuestaAlConsultar)resultado);
		}

		private void ManejeElResultadoObtenido(RespuestaAlConsultar laRespuestaAlConsultar)
		{
			// The polling timer is already stopped from the tick, so after a failed query only the
			// countdown needs stopping.
			if (!laRespuestaAlConsultar.FueExitosa)
			{
				CargueElErrorAlIntentarFirmar();
				Contador.Stop();
				btnRechazar.Visible = false;
				btnCerrar.Visible = true;
				rtbInstruccion.TabStop = false;
			}
			else
			{
				switch (laRespuestaAlConsultar.ResultadoConsulta)
				{
					case (int)ComoSeResolvioLaRespuestaDeConsultaToken.Firmado:
						{
							// Cleared before Close so that Formulario_Closing does not re-enable
							// the console button. This form is closed and disposed before the
							// signed-document dialog opens modally.
							debeHabilitarElBoton = false;
							Contador.Stop();
							this.Close();
							this.Dispose();
							new FormularioDeFirmaDocFirmado(laRutaDelArchivo, laRespuestaAlConsultar.DocumentoFirmado).ShowDialog();
							break;
						}

					case (int)ComoSeResolvioLaRespuestaDeConsultaToken.NoSeFirmo0Rechazado1SeAgotoElTimeOut:
						{
							ActualiceLaInterfazPorEstadoFinal(laRespuestaAlConsultar.MensajeDeError);
							break;
						}

					case (int)ComoSeResolvioLaRespuestaDeConsultaToken.EnProceso:
						{
							// Restarts the full polling wait, for example another 30 s for a 90 s
							// configured wait.
							losSegundosRestantesDeEsperaParaConsultar = elTiempoDeEsperaParaConsultarLaFirmaEnSegundos;
							ContadorConsultaFirma.Start();
							break;
						}
				}
			}
		}

		private void MuestreMensajeDeErrorDespuesIrAlBotonCerrar(string elMensaje)
		{
			MuestreMensajeDeError(elMensaje, btnCerrar);
		}

		/// <summary>
		/// Places the message two tab stops before the given control. With btnCerrar at TabIndex 6
		/// the message gets 4, and because btnRechazar (5) is hidden by then, Tab moves from the
		/// message straight to Cerrar.
		/// </summary>
		private void MuestreMensajeDeError(string elMensaje, Control elControl)
		{
			rtbMensajeDeError.Text = elMensaje;
			rtbMensajeDeError.TabIndex = elControl.TabIndex - 2;
			rtbMensajeDeError.TabStop = true;
			rtbMensajeDeError.Focus();
		}

		/// <summary>
		/// Any link clicked in the instruction box opens the support page, whatever the link's
		/// text.
		/// </summary>
		private void rtbInstruccion_LinkClicked(object sender, LinkClickedEventArgs e)
		{
			NavegadorWeb.IngreseALaPaginaDeSoporte();
		}

		/// <summary>
		/// Runs on every close path, including Cierrese, rejection, expiry and the Cerrar button.
		/// </summary>
		private void Formulario_Closing(object sender, FormClosingEventArgs e)
		{
			if (debeHabilitarElBoton)
				FormularioConsola.laInstancia.HabiliteElBotonFirmaDocumento();
		}

		/// <summary>
		/// The components container holds both timers, so disposing it releases them along with the
		/// form.
		/// </summary>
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

		private System.ComponentModel.IContainer components;
		private BotonRedondeado _btnCerrar;

		internal virtual BotonRedondeado btnCerrar
		{
			[MethodImpl(MethodImplOptions.Synchronized)]
			get
			{
				return _btnCerrar;
			}

			[MethodImpl(MethodImplOptions.Synchronized)]
			set
			{
				EventHandler eventHandler = btnCerrar_Click;
				var withEventsField__btnCerrar = _btnCerrar;
				if (withEventsField__btnCerrar != null)
				{
					withEventsField__btnCerrar.Click -= eventHandler;
				}

				_btnCerrar = value;
				withEventsField__btnCerrar = _btnCerrar;
				if (withEventsField__btnCerrar != null)
				{
					withEventsField__btnCerrar.Click += eventHandler;
				}
			}
		}

		private BotonRedondeado _btnRechazar;

		internal virtual BotonRedondeado btnRechazar
		{
			[MethodImpl(MethodImplOptions.Synchronized)]
			get
			{
				return _btnRechazar;
			}

			[MethodImpl(MethodImplOptions.Synchronized)]
			set
			{
				EventHandler eventHandler = btnRechazar_Click;
				var withEventsField__btnRechazar = _btnRechazar;
				if (withEventsField__btnRechazar != null)
				{
					withEventsField__btnRechazar.Click -= eventHandler;
				}

				_btnRechazar = value;
				withEventsField__btnRechazar = _btnRechazar;
				if (withEventsField__btnRechazar != null)
				{
					withEventsField__btnRechazar.Click += eventHandler;
				}
			}
		}

		/// <summary>
		/// Rechazar and Cerrar share one location, and only one of them is visible at a time.
		/// Cerrar is the CancelButton, so Esc triggers btnCerrar_Click once it is shown. Equal
		/// minimum and maximum sizes keep the window at 470 by 344.
		/// </summary>
		[System.Diagnostics.DebuggerStepThrough()]
		private void InitializeComponent()
		{
			components = new System.ComponentModel.Container();
			Contador = new System.Windows.Forms.Timer(components);
			Label2 = new System.Windows.Forms.Label();
			lblContador = new System.Windows.Forms.Label();
			rtbInstruccion = new System.Windows.Forms.RichTextBox();
			rtbMensajeDeError = new System.Windows.Forms.RichTextBox();
			PictureBox1 = new System.Windows.Forms.PictureBox();
			btnCerrar = new BotonRedondeado();
			ContadorConsultaFirma = new System.Windows.Forms.Timer(components);
			btnRechazar = new BotonRedondeado();
			lblLineaPrincipal = new System.Windows.Forms.Label();
			lblAyudaTitulo = new System.Windows.Forms.Label();
			((System.ComponentModel.ISupportInitialize)PictureBox1).BeginInit();
			SuspendLayout();
			// 
			// Contador
			// 
			Contador.Interval = 1000;
			// 
			// Label2
			// 
			Label2.AutoSize = true;
			Label2.BackColor = System.Drawing.Color.White;
			Label2.Font = new System.Drawing.Font("Arial", 10.5f);
			Label2.ForeColor = System.Drawing.Color.FromArgb(39, 64, 99);
			Label2.Location = new System.Drawing.Point(30, 74);
			Label2.Name = "Label2";
			Label2.Size = new System.Drawing.Size(114, 16);
			Label2.TabIndex = 1;
			Label2.Text = "Tiempo restante:";
			// 
			// lblContador
			// 
			lblContador.AutoSize = true;
			lblContador.BackColor = System.Drawing.Color.White;
			lblContador.Font = new System.Drawing.Font("Arial", 11.5f);
			lblContador.ForeColor = System.Drawing.Color.FromArgb(206, 0, 0);
			lblContador.Location = new System.Drawing.Point(144, 73);
			lblContador.Name = "lblContador";
			lblContador.Size = new System.Drawing.Size(0, 18);
			lblContador.TabIndex = 2;
			// 
			// rtbInstruccion
			// 
			rtbInstruccion.AccessibleRole = System.Windows.Forms.AccessibleRole.StaticText;
			rtbInstruccion.BackColor = System.Drawing.Color.White;
			rtbInstruccion.BorderStyle = System.Windows.Forms.BorderStyle.None;
			rtbInstruccion.Cursor = System.Windows.Forms.Cursors.IBeam;
			rtbInstruccion.ImeMode = System.Windows.Forms.ImeMode.NoControl;
			rtbInstruccion.Location = new System.Drawing.Point(30, 105);
			rtbInstruccion.Name = "rtbInstruccion";
			rtbInstruccion.ReadOnly = true;
			rtbInstruccion.Size = new System.Drawing.Size(410, 96);
			rtbInstruccion.TabIndex = 3;
			rtbInstruccion.Text = "";
			// 
			// rtbMensajeDeError
			// 
			rtbMensajeDeError.AccessibleDescription = "Presione tab para continuar";
			rtbMensajeDeError.AccessibleRole = System.Windows.Forms.AccessibleRole.StaticText;
			rtbMensajeDeError.BackColor = System.Drawing.Color.White;
			rtbMensajeDeError.BorderStyle = System.Windows.Forms.BorderStyle.None;
			rtbMensajeDeError.Font = new System.Drawing.Font("Franklin Gothic Book", 15f, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
			rtbMensajeDeError.ForeColor = System.Drawing.Color.FromArgb(206, 0, 0);
			rtbMensajeDeError.Location = new System.Drawing.Point(35, 207);
			rtbMensajeDeError.Name = "rtbMensajeDeError";
			rtbMensajeDeError.ReadOnly = true;
			rtbMensajeDeError.Size = new System.Drawing.Size(396, 65);
			rtbMensajeDeError.TabIndex = 4;
			rtbMensajeDeError.TabStop = false;
			rtbMensajeDeError.Text = "";
			// 
			// PictureBox1
			// 
			PictureBox1.Image = Resources.logo_firma_digital;
			PictureBox1.Location = new System.Drawing.Point(407, 20);
			PictureBox1.Name = "PictureBox1";
			PictureBox1.Size = new System.Drawing.Size(33, 33);
			PictureBox1.SizeMode = System.Windows.Forms.PictureBoxSizeMode.StretchImage;
			PictureBox1.TabIndex = 13;
			PictureBox1.TabStop = false;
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
			btnCerrar.Font = new System.Drawing.Font("Arial", 11f);
			btnCerrar.ForeColor = System.Drawing.SystemColors.Window;
			btnCerrar.Location = new System.Drawing.Point(319, 299);
			btnCerrar.Name = "btnCerrar";
			btnCerrar.Size = new System.Drawing.Size(112, 34);
			btnCerrar.TabIndex = 6;
			btnCerrar.Text = "Cerrar";
			btnCerrar.TextColor = System.Drawing.SystemColors.Window;
			btnCerrar.UseVisualStyleBackColor = false;
			btnCerrar.Visible = false;
			// 
			// ContadorConsultaFirma
			// 
			ContadorConsultaFirma.Interval = 1000;
			// 
			// btnRechazar
			// 
			btnRechazar.BackColor = System.Drawing.Color.FromArgb(231, 55, 71);
			btnRechazar.BackgroundColor = System.Drawing.Color.FromArgb(231, 55, 71);
			btnRechazar.BorderColor = System.Drawing.Color.PaleVioletRed;
			btnRechazar.BorderRadius = 12;
			btnRechazar.BorderSize = 0;
			btnRechazar.FlatAppearance.BorderSize = 0;
			btnRechazar.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
			btnRechazar.Font = new System.Drawing.Font("Arial", 11f);
			btnRechazar.ForeColor = System.Drawing.SystemColors.Window;
			btnRechazar.Location = new System.Drawing.Point(319, 299);
			btnRechazar.Name = "btnRechazar";
			btnRechazar.Size = new System.Drawing.Size(112, 34);
			btnRechazar.TabIndex = 5;
			btnRechazar.Text = "Rechazar";
			btnRechazar.TextColor = System.Drawing.SystemColors.Window;
			btnRechazar.UseVisualStyleBackColor = false;
			// 
			// lblLineaPrincipal
			// 
			lblLineaPrincipal.BackColor = System.Drawing.Color.FromArgb(39, 64, 99);
			lblLineaPrincipal.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
			lblLineaPrincipal.Location = new System.Drawing.Point(30, 60);
			lblLineaPrincipal.Margin = new System.Windows.Forms.Padding(2, 0, 2, 0);
			lblLineaPrincipal.Name = "lblLineaPrincipal";
			lblLineaPrincipal.Size = new System.Drawing.Size(410, 1);
			lblLineaPrincipal.TabIndex = 6;
			// 
			// lblAyudaTitulo
			// 
			lblAyudaTitulo.AutoSize = true;
			lblAyudaTitulo.Font = new System.Drawing.Font("Arial", 18f, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)0));
			lblAyudaTitulo.ForeColor = System.Drawing.Color.FromArgb(39, 64, 99);
			lblAyudaTitulo.Location = new System.Drawing.Point(30, 30);
			lblAyudaTitulo.Margin = new System.Windows.Forms.Padding(2, 0, 2, 0);
			lblAyudaTitulo.Name = "lblAyudaTitulo";
			lblAyudaTitulo.Size = new System.Drawing.Size(198, 27);
			lblAyudaTitulo.TabIndex = 0;
			lblAyudaTitulo.Text = "Solicitud de firma";
			// 
			// FormularioDeFirmaSolicitaFirmaConToken
			// 
			AutoScaleDimensions = new System.Drawing.SizeF(6f, 13f);
			AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
			BackColor = System.Drawing.Color.White;
			BackgroundImageLayout = System.Windows.Forms.ImageLayout.Stretch;
			CancelButton = btnCerrar;
			ClientSize = new System.Drawing.Size(470, 344);
			Controls.Add(lblLineaPrincipal);
			Controls.Add(lblAyudaTitulo);
			Controls.Add(btnRechazar);
			Controls.Add(PictureBox1);
			Controls.Add(rtbMensajeDeError);
			Controls.Add(rtbInstruccion);
			Controls.Add(lblContador);
			Controls.Add(Label2);
			Controls.Add(btnCerrar);
			Margin = new System.Windows.Forms.Padding(2);
			MaximumSize = new System.Drawing.Size(470, 344);
			MinimumSize = new System.Drawing.Size(470, 344);
			Name = "FormularioDeFirmaSolicitaFirmaConToken";
			Text = "Agente GAUDI - Solicitud de firma";
			TopMost = true;
			((System.ComponentModel.ISupportInitialize)PictureBox1).EndInit();
			ResumeLayout(false);
			PerformLayout();
		}
	}
}
