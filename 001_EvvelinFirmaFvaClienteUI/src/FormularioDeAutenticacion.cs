/*
 * Shows the verification code and document summary from an authentication request, then waits for
 * the user to confirm it on the mobile device. The constructor copies the request response into
 * fields. On Load the form either shows an error or draws the code and starts two one-second
 * timers. Contador counts down the overall signing deadline. ContadorConsultaFirma counts down a
 * shorter wait and then runs a background query, and the outcome of that query either restarts the
 * wait, completes the login and opens the next form, or shows an error. Cancelling stops both
 * timers, sets estaCancelando so that a late query result is ignored, and runs a second worker;
 * every close path passes through Formulario_Closing, which deletes the token unless the login
 * succeeded.
 */
using System;
using System.Windows.Forms;
using System.Drawing;
using System.Diagnostics;
using System.Runtime.CompilerServices;
using Microsoft.VisualBasic;
using Microsoft.VisualBasic.CompilerServices;
using Evvelin.Firma.Fva.Cliente.UI.Autenticacion;
using Evvelin.Firma.Fva.Cliente.UI.Tray.Opciones;
using Evvelin.Firma.Fva.Cliente.UI.Comun.Opciones;
using Evvelin.Firma.Fva.Cliente.UI.Comun;
using Evvelin.Firma.Fva.Cliente.UI.Configuracion;
using System.ComponentModel;
using Evvelin.Firma.Fva.Cliente.UI.Autenticacion.RespuestaAutenticacion;

namespace Evvelin.Firma.Fva.Cliente.UI
{
    /// <summary>
    /// The request response is split into plain fields, so the rest of the form reads only those
    /// fields. The two timers and the two BackgroundWorker properties are the only parts that run
    /// later or on another thread.
    /// </summary>
    [DesignerGenerated()]
    public class FormularioDeAutenticacion : FormularioBase, Comun.IFormulario
    {

        // Descripción: Formulario que permite iniciar el proceso de autenticación en Gaudi

        public FormularioDeAutenticacion(Autenticacion.RespuestaAutenticacion.ResultadoAlSolicitarAutenticacionAgenteGaudi laRespuestaDeLaSolicitud, string laIdentificacion)
        {
            Load += FormularioDeAutenticacion_Load;
            // Closing goes through this adapter delegate, so Formulario_Closing runs on every
            // close: after a successful login, after a cancel, and from the Cerrar button.
            Closing += delegate (object a0, System.ComponentModel.CancelEventArgs a1) { Formulario_Closing(RuntimeHelpers.GetObjectValue(a0), (FormClosingEventArgs) a1); };
            // The workers are assigned through their property setters, which attach the DoWork and
            // RunWorkerCompleted handlers, so they are wired up before InitializeComponent runs.
            elProcesoDeConsultaSiSeCompleto = new BackgroundWorker();
            elProcesoDeCancelar = new BackgroundWorker();
            InitializeComponent();
            elCoordinador = new Coordinador();
            // This starts as false, so Formulario_Closing deletes the token unless
            // ManejeElResultadoObtenido sets it to true first.
            seAutenticoCorrectamente = false;
            estaCancelando = false;
            this.laIdentificacion = laIdentificacion;
            fueExitoso = laRespuestaDeLaSolicitud.FueExitosaLaSolicitud;
            debeMostrarError = laRespuestaDeLaSolicitud.DebeMostrarElError;
            laDescripcionDelError = laRespuestaDeLaSolicitud.DescripcionDelError;
            elCodigoDeVerificacion = laRespuestaDeLaSolicitud.CodigoDeVerificacion;
            elResumen = laRespuestaDeLaSolicitud.ResumenDelDocumento;
            // losSegundosRestantes is the overall signing deadline that Contador decrements. The
            // wait value is kept separately in elTiempoDeEsperaParaConsultarLaFirmaEnSegundos, so
            // each restart of polling can reset the countdown to the full interval, for example
            // back to 5 if the response gave 5.
            losSegundosRestantes = laRespuestaDeLaSolicitud.TiempoMaximoDeFirmaEnSegundos;
            elTiempoDeEsperaParaConsultarLaFirmaEnSegundos = laRespuestaDeLaSolicitud.TiempoDeEsperaParaConsultarLaFirmaEnSegundos;
            losSegundosRestantesDeEsperaParaConsultar = elTiempoDeEsperaParaConsultarLaFirmaEnSegundos;
            elTokenDeAutenticacion = laRespuestaDeLaSolicitud.Token;
            laFechaDeExpiracionDelToken = laRespuestaDeLaSolicitud.FechaExpiracionDelToken;
        }

        /// <summary>
        /// Each control property with a handler follows the same pattern. The setter detaches the
        /// handler from the previous control and attaches it to the new one, so replacing a control
        /// never leaves the handler on both. Synchronized makes the setter lock on the form
        /// instance.
        /// </summary>
        internal virtual RichTextBox rtbInformacion
        {
            get
            {
                return this._rtbInformacion;
            }

            [MethodImpl(MethodImplOptions.Synchronized)]
            set
            {
                LinkClickedEventHandler obj = this.rtbInformacion_LinkClicked;
                RichTextBox temp = this._rtbInformacion;
                if (temp != null)
                {
                    temp.LinkClicked -= obj;
                }

                this._rtbInformacion = value;
                temp = this._rtbInformacion;
                if (temp != null)
                {
                    temp.LinkClicked += obj;
                }
            }
        }

        internal virtual PictureBox PictureBox1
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

        /// <summary>
        /// Timer for the overall deadline. InitializeComponent sets its interval to 1000 ms, so
        /// each tick subtracts one second from losSegundosRestantes.
        /// </summary>
        internal virtual Timer Contador
        {
            get
            {
                return this._Contador;
            }

            [MethodImpl(MethodImplOptions.Synchronized)]
            set
            {
                EventHandler obj = this.Contador_Tick;
                Timer temp = this._Contador;
                if (temp != null)
                {
                    temp.Tick -= obj;
                }

                this._Contador = value;
                temp = this._Contador;
                if (temp != null)
                {
                    temp.Tick += obj;
                }
            }
        }

        /// <summary>
        /// Timer for the wait between status queries, also ticking every 1000 ms. It is stopped
        /// while a query is running and restarted when the query finishes without a final answer.
        /// </summary>
        internal virtual Timer ContadorConsultaFirma
        {
            get
            {
                return this._ContadorConsultaFirma;
            }

            [MethodImpl(MethodImplOptions.Synchronized)]
            set
            {
                EventHandler obj = this.ContadorConsultaFirma_Tick;
                Timer temp = this._ContadorConsultaFirma;
                if (temp != null)
                {
                    temp.Tick -= obj;
                }

                this._ContadorConsultaFirma = value;
                temp = this._ContadorConsultaFirma;
                if (temp != null)
                {
                    temp.Tick += obj;
                }
            }
        }

        internal virtual PictureBox pbxCargando
        {
            get
            {
                return _pbxCargando;
            }

            [MethodImpl(MethodImplOptions.Synchronized)]
            set
            {
                _pbxCargando = value;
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

        /// <summary>
        /// This button starts hidden and shares its location with btnCancelar;
        /// MuestreElResultadoObtenidoAlCancelar swaps them when a cancel fails.
        /// </summary>
        internal virtual BotonRedondeado btnCerrar
        {
            get
            {
                return this._btnCerrar;
            }

            [MethodImpl(MethodImplOptions.Synchronized)]
            set
            {
                EventHandler obj = this.btnCerrar_Click;
                BotonRedondeado temp = this._btnCerrar;
                if (temp != null)
                {
                    temp.Click -= obj;
                }

                this._btnCerrar = value;
                temp = this._btnCerrar;
                if (temp != null)
                {
                    temp.Click += obj;
                }
            }
        }

        internal virtual BotonRedondeado btnCancelar
        {
            get
            {
                return this._btnCancelar;
            }

            [MethodImpl(MethodImplOptions.Synchronized)]
            set
            {
                EventHandler obj = this.btnCancelar_Click;
                BotonRedondeado temp = this._btnCancelar;
                if (temp != null)
                {
                    temp.Click -= obj;
                }

                this._btnCancelar = value;
                temp = this._btnCancelar;
                if (temp != null)
                {
                    temp.Click += obj;
                }
            }
        }

        internal virtual RichTextBox rtbTitulo
        {
            get
            {
                return _rtbTitulo;
            }

            [MethodImpl(MethodImplOptions.Synchronized)]
            set
            {
                _rtbTitulo = value;
            }
        }

        internal virtual RichTextBox rtbCodigo
        {
            get
            {
                return _rtbCodigo;
            }

            [MethodImpl(MethodImplOptions.Synchronized)]
            set
            {
                _rtbCodigo = value;
            }
        }

        internal virtual RichTextBox rtbIndicacion
        {
            get
            {
                return _rtbIndicacion;
            }

            [MethodImpl(MethodImplOptions.Synchronized)]
            set
            {
                _rtbIndicacion = value;
            }
        }

        /// <summary>
        /// Runs ConsulteLaSolicitud off the UI thread. Its completion handler decides whether to
        /// poll again, finish the login or show an error.
        /// </summary>
        protected virtual BackgroundWorker elProcesoDeConsultaSiSeCompleto
        {
            get
            {
                return this._elProcesoDeConsultaSiSeCompleto;
            }

            [MethodImpl(MethodImplOptions.Synchronized)]
            set
            {
                DoWorkEventHandler obj = this.InicieLaConsultaSiSeCompleto;
                RunWorkerCompletedEventHandler obj2 = this.FinaliceLaConsultaSiSeCompleto;
                BackgroundWorker temp = this._elProcesoDeConsultaSiSeCompleto;
                if (temp != null)
                {
                    temp.DoWork -= obj;
                    temp.RunWorkerCompleted -= obj2;
                }

                this._elProcesoDeConsultaSiSeCompleto = value;
                temp = this._elProcesoDeConsultaSiSeCompleto;
                if (temp != null)
                {
                    temp.DoWork += obj;
                    temp.RunWorkerCompleted += obj2;
                }
            }
        }

        /// <summary>
        /// Runs the remote cancel off the UI thread, so the form stays responsive while the request
        /// is withdrawn.
        /// </summary>
        protected virtual BackgroundWorker elProcesoDeCancelar
        {
            get
            {
                return this._elProcesoDeCancelar;
            }

            [MethodImpl(MethodImplOptions.Synchronized)]
            set
            {
                DoWorkEventHandler obj = this.InicieElProcesoParaCancelar;
                RunWorkerCompletedEventHandler obj2 = this.FinaliceElProcesoParaCancelar;
                BackgroundWorker temp = this._elProcesoDeCancelar;
                if (temp != null)
                {
                    temp.DoWork -= obj;
                    temp.RunWorkerCompleted -= obj2;
                }

                this._elProcesoDeCancelar = value;
                temp = this._elProcesoDeCancelar;
                if (temp != null)
                {
                    temp.DoWork += obj;
                    temp.RunWorkerCompleted += obj2;
                }
            }
        }

        private RichTextBox _rtbInformacion;
        private Timer _ContadorConsultaFirma;
        private BotonRedondeado _btnCerrar;
        private PictureBox _PictureBox1;
        private Timer _Contador;
        private PictureBox _pbxCargando;
        private Label _lblLineaPrincipal;
        private Label _lblAyudaTitulo;
        private BotonRedondeado _btnCancelar;
        private RichTextBox _rtbTitulo;
        private RichTextBox _rtbCodigo;
        private RichTextBox _rtbIndicacion;
        private BackgroundWorker _elProcesoDeConsultaSiSeCompleto;
        private BackgroundWorker _elProcesoDeCancelar;
        /// <summary>
        /// Performs both remote calls, the status query by identification and the cancel by token.
        /// </summary>
        private Coordinador elCoordinador;
        private bool seAutenticoCorrectamente;
        /// <summary>
        /// Set only by btnCancelar_Click. Once it is true, query results and query failures no
        /// longer restart polling or complete the login.
        /// </summary>
        private bool estaCancelando;
        private string laIdentificacion;
        private bool fueExitoso;
        private bool debeMostrarError;
        private string laDescripcionDelError;
        private string elCodigoDeVerificacion;
        private string elResumen;
        private int losSegundosRestantes;
        private int losSegundosRestantesDeEsperaParaConsultar;
        private int elTiempoDeEsperaParaConsultarLaFirmaEnSegundos;
        private string elTokenDeAutenticacion;
        private DateTime laFechaDeExpiracionDelToken;
        private IContainer components;

        /// <summary>
        /// When called from another thread, Close and Dispose are marshalled to the UI thread
        /// through Invoke, which blocks the caller until both have run.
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
            }
            else
            {
                Close();
                Dispose();
            }
        }

        [DebuggerNonUserCode()]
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

        // Descripción: Evento que sucede al inicio de la aplicación para realizar la carga de componentes.

        private void FormularioDeAutenticacion_Load(object sender, EventArgs e)
        {
            // Both operands of the & are evaluated, which gives the same truth value as &&. When
            // the request failed and no description should be shown, the generic message is
            // loaded. When debeMostrarError is set, the server's description is shown whatever
            // fueExitoso is. Only a successful request with no error draws the code and starts the
            // timers, so the error branches never poll.
            if (!fueExitoso & !debeMostrarError)
            {
                CargueElError();
            }
            else if (debeMostrarError)
            {
                MuestreElMensajeDeError(laDescripcionDelError);
            }
            else
            {
                CargueLosTextosEnLosLabels();
                // The token data is mapped before the timers start, so it is in place before the
                // first query can run.
                Mapeador.MapeeLosDatosDelToken(elTokenDeAutenticacion, laFechaDeExpiracionDelToken);
                Contador.Start();
                ContadorConsultaFirma.Start();
            }
        }

        // Descripción: Método que realiza la carga de los textos en los componentes de la interfaz

        private void CargueLosTextosEnLosLabels()
        {

            // Both fonts are 18 pixels; only the weight differs, bold for headings and regular for
            // body text.
            var fuenteNegrita = new Font("Arial", 18, FontStyle.Bold, GraphicsUnit.Pixel, 0);
            var fuenteRegular = new Font("Arial", 18, FontStyle.Regular, GraphicsUnit.Pixel, 0);

            // Declaración del label del título
            rtbTitulo.Text = "";
            // Selection formatting set on an empty RichTextBox applies to the text appended next,
            // which is how each segment below gets its own font, alignment and colour.
            rtbTitulo.SelectionFont = fuenteRegular;
            rtbTitulo.SelectionAlignment = HorizontalAlignment.Center;
            rtbTitulo.AppendText("Código de verificación en GAUDI");

            // The code row sits between the title and the legend, so it is filled in at this point
            // in the sequence.
            AsigneElCodigoDeVerificacion();

            // Declaración del label del código
            rtbIndicacion.Text = "";
            rtbIndicacion.SelectionFont = fuenteNegrita;
            rtbIndicacion.SelectionAlignment = HorizontalAlignment.Center;
            // This row is a colour legend. Green marks letters and navy marks numbers, the same
            // two colours AsigneElCodigoDeVerificacion uses for the code's characters.
            rtbIndicacion.SelectionColor = Color.FromArgb(105, 177, 78);
            rtbIndicacion.AppendText("Letra");
            rtbIndicacion.SelectionFont = fuenteNegrita;
            rtbIndicacion.SelectionColor = Color.FromArgb(39, 64, 99);
            rtbIndicacion.AppendText(" | Número");

            // Declaración del label de información
            rtbInformacion.Text = "";
            rtbInformacion.SelectionFont = fuenteNegrita;
            rtbInformacion.SelectionAlignment = HorizontalAlignment.Center;
            // The heading is bold and centred with a line break after it. The selection is then
            // switched to regular and left-aligned so the summary text appears below in a
            // different style.
            rtbInformacion.AppendText(string.Format("Resumen{0}", "\r\n"));
            rtbInformacion.SelectionFont = fuenteRegular;
            rtbInformacion.SelectionAlignment = HorizontalAlignment.Left;
            rtbInformacion.AppendText(string.Format("{0}", elResumen));

            // The box's foreground colour is taken from the shared session instance.
            rtbInformacion.ForeColor = Sesion.Instancia.ColorPrimerPlano;
        }

        // Descripción: Método que realiza el despliegue del mensaje de error.

        private void MuestreElMensajeDeError(string laDescripcionDelError)
        {
            var fuenteRegular = new Font("Arial", 18, FontStyle.Regular, GraphicsUnit.Pixel, 0);

            rtbInformacion.Text = "";

            rtbInformacion.SelectionColor = Color.Red;
            rtbInformacion.SelectionFont = fuenteRegular;
            rtbInformacion.SelectionAlignment = HorizontalAlignment.Center;
            // The leading line break pushes the red message down one line inside the box.
            rtbInformacion.AppendText(string.Format("{0}{1}", "\r\n", laDescripcionDelError));
            rtbInformacion.Select();
            // Hiding the loading image tells the user that nothing more is being waited for.
            pbxCargando.Visible = false;
        }

        // Descripción: Despliegue del mensaje de error cuando no se pudo autenticar.

        private void CargueElError()
        {
            var fuenteRegular = new Font("Arial", 18, FontStyle.Regular, GraphicsUnit.Pixel, 0);

            rtbInformacion.Text = string.Empty;
            rtbInformacion.SelectionColor = Color.Red;
            rtbInformacion.SelectionFont = fuenteRegular;
            rtbInformacion.SelectionAlignment = HorizontalAlignment.Center;
            rtbInformacion.AppendText(string.Format("{0}No es posible autenticarse, por favor intente de nuevo. ", "\r\n") +
              "Si el problema persiste, contacte al Centro de Soporte de Firma Digital al teléfono +000 0000 0000 o al siguiente enlace: https://soporte.example");
            rtbInformacion.Select();
            pbxCargando.Visible = false;
        }

        // Descripción: Método que asigna el código de verificación en pantalla

        private void AsigneElCodigoDeVerificacion()
        {
            var fuenteNegrita = new Font("Arial", 38, FontStyle.Bold, GraphicsUnit.Pixel, 0);

            rtbCodigo.Text = "";
            rtbCodigo.SelectionFont = fuenteNegrita;
            rtbCodigo.SelectionAlignment = HorizontalAlignment.Center;

            // tope is Length minus one, so the loop covers indexes 0 through Length-1. An empty
            // code gives -1, the loop does not run, and the box stays blank.
            var tope = Operators.SubtractObject(elCodigoDeVerificacion.Length, 1);
            for (int i = 0, loopTo = Conversions.ToInteger(tope); i <= loopTo; i++)
            {
                char numberOrLetter = elCodigoDeVerificacion[i];
                if (Versioned.IsNumeric(numberOrLetter))
                {
                    rtbCodigo.SelectionColor = Color.FromArgb(39, 64, 99);
                    rtbCodigo.AppendText(Conversions.ToString(numberOrLetter) + " ");
                }
                else
                {
                    rtbCodigo.SelectionColor = Color.FromArgb(105, 177, 78);
                    rtbCodigo.AppendText(Conversions.ToString(numberOrLetter) + " ");
                }
            }
        }

        // Descripción: Ante un estado Final de la autenticación, actualiza la interfaz

        private void ActualiceLaInterfazPorEstadoFinal(string elMensajeAMostrar)
        {
            var fuenteRegular = new Font("Arial", 18, FontStyle.Regular, GraphicsUnit.Pixel, 0);
            rtbInformacion.Text = string.Empty;
            rtbInformacion.SelectionColor = Color.Red;
            rtbInformacion.SelectionFont = fuenteRegular;
            rtbInformacion.SelectionAlignment = HorizontalAlignment.Center;
            rtbInformacion.AppendText(string.Format("{0}", elMensajeAMostrar));
            pbxCargando.Visible = false;

            rtbInformacion.Select();
        }

        /// <summary>
        /// Expiry is checked on the current count before this tick subtracts one second. After
        /// expiry both timers are stopped, so polling cannot start again. The checked subtraction
        /// throws OverflowException at int.MinValue, and the catch below only logs it.
        /// </summary>
        private void Contador_Tick(object sender, EventArgs e)
        {
            try
            {
                if (AdministradorDeTiempo.SeAcaboElTiempo(losSegundosRestantes))
                {
                    Contador.Stop();
                    ContadorConsultaFirma.Stop();
                    ActualiceLaInterfazPorEstadoFinal("El tiempo para realizar la firma en el dispositivo móvil ha expirado. Operación cancelada.");
                }

                losSegundosRestantes = checked(losSegundosRestantes - 1);
            }
            catch (Exception excepcion)
            {
                SeguimientoDelCliente.Escriba("Ocurrió un error en el Contador", excepcion.ToString());
            }
        }

        /// <summary>
        /// The timer stops itself before starting the worker. RunWorkerAsync throws
        /// InvalidOperationException when the worker is busy, and stopping first prevents another
        /// tick from trying to start a second query. FinaliceLaConsultaSiSeCompleto or
        /// ManejeElResultadoObtenido restarts the timer when another wait is needed.
        /// </summary>
        private void ContadorConsultaFirma_Tick(object sender, EventArgs e)
        {
            try
            {
                if (AdministradorDeTiempo.SeAcaboElTiempo(losSegundosRestantesDeEsperaParaConsultar))
                {
                    ContadorConsultaFirma.Stop();
                    elProcesoDeConsultaSiSeCompleto.RunWorkerAsync();
                }

                losSegundosRestantesDeEsperaParaConsultar = checked(losSegundosRestantesDeEsperaParaConsultar - 1);
            }
            catch (Exception excepcion)
            {
                SeguimientoDelCliente.Escriba("Ocurrió un error en el Contador para consultar si se completo la firma en el móvil", excepcion.ToString());
            }
        }

        /// <summary>
        /// Runs on the worker thread, so it must not touch controls; the result is passed back
        /// through e.Result.
        /// </summary>
        private ResultadoConsulta ConsulteLaSolicitud()
        {
            return elCoordinador.ConsulteLaSolicitud(laIdentificacion);
        }

        private bool CanceleLaSolicitud()
        {
            return elCoordinador.CanceleLaSolicitud(elTokenDeAutenticacion);
        }

        /// <summary>
        /// Stores the cancel outcome as a boxed bool, which FinaliceElProcesoParaCancelar converts
        /// back to a bool.
        /// </summary>
        private void InicieElProcesoParaCancelar(object sender, DoWorkEventArgs e)
        {
            bool laRespuestaAlCancelar = CanceleLaSolicitud();
            e.Result = laRespuestaAlCancelar;
        }

        private void FinaliceElProcesoParaCancelar(object sender, RunWorkerCompletedEventArgs e)
        {
            // If DoWork threw, e.Error holds the error, and reading e.Result would rethrow it.
            if (e.Error != null)
            {
                // A failed cancel call is handled the same way as a cancel that returns false.
                SeguimientoDelCliente.Escriba("Ocurrió un error al cancelar la autenticación", e.Error.ToString());
                MuestreElResultadoObtenidoAlCancelar(false);
                return;
            }

            var laRespuestaAlCancelar = RuntimeHelpers.GetObjectValue(e.Result);
            MuestreElResultadoObtenidoAlCancelar(Conversions.ToBoolean(laRespuestaAlCancelar));
        }

        /// <summary>
        /// On true, the form closes, which lets Formulario_Closing delete the token and re-enable
        /// the console buttons, and then opens the options dialog modally. On false, the token is
        /// deleted, the generic error is shown, and Cerrar replaces Cancelar. Because the timers
        /// were stopped in btnCancelar_Click, nothing polls again in either case.
        /// </summary>
        private void MuestreElResultadoObtenidoAlCancelar(bool laRespuestaAlCancelar)
        {
            if (laRespuestaAlCancelar)
            {
                Close();
                Dispose();
                new FormularioDeIngresoOpciones().ShowDialog();
            }
            else
            {
                EliminadorToken.ElimineElTokenDeAutenticacion();
                CargueElError();

                btnCerrar.Visible = true;
                btnCancelar.Visible = false;
            }
        }

        /// <summary>
        /// Runs on the worker thread; the ResultadoConsulta is handed to the UI thread through
        /// e.Result.
        /// </summary>
        private void InicieLaConsultaSiSeCompleto(object sender, DoWorkEventArgs e)
        {
            ResultadoConsulta laRespuestaAlConsultar = ConsulteLaSolicitud();
            e.Result = laRespuestaAlConsultar;
        }

        private void FinaliceLaConsultaSiSeCompleto(object sender, RunWorkerCompletedEventArgs e)
        {
            if (e.Error != null)
            {
                SeguimientoDelCliente.Escriba("Ocurrió un error al consultar si se completo la firma en el móvil", e.Error.ToString());
                // A failed query is retried after a full wait unless the user has started
                // cancelling. For example, with a wait of 5 the next query runs about five ticks
                // later.
                if (!estaCancelando)
                {
                    losSegundosRestantesDeEsperaParaConsultar = elTiempoDeEsperaParaConsultarLaFirmaEnSegundos;
                    ContadorConsultaFirma.Start();
                }

                return;
            }

            var laRespuestaAlConsultar = RuntimeHelpers.GetObjectValue(e.Result);
            ManejeElResultadoObtenido((ResultadoConsulta)laRespuestaAlConsultar);
        }

        /// <summary>
        /// Nothing happens once estaCancelando is set, so a query that finishes after Cancel was
        /// pressed cannot complete the login. SeRealizo false means no final answer yet, and
        /// polling restarts. SeRealizo true stops the overall countdown and branches on FueExitosa.
        /// </summary>
        private void ManejeElResultadoObtenido(ResultadoConsulta laRespuestaAlConsultar)
        {
            if (!estaCancelando)
            {
                if (laRespuestaAlConsultar.SeRealizo)
                {
                    Contador.Stop();

                    if (laRespuestaAlConsultar.FueExitosa)
                    {
                        // This is set before Close so that Formulario_Closing keeps the token and
                        // resets the selected option instead of deleting the token.
                        seAutenticoCorrectamente = true;
                        Mapeador.MapeeLosDatosDelToken(laRespuestaAlConsultar.TokenDeAutenticacion);
                        // The option is read before Close because Formulario_Closing sets
                        // OpcionSeleccionadaAutenticacion to Ninguna on a successful close.
                        Opcion laOpcionSeleccionada = Sesion.Instancia.OpcionSeleccionadaAutenticacion;
                        Sesion.Instancia.IdentificacionDelSuscriptor = laRespuestaAlConsultar.Identificacion;
                        Sesion.Instancia.NombreDelSuscriptor = laRespuestaAlConsultar.NombreCompleto;
                        Sesion.Instancia.ModoDeConexion = ModoDeConexion.Movil;
                       
                        // The console form and the tray menu both switch to the connected state
                        // before this form closes.
                        FormularioConsola.laInstancia.ActualicePorCambioDeEstado(EstadoDeConexion.Conectado);
                        ActualizadorDeTray.Instancia().ActualiceElMenuPorCambioDeEstado(EstadoDeConexion.Conectado);
                        
                        Close();
                        Dispose();

                        // ShowDialog blocks, so the token watcher below starts only after the
                        // chosen form closes. Any option other than Validacion or Firma opens no
                        // form.
                        if (laOpcionSeleccionada == Opcion.Validacion)
                        {
                            new FormularioDeValidacionCargaDeParametro().ShowDialog();
                        }
                        else if (laOpcionSeleccionada == Opcion.Firma)
                        {
                            new FormularioDeFirmaCargaDeParametro().ShowDialog();
                        }
                        
                        ValidacionToken.CierreSesionCuandoElTokenNoEsteActivoThread();
                    }
                    else
                    {
                        // On a final failure the token is deleted. The server's description is
                        // shown when the result asks for it; otherwise the generic message is
                        // shown.
                        EliminadorToken.ElimineElTokenDeAutenticacion();

                        if (laRespuestaAlConsultar.DebeMostrarElError)
                        {
                            MuestreElMensajeDeError(laRespuestaAlConsultar.DescripcionDelError);
                        }
                        else
                            CargueElError();
                    }
                }
                else
                {
                    // No final answer yet, so the wait is reset to its full length and the poll
                    // timer runs again.
                    losSegundosRestantesDeEsperaParaConsultar = elTiempoDeEsperaParaConsultarLaFirmaEnSegundos;
                    ContadorConsultaFirma.Start();
                }
            }
        }
        
        // Descripción: Botón Cerrar

        private void btnCerrar_Click(object sender, EventArgs e)
        {
            // Closing here goes through Formulario_Closing, which cleans up the token when the
            // login did not succeed.
            Close();
            Dispose();
        }

        private void rtbInformacion_LinkClicked(object sender, LinkClickedEventArgs e)
        {
            // Any link clicked in the information box opens the support page, whichever URL was
            // clicked.
            NavegadorWeb.IngreseALaPaginaDeSoporte();
        }

        // Descripción: Evento que sucede al cancelar o cerrar el formulario de autenticación.

        private void Formulario_Closing(object sender, FormClosingEventArgs e)
        {
            // On every close without a successful login, the token is deleted and the console's
            // validate and sign buttons are re-enabled. After a successful login only the selected
            // option is cleared.
            if (!seAutenticoCorrectamente) 
            {
                EliminadorToken.ElimineElTokenDeAutenticacion();
                FormularioConsola.laInstancia.HabiliteElBotonValidarDocumento();
                FormularioConsola.laInstancia.HabiliteElBotonFirmaDocumento();
            }
            else
                Sesion.Instancia.OpcionSeleccionadaAutenticacion = Opcion.Ninguna;
        }

        // Descripción: Botón Cancelar

        private void btnCancelar_Click(object sender, EventArgs e)
        {
            try
            {
                // The steps run in this order on purpose. Stopping the timers first keeps a new
                // query from starting. Setting the flag before the worker runs makes any query
                // already in flight be ignored. Disabling the button keeps a second click from
                // calling RunWorkerAsync on a busy worker.
                Contador.Stop();
                ContadorConsultaFirma.Stop();
                estaCancelando = true;
                btnCancelar.Enabled = false;
                elProcesoDeCancelar.RunWorkerAsync();
            }
            catch (Exception excepcion)
            {
                SeguimientoDelCliente.Escriba("Ocurrió un error en el Contador para cancelar la autenticación", excepcion.ToString());
            }
        }

        /// <summary>
        /// Builds the layout. The timers are registered in components, so Dispose releases them.
        /// btnCerrar and btnCancelar occupy the same position (304, 448), with only one of them
        /// visible at a time, and CancelButton points at btnCerrar.
        /// </summary>
        [DebuggerStepThrough()]
        private void InitializeComponent()
        {
            components = new Container();
            rtbInformacion = new RichTextBox();
            PictureBox1 = new PictureBox();
            btnCerrar = new BotonRedondeado();
            Contador = new Timer(components);
            ContadorConsultaFirma = new Timer(components);
            pbxCargando = new PictureBox();
            lblLineaPrincipal = new Label();
            lblAyudaTitulo = new Label();
            btnCancelar = new BotonRedondeado();
            rtbTitulo = new RichTextBox();
            rtbCodigo = new RichTextBox();
            rtbIndicacion = new RichTextBox();
            ((ISupportInitialize)PictureBox1).BeginInit();
            ((ISupportInitialize)pbxCargando).BeginInit();
            SuspendLayout();
            // 
            // rtbInformacion
            // 
            rtbInformacion.AccessibleRole = AccessibleRole.StaticText;
            rtbInformacion.BackColor = Color.White;
            rtbInformacion.BorderStyle = BorderStyle.None;
            rtbInformacion.Cursor = Cursors.IBeam;
            rtbInformacion.Font = new Font("Arial", 8.25F, FontStyle.Regular, GraphicsUnit.Point, 0);
            rtbInformacion.ForeColor = Color.FromArgb(39, 64, 99);
            rtbInformacion.ImeMode = ImeMode.NoControl;
            rtbInformacion.Location = new Point(30, 198);
            rtbInformacion.Name = "rtbInformacion";
            rtbInformacion.ReadOnly = true;
            rtbInformacion.Size = new Size(649, 156);
            rtbInformacion.TabIndex = 3;
            rtbInformacion.Text = "";
            // 
            // PictureBox1
            // 
            PictureBox1.Image = My.Resources.Resources.logo_firma_digital;
            PictureBox1.Location = new Point(646, 20);
            PictureBox1.Name = "PictureBox1";
            PictureBox1.Size = new Size(33, 33);
            PictureBox1.SizeMode = PictureBoxSizeMode.StretchImage;
            PictureBox1.TabIndex = 13;
            PictureBox1.TabStop = false;
            // 
            // btnCerrar
            // 
            btnCerrar.BackColor = Color.FromArgb(231, 55, 71);
            btnCerrar.BackgroundColor = Color.FromArgb(231, 55, 71);
            btnCerrar.BorderColor = Color.PaleVioletRed;
            btnCerrar.BorderRadius = 12;
            btnCerrar.BorderSize = 0;
            btnCerrar.DialogResult = DialogResult.Cancel;
            btnCerrar.FlatAppearance.BorderSize = 0;
            btnCerrar.FlatStyle = FlatStyle.Flat;
            btnCerrar.Font = new Font("Arial", 11F);
            btnCerrar.ForeColor = SystemColors.Window;
            btnCerrar.Location = new Point(304, 448);
            btnCerrar.Name = "btnCerrar";
            btnCerrar.Size = new Size(112, 34);
            btnCerrar.TabIndex = 1;
            btnCerrar.Text = "Cerrar";
            btnCerrar.TextColor = SystemColors.Window;
            btnCerrar.UseVisualStyleBackColor = false;
            btnCerrar.Visible = false;
            // 
            // Contador
            // 
            Contador.Interval = 1000;
            // 
            // ContadorConsultaFirma
            // 
            ContadorConsultaFirma.Interval = 1000;
            // 
            // pbxCargando
            // 
            pbxCargando.Image = My.Resources.Resources.Cargando;
            pbxCargando.Location = new Point(319, 360);
            pbxCargando.Name = "pbxCargando";
            pbxCargando.Size = new Size(70, 66);
            pbxCargando.SizeMode = PictureBoxSizeMode.StretchImage;
            pbxCargando.TabIndex = 15;
            pbxCargando.TabStop = false;
            // 
            // lblLineaPrincipal
            // 
            lblLineaPrincipal.BackColor = Color.FromArgb(39, 64, 99);
            lblLineaPrincipal.BorderStyle = BorderStyle.Fixed3D;
            lblLineaPrincipal.Location = new Point(30, 60);
            lblLineaPrincipal.Margin = new Padding(2, 0, 2, 0);
            lblLineaPrincipal.Name = "lblLineaPrincipal";
            lblLineaPrincipal.Size = new Size(649, 1);
            lblLineaPrincipal.TabIndex = 25;
            // 
            // lblAyudaTitulo
            // 
            lblAyudaTitulo.AutoSize = true;
            lblAyudaTitulo.Font = new Font("Arial", 18F, FontStyle.Regular, GraphicsUnit.Point, 0);
            lblAyudaTitulo.ForeColor = Color.FromArgb(39, 64, 99);
            lblAyudaTitulo.Location = new Point(30, 30);
            lblAyudaTitulo.Margin = new Padding(2, 0, 2, 0);
            lblAyudaTitulo.Name = "lblAyudaTitulo";
            lblAyudaTitulo.Size = new Size(156, 27);
            lblAyudaTitulo.TabIndex = 24;
            lblAyudaTitulo.Text = "Autenticación";
            // 
            // btnCancelar
            // 
            btnCancelar.AccessibleName = "Botón Cancelar";
            btnCancelar.AccessibleRole = AccessibleRole.None;
            btnCancelar.BackColor = Color.FromArgb(231, 55, 71);
            btnCancelar.BackgroundColor = Color.FromArgb(231, 55, 71);
            btnCancelar.BorderColor = Color.PaleVioletRed;
            btnCancelar.BorderRadius = 12;
            btnCancelar.BorderSize = 0;
            btnCancelar.DialogResult = DialogResult.Cancel;
            btnCancelar.FlatAppearance.BorderSize = 0;
            btnCancelar.FlatStyle = FlatStyle.Flat;
            btnCancelar.Font = new Font("Arial", 11F);
            btnCancelar.ForeColor = SystemColors.Window;
            btnCancelar.Location = new Point(304, 448);
            btnCancelar.Name = "btnCancelar";
            btnCancelar.Size = new Size(112, 34);
            btnCancelar.TabIndex = 26;
            btnCancelar.Text = "Cancelar";
            btnCancelar.TextColor = SystemColors.Window;
            btnCancelar.UseVisualStyleBackColor = false;
            // 
            // rtbTitulo
            // 
            rtbTitulo.AccessibleRole = AccessibleRole.None;
            rtbTitulo.BackColor = Color.White;
            rtbTitulo.BorderStyle = BorderStyle.None;
            rtbTitulo.Cursor = Cursors.IBeam;
            rtbTitulo.Font = new Font("Arial", 8.25F, FontStyle.Regular, GraphicsUnit.Point, 0);
            rtbTitulo.ForeColor = Color.FromArgb(39, 64, 99);
            rtbTitulo.ImeMode = ImeMode.NoControl;
            rtbTitulo.Location = new Point(30, 74);
            rtbTitulo.Name = "rtbTitulo";
            rtbTitulo.ReadOnly = true;
            rtbTitulo.ScrollBars = RichTextBoxScrollBars.None;
            rtbTitulo.Size = new Size(649, 36);
            rtbTitulo.TabIndex = 0;
            rtbTitulo.Text = "";
            // 
            // rtbCodigo
            // 
            rtbCodigo.AccessibleRole = AccessibleRole.None;
            rtbCodigo.BackColor = Color.White;
            rtbCodigo.BorderStyle = BorderStyle.None;
            rtbCodigo.Cursor = Cursors.IBeam;
            rtbCodigo.Font = new Font("Arial", 8.25F, FontStyle.Regular, GraphicsUnit.Point, 0);
            rtbCodigo.ForeColor = Color.FromArgb(39, 64, 99);
            rtbCodigo.ImeMode = ImeMode.NoControl;
            rtbCodigo.Location = new Point(30, 109);
            rtbCodigo.Name = "rtbCodigo";
            rtbCodigo.ReadOnly = true;
            rtbCodigo.ScrollBars = RichTextBoxScrollBars.None;
            rtbCodigo.Size = new Size(649, 51);
            rtbCodigo.TabIndex = 1;
            rtbCodigo.Text = "";
            // 
            // rtbIndicacion
            // 
            rtbIndicacion.AccessibleRole = AccessibleRole.None;
            rtbIndicacion.BackColor = Color.White;
            rtbIndicacion.BorderStyle = BorderStyle.None;
            rtbIndicacion.Cursor = Cursors.IBeam;
            rtbIndicacion.Font = new Font("Arial", 8.25F, FontStyle.Regular, GraphicsUnit.Point, 0);
            rtbIndicacion.ForeColor = Color.FromArgb(39, 64, 99);
            rtbIndicacion.ImeMode = ImeMode.NoControl;
            rtbIndicacion.Location = new Point(30, 158);
            rtbIndicacion.Name = "rtbIndicacion";
            rtbIndicacion.ReadOnly = true;
            rtbIndicacion.ScrollBars = RichTextBoxScrollBars.None;
            rtbIndicacion.Size = new Size(649, 40);
            rtbIndicacion.TabIndex = 2;
            rtbIndicacion.TabStop = false;
            rtbIndicacion.Text = "";
            // 
            // FormularioDeAutenticacion
            // 
            AutoScaleDimensions = new SizeF(6F, 13F);
            AutoScaleMode = AutoScaleMode.Font;
            BackColor = Color.White;
            BackgroundImageLayout = ImageLayout.Stretch;
            CancelButton = btnCerrar;
            ClientSize = new Size(709, 511);
            Controls.Add(rtbIndicacion);
            Controls.Add(rtbCodigo);
            Controls.Add(rtbTitulo);
            Controls.Add(btnCancelar);
            Controls.Add(lblLineaPrincipal);
            Controls.Add(lblAyudaTitulo);
            Controls.Add(pbxCargando);
            Controls.Add(btnCerrar);
            Controls.Add(PictureBox1);
            Controls.Add(rtbInformacion);
            Margin = new Padding(2);
            Name = "FormularioDeAutenticacion";
            Text = "Agente GAUDI - Autenticación";
            TopMost = true;
            ((ISupportInitialize)PictureBox1).EndInit();
            ((ISupportInitialize)pbxCargando).EndInit();
            ResumeLayout(false);
            PerformLayout();
        }
    }
}
