using Microsoft.VisualBasic.CompilerServices;
using System;
using System.ComponentModel;
using System.Drawing;
using System.Runtime.CompilerServices;
using System.Windows.Forms;

using Microsoft.VisualBasic;

namespace Evvelin.Firma.Fva.Cliente.UI
{
    [DesignerGenerated()]
    public partial class FormularioDeConfigAutenticacion : FormularioBase, Comun.IFormulario
    {
        public FormularioDeConfigAutenticacion(Evvelin.Firma.Fva.Cliente.UI.Tray.Opciones.Configurar laOpcionConfigurar) : base()
        {
            Load += FormularioDeConfigAutenticacion_Load;
            Closing += delegate (object a0, CancelEventArgs a1)
            {
                Formulario_Closing(RuntimeHelpers.GetObjectValue(a0), (FormClosingEventArgs)a1);
            };
            // Esta llamada es exigida por el diseñador.
            InitializeComponent();
            //Agregue cualquier inicialización después de la llamada a InitializeComponent()
            elCoordinador = new Evvelin.Firma.Fva.Cliente.UI.Configuracion.Accesibilidad.Coordinador();
            elIdSolicitud = 0;
            debeHabilitarElBoton = true;
            this.laOpcionConfigurar = laOpcionConfigurar;
        }

        public FormularioDeConfigAutenticacion(Evvelin.Firma.Fva.Cliente.UI.Configuracion.Accesibilidad.Respuesta.RespuestaAlSolicitar laRespuestaAlSolicitar, Evvelin.Firma.Fva.Cliente.UI.Tray.Opciones.Configurar laOpcionConfigurar) : base()
        {
            Load += FormularioDeConfigAutenticacion_Load;
            Closing += delegate (object a0, CancelEventArgs a1)
            {
                Formulario_Closing(RuntimeHelpers.GetObjectValue(a0), (FormClosingEventArgs)a1);
            };
            // Esta llamada es exigida por el diseñador.
            InitializeComponent();
            //Agregue cualquier inicialización después de la llamada a InitializeComponent()
            elCoordinador = new Evvelin.Firma.Fva.Cliente.UI.Configuracion.Accesibilidad.Coordinador();
            losMinutosRestantes = Convert.ToInt32(Math.Floor(Conversion.Int(laRespuestaAlSolicitar.TiempoMaximoDeFirma % 3600) / 60d));
            losSegundosRestantes = (int)Math.Round(Conversion.Int(laRespuestaAlSolicitar.TiempoMaximoDeFirma % 3600) % 60d);
            elHashAFirmar = laRespuestaAlSolicitar.HashAFirmar;
            elIdSolicitud = laRespuestaAlSolicitar.IdSolicitud;
            this.laOpcionConfigurar = laOpcionConfigurar;
            debeHabilitarElBoton = true;
            Text = "Agente GAUDI - Solicitud de autenticación - " + Sesion.Instancia.NombreDelSuscriptor + ", Usted cuenta con 2 minutos para realizar esta acción";
        }

        /// <summary>
    /// Método que cierra el formulario de autenticación que se encuentre abierto en el momento
    /// </summary>
        public void Cierrese()
        {
            if (InvokeRequired)
            {
                Invoke(new Action(delegate ()
                {
                    {
                        this.Close();
                        base.Dispose();
                    }
                }));
            }
            else
            {
                {
                    this.Close();
                    base.Dispose();
                }
            }

        }

        #region Metodos

        /// <summary>
    /// Cargue la configuración inicial del formulario de autenticación
    /// y de tiempo restante.
    /// </summary>
    /// <param name="sender"></param>
    /// <param name="e"></param>
    /// <remarks></remarks>
        private void FormularioDeConfigAutenticacion_Load(object sender, EventArgs e)
        {
            if (elIdSolicitud == 0)
            {
                CargueElErrorAlIntentarAutenticar();
                this.txtPin.Enabled = false;
                this.btnFirmar.Enabled = false;
                this.btnRechazar.Visible = false;
                this.btnCerrar.Visible = true;
                this.rtbInstruccion.TabStop = false;
            }
            else
            {
                CargueLaInstruccion();
                this.txtPin.Enabled = true;
                this.txtPin.Select();
                this.Contador.Start();
            }
        }

        /// <summary>
    /// Completa la operación que autentica al token en el servidor web
    /// </summary>
    /// <param name="losDatos"></param>
    /// <returns></returns>
    /// <remarks></remarks>
        private Evvelin.Firma.Fva.Cliente.UI.Configuracion.Accesibilidad.Respuesta.RespuestaAlCompletar CompleteLaAutenticacion(Comun.Opciones.DatosParaCompletarFirma losDatos)
        {
            return elCoordinador.CompleteLaAutenticacion(losDatos);
        }

        /// <summary>
    /// Muestra las instrucciones de autenticación personalizando el nombre del suscriptor
    /// </summary>
    /// <remarks></remarks>
        private void CargueLaInstruccion()
        {
            Font laFuente = new Font("Arial", 16, FontStyle.Bold, GraphicsUnit.Pixel);
            rtbInstruccion.Text = "";
            rtbInstruccion.SelectionFont = laFuente;
            rtbInstruccion.AppendText(Sesion.Instancia.NombreDelSuscriptor);
            rtbInstruccion.SelectionAlignment = HorizontalAlignment.Center;
            rtbInstruccion.ForeColor = Sesion.Instancia.ColorPrimerPlano;
        }

        /// <summary>
    /// Muestra un mensaje de error citando la página de soporte.
    /// </summary>
    /// <remarks></remarks>

        private void CargueElErrorAlIntentarAutenticar()
        {
            Font laFuente = new Font("Arial", 16, FontStyle.Regular, GraphicsUnit.Pixel);
            rtbInstruccion.Text = "";
            rtbInstruccion.SelectionColor = Color.Red;
            rtbInstruccion.SelectionFont = laFuente;
            rtbInstruccion.AppendText("No es posible configurar el Agente GAUDI, por favor intente de nuevo. Si el problema persiste, contacte al Centro de Soporte de Firma Digital al teléfono +000 0000 0000 o al siguiente enlace: https://soporte.example");
            rtbInstruccion.Select();
        }

        /// <summary>
    /// Métdo que inicia el proceso de firmar.
    /// </summary>
    /// <param name="sender"></param>
    /// <param name="e"></param>
        private void btnFirmar_Click(object sender, EventArgs e)
        {
            txtPin.Enabled = false;
            btnFirmar.Enabled = false;
            Cursor = Cursors.WaitCursor;
            RespuestaDeLaFirma laRespuestaDeLaFirma = new FirmadorDigital().FirmeElHashSinSolicitarElPin(elHashAFirmar, txtPin.Text);
            ManejeLaRespuestaDelFirmador(laRespuestaDeLaFirma);
            Cursor = Cursors.Default;
        }

        /// <summary>
    /// Muestra mensajes alusivos la la respuesta de un proceso de firma.
    /// </summary>
    /// <param name="laRespuestaDeLaFirma"></param>
    /// <remarks></remarks>
        private void ManejeLaRespuestaDelFirmador(RespuestaDeLaFirma laRespuestaDeLaFirma)
        {
            Evvelin.Firma.Fva.Cliente.UI.Comun.Opciones.DatosParaCompletarFirma losDatosParaCompletarFirma;
            switch (laRespuestaDeLaFirma.CodigoDeError)
            {
                case Comun.CodigoDeError.PinIncorrecto:
                    {
                        ManejeLaRespuestaPorPinIncorrecto(laRespuestaDeLaFirma);
                        break;
                    }

                case Comun.CodigoDeError.PinBloqueado:
                    {
                        ActualiceLaInterfazPorEstadoFinal("El PIN parece estar bloqueado. Reinserte la tarjeta e intente nuevamente. Si el problema persiste, solicite una cita en la oficina de su preferencia.");
                        losDatosParaCompletarFirma = Evvelin.Firma.Fva.Cliente.UI.Tray.Opciones.Configuracion.Mapeador.MapeeLosDatosParaCompletarLaSolicitudConError(Convert.ToInt32(Evvelin.Firma.Fva.Cliente.Cryptoki.PKCS11.IdMensajesFirmador.AutenticacionConError), elIdSolicitud);
                        CompleteLaAutenticacion(losDatosParaCompletarFirma);
                        break;
                    }

                case Comun.CodigoDeError.ProblemasAlFirmar:
                    {
                        this.ocurrioUnErrorAlFirmar = true;
                        this.txtPin.Enabled = true;
                        this.btnFirmar.Enabled = true;
                        ComunicadorDeMensajes.ComuniqueElMensajeDeErrorConSoporte(ConstructorDeMensajes.ObtengaElMensajeErrorAlFirmar(), "Error al firmar");
                        break;
                    }

                default:
                    {
                        Contador.Stop();
                        Evvelin.Firma.Fva.Cliente.UI.Comun.Opciones.DatosParaCompletarFirma losDatos = Evvelin.Firma.Fva.Cliente.UI.Tray.Opciones.Configuracion.Mapeador.MapeeLosDatosParaCompletarLaSolicitudSinError(laRespuestaDeLaFirma.HashFirmado, elIdSolicitud);
                        Evvelin.Firma.Fva.Cliente.UI.Configuracion.Accesibilidad.Respuesta.RespuestaAlCompletar laRespuestaAlCompletar = CompleteLaAutenticacion(losDatos);
                        if (laRespuestaAlCompletar.FueExitosa)
                        {
                            Evvelin.Firma.Fva.Cliente.UI.Tray.Opciones.Mapeador.MapeeLosDatosDelTokenDeConfiguracion(laRespuestaAlCompletar.Token, laRespuestaAlCompletar.FechaExpiracionDelToken);
                            debeHabilitarElBoton = false;
                            Close();
                            base.Dispose();
                            MuestreElFormularioDeConfiguracion();
                        }
                        else
                        {
                            CargueElErrorAlIntentarAutenticar();
                            this.txtPin.Enabled = false;
                            this.btnFirmar.Enabled = false;
                            this.btnRechazar.Visible = false;
                            this.btnCerrar.Visible = true;
                            this.rtbInstruccion.TabStop = false;
                        }

                        break;
                    }
            }
        }

        /// <summary>
    /// Muestra el formulario de configuración y los parámetros de configuración del evento, autogeneración,
    /// sistema de accesibilidad y cambios de color.
    /// </summary>
    /// <remarks></remarks>
        private void MuestreElFormularioDeConfiguracion()
        {
            FormularioDeConfiguracion elFormulario = new FormularioDeConfiguracion(laOpcionConfigurar);
            ActualiceElFormularioConUltimosValores(elFormulario);
            elFormulario.ShowDialog();
        }

        /// <summary>
    /// Sincroniza los parámetros de configuración del evento del teclado, autogenerado e inicio de accesibilidad con el formulario de configuración.
    /// </summary>
    /// <param name="elFormularioDeConfiguracion"></param>
    /// <remarks></remarks>
        private void ActualiceElFormularioConUltimosValores(FormularioDeConfiguracion elFormularioDeConfiguracion)
        {
            Evvelin.Firma.Fva.Cliente.UI.Comun.TipoDeInicio laConfiguracionInicio = this.laOpcionConfigurar.ObtengaLaConfiguracionDelTipoInicio();
            Evvelin.Firma.Fva.Cliente.UI.Comun.InicioAtajosDelTeclado laConfiguracionTeclado = this.laOpcionConfigurar.ObtengaLaConfiguracionDelInicioAtajosDelTeclado();
            ActualiceLaOpcionDeInicio(laConfiguracionInicio, elFormularioDeConfiguracion);
            ActualiceLaOpcionDeInicioAtajosDelTeclado(laConfiguracionTeclado, elFormularioDeConfiguracion);
            ActualiceLaOpcionDeInicioDeAccesibilidad(elFormularioDeConfiguracion);
        }

        /// <summary>
    /// Es el método que establece la opción de inicio del tipo de accesibilidad
    /// </summary>
    /// <param name="elFormularioDeConfiguracion"></param>
    /// <remarks></remarks>
        private void ActualiceLaOpcionDeInicioDeAccesibilidad(FormularioDeConfiguracion elFormularioDeConfiguracion)
        {
            if (Sesion.Instancia.AccesibilidadActiva)
            {
                elFormularioDeConfiguracion.EstablezcaElTipoDeAccesbilidad(true);
            }
            else
            {
                elFormularioDeConfiguracion.EstablezcaElTipoDeAccesbilidad(false);
            }
        }

        /// <summary>
    /// Es el método que establece la opción de inicio del evento de inicio automático
    /// </summary>
    /// <param name="elFormularioDeConfiguracion"></param>
    /// <remarks></remarks>
        private void ActualiceLaOpcionDeInicio(Comun.TipoDeInicio tipoDeInicio, FormularioDeConfiguracion elFormularioDeConfiguracion)
        {
            if (tipoDeInicio == Comun.TipoDeInicio.Automatico)
            {
                elFormularioDeConfiguracion.EstablezcaElTipoDeInicioActual(true);
            }
            else
            {
                elFormularioDeConfiguracion.EstablezcaElTipoDeInicioActual(false);
            }
        }

        /// <summary>
    /// Es el método que establece la opción de inicio de atajos del teclado
    /// </summary>
    /// <param name="elFormularioDeConfiguracion"></param>
    /// <remarks></remarks>
        private void ActualiceLaOpcionDeInicioAtajosDelTeclado(Comun.InicioAtajosDelTeclado inicioAtajosDelTeclado, FormularioDeConfiguracion elFormularioDeConfiguracion)
        {
            if (inicioAtajosDelTeclado == Comun.InicioAtajosDelTeclado.Habilitado)
            {
                elFormularioDeConfiguracion.EstablezcaElInicioAtajosDelTecladoActual(true);
            }
            else
            {
                elFormularioDeConfiguracion.EstablezcaElInicioAtajosDelTecladoActual(false);
            }
        }

        /// <summary>
    /// Muestra un mensaje de error en el tiempo que el suscriptor tiene para corregir su PIM de la invalidez
    /// y muestra el número de intentos restantes si no excede el máximo de intentos.
    /// </summary>
    /// <param name="laRespuestaDeLaFirma"></param>
    /// <remarks></remarks>
        private void ManejeLaRespuestaPorPinIncorrecto(RespuestaDeLaFirma laRespuestaDeLaFirma)
        {
            if (!(laRespuestaDeLaFirma.CantidadDeIntentosRestantes == null))
            {
                MuestreMensajeDeErrorDespuesIrAlPin("PIN de tarjeta incorrecto. Número de intentos restantes: " + Conversions.ToString(laRespuestaDeLaFirma.CantidadDeIntentosRestantes.GetValueOrDefault()));
            }
            else
            {
                MuestreMensajeDeErrorDespuesIrAlPin("PIN de tarjeta incorrecto.");
            }

            HabiliteElPinPorIntentosRestantes();
        }

        /// <summary>
    /// Habilita el PIN por error en su ingreso.
    /// </summary>
    /// <remarks></remarks>
        private void HabiliteElPinPorIntentosRestantes()
        {
            txtPin.Enabled = true;
            btnFirmar.Enabled = true;
            txtPin.Clear();
        }

        /// <summary>
    /// Muestra un mensaje que detiene el reloj de tiempo restante, inhabilita el PIN y el boton de firmar.
    /// </summary>
    /// <param name="elMensaje"></param>
    /// <remarks></remarks>
        private void ActualiceLaInterfazPorEstadoFinal(string elMensaje)
        {
            this.Contador.Stop();
            MuestreMensajeDeErrorDespuesIrAlBotonCerrar(elMensaje);
            this.txtPin.Enabled = false;
            this.btnFirmar.Enabled = false;
            this.btnRechazar.Visible = false;
            this.btnCerrar.Visible = true;
            this.rtbInstruccion.TabStop = false;
        }

        /// <summary>
    /// Inhabilita el botón rechazar y completa el proceso de firma.
    /// </summary>
    /// <param name="sender"></param>
    /// <param name="e"></param>
    /// <remarks></remarks>
        private void btnRechazar_Click(object sender, EventArgs e)
        {
            try
            {
                btnRechazar.Enabled = false;
                Contador.Stop();
                Evvelin.Firma.Fva.Cliente.UI.Comun.Opciones.DatosParaCompletarFirma losDatos;
                if (this.ocurrioUnErrorAlFirmar)
                {
                    losDatos = Evvelin.Firma.Fva.Cliente.UI.Tray.Opciones.Configuracion.Mapeador.MapeeLosDatosParaCompletarLaSolicitudConError(Convert.ToInt32(Evvelin.Firma.Fva.Cliente.Cryptoki.PKCS11.IdMensajesFirmador.ErrorAlFIrmar), this.elIdSolicitud);
                }
                else
                {
                    losDatos = Evvelin.Firma.Fva.Cliente.UI.Tray.Opciones.Configuracion.Mapeador.MapeeLosDatosParaCompletarLaSolicitudConError(Convert.ToInt32(Evvelin.Firma.Fva.Cliente.Cryptoki.PKCS11.IdMensajesFirmador.AutenticacionRechazada), this.elIdSolicitud);
                }
                CompleteLaAutenticacion(losDatos);
                Close();
                base.Dispose();
            }
            catch (Exception ex)
            {
                Configuracion.SeguimientoDelCliente.Escriba("Ocurrió un error al rechazar", ex.ToString());
            }
        }




        /// <summary>
    /// ///Método que cierra el formulario y detiene el contador en caso de error
    /// </summary>
    /// <param name="sender"></param>
    /// <param name="e"></param>
    /// <remarks></remarks>
        private void btnCerrar_Click(object sender, EventArgs e)
        {
            this.Contador.Stop();
            Close();
            base.Dispose();
        }

        /// <summary>
    /// Evalúa el ingreso del PIN para habilitar el botón de firmar o inhabilitarlo.
    /// </summary>
    /// <param name="sender"></param>
    /// <param name="e"></param>
    /// <remarks></remarks>
        private void txtPin_TextChanged(object sender, EventArgs e)
        {
            IntenteHabilitarElPin();
        }

        /// <summary>
    /// Inhabilita el botón firmar cuando el PIN no cumple con la condicional de longitud mínima requerida
    /// </summary>
    /// <remarks></remarks>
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

        /// <summary>
    /// Maneja el evento de cuando se presiona la tecla Enter en el campo del PIN
    /// </summary>
    /// <param name="sender"></param>
    /// <param name="e"></param>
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

        /// <summary>
    /// Habilita la accesibilidad del fomulario sobre el tiempo restante.
    /// </summary>
    /// <param name="losMinutosAMostrar"></param>
    /// <param name="losSegundosAMostrar"></param>
    /// <remarks></remarks>
        private void GenereLaAccesibilidadDelTiempo(string losMinutosAMostrar, string losSegundosAMostrar)
        {
            string laAccesibilidadDelTiempo = "";
            int losMinutos = Convert.ToInt32(losMinutosAMostrar);
            int losSegundos = Convert.ToInt32(losSegundosAMostrar);
            {
                if (!(losMinutos < 1))
                {
                    laAccesibilidadDelTiempo = "un minuto y " + losSegundosAMostrar + " segudos";
                }
                else if (losMinutos < 1 & losSegundos > 1)
                {
                    laAccesibilidadDelTiempo = "" + losSegundosAMostrar + " segudos";
                }
                else if (losMinutos < 1 & losSegundos == 1)
                {
                    laAccesibilidadDelTiempo = "un segudo";
                }
                else if (losMinutos < 1 & losSegundos < 1)
                {
                    laAccesibilidadDelTiempo = "El tiempo ha finalizado";
                }
            }

            rtbContador.AccessibleName = laAccesibilidadDelTiempo;
            rtbContador.AccessibleDescription = "";
        }


        /// <summary>
    /// Método que actualiza cada segundo el tiempo restante. El tiempo es de un máximo de 2 minutos.
    /// </summary>
    /// <param name="sender"></param>
    /// <param name="e"></param>
        private void Contador_Tick(object sender, EventArgs e)
        {
            try
            {
                string losMinutosAMostrar = AdministradorDeTiempo.CalculeElTiempoAMostrar(losMinutosRestantes);
                string losSegundosAMostrar = AdministradorDeTiempo.CalculeElTiempoAMostrar(losSegundosRestantes);
                rtbContador.Text = losMinutosAMostrar + " : " + losSegundosAMostrar;
                GenereLaAccesibilidadDelTiempo(losMinutosAMostrar, losSegundosAMostrar);
                if (AdministradorDeTiempo.HayCambioDeMinuto(losMinutosRestantes, losSegundosRestantes))
                {
                    losMinutosRestantes -= 1;
                    losSegundosRestantes = 60;
                }

                else if (AdministradorDeTiempo.SeAcaboElTiempo(losMinutosRestantes, losSegundosRestantes))
                {
                    this.Contador.Stop();
                    Comun.Opciones.DatosParaCompletarFirma losDatosParaCompletarFirma;
                    if (this.ocurrioUnErrorAlFirmar)
                    {
                        losDatosParaCompletarFirma = Evvelin.Firma.Fva.Cliente.UI.Tray.Opciones.Configuracion.Mapeador.MapeeLosDatosParaCompletarLaSolicitudConError(Convert.ToInt32(Evvelin.Firma.Fva.Cliente.Cryptoki.PKCS11.IdMensajesFirmador.ErrorAlFIrmar), this.elIdSolicitud);
                    }
                    else
                    {
                        losDatosParaCompletarFirma = Evvelin.Firma.Fva.Cliente.UI.Tray.Opciones.Configuracion.Mapeador.MapeeLosDatosParaCompletarLaSolicitudConError(Convert.ToInt32(Evvelin.Firma.Fva.Cliente.Cryptoki.PKCS11.IdMensajesFirmador.AutenticacionSinRespuesta), this.elIdSolicitud);
                    }
                    CompleteLaAutenticacion(losDatosParaCompletarFirma);
                    ActualiceLaInterfazPorEstadoFinal("El tiempo para realizar la firma ha expirado. Operación cancelada.");
                }
                losSegundosRestantes -= 1;
            }
            catch (Exception ex)
            {
                Configuracion.SeguimientoDelCliente.Escriba("Ocurrió un error en el Contador", ex.ToString());
            }
        }

        /// <summary>
    /// Muestra un mensaje de error y selecciona el PIN para corregirlo
    /// </summary>
    /// <param name="elMensaje"></param>
    /// <remarks></remarks>
        private void MuestreMensajeDeErrorDespuesIrAlPin(string elMensaje)
        {
            MuestreMensajeDeError(elMensaje, txtPin);
        }

        /// <summary>
    /// Muestra un mensaje de error y selecciona el botón cerrar.
    /// </summary>
    /// <param name="elMensaje"></param>
    /// <remarks></remarks>
        private void MuestreMensajeDeErrorDespuesIrAlBotonCerrar(string elMensaje)
        {
            MuestreMensajeDeError(elMensaje, btnCerrar);
        }

        /// <summary>
    /// Prepara el marco donde se muestra el error.
    /// </summary>
    /// <param name="elMensaje"></param>
    /// <param name="elControl"></param>
    /// <remarks></remarks>
        private void MuestreMensajeDeError(string elMensaje, Control elControl)
        {
            rtbMensajeDeError.Text = elMensaje;
            rtbMensajeDeError.TabIndex = elControl.TabIndex - 2;
            rtbMensajeDeError.TabStop = true;
            rtbMensajeDeError.SelectionAlignment = HorizontalAlignment.Center;
            rtbMensajeDeError.Focus();
        }

        /// <summary>
    /// Inhabilita el mensaje de la interfaz del usuario.
    /// </summary>
    /// <remarks></remarks>
        private void ElimineElMensajeDeError()
        {
            rtbMensajeDeError.Text = string.Empty;
            rtbMensajeDeError.TabStop = false;
        }

        /// <summary>
    /// en la interfaz del usuario, cambia el color de fondo y color del texto del botón firmar cuando cambia el estado de HAbilitado.
    /// </summary>
    /// <param name="sender"></param>
    /// <param name="e"></param>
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

        /// <summary>
    /// Maneja la pintura del área de botón firmar para mostrar el nombre firmar.
    /// </summary>
    /// <param name="sender"></param>
    /// <param name="e"></param>
        private void btnFirmar_Paint(object sender, PaintEventArgs e)
        {
            Button elBoton = (Button)sender;
            elBoton.Text = string.Empty;
            TextFormatFlags laBandera = TextFormatFlags.HorizontalCenter | TextFormatFlags.VerticalCenter;
            TextRenderer.DrawText(e.Graphics, "Firmar", elBoton.Font, e.ClipRectangle, Color.White, laBandera);
        }

        /// <summary>
    /// Método para mostrar la página web de soporte de Gaudí en el momento en que el suscriptor hace click en el enlace
    /// </summary>
    /// <param name="sender"></param>
    /// <param name="e"></param>
        private void rtbInstruccion_LinkClicked(object sender, LinkClickedEventArgs e)
        {
            NavegadorWeb.IngreseALaPaginaDeSoporte();
        }

        /// <summary>
    /// Método para habilitar el botón cofigurar en la primera iteración.
    /// </summary>
    /// <param name="sender"></param>
    /// <param name="e"></param>
    /// <remarks></remarks>
        private void Formulario_Closing(object sender, FormClosingEventArgs e)
        {
            if (this.debeHabilitarElBoton)
            {
                if (Sesion.Instancia.Estado == Evvelin.Firma.Fva.Cliente.UI.Comun.EstadoDeConexion.Conectado)
                {
                    FormularioConsola.laInstancia.HabiliteElBotonConfigurar();
                    this.laOpcionConfigurar.Valor.Enabled = true;
                }
                else
                {
                    FormularioConsola.laInstancia.DeshabiliteElBotonConfigurar();
                    this.laOpcionConfigurar.Valor.Enabled = false;
                }
            }
        }
        #endregion
        #region  Campos

        /// <summary>
    /// Campo que establece si el tab de configuración debe de ser deshabilitado o no
    /// </summary>
        private bool debeHabilitarElBoton;
        /// <summary>
    /// Campo que corresponde al coordinador de accesibilidad
    /// </summary>
        private Evvelin.Firma.Fva.Cliente.UI.Configuracion.Accesibilidad.Coordinador elCoordinador;
        /// <summary>
    /// Campo que establece los minutos restantes para realizar el proceso de firma
    /// </summary>
    private int losMinutosRestantes;
        /// <summary>
    /// Campo que establece los segundos restantes para realizar el proceso de firma
    /// </summary>
    private int losSegundosRestantes;
        /// <summary>
    /// Campo que establece el hash a firmar
    /// </summary>
    private string elHashAFirmar;
        /// <summary>
    /// Campo que establece el id de la solicitud de autenticación
    /// </summary>
    private int elIdSolicitud;
        /// <summary>
    /// Campo que establece si se ha generado un error durante el proceso de firma
    /// </summary>
    private bool ocurrioUnErrorAlFirmar;
        /// <summary>
    /// Campo que contiene la información del proceso de configuración
    /// </summary>
    private Evvelin.Firma.Fva.Cliente.UI.Tray.Opciones.Configurar laOpcionConfigurar;
        #endregion
    }
}
