/*
 * Drives one card-signing request from PIN entry to a final state. The request constructor copies
 * the service response into fields. Load then starts a one-second countdown and, when the
 * subscriber has mobile signing, a second one-second timer that waits and then queries the service
 * on a BackgroundWorker. A successful card signature, a query that reports the document signed,
 * rejection, expiry and closing each stop the timers before the form is disposed; only the first
 * two hand over to another window. Both timers and the worker's completion run on the UI thread,
 * so they share the countdown fields without locking.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using Evvelin.Firma.Fva.Cliente.UI.Comun;
using Evvelin.Firma.Fva.Cliente.UI.Comun.Opciones;
using Evvelin.Firma.Fva.Cliente.UI.Configuracion;
using Evvelin.Firma.Fva.Cliente.UI.FirmarDocumentos;
using Evvelin.Firma.Fva.Cliente.UI.FirmarDocumentos.RespuestaFirma;

namespace Evvelin.Firma.Fva.Cliente.UI
{
/// <summary>
/// Signing request of a document with the card: the subscriber types the PIN, the card signs the
/// hash the service sent and FormularioDeFirmaCargaDeCompletar completes the signature. When the
/// subscriber also has mobile signing, the request is polled so a signature made on the phone ends
/// here too. Rejection, expiry and a blocked PIN are reported back with their codes
/// (2 rejected, 3 PIN blocked, 4 expired, 5 after a problem signing).
/// </summary>
public class FormularioDeFirmaSolicitaFirma : FormularioBase, IFormulario
{
    #region Atributos
    /// <summary>
    /// When true, closing the form re-enables the console's sign button; it is cleared only when a
    /// follow-up window takes over the request.
    /// </summary>
    private bool debeHabilitarElBoton;
    private Coordinador elCoordinador;
    /// <summary>
    /// Minutes and seconds of the signing countdown, decremented once per Contador tick.
    /// </summary>
    private int losMinutosRestantes;
    private int losSegundosRestantes;
    private string elHashAFirmar;
    private int elIdSolicitud;
    private int elTipoDeFirma;
    private string laRutaDelArchivo;
    private bool tieneFirmaMovil;
    private bool debeInformarVencimiento;
    private string elTextoVencimiento;
    /// <summary>
    /// Seconds left before the next completion query; reset from
    /// elTiempoDeEsperaParaConsultarLaFirmaEnSegundos after each query that reports the request
    /// still in progress.
    /// </summary>
    private int losSegundosRestantesDeEsperaParaConsultar;
    private int elTiempoDeEsperaParaConsultarLaFirmaEnSegundos;
    /// <summary>
    /// Set by a card signing problem and never cleared, so a later rejection or expiry reports that
    /// code instead of the plain one.
    /// </summary>
    private bool ocurrioUnErrorAlFirmar;
    /// <summary>
    /// Created only by the request constructor; the parameterless constructor leaves it null and
    /// never starts polling.
    /// </summary>
    private BackgroundWorker elProcesoDeConsultaSiSeCompleto;
    #endregion

    #region Controles
    private System.ComponentModel.IContainer components;
    internal System.Windows.Forms.Timer Contador;
    internal System.Windows.Forms.Timer ContadorConsultaFirma;
    internal Label Label2;
    internal Label Label3;
    internal TextBox txtPin;
    internal Label lblContador;
    internal RichTextBox rtbInstruccion;
    internal RichTextBox rtbMensajeDeError;
    internal PictureBox PictureBox1;
    internal Label lblLineaPrincipal;
    internal Label lblAyudaTitulo;
    internal BotonRedondeado btnFirmar;
    internal BotonRedondeado btnRechazar;
    internal BotonRedondeado btnCerrar;
    #endregion

    #region Constructores
    /// <summary>
    /// Leaves elIdSolicitud at 0, so Load shows the error state and no timer starts.
    /// </summary>
    public FormularioDeFirmaSolicitaFirma()
    {
        Load += FormularioDeFirmaSolicitaFirma_Load;
        FormClosing += Formulario_Closing;
        InitializeComponent();
        elCoordinador = new Coordinador();
        elIdSolicitud = 0;
        debeHabilitarElBoton = true;
    }

    public FormularioDeFirmaSolicitaFirma(RespuestaAlSolicitarIncluyendoMovil laRespuestaAlSolicitar, string laRutaDelArchivo, int elTipoDeFirma)
    {
        Load += FormularioDeFirmaSolicitaFirma_Load;
        FormClosing += Formulario_Closing;
        elProcesoDeConsultaSiSeCompleto = new BackgroundWorker();
        elProcesoDeConsultaSiSeCompleto.DoWork += InicieLaConsultaSiSeCompleto;
        elProcesoDeConsultaSiSeCompleto.RunWorkerCompleted += FinaliceLaConsultaSiSeCompleto;
        InitializeComponent();
        elCoordinador = new Coordinador();
        // Hours are dropped by the modulo 3600: a maximum of 3725 seconds gives 125, so 2 minutes
        // and 5 seconds.
        losMinutosRestantes = (int)Math.Floor((laRespuestaAlSolicitar.TiempoMaximoDeFirma % 3600.0) / 60.0);
        losSegundosRestantes = (laRespuestaAlSolicitar.TiempoMaximoDeFirma % 3600) % 60;
        elHashAFirmar = laRespuestaAlSolicitar.HashAFirmar;
        elIdSolicitud = laRespuestaAlSolicitar.IdSolicitud;
        tieneFirmaMovil = laRespuestaAlSolicitar.TieneFirmaMovil;
        debeInformarVencimiento = laRespuestaAlSolicitar.DebeInformarVencimiento;
        elTextoVencimiento = laRespuestaAlSolicitar.TextoVencimiento;
        // Only the seconds within a minute survive: a wait of 90 seconds gives 30, a wait of 60
        // gives 0.
        elTiempoDeEsperaParaConsultarLaFirmaEnSegundos = (laRespuestaAlSolicitar.TiempoDeEsperaParaConsultarLaFirmaEnSegundos % 3600) % 60;
        losSegundosRestantesDeEsperaParaConsultar = elTiempoDeEsperaParaConsultarLaFirmaEnSegundos;
        this.laRutaDelArchivo = laRutaDelArchivo;
        this.elTipoDeFirma = elTipoDeFirma;
        debeHabilitarElBoton = true;
    }
    #endregion

    #region Métodos
    /// <summary>
    /// Marshals to the UI thread with Invoke when called from another thread, because closing and
    /// disposing a form must run on its own thread.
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

    #region Muestra
    private void FormularioDeFirmaSolicitaFirma_Load(object sender, EventArgs e)
    {
        // A request id of 0 is the error state: PIN entry and signing are disabled, and only Close
        // is offered.
        if (elIdSolicitud == 0)
        {
            CargueElErrorAlIntentarFirmar();
            txtPin.Enabled = false;
            btnFirmar.Enabled = false;
            btnRechazar.Visible = false;
            btnCerrar.Visible = true;
            return;
        }

        CargueLaInstruccion();
        txtPin.Enabled = true;
        txtPin.Select();
        // Polling starts only for mobile subscribers; card-only requests rely on the countdown
        // alone.
        Contador.Start();
        if (tieneFirmaMovil)
        {
            ContadorConsultaFirma.Start();
        }
    }

    /// <summary>
    /// Each SelectionFont is set before its AppendText so that each piece keeps its own font. The
    /// subscriber name and any expiry text are bold, and the rest is regular.
    /// </summary>
    private void CargueLaInstruccion()
    {
        var laFuenteNormal = new Font("Arial", 16, FontStyle.Regular, GraphicsUnit.Pixel);
        var laFuenteNegrita = new Font("Arial", 16, FontStyle.Bold, GraphicsUnit.Pixel);

        rtbInstruccion.SelectionAlignment = HorizontalAlignment.Center;
        rtbInstruccion.Text = "";
        rtbInstruccion.SelectionFont = laFuenteNegrita;
        rtbInstruccion.AppendText(Sesion.Instancia.NombreDelSuscriptor);
        rtbInstruccion.SelectionFont = laFuenteNormal;
        rtbInstruccion.AppendText(", a continuación autorice la firma del documento.");
        if (tieneFirmaMovil)
        {
            rtbInstruccion.SelectionFont = laFuenteNormal;
            rtbInstruccion.AppendText($"{Environment.NewLine}También puede autorizarla desde su dispositivo móvil.");
        }
        if (debeInformarVencimiento)
        {
            rtbInstruccion.SelectionFont = laFuenteNegrita;
            rtbInstruccion.AppendText($"{Environment.NewLine}{elTextoVencimiento}");
        }
        rtbInstruccion.ForeColor = Sesion.Instancia.ColorPrimerPlano;
    }

    private void CargueElErrorAlIntentarFirmar()
    {
        var laFuenteNormal = new Font("Arial", 16, FontStyle.Regular, GraphicsUnit.Pixel);

        rtbInstruccion.Text = "";
        rtbInstruccion.SelectionColor = Color.Red;
        rtbInstruccion.SelectionFont = laFuenteNormal;
        rtbInstruccion.AppendText("No es posible firmar el documento, por favor intente de nuevo. Si el problema persiste, contacte al Centro de Soporte de Firma Digital al teléfono +506 0000 0000 o al siguiente enlace: https://www.soporte.example");
        rtbInstruccion.Select();
    }
    #endregion

    #region Manejos
    /// <summary>
    /// Sends the error code and request id through the mapper and the coordinator for this
    /// signature type. No caller uses the returned response.
    /// </summary>
    private RespuestaAlCompletarSinGuardar CompleteLaFirmaConError(int elCodigoDeError)
    {
        return elCoordinador.CompleteLaFirma(elTipoDeFirma, Tray.Opciones.FirmarDocumentos.Mapeador.MapeeLosDatosParaCompletarLaSolicitudConError(elCodigoDeError, elIdSolicitud));
    }

    private void btnFirmar_Click(object sender, EventArgs e)
    {
        txtPin.Enabled = false;
        btnFirmar.Enabled = false;
        Cursor = Cursors.WaitCursor;
        // Runs synchronously on the UI thread, so the form does not respond until the card
        // answers; the wait cursor covers that time.
        var laRespuestaDeLaFirma = new FirmadorDigital().FirmeElHashSinSolicitarElPin(elHashAFirmar, txtPin.Text);
        ManejeLaRespuestaDelFirmador(laRespuestaDeLaFirma);
        Cursor = Cursors.Default;
    }

    private void ManejeLaRespuestaDelFirmador(RespuestaDeLaFirma laRespuestaDeLaFirma)
    {
        switch (laRespuestaDeLaFirma.CodigoDeError)
        {
            case CodigoDeError.PinIncorrecto:
                ManejeLaRespuestaPorPinIncorrecto(laRespuestaDeLaFirma);
                break;

            case CodigoDeError.PinBloqueado:
                // Polling stops here, but ActualiceLaInterfazPorEstadoFinal stops the countdown.
                ContadorConsultaFirma.Stop();
                ActualiceLaInterfazPorEstadoFinal("El PIN parece estar bloqueado. Reinserte la tarjeta e intente nuevamente. Si el problema persiste, solicite una cita en la oficina de su preferencia.");
                CompleteLaFirmaConError(3);
                break;

            case CodigoDeError.ProblemasAlFirmar:
                // Re-enables entry so the subscriber can retry; the countdown keeps running.
                ocurrioUnErrorAlFirmar = true;
                txtPin.Enabled = true;
                btnFirmar.Enabled = true;
                ComunicadorDeMensajes.ComuniqueElMensajeDeErrorConSoporte(ConstructorDeMensajes.ObtengaElMensajeErrorAlFirmar(), "Error al firmar");
                break;

            default:
                // The card signed: the completion window sends the signed hash and writes the
                // signed document.
                Contador.Stop();
                ContadorConsultaFirma.Stop();
                // Keeps Formulario_Closing from re-enabling the console button while the
                // completion window still owns the request.
                debeHabilitarElBoton = false;
                Close();
                Dispose();
                new FormularioDeFirmaCargaDeCompletar(laRutaDelArchivo, elIdSolicitud, laRespuestaDeLaFirma.HashFirmado, elTipoDeFirma).ShowDialog();
                break;
        }
    }

    private void ManejeLaRespuestaPorPinIncorrecto(RespuestaDeLaFirma laRespuestaDeLaFirma)
    {
        if (laRespuestaDeLaFirma.CantidadDeIntentosRestantes.HasValue)
        {
            // The remaining-attempts count is shown only when the card reports one.
            MuestreMensajeDeErrorDespuesIrAlPin("PIN de tarjeta incorrecto. Número de intentos restantes: " + laRespuestaDeLaFirma.CantidadDeIntentosRestantes.Value);
        }
        else
        {
            MuestreMensajeDeErrorDespuesIrAlPin("PIN de tarjeta incorrecto.");
        }
        txtPin.Enabled = true;
        btnFirmar.Enabled = true;
        txtPin.Clear();
    }

    private void btnRechazar_Click(object sender, EventArgs e)
    {
        try
        {
            btnRechazar.Enabled = false;
            Contador.Stop();
            ContadorConsultaFirma.Stop();
            // Stopping both timers first keeps a tick from reporting expiry after the rejection
            // has been sent.
            CompleteLaFirmaConError(ocurrioUnErrorAlFirmar ? 5 : 2);
            Close();
            Dispose();
        }
        catch (Exception laExcepcion)
        {
            SeguimientoDelCliente.Escriba("Ocurrió un error al rechazar", laExcepcion.ToString());
        }
    }

    /// <summary>
    /// Closes without reporting anything to the service. It is reachable only in the error and
    /// final states, where it is visible.
    /// </summary>
    private void btnCerrar_Click(object sender, EventArgs e)
    {
        Contador.Stop();
        ContadorConsultaFirma.Stop();
        Close();
        Dispose();
    }

    private void txtPin_TextChanged(object sender, EventArgs e)
    {
        // Signing needs at least 4 characters; the designer caps the PIN at 14.
        btnFirmar.Enabled = txtPin.Text.Length >= 4;
    }

    private void txtPin_KeyPress(object sender, KeyPressEventArgs e)
    {
        // Character 13 is Enter, which submits the PIN; any other key clears the current error
        // message.
        if (e.KeyChar == Convert.ToChar(13))
        {
            btnFirmar.PerformClick();
            return;
        }
        ElimineElMensajeDeError();
    }
    #endregion

    #region Contadores
    /// <summary>
    /// Shows the time before decrementing it. On a minute change the seconds are set to 60 so that
    /// the decrement below leaves 59. Expiry stops both timers and reports code 5 if a signing
    /// problem occurred, otherwise 4.
    /// </summary>
    private void Contador_Tick(object sender, EventArgs e)
    {
        try
        {
            lblContador.Text = AdministradorDeTiempo.CalculeElTiempoAMostrar(losMinutosRestantes) + ":" + AdministradorDeTiempo.CalculeElTiempoAMostrar(losSegundosRestantes);

            if (AdministradorDeTiempo.HayCambioDeMinuto(losMinutosRestantes, losSegundosRestantes))
            {
                losMinutosRestantes--;
                losSegundosRestantes = 60;
            }
            else if (AdministradorDeTiempo.SeAcaboElTiempo(losMinutosRestantes, losSegundosRestantes))
            {
                Contador.Stop();
                ContadorConsultaFirma.Stop();
                CompleteLaFirmaConError(ocurrioUnErrorAlFirmar ? 5 : 4);
                ActualiceLaInterfazPorEstadoFinal("El tiempo para realizar la firma ha expirado. Operación cancelada.");
            }
            losSegundosRestantes--;
        }
        catch (Exception laExcepcion)
        {
            SeguimientoDelCliente.Escriba("Ocurrió un error en el Contador", laExcepcion.ToString());
        }
    }

    private void ContadorConsultaFirma_Tick(object sender, EventArgs e)
    {
        try
        {
            // The timer stops before the query starts, so only one query is in flight;
            // RunWorkerAsync throws if the worker is still busy. FinaliceLaConsultaSiSeCompleto
            // restarts the timer only for an in-progress result.
            if (AdministradorDeTiempo.SeAcaboElTiempo(losSegundosRestantesDeEsperaParaConsultar))
            {
                ContadorConsultaFirma.Stop();
                elProcesoDeConsultaSiSeCompleto.RunWorkerAsync();
            }
            losSegundosRestantesDeEsperaParaConsultar--;
        }
        catch (Exception laExcepcion)
        {
            SeguimientoDelCliente.Escriba("Ocurrió un error en el Contador para consultar si se completo la firma en el móvil", laExcepcion.ToString());
        }
    }

    private void InicieLaConsultaSiSeCompleto(object sender, DoWorkEventArgs e)
    {
        // Runs on a pool thread; the response reaches FinaliceLaConsultaSiSeCompleto through
        // e.Result.
        e.Result = elCoordinador.ConsulteSiLaSolicitudSeCompleto(elIdSolicitud);
    }

    private void FinaliceLaConsultaSiSeCompleto(object sender, RunWorkerCompletedEventArgs e)
    {
        // The form may have been closed (signed with the card, rejected) while the query ran.
        if (IsDisposed)
        {
            return;
        }
        var laRespuestaAlConsultar = (RespuestaAlConsultar)e.Result;
        // After a failed query, polling is not restarted, so the card path and the countdown
        // remain the only outcomes.
        if (!laRespuestaAlConsultar.FueExitosa)
        {
            return;
        }
        switch (laRespuestaAlConsultar.ResultadoConsulta)
        {
            // The polling timer is already stopped from the tick that launched this query, so only
            // the countdown needs stopping. The signed document from the response goes to the next
            // window.
            case (int)ComoSeResolvioLaRespuestaDeConsultaToken.Firmado:
                debeHabilitarElBoton = false;
                Contador.Stop();
                Close();
                Dispose();
                new FormularioDeFirmaDocFirmado(laRutaDelArchivo, laRespuestaAlConsultar.DocumentoFirmado).ShowDialog();
                break;

            case (int)ComoSeResolvioLaRespuestaDeConsultaToken.NoSeFirmo0Rechazado1SeAgotoElTimeOut:
                // Shows the service's message and leaves polling stopped.
                ActualiceLaInterfazPorEstadoFinal(laRespuestaAlConsultar.MensajeDeError);
                break;

            case (int)ComoSeResolvioLaRespuestaDeConsultaToken.EnProceso:
                losSegundosRestantesDeEsperaParaConsultar = elTiempoDeEsperaParaConsultarLaFirmaEnSegundos;
                ContadorConsultaFirma.Start();
                break;
        }
    }
    #endregion

    #region Mensajes de error
    private void MuestreMensajeDeErrorDespuesIrAlPin(string elMensaje)
    {
        MuestreMensajeDeError(elMensaje, txtPin);
    }

    private void MuestreMensajeDeErrorDespuesIrAlBotonCerrar(string elMensaje)
    {
        MuestreMensajeDeError(elMensaje, btnCerrar);
    }

    private void MuestreMensajeDeError(string elMensaje, Control elControl)
    {
        rtbMensajeDeError.Text = elMensaje;
        // Places the message two tab stops before the target control: PIN 5 gives 3, Close 6 gives
        // 4. Tab from the focused message then moves on toward that control.
        rtbMensajeDeError.TabIndex = elControl.TabIndex - 2;
        rtbMensajeDeError.SelectionAlignment = HorizontalAlignment.Center;
        rtbMensajeDeError.TabStop = true;
        rtbMensajeDeError.Focus();
    }

    private void ElimineElMensajeDeError()
    {
        // Removing the tab stop keeps an empty message out of keyboard navigation.
        rtbMensajeDeError.Text = string.Empty;
        rtbMensajeDeError.TabStop = false;
    }
    #endregion

    #region Eventos
    private void btnFirmar_EnabledChanged(object sender, EventArgs e)
    {
        btnFirmar.ForeColor = Color.White;
        // Dark blue when enabled and grey when disabled; the text stays white in both states.
        btnFirmar.BackColor = btnFirmar.Enabled ? Color.FromArgb(39, 64, 99) : Color.FromArgb(136, 136, 136);
    }

    private void btnFirmar_Paint(object sender, PaintEventArgs e)
    {
        var elBotonEmisor = (Button)sender;
        // Clears the text and draws "Firmar" in white itself, so the label is not greyed when the
        // button is disabled.
        elBotonEmisor.Text = string.Empty;
        TextRenderer.DrawText(e.Graphics, "Firmar", elBotonEmisor.Font, e.ClipRectangle, Color.White, TextFormatFlags.HorizontalCenter | TextFormatFlags.VerticalCenter);
    }

    private void rtbInstruccion_LinkClicked(object sender, LinkClickedEventArgs e)
    {
        NavegadorWeb.IngreseALaPaginaDeSoporte();
    }

    /// <summary>
    /// Runs on every close path, including the handover, which is why the flag is checked.
    /// </summary>
    private void Formulario_Closing(object sender, FormClosingEventArgs e)
    {
        if (debeHabilitarElBoton)
        {
            FormularioConsola.laInstancia.HabiliteElBotonFirmaDocumento();
        }
    }

    /// <summary>
    /// Stops only the countdown; callers that may still be polling stop ContadorConsultaFirma
    /// themselves.
    /// </summary>
    private void ActualiceLaInterfazPorEstadoFinal(string elMensaje)
    {
        Contador.Stop();
        MuestreMensajeDeErrorDespuesIrAlBotonCerrar(elMensaje);
        txtPin.Enabled = false;
        btnFirmar.Enabled = false;
        btnRechazar.Visible = false;
        btnCerrar.Visible = true;
        rtbInstruccion.TabStop = false;
    }
    #endregion
    #endregion

    #region Diseño
    /// <summary>
    /// components owns both timers, so disposing it also disposes them.
    /// </summary>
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

    /// <summary>
    /// Both timers tick every 1000 ms, so each tick is one second of countdown or wait. Close
    /// starts hidden at the same spot as Reject and takes its place in the error and final states.
    /// </summary>
    private void InitializeComponent()
    {
        this.components = new System.ComponentModel.Container();
        this.Contador = new System.Windows.Forms.Timer(this.components);
        this.ContadorConsultaFirma = new System.Windows.Forms.Timer(this.components);
        this.Label2 = new System.Windows.Forms.Label();
        this.Label3 = new System.Windows.Forms.Label();
        this.txtPin = new System.Windows.Forms.TextBox();
        this.btnFirmar = new BotonRedondeado();
        this.btnRechazar = new BotonRedondeado();
        this.lblContador = new System.Windows.Forms.Label();
        this.rtbInstruccion = new System.Windows.Forms.RichTextBox();
        this.rtbMensajeDeError = new System.Windows.Forms.RichTextBox();
        this.PictureBox1 = new System.Windows.Forms.PictureBox();
        this.btnCerrar = new BotonRedondeado();
        this.lblLineaPrincipal = new System.Windows.Forms.Label();
        this.lblAyudaTitulo = new System.Windows.Forms.Label();
                ((System.ComponentModel.ISupportInitialize)(this.PictureBox1)).BeginInit();
        this.SuspendLayout();
        // 
        // Contador
        // 
        this.Contador.Interval = 1000;
        this.Contador.Tick += new System.EventHandler(this.Contador_Tick);
        // 
        // ContadorConsultaFirma
        // 
        this.ContadorConsultaFirma.Interval = 1000;
        this.ContadorConsultaFirma.Tick += new System.EventHandler(this.ContadorConsultaFirma_Tick);
        // 
        // Label2
        // 
        this.Label2.AutoSize = true;
        this.Label2.BackColor = System.Drawing.Color.Transparent;
        this.Label2.Font = new System.Drawing.Font("Arial", 10.5F);
        this.Label2.ForeColor = System.Drawing.Color.FromArgb(39, 64, 99);
        this.Label2.Location = new System.Drawing.Point(30, 65);
        this.Label2.Name = "Label2";
        this.Label2.Size = new System.Drawing.Size(114, 16);
        this.Label2.TabIndex = 1;
        this.Label2.Text = "Tiempo restante:";
        // 
        // Label3
        // 
        this.Label3.AutoSize = true;
        this.Label3.BackColor = System.Drawing.Color.Transparent;
        this.Label3.Font = new System.Drawing.Font("Arial", 12F);
        this.Label3.ForeColor = System.Drawing.Color.FromArgb(39, 64, 99);
        this.Label3.Location = new System.Drawing.Point(147, 228);
        this.Label3.Name = "Label3";
        this.Label3.Size = new System.Drawing.Size(188, 18);
        this.Label3.TabIndex = 4;
        this.Label3.Text = "Digite el PIN de su tarjeta:";
        // 
        // txtPin
        // 
        this.txtPin.BackColor = System.Drawing.Color.White;
        this.txtPin.Font = new System.Drawing.Font("Calibri Light", 18F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel, ((byte)(0)));
        this.txtPin.ForeColor = System.Drawing.Color.Black;
        this.txtPin.Location = new System.Drawing.Point(149, 252);
        this.txtPin.MaxLength = 14;
        this.txtPin.Name = "txtPin";
        this.txtPin.PasswordChar = '●';
        this.txtPin.Size = new System.Drawing.Size(184, 29);
        this.txtPin.TabIndex = 5;
        this.txtPin.TextChanged += new System.EventHandler(this.txtPin_TextChanged);
        this.txtPin.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.txtPin_KeyPress);
        // 
        // btnFirmar
        // 
        this.btnFirmar.BackColor = System.Drawing.Color.FromArgb(39, 64, 99);
        this.btnFirmar.BackgroundColor = System.Drawing.Color.FromArgb(39, 64, 99);
        this.btnFirmar.BorderColor = System.Drawing.Color.PaleVioletRed;
        this.btnFirmar.BorderRadius = 12;
        this.btnFirmar.BorderSize = 0;
        this.btnFirmar.Enabled = false;
        this.btnFirmar.FlatAppearance.BorderSize = 0;
        this.btnFirmar.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
        this.btnFirmar.Font = new System.Drawing.Font("Arial", 11F);
        this.btnFirmar.ForeColor = System.Drawing.SystemColors.Window;
        this.btnFirmar.Location = new System.Drawing.Point(127, 358);
        this.btnFirmar.Name = "btnFirmar";
        this.btnFirmar.Size = new System.Drawing.Size(112, 34);
        this.btnFirmar.TabIndex = 7;
        this.btnFirmar.Text = "Firmar";
        this.btnFirmar.TextColor = System.Drawing.SystemColors.Window;
        this.btnFirmar.UseVisualStyleBackColor = false;
        this.btnFirmar.Click += new System.EventHandler(this.btnFirmar_Click);
        this.btnFirmar.EnabledChanged += new System.EventHandler(this.btnFirmar_EnabledChanged);
        this.btnFirmar.Paint += new System.Windows.Forms.PaintEventHandler(this.btnFirmar_Paint);
        // 
        // btnRechazar
        // 
        this.btnRechazar.BackColor = System.Drawing.Color.FromArgb(231, 55, 71);
        this.btnRechazar.BackgroundColor = System.Drawing.Color.FromArgb(231, 55, 71);
        this.btnRechazar.BorderColor = System.Drawing.Color.PaleVioletRed;
        this.btnRechazar.BorderRadius = 12;
        this.btnRechazar.BorderSize = 0;
        this.btnRechazar.FlatAppearance.BorderSize = 0;
        this.btnRechazar.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
        this.btnRechazar.Font = new System.Drawing.Font("Arial", 11F);
        this.btnRechazar.ForeColor = System.Drawing.SystemColors.Window;
        this.btnRechazar.Location = new System.Drawing.Point(245, 358);
        this.btnRechazar.Name = "btnRechazar";
        this.btnRechazar.Size = new System.Drawing.Size(112, 34);
        this.btnRechazar.TabIndex = 8;
        this.btnRechazar.Text = "Rechazar";
        this.btnRechazar.TextColor = System.Drawing.SystemColors.Window;
        this.btnRechazar.UseVisualStyleBackColor = false;
        this.btnRechazar.Click += new System.EventHandler(this.btnRechazar_Click);
        // 
        // lblContador
        // 
        this.lblContador.AutoSize = true;
        this.lblContador.BackColor = System.Drawing.Color.Transparent;
        this.lblContador.Font = new System.Drawing.Font("Arial", 11.25F);
        this.lblContador.ForeColor = System.Drawing.Color.FromArgb(231, 55, 71);
        this.lblContador.Location = new System.Drawing.Point(145, 66);
        this.lblContador.Name = "lblContador";
        this.lblContador.Size = new System.Drawing.Size(0, 17);
        this.lblContador.TabIndex = 2;
        // 
        // rtbInstruccion
        // 
        this.rtbInstruccion.AccessibleRole = System.Windows.Forms.AccessibleRole.StaticText;
        this.rtbInstruccion.BackColor = System.Drawing.Color.White;
        this.rtbInstruccion.BorderStyle = System.Windows.Forms.BorderStyle.None;
        this.rtbInstruccion.Cursor = System.Windows.Forms.Cursors.IBeam;
        this.rtbInstruccion.Font = new System.Drawing.Font("Arial", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
        this.rtbInstruccion.ImeMode = System.Windows.Forms.ImeMode.NoControl;
        this.rtbInstruccion.Location = new System.Drawing.Point(30, 91);
        this.rtbInstruccion.Name = "rtbInstruccion";
        this.rtbInstruccion.ReadOnly = true;
        this.rtbInstruccion.Size = new System.Drawing.Size(422, 125);
        this.rtbInstruccion.TabIndex = 3;
        this.rtbInstruccion.Text = "";
        this.rtbInstruccion.LinkClicked += new System.Windows.Forms.LinkClickedEventHandler(this.rtbInstruccion_LinkClicked);
        // 
        // rtbMensajeDeError
        // 
        this.rtbMensajeDeError.AccessibleDescription = "Presione tab para continuar";
        this.rtbMensajeDeError.AccessibleRole = System.Windows.Forms.AccessibleRole.StaticText;
        this.rtbMensajeDeError.BackColor = System.Drawing.Color.White;
        this.rtbMensajeDeError.BorderStyle = System.Windows.Forms.BorderStyle.None;
        this.rtbMensajeDeError.Font = new System.Drawing.Font("Arial", 15F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
        this.rtbMensajeDeError.ForeColor = System.Drawing.Color.FromArgb(206, 0, 0);
        this.rtbMensajeDeError.Location = new System.Drawing.Point(30, 296);
        this.rtbMensajeDeError.Name = "rtbMensajeDeError";
        this.rtbMensajeDeError.ReadOnly = true;
        this.rtbMensajeDeError.Size = new System.Drawing.Size(430, 45);
        this.rtbMensajeDeError.TabIndex = 6;
        this.rtbMensajeDeError.TabStop = false;
        this.rtbMensajeDeError.Text = "";
        // 
        // PictureBox1
        // 
        this.PictureBox1.Image = My.Resources.Resources.logo_firma_digital;
        this.PictureBox1.Location = new System.Drawing.Point(427, 20);
        this.PictureBox1.Name = "PictureBox1";
        this.PictureBox1.Size = new System.Drawing.Size(33, 33);
        this.PictureBox1.SizeMode = System.Windows.Forms.PictureBoxSizeMode.StretchImage;
        this.PictureBox1.TabIndex = 13;
        this.PictureBox1.TabStop = false;
        // 
        // btnCerrar
        // 
        this.btnCerrar.BackColor = System.Drawing.Color.FromArgb(231, 55, 71);
        this.btnCerrar.BackgroundColor = System.Drawing.Color.FromArgb(231, 55, 71);
        this.btnCerrar.BorderColor = System.Drawing.Color.PaleVioletRed;
        this.btnCerrar.BorderRadius = 12;
        this.btnCerrar.BorderSize = 0;
        this.btnCerrar.DialogResult = System.Windows.Forms.DialogResult.Cancel;
        this.btnCerrar.FlatAppearance.BorderSize = 0;
        this.btnCerrar.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
        this.btnCerrar.Font = new System.Drawing.Font("Arial", 11F);
        this.btnCerrar.ForeColor = System.Drawing.SystemColors.Window;
        this.btnCerrar.Location = new System.Drawing.Point(245, 358);
        this.btnCerrar.Name = "btnCerrar";
        this.btnCerrar.Size = new System.Drawing.Size(112, 34);
        this.btnCerrar.TabIndex = 6;
        this.btnCerrar.Text = "Cerrar";
        this.btnCerrar.TextColor = System.Drawing.SystemColors.Window;
        this.btnCerrar.UseVisualStyleBackColor = false;
        this.btnCerrar.Visible = false;
        this.btnCerrar.Click += new System.EventHandler(this.btnCerrar_Click);
        // 
        // lblLineaPrincipal
        // 
        this.lblLineaPrincipal.BackColor = System.Drawing.Color.FromArgb(39, 64, 99);
        this.lblLineaPrincipal.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
        this.lblLineaPrincipal.Location = new System.Drawing.Point(30, 60);
        this.lblLineaPrincipal.Margin = new System.Windows.Forms.Padding(2, 0, 2, 0);
        this.lblLineaPrincipal.Name = "lblLineaPrincipal";
        this.lblLineaPrincipal.Size = new System.Drawing.Size(430, 1);
        this.lblLineaPrincipal.TabIndex = 15;
        // 
        // lblAyudaTitulo
        // 
        this.lblAyudaTitulo.AutoSize = true;
        this.lblAyudaTitulo.Font = new System.Drawing.Font("Arial", 18F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
        this.lblAyudaTitulo.ForeColor = System.Drawing.Color.FromArgb(39, 64, 99);
        this.lblAyudaTitulo.Location = new System.Drawing.Point(30, 30);
        this.lblAyudaTitulo.Margin = new System.Windows.Forms.Padding(2, 0, 2, 0);
        this.lblAyudaTitulo.Name = "lblAyudaTitulo";
        this.lblAyudaTitulo.Size = new System.Drawing.Size(198, 27);
        this.lblAyudaTitulo.TabIndex = 0;
        this.lblAyudaTitulo.Text = "Solicitud de firma";
        // 
        // FormularioDeFirmaSolicitaFirma
        // 
        this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
        this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
        this.BackColor = System.Drawing.Color.White;
        this.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Stretch;
        this.CancelButton = this.btnCerrar;
        this.ClientSize = new System.Drawing.Size(490, 404);
        this.Controls.Add(this.lblLineaPrincipal);
        this.Controls.Add(this.lblAyudaTitulo);
        this.Controls.Add(this.PictureBox1);
        this.Controls.Add(this.rtbMensajeDeError);
        this.Controls.Add(this.rtbInstruccion);
        this.Controls.Add(this.lblContador);
        this.Controls.Add(this.btnRechazar);
        this.Controls.Add(this.txtPin);
        this.Controls.Add(this.btnFirmar);
        this.Controls.Add(this.Label3);
        this.Controls.Add(this.Label2);
        this.Controls.Add(this.btnCerrar);
        this.Margin = new System.Windows.Forms.Padding(4);
        this.MaximumSize = new System.Drawing.Size(490, 404);
        this.MinimumSize = new System.Drawing.Size(490, 404);
        this.Name = "FormularioDeFirmaSolicitaFirma";
        this.Text = "Agente GAUDI - Solicitud de firma";
        this.TopMost = true;
        ((System.ComponentModel.ISupportInitialize)(this.PictureBox1)).EndInit();
        this.ResumeLayout(false);
        this.PerformLayout();
    }
    #endregion
}
}
