using System;
using System.ComponentModel;
using System.Diagnostics;
using System.Drawing;
using System.Globalization;
using System.IO;
using System.Runtime.CompilerServices;
using System.Runtime.InteropServices;
using System.Threading.Tasks;
using System.Windows.Forms;
using Evvelin.Firma.Fva.Cliente.UI.Comun;
using Microsoft.VisualBasic;
using Microsoft.VisualBasic.CompilerServices;

namespace Evvelin.Firma.Fva.Cliente.UI;

[DesignerGenerated]
public class SolicitanteDeAutenticacion : FormularioBase, IFormulario
{
    private Timer _Contador;

    private BotonRedondeado _btnCodigo3;

    private BotonRedondeado _btnCodigo2;

    private BotonRedondeado _btnCodigo1;

    private BotonRedondeado _btnRechazar;

    private BotonRedondeado _btnCerrar;

    private BotonRedondeado _btnFirmar;

    private BotonRedondeado _btnContinuar;

    private PictureBox _pbBanner;

    private TextBox _txtPin;

    [DebuggerBrowsable(DebuggerBrowsableState.Never)]
    private PictureBox _pb_LogoEntidad;

    [DebuggerBrowsable(DebuggerBrowsableState.Never)]
    private Label _Label2;

    [DebuggerBrowsable(DebuggerBrowsableState.Never)]
    private Label _lblContador;

    [DebuggerBrowsable(DebuggerBrowsableState.Never)]
    private RichTextBox _rtbMensajeDeError;

    [DebuggerBrowsable(DebuggerBrowsableState.Never)]
    private Panel _pnlAdvertencia;

    [DebuggerBrowsable(DebuggerBrowsableState.Never)]
    private Label _lblLineaPrincipal;

    [DebuggerBrowsable(DebuggerBrowsableState.Never)]
    private TextBox _txtSeleccioneElCodigo;

    [DebuggerBrowsable(DebuggerBrowsableState.Never)]
    private RichTextBox _rtbAdvertencia;

    [DebuggerBrowsable(DebuggerBrowsableState.Never)]
    private Label _lblAtencion;

    [DebuggerBrowsable(DebuggerBrowsableState.Never)]
    private Label _Label3;

    [DebuggerBrowsable(DebuggerBrowsableState.Never)]
    private TextBox _txtAdventenciaVencimiento;

    [DebuggerBrowsable(DebuggerBrowsableState.Never)]
    private RichTextBox _rtbInstruccion;
    public Evvelin.Firma.Fva.Cliente.UI.Comun.SolicitudDeFirma laSolicitud;

    private int losMinutosRestantes;

    private int losSegundosRestantes;

    private int posicionXDeLaSolicitudDeFirma;

    private int posicionYDeLaolicitudDeFirma;

    private bool ocurrioUnErrorAlFirmar;

    private string elCodigoDeVerificacion;

    public const int WM_NCLBUTTONDOWN = 161;

    public const int HT_CAPTION = 2;

    [DllImport("user32.dll", EntryPoint = "SendMessage")]
    public static extern int SendMessage(IntPtr hWnd, int Msg, IntPtr wParam, IntPtr lParam);

    [DllImport("user32.dll", EntryPoint = "ReleaseCapture")]
    public static extern bool ReleaseCapture();

    internal virtual Timer Contador
    {
        get
        {
            return _Contador;
        }
        [MethodImpl(MethodImplOptions.Synchronized)]
        set
        {
            EventHandler value2 = Contador_Tick;
            Timer contador = _Contador;
            if (contador != null)
            {
                contador.Tick -= value2;
            }
            _Contador = value;
            contador = _Contador;
            if (contador != null)
            {
                contador.Tick += value2;
            }
        }
    }

    private IContainer components;

    internal virtual PictureBox pb_LogoEntidad
    {
        get => _pb_LogoEntidad;
        [MethodImpl(MethodImplOptions.Synchronized)]
        set => _pb_LogoEntidad = value;
    }

    internal virtual Label Label2
    {
        get => _Label2;
        [MethodImpl(MethodImplOptions.Synchronized)]
        set => _Label2 = value;
    }

    internal virtual TextBox txtPin
    {
        get
        {
            return _txtPin;
        }
        [MethodImpl(MethodImplOptions.Synchronized)]
        set
        {
            EventHandler value2 = txtPin_TextChanged;
            KeyPressEventHandler value3 = txtPin_KeyPress;
            TextBox txtPin = _txtPin;
            if (txtPin != null)
            {
                txtPin.TextChanged -= value2;
                txtPin.KeyPress -= value3;
            }
            _txtPin = value;
            txtPin = _txtPin;
            if (txtPin != null)
            {
                txtPin.TextChanged += value2;
                txtPin.KeyPress += value3;
            }
        }
    }

    internal virtual Label lblContador
    {
        get => _lblContador;
        [MethodImpl(MethodImplOptions.Synchronized)]
        set => _lblContador = value;
    }

    internal virtual RichTextBox rtbMensajeDeError
    {
        get => _rtbMensajeDeError;
        [MethodImpl(MethodImplOptions.Synchronized)]
        set => _rtbMensajeDeError = value;
    }

    internal virtual Panel pnlAdvertencia
    {
        get => _pnlAdvertencia;
        [MethodImpl(MethodImplOptions.Synchronized)]
        set => _pnlAdvertencia = value;
    }

    internal virtual BotonRedondeado btnFirmar
    {
        get
        {
            return _btnFirmar;
        }
        [MethodImpl(MethodImplOptions.Synchronized)]
        set
        {
            EventHandler value2 = btnFirmar_Click;
            EventHandler value3 = btnConfirmar_EnabledChanged;
            PaintEventHandler value4 = btnConfirmar_Paint;
            BotonRedondeado btnFirmar = _btnFirmar;
            if (btnFirmar != null)
            {
                btnFirmar.Click -= value2;
                btnFirmar.EnabledChanged -= value3;
                btnFirmar.Paint -= value4;
            }
            _btnFirmar = value;
            btnFirmar = _btnFirmar;
            if (btnFirmar != null)
            {
                btnFirmar.Click += value2;
                btnFirmar.EnabledChanged += value3;
                btnFirmar.Paint += value4;
            }
        }
    }

    internal virtual BotonRedondeado btnRechazar
    {
        get
        {
            return _btnRechazar;
        }
        [MethodImpl(MethodImplOptions.Synchronized)]
        set
        {
            EventHandler value2 = btnRechazar_Click;
            BotonRedondeado btnRechazar = _btnRechazar;
            if (btnRechazar != null)
            {
                btnRechazar.Click -= value2;
            }
            _btnRechazar = value;
            btnRechazar = _btnRechazar;
            if (btnRechazar != null)
            {
                btnRechazar.Click += value2;
            }
        }
    }

    internal virtual BotonRedondeado btnCerrar
    {
        get
        {
            return _btnCerrar;
        }
        [MethodImpl(MethodImplOptions.Synchronized)]
        set
        {
            EventHandler value2 = btnCerrar_Click;
            BotonRedondeado btnCerrar = _btnCerrar;
            if (btnCerrar != null)
            {
                btnCerrar.Click -= value2;
            }
            _btnCerrar = value;
            btnCerrar = _btnCerrar;
            if (btnCerrar != null)
            {
                btnCerrar.Click += value2;
            }
        }
    }

    internal virtual BotonRedondeado btnCodigo3
    {
        get
        {
            return _btnCodigo3;
        }
        [MethodImpl(MethodImplOptions.Synchronized)]
        set
        {
            EventHandler value2 = btnCodigo3_Click;
            BotonRedondeado btnCodigo = _btnCodigo3;
            if (btnCodigo != null)
            {
                btnCodigo.Click -= value2;
            }
            _btnCodigo3 = value;
            btnCodigo = _btnCodigo3;
            if (btnCodigo != null)
            {
                btnCodigo.Click += value2;
            }
        }
    }

    internal virtual BotonRedondeado btnCodigo2
    {
        get
        {
            return _btnCodigo2;
        }
        [MethodImpl(MethodImplOptions.Synchronized)]
        set
        {
            EventHandler value2 = btnCodigo2_Click;
            BotonRedondeado btnCodigo = _btnCodigo2;
            if (btnCodigo != null)
            {
                btnCodigo.Click -= value2;
            }
            _btnCodigo2 = value;
            btnCodigo = _btnCodigo2;
            if (btnCodigo != null)
            {
                btnCodigo.Click += value2;
            }
        }
    }

    internal virtual BotonRedondeado btnCodigo1
    {
        get
        {
            return _btnCodigo1;
        }
        [MethodImpl(MethodImplOptions.Synchronized)]
        set
        {
            EventHandler value2 = btnCodigo1_Click;
            BotonRedondeado btnCodigo = _btnCodigo1;
            if (btnCodigo != null)
            {
                btnCodigo.Click -= value2;
            }
            _btnCodigo1 = value;
            btnCodigo = _btnCodigo1;
            if (btnCodigo != null)
            {
                btnCodigo.Click += value2;
            }
        }
    }

    internal virtual BotonRedondeado btnContinuar
    {
        get
        {
            return _btnContinuar;
        }
        [MethodImpl(MethodImplOptions.Synchronized)]
        set
        {
            EventHandler value2 = btnContinuar_Click;
            EventHandler value3 = btnContinuar_EnabledChanged;
            BotonRedondeado btnContinuar = _btnContinuar;
            if (btnContinuar != null)
            {
                btnContinuar.Click -= value2;
                btnContinuar.EnabledChanged -= value3;
            }
            _btnContinuar = value;
            btnContinuar = _btnContinuar;
            if (btnContinuar != null)
            {
                btnContinuar.Click += value2;
                btnContinuar.EnabledChanged += value3;
            }
        }
    }

    internal virtual PictureBox pbBanner
    {
        get
        {
            return _pbBanner;
        }
        [MethodImpl(MethodImplOptions.Synchronized)]
        set
        {
            MouseEventHandler value2 = pbBanner_MouseMove;
            PictureBox pictureBox = _pbBanner;
            if (pictureBox != null)
            {
                pictureBox.MouseMove -= value2;
            }
            _pbBanner = value;
            pictureBox = _pbBanner;
            if (pictureBox != null)
            {
                pictureBox.MouseMove += value2;
            }
        }
    }

    internal virtual Label lblLineaPrincipal
    {
        get => _lblLineaPrincipal;
        [MethodImpl(MethodImplOptions.Synchronized)]
        set => _lblLineaPrincipal = value;
    }

    internal virtual TextBox txtSeleccioneElCodigo
    {
        get => _txtSeleccioneElCodigo;
        [MethodImpl(MethodImplOptions.Synchronized)]
        set => _txtSeleccioneElCodigo = value;
    }

    internal virtual RichTextBox rtbAdvertencia
    {
        get => _rtbAdvertencia;
        [MethodImpl(MethodImplOptions.Synchronized)]
        set => _rtbAdvertencia = value;
    }

    internal virtual Label lblAtencion
    {
        get => _lblAtencion;
        [MethodImpl(MethodImplOptions.Synchronized)]
        set => _lblAtencion = value;
    }

    internal virtual Label Label3
    {
        get => _Label3;
        [MethodImpl(MethodImplOptions.Synchronized)]
        set => _Label3 = value;
    }

    internal virtual TextBox txtAdventenciaVencimiento
    {
        get => _txtAdventenciaVencimiento;
        [MethodImpl(MethodImplOptions.Synchronized)]
        set => _txtAdventenciaVencimiento = value;
    }

    internal virtual RichTextBox rtbInstruccion
    {
        get => _rtbInstruccion;
        [MethodImpl(MethodImplOptions.Synchronized)]
        set => _rtbInstruccion = value;
    }

    public SolicitanteDeAutenticacion(Evvelin.Firma.Fva.Cliente.UI.Comun.SolicitudDeFirma laSolicitud)
    {
        Load += SolicitanteDeAutenticacion_Load;
        InitializeComponent();
        this.laSolicitud = laSolicitud;
        losMinutosRestantes = laSolicitud.TimeoutEnSegundos % 3600 / 60;
        losSegundosRestantes = laSolicitud.TimeoutEnSegundos % 3600 % 60;
        elCodigoDeVerificacion = string.Empty;
        base.WindowState = FormWindowState.Minimized;
        TareasAsincronas();
        base.WindowState = FormWindowState.Normal;
    }

    private async void TareasAsincronas()
    {
        string text = System.Configuration.ConfigurationSettings.AppSettings.Get("RutaCodigoAutorizacion");
        if (Directory.Exists(text))
        {
            bool barrera = false;
            int contador = 0;
            while (!barrera)
            {
                if (contador >= 5)
                {
                    break;
                }
                await Task.Delay(2000);
                string[] array = Directory.GetFiles(text, "*.txt");
                foreach (string text2 in array)
                {
                    string fileNameWithoutExtension = Path.GetFileNameWithoutExtension(text2);
                    if (fileNameWithoutExtension == laSolicitud.Codigo3 || fileNameWithoutExtension == laSolicitud.Codigo2 || fileNameWithoutExtension == laSolicitud.Codigo1)
                    {
                        elCodigoDeVerificacion = fileNameWithoutExtension;
                        _txtPin.Text = File.ReadAllText(text2);
                        barrera = true;
                        break;
                    }
                }
                contador++;
            }

            if (barrera)
            {
                string[] array2 = Directory.GetFiles(text, "*.txt");
                string[] array3 = array2;
                foreach (string path in array3)
                {
                    File.Delete(path);
                }

                RespuestaDelFirmador respuestaDelFirmador = new FirmadorDigital().FirmeSinSolicitarElPin(laSolicitud, txtPin.Text);
                ManejeLaRespuestaDelFirmador(respuestaDelFirmador);
            }
        }
    }

    private void pbBanner_MouseMove(object sender, MouseEventArgs e)
    {
        if (e.Button == MouseButtons.Left)
        {
            ReleaseCapture();
            SendMessage(Handle, WM_NCLBUTTONDOWN, new IntPtr(2), IntPtr.Zero);
        }
    }

    public void Cierrese()
    {
        if (base.InvokeRequired)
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

    private void SolicitanteDeAutenticacion_Load(object? sender, EventArgs e)
    {
        MuestreElFormularioEnLaEsquina();
        MuestreLaInformacionDeSolicitud();
        MuestreLosCodigosDeVerificacion();
        lblContador.TabStop = false;
        Contador.Start();
    }

    private void MuestreElFormularioEnLaEsquina()
    {
        base.WindowState = FormWindowState.Normal;
        posicionXDeLaSolicitudDeFirma = checked(Screen.GetWorkingArea(this).Right - base.Width);
        posicionYDeLaolicitudDeFirma = checked(Screen.GetWorkingArea(this).Bottom - base.Height);
        base.Location = new Point(posicionXDeLaSolicitudDeFirma, posicionYDeLaolicitudDeFirma);
    }

    private void MuestreElFormularioCentrado()
    {
        base.WindowState = FormWindowState.Normal;
        Point location = CalculeLaPosicionDelFormulario();
        base.Location = location;
    }

    private void MuestreLosCodigosDeVerificacion()
    {
        btnCodigo1.Text = laSolicitud.Codigo1;
        btnCodigo2.Text = laSolicitud.Codigo2;
        btnCodigo3.Text = laSolicitud.Codigo3;
    }

    private Point CalculeLaPosicionDelFormulario()
    {
        Size size = Screen.PrimaryScreen.WorkingArea.Size;
        int x = checked((int)Math.Round((double)size.Width / 2.0 - (double)base.Width / 2.0));
        int y = checked((int)Math.Round((double)size.Height / 2.0 - (double)base.Height / 2.0));
        return new Point(x, y);
    }

    private void MuestreLaInformacionDeSolicitud()
    {
        CargueLaInstruccion();
        if (laSolicitud.UtilizaMotorDeRiesgos)
        {
            if (!laSolicitud.ResultadoValidacionMotor.NegocioConocido && !laSolicitud.ResultadoValidacionMotor.DispositivoSeguro)
            {
                CargueLaAdvertenciaDispostivoDesconocido();
            }
            else if (!laSolicitud.ResultadoValidacionMotor.DispositivoSeguro)
            {
                CargueLaAdvertenciaDispostivoDesconocido();
            }
            else if (!laSolicitud.ResultadoValidacionMotor.NegocioConocido)
            {
                CargueLaAdvertenciaNegocioDesconocido();
            }
            else
            {
                ActiveLosComponentesDeSolicitudDeFirma();
                MuestreLosControlesParaFirmar();
                CargueLaAdvertenciaVencimiento();
            }
        }
        else
        {
            CargueLaAdvertencia();
            DesactiveLosComponentesDeSolicitudDeFirma();
        }

        MuestreElIconoDeLaEntidad();
    }

    private void CargueLaAdvertencia()
    {
        Font font = new Font("Arial", 26f, FontStyle.Bold, GraphicsUnit.Pixel, 0);
        Font font2 = new Font("Arial", 26f, FontStyle.Regular, GraphicsUnit.Pixel, 0);
        rtbAdvertencia.Text = "";
        rtbAdvertencia.SelectionColor = Sesion.Instancia.ColorPrimerPlano;
        rtbAdvertencia.SelectionFont = font2;
        rtbAdvertencia.AppendText("Nunca debe recibir el código de verificación por medio de una llamada telefónica o un mensaje de parte de otra persona, ya que podría estar siendo víctima de ");
        rtbAdvertencia.SelectionFont = font2;
        rtbAdvertencia.SelectionColor = Sesion.Instancia.ColorPrimerPlano;
        rtbAdvertencia.AppendText($"FRAUDE.{"\r\n"}{"\r\n"}");
        rtbAdvertencia.SelectionFont = font;
        rtbAdvertencia.SelectionColor = Sesion.Instancia.ColorPrimerPlano;
        rtbAdvertencia.AppendText("En dicho caso seleccione rechazar.");
    }

    private void CargueLaAdvertenciaDispostivoDesconocido()
    {
        Font font = new Font("Arial", 26f, FontStyle.Bold, GraphicsUnit.Pixel, 0);
        Font font2 = new Font("Arial", 26f, FontStyle.Regular, GraphicsUnit.Pixel, 0);
        rtbAdvertencia.Text = "";
        rtbAdvertencia.SelectionColor = Sesion.Instancia.ColorPrimerPlano;
        rtbAdvertencia.SelectionFont = font2;
        rtbAdvertencia.AppendText("La autenticación en ");
        rtbAdvertencia.SelectionFont = font;
        rtbAdvertencia.AppendText(laSolicitud.IdentidadDeMarca);
        rtbAdvertencia.SelectionFont = font2;
        rtbAdvertencia.AppendText(" de la entidad ");
        rtbAdvertencia.SelectionFont = font;
        rtbAdvertencia.AppendText(laSolicitud.RazonSocial);
        rtbAdvertencia.SelectionFont = font2;
        rtbAdvertencia.AppendText($", se inició desde un dispositivo desconocido:{"\r\n"}{"\r\n"}");
        rtbAdvertencia.SelectionFont = font2;
        rtbAdvertencia.AppendText("Dispositivo: ");
        rtbAdvertencia.SelectionFont = font;
        rtbAdvertencia.AppendText(laSolicitud.ResultadoValidacionMotor.Dispositivo);
        rtbAdvertencia.AppendText($"{"\r\n"}");
        rtbAdvertencia.SelectionFont = font2;
        rtbAdvertencia.AppendText("Sistema Operativo: ");
        rtbAdvertencia.SelectionFont = font;
        rtbAdvertencia.AppendText(laSolicitud.ResultadoValidacionMotor.SistemaOperativo);
        rtbAdvertencia.AppendText($"{"\r\n"}");
        rtbAdvertencia.SelectionFont = font2;
        rtbAdvertencia.AppendText("Navegador: ");
        rtbAdvertencia.SelectionFont = font;
        rtbAdvertencia.AppendText(laSolicitud.ResultadoValidacionMotor.Navegador);
        rtbAdvertencia.AppendText($"{"\r\n"}{"\r\n"}");
        rtbAdvertencia.SelectionFont = font;
        rtbAdvertencia.AppendText("¿Desea continuar?");
    }

    private void CargueLaAdvertenciaNegocioDesconocido()
    {
        Font font = new Font("Arial", 26f, FontStyle.Bold, GraphicsUnit.Pixel, 0);
        Font font2 = new Font("Arial", 26f, FontStyle.Regular, GraphicsUnit.Pixel, 0);
        rtbAdvertencia.Text = "";
        rtbAdvertencia.SelectionColor = Sesion.Instancia.ColorPrimerPlano;
        rtbAdvertencia.SelectionFont = font2;
        rtbAdvertencia.AppendText("La autenticación se está realizando por primera vez en ");
        rtbAdvertencia.SelectionFont = font;
        rtbAdvertencia.AppendText(laSolicitud.IdentidadDeMarca);
        rtbAdvertencia.SelectionFont = font2;
        rtbAdvertencia.AppendText(" de la entidad ");
        rtbAdvertencia.SelectionFont = font;
        rtbAdvertencia.AppendText(laSolicitud.RazonSocial);
        rtbAdvertencia.AppendText($".{"\r\n"}{"\r\n"}");
        rtbAdvertencia.SelectionFont = font;
        rtbAdvertencia.AppendText("¿Desea continuar?");
    }

    private void CargueLaInstruccion()
    {
        Font font = new Font("Arial", 18f, FontStyle.Bold, GraphicsUnit.Pixel, 0);
        Font font2 = new Font("Arial", 18f, FontStyle.Regular, GraphicsUnit.Pixel, 0);
        rtbInstruccion.Text = "";
        rtbInstruccion.SelectionFont = font2;
        rtbInstruccion.AppendText("Usted está tratando de ingresar a ");
        rtbInstruccion.SelectionFont = font;
        rtbInstruccion.AppendText(laSolicitud.RazonSocial);
        rtbInstruccion.SelectionFont = font2;
        rtbInstruccion.AppendText(" a través de ");
        rtbInstruccion.SelectionFont = font;
        rtbInstruccion.AppendText(laSolicitud.IdentidadDeMarca);
        rtbInstruccion.SelectionFont = font2;
        rtbInstruccion.AppendText(", para autorizar este ingreso:");
        rtbInstruccion.ForeColor = Sesion.Instancia.ColorPrimerPlano;
    }

    private void MuestreElIconoDeLaEntidad()
    {
        MemoryStream stream = new MemoryStream(Convert.FromBase64String(laSolicitud.LogoDeLaEntidad));
        pb_LogoEntidad.Image = Image.FromStream(stream);
    }

    private void CargueLaAdvertenciaVencimiento()
    {
        if (laSolicitud.DebeInformarVencimiento)
        {
            txtAdventenciaVencimiento.Text = laSolicitud.TextoVencimiento;
            txtAdventenciaVencimiento.Visible = true;
            txtAdventenciaVencimiento.Select();
        }
        else
        {
            txtAdventenciaVencimiento.Text = "";
            txtAdventenciaVencimiento.Visible = false;
            rtbInstruccion.Select();
        }
    }

    private string CapitaliceLaCadena(string laCadena)
    {
        return CultureInfo.CurrentCulture.TextInfo.ToTitleCase(laCadena.ToLower());
    }

    private void btnFirmar_Click(object sender, EventArgs e)
    {
        txtPin.Enabled = false;
        btnFirmar.Enabled = false;
        Cursor = Cursors.WaitCursor;
        RespuestaDelFirmador respuestaDelFirmador = new FirmadorDigital().FirmeSinSolicitarElPin(laSolicitud, txtPin.Text);
        ManejeLaRespuestaDelFirmador(respuestaDelFirmador);
        Cursor = Cursors.Default;
    }

    private void ManejeLaRespuestaDelFirmador(RespuestaDelFirmador laRespuestaDelFirmador)
    {
        switch (laRespuestaDelFirmador.CodigoDeError)
        {
            case Evvelin.Firma.Fva.Cliente.UI.Comun.CodigoDeError.PinIncorrecto:
                ManejeLaRespuestaPorPinIncorrecto(laRespuestaDelFirmador);
                break;
            case Evvelin.Firma.Fva.Cliente.UI.Comun.CodigoDeError.PinBloqueado:
                {
                    Evvelin.Firma.Fva.Cliente.UI.Comun.ResultadoDeFirma laRespuestaDeError2 = GeneradorDeRespuestas.ConstruyaLaRespuestaConRechazo(elCodigoDeVerificacion, 14, laSolicitud.IdDeLaSolicitud);
                    RetorneLaRespuestaAlServicio(laRespuestaDeError2);
                    ActualiceLaInterfazPorEstadoFinal("El PIN parece estar bloqueado. Reinserte la tarjeta e intente nuevamente. Si el problema persiste, solicite una cita en la oficina de su preferencia.");
                    break;
                }
            case Evvelin.Firma.Fva.Cliente.UI.Comun.CodigoDeError.ProblemasAlFirmar:
                ocurrioUnErrorAlFirmar = true;
                txtPin.Enabled = true;
                btnFirmar.Enabled = true;
                ComunicadorDeMensajes.ComuniqueElMensajeDeErrorConSoporte(ConstructorDeMensajes.ObtengaElMensajeErrorAlFirmar(), "Error al firmar");
                break;
            default:
                Contador.Stop();
                Evvelin.Firma.Fva.Cliente.UI.Comun.ResultadoDeFirma laRespuestaError = GeneradorDeRespuestas.ConstruyaLaRespuestaCorrecta(elCodigoDeVerificacion, laRespuestaDelFirmador, laSolicitud.IdDeLaSolicitud);
                RetorneLaRespuestaAlServicio(laRespuestaError);
                Close();
                break;
        }
    }

    private void ManejeLaRespuestaPorPinIncorrecto(RespuestaDelFirmador laRespuestaDelFirmador)
    {
        if (!Information.IsNothing(laRespuestaDelFirmador.CantidadDeIntentosRestantes))
        {
            MuestreMensajeDeErrorDespuesIrAlPin("PIN de tarjeta incorrecto. Número de intentos restantes: " + Conversions.ToString(laRespuestaDelFirmador.CantidadDeIntentosRestantes));
        }
        else
        {
            MuestreMensajeDeErrorDespuesIrAlPin("PIN de tarjeta incorrecto.");
        }

        HabiliteElPinPorIntentosRestantes();
    }

    private void HabiliteElPinPorIntentosRestantes()
    {
        txtPin.Enabled = true;
        btnFirmar.Enabled = true;
        txtPin.Clear();
    }

    private void RetorneLaRespuestaAlServicio(ResultadoDeFirma elResultado)
    {
        ComunicacionAlHub.Instancia.FirmaRealizada(elResultado);
    }

    private void ActualiceLaInterfazPorEstadoFinal(string elMensaje)
    {
        Contador.Stop();
        MuestreMensajeDeErrorDespuesIrAlBotonCerrar(elMensaje);
        txtPin.Enabled = false;
        btnContinuar.Enabled = false;
        btnFirmar.Enabled = false;
        btnRechazar.Visible = false;
        btnCerrar.Visible = true;
        btnCerrar.Enabled = true;
        rtbInstruccion.TabStop = false;
        btnCodigo1.Enabled = false;
        btnCodigo2.Enabled = false;
        btnCodigo3.Enabled = false;
        txtAdventenciaVencimiento.Enabled = false;
        txtSeleccioneElCodigo.Enabled = false;
    }

    private void btnRechazar_Click(object sender, EventArgs e)
    {
        try
        {
            btnRechazar.Enabled = false;
            ResultadoDeFirma respuestaDelUsuario;
            if (ocurrioUnErrorAlFirmar)
            {
                respuestaDelUsuario = GeneradorDeRespuestas.ConstruyaLaRespuestaConRechazo(elCodigoDeVerificacion, 1, laSolicitud.IdDeLaSolicitud);
            }
            else
            {
                respuestaDelUsuario = GeneradorDeRespuestas.ConstruyaLaRespuestaConRechazo(elCodigoDeVerificacion, 2, laSolicitud.IdDeLaSolicitud);
            }

            Contador.Stop();
            RetorneLaRespuestaAlServicio(respuestaDelUsuario);
            Close();
        }
        catch (Exception ex)
        {
            Configuracion.SeguimientoDelCliente.Escriba("Ocurrió un error al rechazar", ex.ToString());
        }
    }

    private void btnCerrar_Click(object sender, EventArgs e)
    {
        Contador.Stop();
        Close();
    }

    private void txtPin_TextChanged(object sender, EventArgs e)
    {
        IntenteHabilitarElPin();
    }

    private void IntenteHabilitarElPin()
    {
        if (txtPin.Text.Length >= 4)
        {
            btnFirmar.Enabled = true;
        }
        else
        {
            btnFirmar.Enabled = false;
        }
    }

    private void txtPin_KeyPress(object sender, KeyPressEventArgs e)
    {
        if (e.KeyChar == Convert.ToChar(13))
        {
            btnFirmar.PerformClick();
        }
        else
        {
            ElimineElMensajeDeError();
        }
    }

    private void Contador_Tick(object sender, EventArgs e)
    {
        try
        {
            string text = AdministradorDeTiempo.CalculeElTiempoAMostrar(losMinutosRestantes);
            string text2 = AdministradorDeTiempo.CalculeElTiempoAMostrar(losSegundosRestantes);
            lblContador.Text = text + ":" + text2;
            if (AdministradorDeTiempo.HayCambioDeMinuto(losMinutosRestantes, losSegundosRestantes))
            {
                losMinutosRestantes = checked(losMinutosRestantes - 1);
                losSegundosRestantes = 60;
            }
            else if (AdministradorDeTiempo.SeAcaboElTiempo(losMinutosRestantes, losSegundosRestantes))
            {
                Contador.Stop();
                ResultadoDeFirma laRespuestaDelUsuario;
                if (ocurrioUnErrorAlFirmar)
                {
                    laRespuestaDelUsuario = GeneradorDeRespuestas.ConstruyaLaRespuestaConRechazo(elCodigoDeVerificacion, 1, laSolicitud.IdDeLaSolicitud);
                }
                else
                {
                    laRespuestaDelUsuario = GeneradorDeRespuestas.ConstruyaLaRespuestaConRechazo(elCodigoDeVerificacion, 3, laSolicitud.IdDeLaSolicitud);
                }

                RetorneLaRespuestaAlServicio(laRespuestaDelUsuario);
                ActualiceLaInterfazPorEstadoFinal("El tiempo para realizar la firma ha expirado. Operación cancelada.");
                btnRechazar.Enabled = false;
            }

            losSegundosRestantes = checked(losSegundosRestantes - 1);
        }
        catch (Exception ex)
        {
            Configuracion.SeguimientoDelCliente.Escriba("Ocurrió un error en el Contador", ex.ToString());
        }
    }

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
        rtbMensajeDeError.TabIndex = checked(elControl.TabIndex - 2);
        rtbMensajeDeError.SelectionAlignment = HorizontalAlignment.Center;
        rtbMensajeDeError.TabStop = true;
        rtbMensajeDeError.Focus();
    }

    private void ElimineElMensajeDeError()
    {
        rtbMensajeDeError.Text = string.Empty;
        rtbMensajeDeError.TabStop = false;
    }

    private void btnConfirmar_EnabledChanged(object? sender, EventArgs e)
    {
        if (!btnFirmar.Enabled)
        {
            btnFirmar.ForeColor = Color.White;
            btnFirmar.BackColor = Color.FromArgb(136, 136, 136);
        }
        else
        {
            btnFirmar.ForeColor = Color.White;
            btnFirmar.BackColor = Color.FromArgb(39, 64, 99);
        }
    }

    private void btnConfirmar_Paint(object? sender, PaintEventArgs e)
    {
        Button elBoton = (Button)sender;
        elBoton.Text = string.Empty;
        TextFormatFlags flags = TextFormatFlags.HorizontalCenter | TextFormatFlags.VerticalCenter;
        TextRenderer.DrawText(e.Graphics, "Firmar", elBoton.Font, e.ClipRectangle, Color.White, flags);
    }

    private void btnCodigo1_Click(object? sender, EventArgs e)
    {
        Font font = new Font("Arial", 28f, FontStyle.Bold, GraphicsUnit.Pixel, 0);
        txtPin.Enabled = true;
        txtPin.Focus();
        elCodigoDeVerificacion = btnCodigo1.Text;
        btnCodigo1.Font = font;
        btnCodigo1.ForeColor = Color.White;
        btnCodigo1.BackColor = Color.FromArgb(39, 64, 99);
        btnCodigo2.Font = font;
        btnCodigo2.ForeColor = Color.FromArgb(39, 64, 99);
        btnCodigo2.BackColor = Color.White;
        btnCodigo3.Font = font;
        btnCodigo3.ForeColor = Color.FromArgb(39, 64, 99);
        btnCodigo3.BackColor = Color.White;
    }

    private void btnCodigo2_Click(object? sender, EventArgs e)
    {
        Font font = new Font("Arial", 28f, FontStyle.Bold, GraphicsUnit.Pixel, 0);
        txtPin.Enabled = true;
        txtPin.Focus();
        elCodigoDeVerificacion = btnCodigo2.Text;
        btnCodigo2.Font = font;
        btnCodigo2.ForeColor = Color.White;
        btnCodigo2.BackColor = Color.FromArgb(39, 64, 99);
        btnCodigo1.Font = font;
        btnCodigo1.ForeColor = Color.FromArgb(39, 64, 99);
        btnCodigo1.BackColor = Color.White;
        btnCodigo3.Font = font;
        btnCodigo3.ForeColor = Color.FromArgb(39, 64, 99);
        btnCodigo3.BackColor = Color.White;
    }

    private void btnCodigo3_Click(object? sender, EventArgs e)
    {
        Font font = new Font("Arial", 28f, FontStyle.Bold, GraphicsUnit.Pixel, 0);
        txtPin.Enabled = true;
        txtPin.Focus();
        elCodigoDeVerificacion = btnCodigo3.Text;
        btnCodigo3.Font = font;
        btnCodigo3.ForeColor = Color.White;
        btnCodigo3.BackColor = Color.FromArgb(39, 64, 99);
        btnCodigo1.Font = font;
        btnCodigo1.ForeColor = Color.FromArgb(39, 64, 99);
        btnCodigo1.BackColor = Color.White;
        btnCodigo2.Font = font;
        btnCodigo2.ForeColor = Color.FromArgb(39, 64, 99);
        btnCodigo2.BackColor = Color.White;
    }

    private void btnContinuar_Click(object? sender, EventArgs e)
    {
        ActiveLosComponentesDeSolicitudDeFirma();
        MuestreLosControlesParaFirmar();
        CargueLaAdvertenciaVencimiento();
    }

    private void MuestreLosControlesParaFirmar()
    {
        btnContinuar.Visible = false;
        btnFirmar.Visible = true;
        pnlAdvertencia.Visible = false;
        rtbInstruccion.Enabled = true;
        lblAtencion.TabStop = false;
        lblAtencion.Enabled = false;
        lblAtencion.Visible = false;
    }

    private void btnContinuar_EnabledChanged(object sender, EventArgs e)
    {
        if (!btnContinuar.Enabled)
        {
            btnContinuar.ForeColor = Color.White;
            btnContinuar.BackColor = Color.FromArgb(136, 136, 136);
        }
        else
        {
            btnContinuar.ForeColor = Color.White;
            btnContinuar.BackColor = Color.FromArgb(39, 64, 99);
        }
    }

    private void DesactiveLosComponentesDeSolicitudDeFirma()
    {
        rtbInstruccion.Enabled = false;
        rtbMensajeDeError.Enabled = false;
        txtSeleccioneElCodigo.Enabled = false;
    }

    private void ActiveLosComponentesDeSolicitudDeFirma()
    {
        rtbInstruccion.Enabled = true;
        rtbMensajeDeError.Enabled = true;
        btnCerrar.Enabled = true;
        txtSeleccioneElCodigo.Enabled = true;
    }

    [DebuggerNonUserCode]
    protected override void Dispose(bool disposing)
    {
        try
        {
            if (disposing && components is not null)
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
        components = new Container();
        Contador = new Timer(components);
        Label2 = new Label();
        txtPin = new TextBox();
        btnFirmar = new BotonRedondeado();
        btnRechazar = new BotonRedondeado();
        btnCerrar = new BotonRedondeado();
        lblContador = new Label();
        pb_LogoEntidad = new PictureBox();
        rtbMensajeDeError = new RichTextBox();
        btnCodigo3 = new BotonRedondeado();
        btnCodigo2 = new BotonRedondeado();
        btnCodigo1 = new BotonRedondeado();
        pnlAdvertencia = new Panel();
        rtbAdvertencia = new RichTextBox();
        btnContinuar = new BotonRedondeado();
        pbBanner = new PictureBox();
        lblLineaPrincipal = new Label();
        txtSeleccioneElCodigo = new TextBox();
        lblAtencion = new Label();
        Label3 = new Label();
        txtAdventenciaVencimiento = new TextBox();
        rtbInstruccion = new RichTextBox();
        ((ISupportInitialize)pb_LogoEntidad).BeginInit();
        pnlAdvertencia.SuspendLayout();
        ((ISupportInitialize)pbBanner).BeginInit();
        SuspendLayout();
        Contador.Interval = 1000;
        Label2.AccessibleRole = AccessibleRole.None;
        Label2.AutoSize = true;
        Label2.BackColor = Color.White;
        Label2.Font = new Font("Arial", 16f, FontStyle.Regular, GraphicsUnit.Pixel);
        Label2.ForeColor = Color.FromArgb(39, 64, 99);
        Label2.Location = new Point(523, 94);
        Label2.Name = "Label2";
        Label2.Size = new Size(124, 18);
        Label2.TabIndex = 16;
        Label2.Text = "Tiempo restante:";
        txtPin.AccessibleDescription = "Digite el PIN de su tarjeta:";
        txtPin.AccessibleRole = AccessibleRole.None;
        txtPin.BackColor = Color.White;
        txtPin.Font = new Font("Calibri Light", 22f, FontStyle.Regular, GraphicsUnit.Pixel, 0);
        txtPin.ForeColor = Color.Black;
        txtPin.Location = new Point(205, 401);
        txtPin.MaxLength = 14;
        txtPin.Name = "txtPin";
        txtPin.PasswordChar = '●';
        txtPin.Size = new Size(300, 34);
        txtPin.TabIndex = 9;
        btnFirmar.BackColor = Color.FromArgb(39, 64, 99);
        btnFirmar.BackgroundColor = Color.FromArgb(39, 64, 99);
        btnFirmar.BorderColor = Color.PaleVioletRed;
        btnFirmar.BorderRadius = 12;
        btnFirmar.BorderSize = 0;
        btnFirmar.Enabled = false;
        btnFirmar.FlatAppearance.BorderSize = 0;
        btnFirmar.FlatStyle = FlatStyle.Flat;
        btnFirmar.Font = new Font("Arial", 18f, FontStyle.Regular, GraphicsUnit.Pixel, 0);
        btnFirmar.ForeColor = SystemColors.Window;
        btnFirmar.Location = new Point(205, 480);
        btnFirmar.Name = "btnFirmar";
        btnFirmar.Size = new Size(152, 38);
        btnFirmar.TabIndex = 12;
        btnFirmar.Text = "Firmar";
        btnFirmar.TextColor = SystemColors.Window;
        btnFirmar.UseVisualStyleBackColor = false;
        btnFirmar.Visible = false;
        btnRechazar.BackColor = Color.FromArgb(231, 55, 71);
        btnRechazar.BackgroundColor = Color.FromArgb(231, 55, 71);
        btnRechazar.BorderColor = Color.PaleVioletRed;
        btnRechazar.BorderRadius = 12;
        btnRechazar.BorderSize = 0;
        btnRechazar.FlatAppearance.BorderSize = 0;
        btnRechazar.FlatStyle = FlatStyle.Flat;
        btnRechazar.Font = new Font("Arial", 18f, FontStyle.Regular, GraphicsUnit.Pixel, 0);
        btnRechazar.ForeColor = SystemColors.Window;
        btnRechazar.Location = new Point(365, 480);
        btnRechazar.Name = "btnRechazar";
        btnRechazar.Size = new Size(152, 38);
        btnRechazar.TabIndex = 13;
        btnRechazar.Text = "Rechazar";
        btnRechazar.TextColor = SystemColors.Window;
        btnRechazar.UseVisualStyleBackColor = false;
        btnCerrar.BackColor = Color.FromArgb(231, 55, 71);
        btnCerrar.BackgroundColor = Color.FromArgb(231, 55, 71);
        btnCerrar.BorderColor = Color.PaleVioletRed;
        btnCerrar.BorderRadius = 12;
        btnCerrar.BorderSize = 0;
        btnCerrar.DialogResult = DialogResult.Cancel;
        btnCerrar.FlatAppearance.BorderSize = 0;
        btnCerrar.FlatStyle = FlatStyle.Flat;
        btnCerrar.Font = new Font("Arial", 18f, FontStyle.Regular, GraphicsUnit.Pixel, 0);
        btnCerrar.ForeColor = SystemColors.Window;
        btnCerrar.Location = new Point(365, 480);
        btnCerrar.Name = "btnCerrar";
        btnCerrar.Size = new Size(152, 38);
        btnCerrar.TabIndex = 14;
        btnCerrar.Text = "Cerrar";
        btnCerrar.TextColor = SystemColors.Window;
        btnCerrar.UseVisualStyleBackColor = false;
        btnCerrar.Visible = false;
        lblContador.AccessibleRole = AccessibleRole.None;
        lblContador.AutoSize = true;
        lblContador.BackColor = Color.White;
        lblContador.Font = new Font("Arial", 16f, FontStyle.Bold, GraphicsUnit.Pixel);
        lblContador.ForeColor = Color.FromArgb(231, 55, 71);
        lblContador.Location = new Point(646, 94);
        lblContador.Name = "lblContador";
        lblContador.Size = new Size(0, 19);
        lblContador.TabIndex = 15;
        pb_LogoEntidad.Location = new Point(267, 202);
        pb_LogoEntidad.Name = "pb_LogoEntidad";
        pb_LogoEntidad.Size = new Size(184, 84);
        pb_LogoEntidad.SizeMode = PictureBoxSizeMode.StretchImage;
        pb_LogoEntidad.TabIndex = 0;
        pb_LogoEntidad.TabStop = false;
        rtbMensajeDeError.AccessibleDescription = "Presione tab para continuar";
        rtbMensajeDeError.AccessibleRole = AccessibleRole.StaticText;
        rtbMensajeDeError.BackColor = Color.White;
        rtbMensajeDeError.BorderStyle = BorderStyle.None;
        rtbMensajeDeError.Font = new Font("Arial", 17f, FontStyle.Bold, GraphicsUnit.Pixel);
        rtbMensajeDeError.ForeColor = Color.FromArgb(231, 55, 71);
        rtbMensajeDeError.Location = new Point(20, 442);
        rtbMensajeDeError.Name = "rtbMensajeDeError";
        rtbMensajeDeError.ReadOnly = true;
        rtbMensajeDeError.Size = new Size(670, 40);
        rtbMensajeDeError.TabIndex = 10;
        rtbMensajeDeError.TabStop = false;
        rtbMensajeDeError.Text = "";
        btnCodigo3.BackColor = Color.White;
        btnCodigo3.BackgroundColor = Color.White;
        btnCodigo3.BorderColor = Color.FromArgb(39, 64, 99);
        btnCodigo3.BorderRadius = 12;
        btnCodigo3.BorderSize = 2;
        btnCodigo3.FlatAppearance.BorderSize = 0;
        btnCodigo3.FlatStyle = FlatStyle.Flat;
        btnCodigo3.Font = new Font("Arial", 28f, FontStyle.Bold, GraphicsUnit.Pixel);
        btnCodigo3.ForeColor = Color.FromArgb(39, 64, 99);
        btnCodigo3.Location = new Point(413, 311);
        btnCodigo3.Name = "btnCodigo3";
        btnCodigo3.Size = new Size(97, 58);
        btnCodigo3.TabIndex = 7;
        btnCodigo3.TextColor = Color.FromArgb(39, 64, 99);
        btnCodigo3.UseVisualStyleBackColor = false;
        btnCodigo2.BackColor = Color.White;
        btnCodigo2.BackgroundColor = Color.White;
        btnCodigo2.BorderColor = Color.FromArgb(39, 64, 99);
        btnCodigo2.BorderRadius = 12;
        btnCodigo2.BorderSize = 2;
        btnCodigo2.FlatAppearance.BorderSize = 0;
        btnCodigo2.FlatStyle = FlatStyle.Flat;
        btnCodigo2.Font = new Font("Arial", 28f, FontStyle.Bold, GraphicsUnit.Pixel);
        btnCodigo2.ForeColor = Color.FromArgb(39, 64, 99);
        btnCodigo2.Location = new Point(310, 311);
        btnCodigo2.Name = "btnCodigo2";
        btnCodigo2.Size = new Size(97, 58);
        btnCodigo2.TabIndex = 6;
        btnCodigo2.TextColor = Color.FromArgb(39, 64, 99);
        btnCodigo2.UseVisualStyleBackColor = false;
        btnCodigo1.BackColor = Color.White;
        btnCodigo1.BackgroundColor = Color.White;
        btnCodigo1.BorderColor = Color.FromArgb(39, 64, 99);
        btnCodigo1.BorderRadius = 12;
        btnCodigo1.BorderSize = 2;
        btnCodigo1.FlatAppearance.BorderSize = 0;
        btnCodigo1.FlatStyle = FlatStyle.Flat;
        btnCodigo1.Font = new Font("Arial", 28f, FontStyle.Bold, GraphicsUnit.Pixel);
        btnCodigo1.ForeColor = Color.FromArgb(39, 64, 99);
        btnCodigo1.Location = new Point(207, 311);
        btnCodigo1.Name = "btnCodigo1";
        btnCodigo1.Size = new Size(97, 58);
        btnCodigo1.TabIndex = 5;
        btnCodigo1.TextColor = Color.FromArgb(39, 64, 99);
        btnCodigo1.UseVisualStyleBackColor = false;
        pnlAdvertencia.Controls.Add(rtbAdvertencia);
        pnlAdvertencia.Location = new Point(20, 122);
        pnlAdvertencia.Margin = new Padding(2);
        pnlAdvertencia.Name = "pnlAdvertencia";
        pnlAdvertencia.Size = new Size(670, 357);
        pnlAdvertencia.TabIndex = 1;
        rtbAdvertencia.AccessibleDescription = "";
        rtbAdvertencia.AccessibleRole = AccessibleRole.StaticText;
        rtbAdvertencia.BackColor = Color.White;
        rtbAdvertencia.BorderStyle = BorderStyle.None;
        rtbAdvertencia.Cursor = Cursors.IBeam;
        rtbAdvertencia.Dock = DockStyle.Fill;
        rtbAdvertencia.Font = new Font("Arial", 8.25f, FontStyle.Regular, GraphicsUnit.Point, 0);
        rtbAdvertencia.ForeColor = Color.FromArgb(39, 64, 99);
        rtbAdvertencia.ImeMode = ImeMode.NoControl;
        rtbAdvertencia.Location = new Point(0, 0);
        rtbAdvertencia.Name = "rtbAdvertencia";
        rtbAdvertencia.ReadOnly = true;
        rtbAdvertencia.Size = new Size(670, 357);
        rtbAdvertencia.TabIndex = 0;
        rtbAdvertencia.Text = "";
        btnContinuar.BackColor = Color.FromArgb(39, 64, 99);
        btnContinuar.BackgroundColor = Color.FromArgb(39, 64, 99);
        btnContinuar.BorderColor = Color.PaleVioletRed;
        btnContinuar.BorderRadius = 12;
        btnContinuar.BorderSize = 0;
        btnContinuar.FlatAppearance.BorderSize = 0;
        btnContinuar.FlatStyle = FlatStyle.Flat;
        btnContinuar.Font = new Font("Arial", 18f, FontStyle.Regular, GraphicsUnit.Pixel, 0);
        btnContinuar.ForeColor = SystemColors.Window;
        btnContinuar.Location = new Point(205, 480);
        btnContinuar.Name = "btnContinuar";
        btnContinuar.Size = new Size(152, 38);
        btnContinuar.TabIndex = 11;
        btnContinuar.Text = "Continuar";
        btnContinuar.TextColor = SystemColors.Window;
        btnContinuar.UseVisualStyleBackColor = false;
        pbBanner.BackColor = Color.Transparent;
        pbBanner.Image = My.Resources.Resources.Banner_710x97_;
        pbBanner.Location = new Point(1, 1);
        pbBanner.Name = "pbBanner";
        pbBanner.Size = new Size(710, 97);
        pbBanner.SizeMode = PictureBoxSizeMode.StretchImage;
        pbBanner.TabIndex = 24;
        pbBanner.TabStop = false;
        lblLineaPrincipal.BackColor = Color.FromArgb(39, 64, 99);
        lblLineaPrincipal.BorderStyle = BorderStyle.Fixed3D;
        lblLineaPrincipal.Location = new Point(20, 118);
        lblLineaPrincipal.Name = "lblLineaPrincipal";
        lblLineaPrincipal.Size = new Size(670, 1);
        lblLineaPrincipal.TabIndex = 3;
        txtSeleccioneElCodigo.AccessibleRole = AccessibleRole.None;
        txtSeleccioneElCodigo.BackColor = Color.White;
        txtSeleccioneElCodigo.BorderStyle = BorderStyle.None;
        txtSeleccioneElCodigo.Font = new Font("Arial", 18f, FontStyle.Regular, GraphicsUnit.Pixel);
        txtSeleccioneElCodigo.ForeColor = Color.FromArgb(39, 64, 99);
        txtSeleccioneElCodigo.Location = new Point(157, 285);
        txtSeleccioneElCodigo.Multiline = true;
        txtSeleccioneElCodigo.Name = "txtSeleccioneElCodigo";
        txtSeleccioneElCodigo.ReadOnly = true;
        txtSeleccioneElCodigo.Size = new Size(402, 21);
        txtSeleccioneElCodigo.TabIndex = 4;
        txtSeleccioneElCodigo.Text = "Seleccione el código que aparece en su pantalla:";
        lblAtencion.AccessibleRole = AccessibleRole.None;
        lblAtencion.AutoSize = true;
        lblAtencion.BackColor = Color.White;
        lblAtencion.Font = new Font("Arial", 16f, FontStyle.Bold, GraphicsUnit.Pixel);
        lblAtencion.ForeColor = Color.FromArgb(231, 55, 71);
        lblAtencion.Location = new Point(20, 93);
        lblAtencion.Name = "lblAtencion";
        lblAtencion.Size = new Size(92, 19);
        lblAtencion.TabIndex = 1;
        lblAtencion.Text = "ATENCIÓN";
        Label3.AccessibleRole = AccessibleRole.None;
        Label3.AutoSize = true;
        Label3.BackColor = Color.White;
        Label3.Font = new Font("Arial", 18f, FontStyle.Regular, GraphicsUnit.Pixel);
        Label3.ForeColor = Color.FromArgb(39, 64, 99);
        Label3.Location = new Point(249, 372);
        Label3.Name = "Label3";
        Label3.Size = new Size(218, 21);
        Label3.TabIndex = 8;
        Label3.Text = "Digite el PIN de su tarjeta:";
        txtAdventenciaVencimiento.AccessibleDescription = "Presione tab para continuar";
        txtAdventenciaVencimiento.AccessibleRole = AccessibleRole.StaticText;
        txtAdventenciaVencimiento.BackColor = Color.White;
        txtAdventenciaVencimiento.BorderStyle = BorderStyle.None;
        txtAdventenciaVencimiento.Font = new Font("Arial", 16f, FontStyle.Bold, GraphicsUnit.Pixel);
        txtAdventenciaVencimiento.ForeColor = Color.Red;
        txtAdventenciaVencimiento.Location = new Point(13, 94);
        txtAdventenciaVencimiento.Multiline = true;
        txtAdventenciaVencimiento.Name = "txtAdventenciaVencimiento";
        txtAdventenciaVencimiento.ReadOnly = true;
        txtAdventenciaVencimiento.Size = new Size(497, 20);
        txtAdventenciaVencimiento.TabIndex = 0;
        txtAdventenciaVencimiento.Visible = false;
        rtbInstruccion.AccessibleRole = AccessibleRole.None;
        rtbInstruccion.BackColor = Color.White;
        rtbInstruccion.BorderStyle = BorderStyle.None;
        rtbInstruccion.Cursor = Cursors.IBeam;
        rtbInstruccion.Font = new Font("Arial", 8.25f, FontStyle.Regular, GraphicsUnit.Point, 0);
        rtbInstruccion.ForeColor = Color.FromArgb(39, 64, 99);
        rtbInstruccion.ImeMode = ImeMode.NoControl;
        rtbInstruccion.Location = new Point(20, 125);
        rtbInstruccion.Name = "rtbInstruccion";
        rtbInstruccion.ReadOnly = true;
        rtbInstruccion.Size = new Size(670, 79);
        rtbInstruccion.TabIndex = 2;
        rtbInstruccion.Text = "";
        AutoScaleDimensions = new SizeF(6f, 13f);
        AutoScaleMode = AutoScaleMode.Font;
        BackColor = Color.White;
        base.BackgroundImageLayout = ImageLayout.Stretch;
        base.CancelButton = btnCerrar;
        ClientSize = new Size(710, 530);
        Controls.Add(lblAtencion);
        Controls.Add(txtAdventenciaVencimiento);
        Controls.Add(pnlAdvertencia);
        Controls.Add(lblLineaPrincipal);
        Controls.Add(btnCodigo3);
        Controls.Add(btnCodigo2);
        Controls.Add(btnContinuar);
        Controls.Add(btnCodigo1);
        Controls.Add(rtbMensajeDeError);
        Controls.Add(lblContador);
        Controls.Add(btnRechazar);
        Controls.Add(txtPin);
        Controls.Add(btnFirmar);
        Controls.Add(Label2);
        Controls.Add(pb_LogoEntidad);
        Controls.Add(btnCerrar);
        Controls.Add(pbBanner);
        Controls.Add(txtSeleccioneElCodigo);
        Controls.Add(Label3);
        Controls.Add(rtbInstruccion);
        Margin = new Padding(4);
        MaximumSize = new Size(710, 530);
        this.MinimumSize = new Size(710, 530);
        Name = "SolicitanteDeAutenticacion";
        StartPosition = FormStartPosition.Manual;
        Text = "Agente GAUDI - Solicitud de autenticación";
        base.TopMost = true;
        ((ISupportInitialize)pb_LogoEntidad).EndInit();
        pnlAdvertencia.ResumeLayout(false);
        ((ISupportInitialize)pbBanner).EndInit();
        ResumeLayout(false);
        PerformLayout();
    }
}
