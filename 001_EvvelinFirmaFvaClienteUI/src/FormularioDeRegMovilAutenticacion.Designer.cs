using System;
using System.Drawing;
using System.Windows.Forms;
using Microsoft.VisualBasic;

namespace Evvelin.Firma.Fva.Cliente.UI;

[global::Microsoft.VisualBasic.CompilerServices.DesignerGenerated()]
public class FormularioDeRegMovilAutenticacion : FormularioBase, Comun.IFormulario
{
    private BotonRedondeado _btnCerrar;
    private BotonRedondeado _btnFirmar;
    private BotonRedondeado _btnRechazar;
    private System.Windows.Forms.Timer _Contador;
    private System.Windows.Forms.TextBox _txtPin;
    private System.Windows.Forms.RichTextBox _rtbInstruccion;
    private System.Windows.Forms.Label _Label3;
    private System.Windows.Forms.RichTextBox _rtbMensajeDeError;
    private System.Windows.Forms.PictureBox _PictureBox1;
    private System.Windows.Forms.Label _lblLineaPrincipal;
    private System.Windows.Forms.Label _lblAyudaTitulo;
    private System.Windows.Forms.RichTextBox _rtbContador;
    private System.Windows.Forms.TextBox _TextBox1;
    private bool debeHabilitarElBoton;
    private RegistrarMovil.Coordinador elCoordinador;
    private int losMinutosRestantes;
    private int losSegundosRestantes;
    private string elHashAFirmar;
    private int elIdSolicitud;
    private bool ocurrioUnErrorAlFirmar;
    private System.ComponentModel.IContainer components;

    internal virtual System.Windows.Forms.Timer Contador
    {
        get => _Contador;
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
        set
        {
            System.EventHandler value2 = Contador_Tick;
            System.Windows.Forms.Timer contador = _Contador;
            if (contador is not null)
            {
                contador.Tick -= value2;
            }
            _Contador = value;
            contador = _Contador;
            if (contador is not null)
            {
                contador.Tick += value2;
            }
        }
    }

    internal virtual System.Windows.Forms.Label Label3
    {
        get => _Label3;
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
        set
        {
            _Label3 = value;
        }
    }

    internal virtual System.Windows.Forms.TextBox txtPin
    {
        get => _txtPin;
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
        set
        {
            System.EventHandler value2 = txtPin_TextChanged;
            System.Windows.Forms.KeyPressEventHandler value3 = txtPin_KeyPress;
            System.Windows.Forms.TextBox textBox = _txtPin;
            if (textBox is not null)
            {
                textBox.TextChanged -= value2;
                textBox.KeyPress -= value3;
            }
            _txtPin = value;
            textBox = _txtPin;
            if (textBox is not null)
            {
                textBox.TextChanged += value2;
                textBox.KeyPress += value3;
            }
        }
    }

    internal virtual System.Windows.Forms.RichTextBox rtbInstruccion
    {
        get => _rtbInstruccion;
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
        set
        {
            System.Windows.Forms.LinkClickedEventHandler value2 = rtbInstruccion_LinkClicked;
            System.Windows.Forms.RichTextBox richTextBox = _rtbInstruccion;
            if (richTextBox is not null)
            {
                richTextBox.LinkClicked -= value2;
            }
            _rtbInstruccion = value;
            richTextBox = _rtbInstruccion;
            if (richTextBox is not null)
            {
                richTextBox.LinkClicked += value2;
            }
        }
    }

    internal virtual System.Windows.Forms.RichTextBox rtbMensajeDeError
    {
        get => _rtbMensajeDeError;
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
        set
        {
            _rtbMensajeDeError = value;
        }
    }

    internal virtual System.Windows.Forms.PictureBox PictureBox1
    {
        get => _PictureBox1;
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
        set
        {
            _PictureBox1 = value;
        }
    }

    internal virtual System.Windows.Forms.Label lblLineaPrincipal
    {
        get => _lblLineaPrincipal;
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
        set
        {
            _lblLineaPrincipal = value;
        }
    }

    internal virtual System.Windows.Forms.Label lblAyudaTitulo
    {
        get => _lblAyudaTitulo;
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
        set
        {
            _lblAyudaTitulo = value;
        }
    }

    internal virtual BotonRedondeado btnFirmar
    {
        get => _btnFirmar;
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
        set
        {
            System.EventHandler value2 = btnFirmar_Click;
            System.EventHandler value3 = btnFirmar_EnabledChanged;
            System.Windows.Forms.PaintEventHandler value4 = btnFirmar_Paint;
            BotonRedondeado botonRedondeado = _btnFirmar;
            if (botonRedondeado is not null)
            {
                botonRedondeado.Click -= value2;
                botonRedondeado.EnabledChanged -= value3;
                botonRedondeado.Paint -= value4;
            }
            _btnFirmar = value;
            botonRedondeado = _btnFirmar;
            if (botonRedondeado is not null)
            {
                botonRedondeado.Click += value2;
                botonRedondeado.EnabledChanged += value3;
                botonRedondeado.Paint += value4;
            }
        }
    }

    internal virtual BotonRedondeado btnRechazar
    {
        get => _btnRechazar;
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
        set
        {
            System.EventHandler value2 = btnRechazar_Click;
            BotonRedondeado botonRedondeado = _btnRechazar;
            if (botonRedondeado is not null)
            {
                botonRedondeado.Click -= value2;
            }
            _btnRechazar = value;
            botonRedondeado = _btnRechazar;
            if (botonRedondeado is not null)
            {
                botonRedondeado.Click += value2;
            }
        }
    }

    internal virtual BotonRedondeado btnCerrar
    {
        get => _btnCerrar;
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
        set
        {
            System.EventHandler value2 = btnCerrar_Click;
            BotonRedondeado botonRedondeado = _btnCerrar;
            if (botonRedondeado is not null)
            {
                botonRedondeado.Click -= value2;
            }
            _btnCerrar = value;
            botonRedondeado = _btnCerrar;
            if (botonRedondeado is not null)
            {
                botonRedondeado.Click += value2;
            }
        }
    }

    internal virtual System.Windows.Forms.RichTextBox rtbContador
    {
        get => _rtbContador;
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
        set
        {
            _rtbContador = value;
        }
    }

    internal virtual System.Windows.Forms.TextBox TextBox1
    {
        get => _TextBox1;
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
        set
        {
            _TextBox1 = value;
        }
    }

    public FormularioDeRegMovilAutenticacion()
    {
        Load += FormularioDeRegMovilAutenticacion_Load;
        Closing += (sender, e) => Formulario_Closing(sender, (FormClosingEventArgs) e);
        InitializeComponent();
        elCoordinador = new RegistrarMovil.Coordinador();
        elIdSolicitud = 0;
        debeHabilitarElBoton = true;
    }

    public FormularioDeRegMovilAutenticacion(RegistrarMovil.RespuestaRegistroMovil.RespuestaAlSolicitar laRespuestaAlSolicitar)
    {
        Load += FormularioDeRegMovilAutenticacion_Load;
        Closing += (sender, e) => Formulario_Closing(sender, (FormClosingEventArgs) e);
        InitializeComponent();
        elCoordinador = new RegistrarMovil.Coordinador();
        losMinutosRestantes = checked((int) Math.Floor(laRespuestaAlSolicitar.TiempoMaximoDeFirma % 3600 / 60.0));
        losSegundosRestantes = laRespuestaAlSolicitar.TiempoMaximoDeFirma % 3600 % 60;
        elHashAFirmar = laRespuestaAlSolicitar.HashAFirmar;
        elIdSolicitud = laRespuestaAlSolicitar.IdSolicitud;
        debeHabilitarElBoton = true;
        Text = $"Agente GAUDI - Solicitud de autenticación - {Sesion.Instancia.NombreDelSuscriptor}, Usted cuenta con 2 minutos para realizar esta acción";
    }

    public void Cierrese()
    {
        if (InvokeRequired)
        {
            Invoke(new Action(() => { Close(); Dispose(); }));
            return;
        }
        Close();
        Dispose();
    }

    private void FormularioDeRegMovilAutenticacion_Load(object sender, EventArgs e)
    {
        if (elIdSolicitud == 0)
        {
            CargueElErrorAlIntentarAutenticar();
            txtPin.Enabled = false;
            btnFirmar.Enabled = false;
            btnRechazar.Visible = false;
            btnCerrar.Visible = true;
            rtbInstruccion.TabStop = false;
        }
        else
        {
            CargueLaInstruccion();
            txtPin.Enabled = true;
            txtPin.Select();
            Contador.Start();
        }
    }

    private Evvelin.Firma.Fva.Cliente.UI.RegistrarMovil.RespuestaRegistroMovil.RespuestaAlCompletar CompleteLaAutenticacion(Comun.Opciones.DatosParaCompletarFirma losDatos)
    {
        return elCoordinador.CompleteLaAutenticacion(losDatos);
    }

    private void CargueLaInstruccion()
    {
        var negrilla = new Font("Arial", 18f, FontStyle.Bold, GraphicsUnit.Pixel, 0);
        rtbInstruccion.Text = "";
        rtbInstruccion.SelectionFont = negrilla;
        rtbInstruccion.AppendText(Sesion.Instancia.NombreDelSuscriptor);
        rtbInstruccion.SelectionAlignment = HorizontalAlignment.Center;
        rtbInstruccion.ForeColor = Sesion.Instancia.ColorPrimerPlano;
    }

    private void CargueElErrorAlIntentarAutenticar()
    {
        var normal = new Font("Arial", 16f, FontStyle.Regular, GraphicsUnit.Pixel, 0);
        rtbInstruccion.Text = "";
        rtbInstruccion.SelectionColor = Color.Red;
        rtbInstruccion.SelectionFont = normal;
        rtbInstruccion.AppendText("No es posible registrar el dispositivo móvil, por favor intente de nuevo. Si el problema persiste, contacte al Centro de Soporte de Firma Digital al teléfono +506 5550 0000 o al siguiente enlace: https://ayuda.example");
        rtbInstruccion.Select();
    }

    private void btnFirmar_Click(object sender, EventArgs e)
    {
        txtPin.Enabled = false;
        btnFirmar.Enabled = false;
        Cursor = Cursors.WaitCursor;
        FirmadorDigital nuevoFirmadorDigital = new FirmadorDigital();
        RespuestaDeLaFirma respuestaDeLaFirma = nuevoFirmadorDigital.FirmeElHashSinSolicitarElPin(elHashAFirmar, txtPin.Text);
        ManejeLaRespuestaDelFirmador(respuestaDeLaFirma);
        Cursor = Cursors.Default;
    }

    private void ManejeLaRespuestaDelFirmador(RespuestaDeLaFirma laRespuestaDeLaFirma)
    {
        switch (laRespuestaDeLaFirma.CodigoDeError)
        {
            case Comun.CodigoDeError.PinIncorrecto:
                {
                    ManejeLaRespuestaPorPinIncorrecto(laRespuestaDeLaFirma);
                    break;
                }

            case Comun.CodigoDeError.PinBloqueado:
                {
                    ActualiceLaInterfazPorEstadoFinal("El PIN parece estar bloqueado. Reinserte la tarjeta e intente nuevamente. " + "Si el problema persiste, solicite una cita en la oficina de su preferencia.");
                    Comun.Opciones.DatosParaCompletarFirma losDatos = Tray.Opciones.RegistroMovil.Mapeador.MapeeLosDatosParaCompletarLaSolicitudConError(3, elIdSolicitud);
                    CompleteLaAutenticacion(losDatos);
                    break;
                }

            case Comun.CodigoDeError.ProblemasAlFirmar:
                {
                    ocurrioUnErrorAlFirmar = true;
                    txtPin.Enabled = true;
                    btnFirmar.Enabled = true;
                    ComunicadorDeMensajes.ComuniqueElMensajeDeErrorConSoporte(ConstructorDeMensajes.ObtengaElMensajeErrorAlFirmar(), "Error al firmar");
                    break;
                }

            default:
                {
                    Contador.Stop();
                    Comun.Opciones.DatosParaCompletarFirma losDatos = Tray.Opciones.RegistroMovil.Mapeador.MapeeLosDatosParaCompletarLaSolicitudSinError(laRespuestaDeLaFirma.HashFirmado, elIdSolicitud);
                    Evvelin.Firma.Fva.Cliente.UI.RegistrarMovil.RespuestaRegistroMovil.RespuestaAlCompletar laRespuestaAlCompletar = CompleteLaAutenticacion(losDatos);
                    if (laRespuestaAlCompletar.FueExitosa)
                    {
                        Tray.Opciones.Mapeador.MapeeLosDatosDelTokenDeDerivacion(laRespuestaAlCompletar.Token, laRespuestaAlCompletar.FechaExpiracionDelToken);
                        debeHabilitarElBoton = false;
                        Close();
                        Dispose();
                        var elFormularioDelCargue = new FormularioDeRegMovilCargaDeDispositivos();
                        elFormularioDelCargue.ShowDialog();
                    }
                    else
                    {
                        CargueElErrorAlIntentarAutenticar();
                        txtPin.Enabled = false;
                        btnFirmar.Enabled = false;
                        btnRechazar.Visible = false;
                        btnCerrar.Visible = true;
                        rtbInstruccion.TabStop = false;
                    }

                    break;
                }
        }
    }

    private void ManejeLaRespuestaPorPinIncorrecto(RespuestaDeLaFirma laRespuestaDeLaFirma)
    {
        if (!Information.IsNothing(laRespuestaDeLaFirma.CantidadDeIntentosRestantes))
        {
            MuestreMensajeDeErrorDespuesIrAlPin($"PIN de tarjeta incorrecto. Número de intentos restantes: {laRespuestaDeLaFirma.CantidadDeIntentosRestantes}");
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

    private void btnRechazar_Click(object sender, EventArgs e)
    {
        try
        {
            btnRechazar.Enabled = false;
            Contador.Stop();
            Comun.Opciones.DatosParaCompletarFirma losDatos;
            if (ocurrioUnErrorAlFirmar)
            {
                // El usuario decidió dar clic en el botón rechazar porque tuvo un error interno al firmar
                losDatos = Tray.Opciones.RegistroMovil.Mapeador.MapeeLosDatosParaCompletarLaSolicitudConError(5, elIdSolicitud);
            }
            else
            {
                // El usuario decidió dar clic en el botón rechazar
                losDatos = Tray.Opciones.RegistroMovil.Mapeador.MapeeLosDatosParaCompletarLaSolicitudConError(2, elIdSolicitud);
            }

            CompleteLaAutenticacion(losDatos);
            Close();
            Dispose();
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
        Dispose();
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
            btnFirmar.Enabled = false;
    }

    private void txtPin_KeyPress(object sender, KeyPressEventArgs e)
    {
        if (e.KeyChar == Convert.ToChar(13))
        {
            btnFirmar.PerformClick();
        }
        else
            ElimineElMensajeDeError();
    }

    private void GenereLaAccesibilidadDelTiempo(string losMinutosAMostrar, string losSegundosAMostrar)
    {
        string elAudioDelTiempoRestante;
        int losMinutos;
        int losSegundos;
        elAudioDelTiempoRestante = "";
        losMinutos = Convert.ToInt32(losMinutosAMostrar);
        losSegundos = Convert.ToInt32(losSegundosAMostrar);
        if (losMinutos >= 1)
        {
            elAudioDelTiempoRestante = $"un minuto y {losSegundosAMostrar} segudos";
        }
        else if (losMinutos < 1 & losSegundos > 1)
        {
            elAudioDelTiempoRestante = $"{losSegundosAMostrar} segudos";
        }
        else if (losMinutos < 1 & losSegundos == 1)
        {
            elAudioDelTiempoRestante = "un segudo";
        }
        else if (losMinutos < 1 & losSegundos < 1)
        {
            elAudioDelTiempoRestante = "El tiempo ha finalizado";
        }

        rtbContador.AccessibleName = elAudioDelTiempoRestante;
        rtbContador.AccessibleDescription = "";
    }

    private void Contador_Tick(object sender, EventArgs e)
    {
        try
        {
            string losMinutosAMostrar = AdministradorDeTiempo.CalculeElTiempoAMostrar(losMinutosRestantes);
            string losSegundosAMostrar = AdministradorDeTiempo.CalculeElTiempoAMostrar(losSegundosRestantes);
            rtbContador.Text = "";
            rtbContador.AppendText($"{losMinutosAMostrar} : {losSegundosAMostrar}");
            GenereLaAccesibilidadDelTiempo(losMinutosAMostrar, losSegundosAMostrar);
            if (AdministradorDeTiempo.HayCambioDeMinuto(losMinutosRestantes, losSegundosRestantes))
            {
                losMinutosRestantes = checked(losMinutosRestantes - 1);
                losSegundosRestantes = 60;
            }
            else if (AdministradorDeTiempo.SeAcaboElTiempo(losMinutosRestantes, losSegundosRestantes))
            {
                Contador.Stop();
                Comun.Opciones.DatosParaCompletarFirma losDatos;
                if (ocurrioUnErrorAlFirmar)
                {
                    // El firmador generó un error interno pero pasaron 2 minutos y se debe completar la autenticación
                    losDatos = Tray.Opciones.RegistroMovil.Mapeador.MapeeLosDatosParaCompletarLaSolicitudConError(5, elIdSolicitud);
                }
                else
                {
                    // El usuario no hizo ninguna acción, solo pasaron 2 minutos y se debe completar la autenticación
                    losDatos = Tray.Opciones.RegistroMovil.Mapeador.MapeeLosDatosParaCompletarLaSolicitudConError(4, elIdSolicitud);
                }

                CompleteLaAutenticacion(losDatos);
                ActualiceLaInterfazPorEstadoFinal("El tiempo para realizar la firma ha expirado. Operación cancelada.");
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

    private void btnFirmar_EnabledChanged(object sender, EventArgs e)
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

    private void btnFirmar_Paint(object sender, PaintEventArgs e)
    {
        var boton = (Button) sender;
        boton.Text = string.Empty;
        var elFormato = TextFormatFlags.VerticalCenter | TextFormatFlags.HorizontalCenter;
        TextRenderer.DrawText(e.Graphics, "Firmar", boton.Font, e.ClipRectangle, Color.White, elFormato);
    }

    private void rtbInstruccion_LinkClicked(object sender, LinkClickedEventArgs e)
    {
        NavegadorWeb.IngreseALaPaginaDeSoporte();
    }

    private void Formulario_Closing(object sender, FormClosingEventArgs e)
    {
        if (debeHabilitarElBoton)
        {
            if (Sesion.Instancia.Estado == Comun.EstadoDeConexion.Conectado)
            {
                FormularioConsola.laInstancia.HabiliteElBotonRegistroMovil();
            }
            else
                FormularioConsola.laInstancia.DeshabiliteElBotonRegistroMovil();
        }
    }

    [System.Diagnostics.DebuggerNonUserCode]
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

    [System.Diagnostics.DebuggerStepThrough]
    private void InitializeComponent()
    {
        components = new System.ComponentModel.Container();
        Contador = new System.Windows.Forms.Timer(components);
        Label3 = new Label();
        txtPin = new TextBox();
        btnFirmar = new BotonRedondeado();
        btnRechazar = new BotonRedondeado();
        rtbInstruccion = new RichTextBox();
        rtbMensajeDeError = new RichTextBox();
        PictureBox1 = new PictureBox();
        btnCerrar = new BotonRedondeado();
        lblLineaPrincipal = new Label();
        lblAyudaTitulo = new Label();
        rtbContador = new RichTextBox();
        TextBox1 = new TextBox();
        ((System.ComponentModel.ISupportInitialize) PictureBox1).BeginInit();
        SuspendLayout();
        //
        // Contador
        //
        Contador.Interval = 1000;
        //
        // Label3
        //
        Label3.AutoSize = true;
        Label3.BackColor = Color.Transparent;
        Label3.Font = new Font("Arial", 12f);
        Label3.ForeColor = Color.FromArgb(39, 64, 99);
        Label3.Location = new Point(151, 203);
        Label3.Name = "Label3";
        Label3.Size = new Size(188, 18);
        Label3.TabIndex = 5;
        Label3.Text = "Digite el PIN de su tarjeta:";
        //
        // txtPin
        //
        txtPin.BackColor = Color.White;
        txtPin.Font = new Font("Calibri Light", 18f, FontStyle.Regular, GraphicsUnit.Pixel, 0);
        txtPin.ForeColor = Color.Black;
        txtPin.Location = new Point(153, 227);
        txtPin.MaxLength = 14;
        txtPin.Name = "txtPin";
        txtPin.PasswordChar = '●';
        txtPin.Size = new Size(184, 29);
        txtPin.TabIndex = 6;
        //
        // btnFirmar
        //
        btnFirmar.AccessibleName = "Botón Firmar";
        btnFirmar.AccessibleRole = AccessibleRole.None;
        btnFirmar.BackColor = Color.FromArgb(39, 64, 99);
        btnFirmar.BackgroundColor = Color.FromArgb(39, 64, 99);
        btnFirmar.BorderColor = Color.PaleVioletRed;
        btnFirmar.BorderRadius = 12;
        btnFirmar.BorderSize = 0;
        btnFirmar.Enabled = false;
        btnFirmar.FlatAppearance.BorderSize = 0;
        btnFirmar.FlatStyle = FlatStyle.Flat;
        btnFirmar.Font = new Font("Arial", 11f);
        btnFirmar.ForeColor = SystemColors.Window;
        btnFirmar.Location = new Point(129, 350);
        btnFirmar.Name = "btnFirmar";
        btnFirmar.Size = new Size(112, 34);
        btnFirmar.TabIndex = 8;
        btnFirmar.Text = "Firmar";
        btnFirmar.TextColor = SystemColors.Window;
        btnFirmar.UseVisualStyleBackColor = false;
        //
        // btnRechazar
        //
        btnRechazar.AccessibleName = "Botón Rechazar";
        btnRechazar.AccessibleRole = AccessibleRole.None;
        btnRechazar.BackColor = Color.FromArgb(231, 55, 71);
        btnRechazar.BackgroundColor = Color.FromArgb(231, 55, 71);
        btnRechazar.BorderColor = Color.PaleVioletRed;
        btnRechazar.BorderRadius = 12;
        btnRechazar.BorderSize = 0;
        btnRechazar.FlatAppearance.BorderSize = 0;
        btnRechazar.FlatStyle = FlatStyle.Flat;
        btnRechazar.Font = new Font("Arial", 11f);
        btnRechazar.ForeColor = SystemColors.Window;
        btnRechazar.Location = new Point(253, 350);
        btnRechazar.Name = "btnRechazar";
        btnRechazar.Size = new Size(112, 34);
        btnRechazar.TabIndex = 9;
        btnRechazar.Text = "Rechazar";
        btnRechazar.TextColor = SystemColors.Window;
        btnRechazar.UseVisualStyleBackColor = false;
        //
        // rtbInstruccion
        //
        rtbInstruccion.AccessibleRole = AccessibleRole.StaticText;
        rtbInstruccion.BackColor = Color.White;
        rtbInstruccion.BorderStyle = BorderStyle.None;
        rtbInstruccion.Cursor = Cursors.IBeam;
        rtbInstruccion.ImeMode = ImeMode.NoControl;
        rtbInstruccion.Location = new Point(30, 91);
        rtbInstruccion.Name = "rtbInstruccion";
        rtbInstruccion.ReadOnly = true;
        rtbInstruccion.Size = new Size(430, 96);
        rtbInstruccion.TabIndex = 4;
        rtbInstruccion.Text = "";
        //
        // rtbMensajeDeError
        //
        rtbMensajeDeError.AccessibleDescription = "Presione tab para continuar";
        rtbMensajeDeError.AccessibleRole = AccessibleRole.StaticText;
        rtbMensajeDeError.BackColor = Color.White;
        rtbMensajeDeError.BorderStyle = BorderStyle.None;
        rtbMensajeDeError.Font = new Font("Arial", 15f, FontStyle.Regular, GraphicsUnit.Pixel);
        rtbMensajeDeError.ForeColor = Color.FromArgb(206, 0, 0);
        rtbMensajeDeError.Location = new Point(30, 266);
        rtbMensajeDeError.Name = "rtbMensajeDeError";
        rtbMensajeDeError.ReadOnly = true;
        rtbMensajeDeError.Size = new Size(430, 60);
        rtbMensajeDeError.TabIndex = 7;
        rtbMensajeDeError.TabStop = false;
        rtbMensajeDeError.Text = "";
        //
        // PictureBox1
        //
        PictureBox1.Image = My.Resources.Resources.logo_firma_digital;
        PictureBox1.Location = new Point(430, 20);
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
        btnCerrar.Font = new Font("Arial", 11f);
        btnCerrar.ForeColor = SystemColors.Window;
        btnCerrar.Location = new Point(253, 350);
        btnCerrar.Name = "btnCerrar";
        btnCerrar.Size = new Size(112, 34);
        btnCerrar.TabIndex = 3;
        btnCerrar.Text = "Cerrar";
        btnCerrar.TextColor = SystemColors.Window;
        btnCerrar.UseVisualStyleBackColor = false;
        btnCerrar.Visible = false;
        //
        // lblLineaPrincipal
        //
        lblLineaPrincipal.BackColor = Color.FromArgb(39, 64, 99);
        lblLineaPrincipal.BorderStyle = BorderStyle.Fixed3D;
        lblLineaPrincipal.Location = new Point(30, 60);
        lblLineaPrincipal.Margin = new Padding(2, 0, 2, 0);
        lblLineaPrincipal.Name = "lblLineaPrincipal";
        lblLineaPrincipal.Size = new Size(430, 1);
        lblLineaPrincipal.TabIndex = 1;
        //
        // lblAyudaTitulo
        //
        lblAyudaTitulo.AutoSize = true;
        lblAyudaTitulo.Font = new Font("Arial", 18f, FontStyle.Regular, GraphicsUnit.Point, 0);
        lblAyudaTitulo.ForeColor = Color.FromArgb(39, 64, 99);
        lblAyudaTitulo.Location = new Point(30, 30);
        lblAyudaTitulo.Margin = new Padding(2, 0, 2, 0);
        lblAyudaTitulo.Name = "lblAyudaTitulo";
        lblAyudaTitulo.Size = new Size(287, 27);
        lblAyudaTitulo.TabIndex = 0;
        lblAyudaTitulo.Text = "Solicitud de autenticación";
        //
        // rtbContador
        //
        rtbContador.AccessibleRole = AccessibleRole.None;
        rtbContador.BackColor = SystemColors.ButtonHighlight;
        rtbContador.BorderStyle = BorderStyle.None;
        rtbContador.Font = new Font("Arial", 11.25f);
        rtbContador.ForeColor = Color.FromArgb(231, 55, 71);
        rtbContador.Location = new Point(153, 64);
        rtbContador.Name = "rtbContador";
        rtbContador.ReadOnly = true;
        rtbContador.Size = new Size(55, 24);
        rtbContador.TabIndex = 16;
        rtbContador.Text = "2:00";
        //
        // TextBox1
        //
        TextBox1.AccessibleRole = AccessibleRole.None;
        TextBox1.BackColor = SystemColors.ControlLightLight;
        TextBox1.BorderStyle = BorderStyle.None;
        TextBox1.Font = new Font("Arial", 11.25f);
        TextBox1.ForeColor = Color.FromArgb(39, 64, 99);
        TextBox1.Location = new Point(35, 64);
        TextBox1.Name = "TextBox1";
        TextBox1.ReadOnly = true;
        TextBox1.Size = new Size(112, 18);
        TextBox1.TabIndex = 15;
        TextBox1.Text = "Tiempo restante:";
        //
        // FormularioDeRegMovilAutenticacion
        //
        AccessibleDescription = "";
        AutoScaleDimensions = new SizeF(6f, 13f);
        AutoScaleMode = AutoScaleMode.Font;
        BackColor = Color.White;
        BackgroundImageLayout = ImageLayout.Stretch;
        CancelButton = btnCerrar;
        ClientSize = new Size(490, 404);
        Controls.Add(TextBox1);
        Controls.Add(rtbContador);
        Controls.Add(lblLineaPrincipal);
        Controls.Add(lblAyudaTitulo);
        Controls.Add(PictureBox1);
        Controls.Add(rtbMensajeDeError);
        Controls.Add(rtbInstruccion);
        Controls.Add(btnRechazar);
        Controls.Add(txtPin);
        Controls.Add(btnFirmar);
        Controls.Add(Label3);
        Controls.Add(btnCerrar);
        MaximumSize = new Size(490, 404);
        MinimumSize = new Size(490, 404);
        Name = "FormularioDeRegMovilAutenticacion";
        Text = "Agente GAUDI - Solicitud de autenticación - Usted cuenta con 2 minutos para realizar esta acción";
        TopMost = true;
        ((System.ComponentModel.ISupportInitialize) PictureBox1).EndInit();
        ResumeLayout(false);
        PerformLayout();
    }
}
