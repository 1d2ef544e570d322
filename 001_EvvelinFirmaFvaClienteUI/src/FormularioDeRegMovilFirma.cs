/*
 * Runs the dialog where the user confirms a mobile device registration by signing a hash with
 * their card PIN, under a visible countdown. The second constructor takes the request response and
 * the device data, and Load then either fills the instruction and device text and starts a
 * one-second timer, or, when built without data, shows only an error. Signing happens
 * synchronously on the UI thread. The signer's result, a rejection or the countdown running out
 * all report back through ObtengaElCodigoQR. A success or an expired token closes this form and
 * opens the next dialog modally. The closing handler re-enables or disables the console's
 * registration button unless a follow-up dialog has taken over.
 */
using System;
using System.Drawing;
using System.Windows.Forms;
using Evvelin.Firma.Fva.Cliente.UI.Comun;
using Evvelin.Firma.Fva.Cliente.UI.Comun.Opciones;
using Evvelin.Firma.Fva.Cliente.UI.Configuracion;
using Evvelin.Firma.Fva.Cliente.UI.RegistrarMovil;
using Evvelin.Firma.Fva.Cliente.UI.RegistrarMovil.RespuestaRegistroMovil;

namespace Evvelin.Firma.Fva.Cliente.UI
{
public class FormularioDeRegMovilFirma : FormularioBase, IFormulario
{
    #region Atributos
    /// <summary>
    /// When false, Formulario_Closing leaves the console's registration button alone; it is cleared
    /// just before this form hands off to a follow-up dialog.
    /// </summary>
    private bool debeHabilitarElBoton;
    private Coordinador elCoordinador;
    /// <summary>
    /// Countdown state shared by the constructor and Contador_Tick, which decrements it once per
    /// tick.
    /// </summary>
    private int losMinutosRestantes;
    private int losSegundosRestantes;
    private string elHashAFirmar;
    /// <summary>
    /// Chooses the Load path: false only through the parameterless constructor, which shows the
    /// error view.
    /// </summary>
    private bool fueExitoso;
    private string elNuevoToken;

    private DatosDispositivoMovil losDatosDelDispositivoMovil;
    /// <summary>
    /// Set once signing has failed and never reset, so later rejection or timeout completions send
    /// 5 instead of 2 or 4.
    /// </summary>
    private bool ocurrioUnErrorAlFirmar;
    #endregion

    #region Controles
    private System.ComponentModel.IContainer components;
    internal System.Windows.Forms.Timer Contador;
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
    internal RichTextBox rtbDatosDispositivo;
    #endregion

    #region Constructores
    /// <summary>
    /// Leaves the hash, token and device data null, so Load must take the error branch, which it
    /// does because fueExitoso is false.
    /// </summary>
    public FormularioDeRegMovilFirma()
    {
        Load += FormularioDeRegMovilFirma_Load;
        FormClosing += Formulario_Closing;

        /* Inicializa los componenetes y atributos */
        InitializeComponent();
        elCoordinador = new Coordinador();
        fueExitoso = false;
        debeHabilitarElBoton = true;
    }
    
    public FormularioDeRegMovilFirma(RespuestaAlSolicitarFirma laRespuestaAlSolicitar, DatosDispositivoMovil losDatosDelDispositivoMovil)
    {
        Load += FormularioDeRegMovilFirma_Load;
        FormClosing += Formulario_Closing;

        /* Inicializa los componenetes y atributos */
        InitializeComponent();
        elCoordinador = new Coordinador();
        fueExitoso = true;

        /* Calcula los minutos restantes */
        losMinutosRestantes = (int)Math.Floor(((laRespuestaAlSolicitar.TiempoMaximoDeFirma % 3600.0) / 60.0));
        losSegundosRestantes = (int)((laRespuestaAlSolicitar.TiempoMaximoDeFirma % 3600) % 60);

        elHashAFirmar = laRespuestaAlSolicitar.HashAFirmar;
        this.losDatosDelDispositivoMovil = losDatosDelDispositivoMovil;
        elNuevoToken = laRespuestaAlSolicitar.NuevoToken;
        debeHabilitarElBoton = true;
    }
    #endregion

    #region Métodos
    /// <summary>
    /// Close and Dispose must run on the UI thread, so a call from another thread is marshalled
    /// there with Invoke and the direct path is skipped.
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
    /// <summary>
    /// Hands the new token to the mapper before the countdown starts, so the token is already
    /// mapped when the first tick can expire the request.
    /// </summary>
    private void FormularioDeRegMovilFirma_Load(object sender, EventArgs e)
    {
        /* Si no fue exitoso, muestra el error de la solicitud */
        if (!fueExitoso)
        {
            /* Muestra el error y cambia los controles */
            CargueElErrorAlIntentarFirmar();
            txtPin.Enabled = false;
            btnFirmar.Enabled = false;
            btnRechazar.Visible = false;
            btnCerrar.Visible = true;
            return;
        }

        /* Muestra los controles adecuados o realiza las operaciones adecuadas */
        CargueLaInstruccion();
        CargueLosDatosDelDispositivo();
        Tray.Opciones.Mapeador.MapeeLosDatosDelTokenDeDerivacion(elNuevoToken);
        txtPin.Enabled = true;
        txtPin.Select();
        Contador.Start();
    }

    private RespuestaAlGenerarQR ObtengaElCodigoQR(DatosParaCompletarFirmaSinIdSolicitud losDatos)
    {
        return elCoordinador.ObtengaElCodigoQR(losDatos);
    }

    /// <summary>
    /// Each AppendText picks up the SelectionFont set just before it, so labels come out regular
    /// and values bold, e.g. "Marca: X." then a new line; the ForeColor set at the end applies to
    /// the whole box.
    /// </summary>
    private void CargueLosDatosDelDispositivo()
    {
        var laFuenteNormal = new Font("Arial", 16, FontStyle.Regular, GraphicsUnit.Pixel);
        var laFuenteNegrita = new Font("Arial", 16, FontStyle.Bold, GraphicsUnit.Pixel);

        rtbDatosDispositivo.Text = "";

        rtbDatosDispositivo.SelectionFont = laFuenteNormal;
        rtbDatosDispositivo.AppendText("Marca: ");

        rtbDatosDispositivo.SelectionFont = laFuenteNegrita;
        rtbDatosDispositivo.AppendText($"{losDatosDelDispositivoMovil.Marca}.{Environment.NewLine}");

        rtbDatosDispositivo.SelectionFont = laFuenteNormal;
        rtbDatosDispositivo.AppendText("Modelo: ");

        rtbDatosDispositivo.SelectionFont = laFuenteNegrita;
        rtbDatosDispositivo.AppendText($"{losDatosDelDispositivoMovil.Modelo}.{Environment.NewLine}");

        rtbDatosDispositivo.SelectionFont = laFuenteNormal;
        rtbDatosDispositivo.AppendText("Nombre: ");

        rtbDatosDispositivo.SelectionFont = laFuenteNegrita;
        rtbDatosDispositivo.AppendText($"{losDatosDelDispositivoMovil.Nombre}.");

        rtbDatosDispositivo.ForeColor = Sesion.Instancia.ColorPrimerPlano;
    }

    /// <summary>
    /// Writes the subscriber name in bold, then the instruction in the normal font, centred and
    /// followed by a blank line.
    /// </summary>
    private void CargueLaInstruccion()
    {
        var laFuenteNormal = new Font("Arial", 16, FontStyle.Regular, GraphicsUnit.Pixel);
        var laFuenteNegrita = new Font("Arial", 16, FontStyle.Bold, GraphicsUnit.Pixel);

        /* Limpia el contenido */
        rtbInstruccion.SelectionAlignment = HorizontalAlignment.Center;
        rtbInstruccion.Text = "";

        /* Carga el nombre del usuario */
        rtbInstruccion.SelectionFont = laFuenteNegrita;
        rtbInstruccion.AppendText(Sesion.Instancia.NombreDelSuscriptor);

        /* Carga la instrucción */
        rtbInstruccion.SelectionFont = laFuenteNormal;
        rtbInstruccion.AppendText($", a continuación autorice el registro del dispositivo móvil:{Environment.NewLine}{Environment.NewLine}");
        
        rtbInstruccion.ForeColor = Sesion.Instancia.ColorPrimerPlano;
    }

    /// <summary>
    /// The message text is red through SelectionColor; a link in this box raises LinkClicked, which
    /// opens the support page whatever link was clicked.
    /// </summary>
    private void CargueElErrorAlIntentarFirmar()
    {
        var laFuenteNormal = new Font("Arial", 16, FontStyle.Regular, GraphicsUnit.Pixel);

        rtbInstruccion.Text = "";
        rtbInstruccion.SelectionColor = Color.Red;
        rtbInstruccion.SelectionFont = laFuenteNormal;
        rtbInstruccion.AppendText("No es posible registrar el dispositivo móvil, por favor intente de nuevo. Si el problema persiste, contacte al Centro de Soporte de Firma Digital al teléfono +506 0000 0000 o al siguiente enlace: https://soporte.example");
        rtbInstruccion.Select();
    }
    #endregion

    #region Manejos
    /// <summary>
    /// Both controls are disabled before the blocking signing call, so a second Enter or click
    /// cannot start another signature; the handlers in ManejeLaRespuestaDelFirmador re-enable them
    /// where a retry is allowed.
    /// </summary>
    private void btnFirmar_Click(object sender, EventArgs e)
    {
            /* Deshabilita los controles de para evitar un doble evento */
            txtPin.Enabled = false;
            btnFirmar.Enabled = false;

            /* Manda a firmar */
            Cursor = Cursors.WaitCursor;
            var laRespuestaDeLaFirma = new FirmadorDigital().FirmeElHashSinSolicitarElPin(elHashAFirmar, txtPin.Text);
            ManejeLaRespuestaDelFirmador(laRespuestaDeLaFirma);
            Cursor = Cursors.Default;
        
    }

    /// <summary>
    /// A wrong PIN or a signing problem lets the user retry. A blocked PIN ends the flow and
    /// reports code 3. Every other code is treated as a signature and goes on to the token check.
    /// </summary>
    private void ManejeLaRespuestaDelFirmador(RespuestaDeLaFirma laRespuestaDeLaFirma)
    {
        switch (laRespuestaDeLaFirma.CodigoDeError)
        {
            case CodigoDeError.PinIncorrecto:
                ManejeLaRespuestaPorPinIncorrecto(laRespuestaDeLaFirma);
                break;

            case CodigoDeError.PinBloqueado:
                ActualiceLaInterfazPorEstadoFinal("El PIN parece estar bloqueado. Reinserte la tarjeta e intente nuevamente. Si el problema persiste, solicite una cita en la oficina de su preferencia.");
                ObtengaElCodigoQR(Tray.Opciones.RegistroMovil.Mapeador.MapeeLosDatosParaCompletarLaSolicitudConError(3));
                break;

            case CodigoDeError.ProblemasAlFirmar:
                // Recording the failure here switches later rejection and timeout reports to code
                // 5.
                ocurrioUnErrorAlFirmar = true;
                txtPin.Enabled = true;
                btnFirmar.Enabled = true;
                ComunicadorDeMensajes.ComuniqueElMensajeDeErrorConSoporte(ConstructorDeMensajes.ObtengaElMensajeErrorAlFirmar(), "Error al firmar");
                break;

            default:
                // The countdown is stopped first, so no tick can report an expiry while the
                // hand-off or error display is under way.
                Contador.Stop();

                /* Si el token de derivación ya no está activo, se solicita autenticar de nuevo */
                if (!ValidacionToken.ObtengaSiElTokenDeDerivacionEstaActivo())
                {
                    debeHabilitarElBoton = false;
                    Close();
                    Dispose();
                    new FormularioDeRegMovilCargaDeAutenticacion().ShowDialog();
                    break;
                }

                /* Se obtiene el código QR con el hash firmado */
                var laRespuestaAlGenerarQR = ObtengaElCodigoQR(Tray.Opciones.RegistroMovil.Mapeador.MapeeLosDatosParaCompletarLaSolicitudSinError(laRespuestaDeLaFirma.HashFirmado));
                if (laRespuestaAlGenerarQR.FueExitosa)
                {
                    debeHabilitarElBoton = false;
                    Close();
                    Dispose();
                    new FormularioDeRegMovilRegistrar(laRespuestaAlGenerarQR).ShowDialog();
                    break;
                }

                CargueElErrorAlIntentarFirmar();
                txtPin.Enabled = false;
                btnFirmar.Enabled = false;
                btnRechazar.Visible = false;
                btnCerrar.Visible = true;
                rtbInstruccion.TabStop = false;
                rtbDatosDispositivo.TabStop = false;
                break;
        }
    }

    /// <summary>
    /// Shows the remaining attempt count only when the signer supplies one, e.g. "… Número de
    /// intentos restantes: 2".
    /// </summary>
    private void ManejeLaRespuestaPorPinIncorrecto(RespuestaDeLaFirma laRespuestaDeLaFirma)
    {
        if (laRespuestaDeLaFirma.CantidadDeIntentosRestantes.HasValue)
        {
            MuestreMensajeDeErrorDespuesIrAlPin("PIN de tarjeta incorrecto. Número de intentos restantes: " + laRespuestaDeLaFirma.CantidadDeIntentosRestantes.Value);
        }
        else
        {
            MuestreMensajeDeErrorDespuesIrAlPin("PIN de tarjeta incorrecto.");
        }
        HabiliteElPinPorIntentosRestantes();
    }

    /// <summary>
    /// Clearing the PIN also fires TextChanged, which disables Firmar again until four characters
    /// are typed.
    /// </summary>
    private void HabiliteElPinPorIntentosRestantes()
    {
        txtPin.Enabled = true;
        btnFirmar.Enabled = true;
        txtPin.Clear();
    }

    /// <summary>
    /// Reports the rejection with code 2, or 5 after a signing error, and closes without looking at
    /// the response. An exception is only logged, leaving the form open with Rechazar disabled.
    /// </summary>
    private void btnRechazar_Click(object sender, EventArgs e)
    {
        try
        {
            /* Se deshabilita el botón a presionar para evitar múltiples clicks */
            btnRechazar.Enabled = false;

            /* Se detiene el contador */
            Contador.Stop();

            /* Se obtiene el código QR */
            var losDatos = ocurrioUnErrorAlFirmar
                ? Tray.Opciones.RegistroMovil.Mapeador.MapeeLosDatosParaCompletarLaSolicitudConError(5)
                : Tray.Opciones.RegistroMovil.Mapeador.MapeeLosDatosParaCompletarLaSolicitudConError(2);
            ObtengaElCodigoQR(losDatos);
            Close();
            Dispose();
        }
        catch (Exception laExcepcion)
        {
            SeguimientoDelCliente.Escriba("Ocurrió un error al rechazar", laExcepcion.ToString());
        }
    }

    /// <summary>
    /// Stops the countdown and closes without reporting anything, because Cerrar only appears after
    /// the outcome has already been handled.
    /// </summary>
    private void btnCerrar_Click(object sender, EventArgs e)
    {
            /* Se detiene el contador */
            Contador.Stop();
            Close();
            Dispose();
        
    }

    private void txtPin_TextChanged(object sender, EventArgs e)
    {
        IntenteHabilitarElPin();
    }

    /// <summary>
    /// Firmar is enabled only at four characters or more; the designer caps the PIN at 14.
    /// </summary>
    private void IntenteHabilitarElPin()
    {
        /* Valida que haya ingresado al menos 4 caracteres en el pin */
        if (txtPin.Text.Length >= 4)
        {
            btnFirmar.Enabled = true;
            return;
        }
        btnFirmar.Enabled = false;
    }

    private void txtPin_KeyPress(object sender, KeyPressEventArgs e)
    {
        /* Si la tecla presionada es la tecla enter, realiza el click del botón */
        if (e.KeyChar == Convert.ToChar(13))
        {
            btnFirmar.PerformClick();
            return;
        }
        ElimineElMensajeDeError();
    }
    #endregion

    #region Contador

    /// <summary>
    /// Reduce en un segundo el contador de tiempo y cuando sea necesario un minuto.
    /// Si el tiempo ha terminado, detiene el contador, notifica la cancelación
    /// y muestra un mensaje de error.
    /// </summary>
    /// <param name="sender"></param>
    /// <param name="e"></param>
    private void Contador_Tick(object sender, EventArgs e)
    {
        // The label shows the current values before they are decremented. When the helper reports
        // a minute change, seconds are set to 60 and the decrement at the end makes them 59. On
        // expiry the timer stops, code 4 (or 5 after a signing error) is reported and the form
        // moves to its final state.
        try
        {
            /* Calcula los minutos y segundos a mostrar */
            var losMinutosAMostrar = AdministradorDeTiempo.CalculeElTiempoAMostrar(losMinutosRestantes);
            var losSegundosAMostrar = AdministradorDeTiempo.CalculeElTiempoAMostrar(losSegundosRestantes);

            /* Muestra el tiempo restante */
            lblContador.Text = losMinutosAMostrar + ":" + losSegundosAMostrar;

            /* Si hubo un cambio de minuto */
            if (AdministradorDeTiempo.HayCambioDeMinuto(losMinutosRestantes, losSegundosRestantes))
            {
                /* Reinicia los contadores */
                losMinutosRestantes--;
                losSegundosRestantes = 60;
            }
            else if (AdministradorDeTiempo.SeAcaboElTiempo(losMinutosRestantes, losSegundosRestantes))
            {
                Contador.Stop();

                /* Se obtiene el código QR */
                var losDatos = ocurrioUnErrorAlFirmar
                    ? Tray.Opciones.RegistroMovil.Mapeador.MapeeLosDatosParaCompletarLaSolicitudConError(5)
                    : Tray.Opciones.RegistroMovil.Mapeador.MapeeLosDatosParaCompletarLaSolicitudConError(4);
                ObtengaElCodigoQR(losDatos);

                ActualiceLaInterfazPorEstadoFinal("El tiempo para realizar la firma ha expirado. Operación cancelada.");
            }
            losSegundosRestantes--;
        }
        catch (Exception laExcepcion)
        {
            SeguimientoDelCliente.Escriba("Ocurrió un error en el Contador", laExcepcion.ToString());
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

    /// <summary>
    /// Gives the message box a tab index two below the target control and focuses it, e.g. txtPin
    /// at 5 gives 3 and btnCerrar at 6 gives 4. Its accessible description tells the user to press
    /// Tab to continue.
    /// </summary>
    private void MuestreMensajeDeError(string elMensaje, Control elControl)
    {
        /* El número de la pestaña le corresponde al control del mensaje */
        rtbMensajeDeError.Text = elMensaje;
        rtbMensajeDeError.TabIndex = elControl.TabIndex - 2;
        rtbMensajeDeError.SelectionAlignment = HorizontalAlignment.Center;
        rtbMensajeDeError.TabStop = true;
        rtbMensajeDeError.Focus();
    }

    /// <summary>
    /// Removing the tab stop takes the emptied message box out of keyboard navigation again.
    /// </summary>
    private void ElimineElMensajeDeError()
    {
        rtbMensajeDeError.Text = string.Empty;
        rtbMensajeDeError.TabStop = false;
    }
    #endregion

    #region Eventos
    /// <summary>
    /// Disabled shows grey and enabled shows the dark blue; the text stays white in both.
    /// </summary>
    private void btnFirmar_EnabledChanged(object sender, EventArgs e)
    {
        if (!btnFirmar.Enabled)
        {
            btnFirmar.ForeColor = Color.White;
            btnFirmar.BackColor = Color.FromArgb(136, 136, 136);
            return;
        }
        btnFirmar.ForeColor = Color.White;
        btnFirmar.BackColor = Color.FromArgb(39, 64, 99);
    }

    /// <summary>
    /// Emptying Text stops the button drawing its own caption, and "Firmar" is drawn in white and
    /// centred, so it stays readable when the button is disabled.
    /// </summary>
    private void btnFirmar_Paint(object sender, PaintEventArgs e)
    {
        var elBotonEmisor = (Button)sender;
        elBotonEmisor.Text = string.Empty;
        var losFlags = TextFormatFlags.HorizontalCenter | TextFormatFlags.VerticalCenter;
        TextRenderer.DrawText(e.Graphics, "Firmar", elBotonEmisor.Font, e.ClipRectangle, Color.White, losFlags);
    }

    private void rtbInstruccion_LinkClicked(object sender, LinkClickedEventArgs e)
    {
        NavegadorWeb.IngreseALaPaginaDeSoporte();
    }

    /// <summary>
    /// If the session is no longer connected, the console's registration button is disabled;
    /// otherwise it is re-enabled.
    /// </summary>
    private void Formulario_Closing(object sender, FormClosingEventArgs e)
    {
        if (!debeHabilitarElBoton)
        {
            return;
        }

        if (Sesion.Instancia.Estado != EstadoDeConexion.Conectado)
        {
            FormularioConsola.laInstancia.DeshabiliteElBotonRegistroMovil();
            return;
        }
        FormularioConsola.laInstancia.HabiliteElBotonRegistroMovil();
    }

    /// <summary>
    /// Ends the flow without leaving the form. Cerrar takes Rechazar's place at the same location
    /// and focus goes to the message, then to Cerrar. The read-only boxes drop out of the tab
    /// order.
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
        rtbDatosDispositivo.TabStop = false;
    }
    #endregion
    #endregion

    #region Diseño
    /// <summary>
    /// Disposes the designer container, which owns the countdown timer, before the base form
    /// releases its own resources.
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
    /// Builds the controls; the timer's 1000 ms interval makes each Contador_Tick one second of the
    /// countdown.
    /// </summary>
    private void InitializeComponent()
    {
        this.components = new System.ComponentModel.Container();
        this.Contador = new System.Windows.Forms.Timer(this.components);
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
        this.rtbDatosDispositivo = new System.Windows.Forms.RichTextBox();
        ((System.ComponentModel.ISupportInitialize)(this.PictureBox1)).BeginInit();
        this.SuspendLayout();
        // 
        // Contador
        // 
        this.Contador.Interval = 1000;
        this.Contador.Tick += new System.EventHandler(this.Contador_Tick);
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
        this.rtbInstruccion.Size = new System.Drawing.Size(422, 70);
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
        // rtbDatosDispositivo
        // 
        this.rtbDatosDispositivo.AccessibleRole = System.Windows.Forms.AccessibleRole.StaticText;
        this.rtbDatosDispositivo.BackColor = System.Drawing.Color.White;
        this.rtbDatosDispositivo.BorderStyle = System.Windows.Forms.BorderStyle.None;
        this.rtbDatosDispositivo.Cursor = System.Windows.Forms.Cursors.IBeam;
        this.rtbDatosDispositivo.Font = new System.Drawing.Font("Arial", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
        this.rtbDatosDispositivo.ImeMode = System.Windows.Forms.ImeMode.NoControl;
        this.rtbDatosDispositivo.Location = new System.Drawing.Point(98, 153);
        this.rtbDatosDispositivo.Name = "rtbDatosDispositivo";
        this.rtbDatosDispositivo.ReadOnly = true;
        this.rtbDatosDispositivo.Size = new System.Drawing.Size(332, 59);
        this.rtbDatosDispositivo.TabIndex = 16;
        this.rtbDatosDispositivo.Text = "";
        // 
        // FormularioDeRegMovilFirma
        // 
        this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
        this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
        this.BackColor = System.Drawing.Color.White;
        this.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Stretch;
        this.CancelButton = this.btnCerrar;
        this.ClientSize = new System.Drawing.Size(490, 404);
        this.Controls.Add(this.rtbDatosDispositivo);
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
        this.Name = "FormularioDeRegMovilFirma";
        this.Text = "Agente GAUDI - Solicitud de firma";
        this.TopMost = true;
        ((System.ComponentModel.ISupportInitialize)(this.PictureBox1)).EndInit();
        this.ResumeLayout(false);
        this.PerformLayout();
    }
    #endregion
}
}
