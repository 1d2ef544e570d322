/*
 * Singleton that opens a SignalR connection to the "administradorDeClientes" hub. The connection
 * is identified by the card's certificates, serial number and machine data sent as headers. Server
 * calls are forwarded to the view, and every connection state change is reported to it. Vista must
 * be set and Sesion must hold both certificates before Conecte runs, because the headers and the
 * state handler use them right away. Disconnects started by the server store their reason in a
 * shared TipoDeDesconexion before stopping, so the Disconnected notification carries it. Signing
 * results go back through FirmaRealizada only while the last known state is Conectado.
 */
using Evvelin.Firma.Fva.Cliente.UI.Comun;
using Evvelin.Firma.Fva.Cliente.UI.Configuracion;
using Evvelin.Firma.Fva.Cliente.UI.Infraestructura;
using Microsoft.AspNet.SignalR.Client;
using Microsoft.AspNet.SignalR.Client.Http;
using Microsoft.AspNet.SignalR.Client.Transports;
using System;
using System.Collections.Generic;
using System.Diagnostics;
using System.IO;
using System.Runtime.Remoting;
using System.Security.Cryptography.X509Certificates;
using System.Threading;
using System.Threading.Tasks;
using Microsoft.VisualBasic.ApplicationServices;
using Microsoft.VisualBasic.CompilerServices;

namespace Evvelin.Firma.Fva.Cliente.UI
{
  public class ComunicacionAlHub
  {
    private IVista laVista;
    private TipoDeDesconexion tipoDeDesconexion;
    private HubConnection laConexion;
    private IHubProxy elHub;
    private EstadoDeConexion elEstadoDeLaConexion;
    /// <summary>
    /// ExecutionAndPublication makes the private constructor run once, even when the first access
    /// comes from several threads at the same time.
    /// </summary>
    private static readonly Lazy<ComunicacionAlHub> laInstancia = new Lazy<ComunicacionAlHub>(() => new ComunicacionAlHub(), LazyThreadSafetyMode.ExecutionAndPublication);

    /// <summary>
    /// One log writer serves every connection this instance creates, because each Conecte builds a
    /// new HubConnection and attaches this same writer as its trace output.
    /// </summary>
    private StreamWriter writer;

    public static ComunicacionAlHub Instancia
    {
      get
      {
        return laInstancia.Value;
      }
    }

    public IVista Vista
    {
      set
      {
        this.laVista = value;
      }
    }

    private ComunicacionAlHub()
    {
      this.tipoDeDesconexion = null;
      this.laConexion = null;
      this.elHub = null;
      this.elEstadoDeLaConexion = EstadoDeConexion.Desconectado;
			       
	 var path = AppDomain.CurrentDomain.BaseDirectory;
      // This StreamWriter overload overwrites ClientLog.txt rather than appending, so the log
      // starts empty each time the process creates the singleton. AutoFlush writes each trace line
      // at once.
      writer = new StreamWriter(path + @"ClientLog.txt");
      writer.AutoFlush = true;

    }

    public void Conecte()
    {

      // A fresh reason object per connection keeps a disconnect reason from an earlier session out
      // of the new one's notifications.
      this.tipoDeDesconexion = new TipoDeDesconexion();
      var url = this.ObtengaElUrlDelHub();

      laConexion = new HubConnection(url);
      laConexion.TraceLevel = TraceLevels.All;
      laConexion.TraceWriter = writer;

      // Headers must be in place before Start, since they are sent with the negotiation and
      // transport requests.
      AgregueLosHeadersALaConexion();

      elHub = laConexion.CreateHubProxy("administradorDeClientes");

      // Each string must match the method name the server invokes; a mismatch means the call is
      // silently never handled.
      elHub.On("DesconecteSesionPrevia", new Action(this.DesconecteLaSesionPorNuevoInicio));
      elHub.On("DesconecteLaSesionPorInactividad", new Action(this.DesconecteLaSesionPorInactividad));
      elHub.On("MuestreElMensajeDeFirmaNoRealizada", new Action(this.MuestreElMensajeDeFirmaNoRealizada));
      elHub.On<SolicitudDeFirma>("Firme", new Action<SolicitudDeFirma>(this.Firme));
      elHub.On<int>("CierreLaFirmaPorqueSeFirmoEnElMovil", new Action<int>(this.CierreLasVentanasDeFirmaYAutenticacion));
      elHub.On("ActiveLaSolicitudDeNotificacionPorAccesibilidad", new Action(this.ActiveLaSolicitudDeNotificacionPorAccesibilidad));


      // Subscribing before Start lets the view see the Connecting and Connected transitions of
      // this very start.
      laConexion.StateChanged += new Action<StateChange>(this.ManejeElCambioDeEstadoDeLaConexion);

      var httpClient = new DefaultHttpClient();
      // AutoTransport tries WebSockets first and falls back to server-sent events.
      var transport = new AutoTransport(httpClient, new List<IClientTransport>() {
        new WebSocketTransport(httpClient),
        new ServerSentEventsTransport(httpClient)
      });
      this.laConexion.TransportConnectTimeout = TimeSpan.FromSeconds(30);
      // Blocks the caller until the transport connects or fails; a failure surfaces as an
      // AggregateException from Wait.
      this.laConexion.Start(transport).Wait();


    }

    private void ActiveLaSolicitudDeNotificacionPorAccesibilidad()
    {
      try
      {
        // The view work runs on a pool thread, so the hub callback returns at once instead of
        // waiting on UI work.
        Task.Run(() =>
           {
             this.laVista.ActiveLaSolicitudDeNotificacionPorAccesibilidad();
           });
      }
      catch (Exception ex)
      {
        SeguimientoDelCliente.Escriba(ex.Message, ex.ToString());
      }

    }
    private void MuestreElMensajeDeFirmaNoRealizada()
    {
      // Unlike the other server handlers, this one calls the view directly on the hub callback
      // thread.
      this.laVista.ComuniqueElMensajeDeFirmaNoRealizada();
    }

    private void AgregueLosHeadersALaConexion()
    {
      // Raw certificate bytes are base64-encoded below, because header values must be text.
      var elCertificadoDeFirma = Sesion.Instancia.CertificadoDeFirma.GetRawCertData();
      var elCertificadoDeAutenticacion = Sesion.Instancia.CertificadoDeAutenticacion.GetRawCertData();
      var elNumeroDeSerie = Sesion.Instancia.NumeroDeSerieDeLaTarjeta;
      DatosDeContextoDelSuscriptor losDatosDeContexto = ControladorDeInformacion.ObtengaLosDatosDeLaMaquina();

      string laVersion = Version.ObtengaElNumeroDeVersionDelCliente();

      this.laConexion.Headers.Add("VersionDelFirmador", laVersion);
      this.laConexion.Headers.Add("CertificadoAutenticacion", Convert.ToBase64String(elCertificadoDeAutenticacion));
      this.laConexion.Headers.Add("CertificadoFirmante", Convert.ToBase64String(elCertificadoDeFirma));
      this.laConexion.Headers.Add("NumeroDeSerieDeLaTarjeta", elNumeroDeSerie);
      this.laConexion.Headers.Add("Arquitectura", losDatosDeContexto.Arquitectura);
      this.laConexion.Headers.Add("IpPrivada", losDatosDeContexto.IpPrivada);
      this.laConexion.Headers.Add("NombreDelHost", losDatosDeContexto.NombreDelHost);
      this.laConexion.Headers.Add("NombreDelSistemaOperativo", losDatosDeContexto.NombreDelSistemaOperativo);
      this.laConexion.Headers.Add("VersionDelSistemaOperativo", losDatosDeContexto.VersionDelSistemaOperativo);

      this.AgregueLosCertificadosNoValidosALosHeaders(this.laConexion);
    }

    private void AgregueLosCertificadosNoValidosALosHeaders(HubConnection laConexion)
    {
      if (Sesion.Instancia.CertificadosBorradosDeLaTarjeta != null)
      {
        // Headers are numbered from 1: the first removed certificate becomes CertifidadoNoValido1,
        // the second CertifidadoNoValido2, and so on.
        int elContador = 1;
        // Any exception ends the loop silently; headers already added before the failure stay on
        // the connection.
        try
        {
          foreach (var elCertificado in Sesion.Instancia.CertificadosBorradosDeLaTarjeta)
          {
            this.laConexion.Headers.Add(string.Format("CertifidadoNoValido{0}", elContador), Convert.ToBase64String(elCertificado));
            elContador++;
          }
        }
        catch
        { 
        }
      }
    }
		
		public void Desconecte()
    {
      // Nothing happens unless the last reported state is Conectado; while Connecting or
      // Reconnecting, the connection is left running. Stop raises the Disconnected state change
      // before Dispose.
      if (this.elEstadoDeLaConexion == EstadoDeConexion.Conectado)
      {     
        this.laConexion.Stop();
        this.laConexion.Dispose();
      }
    }
    
    private void ManejeElCambioDeEstadoDeLaConexion(StateChange elEstado)
    {

      // Conectando is only the fallback for a state not listed below.
      EstadoDeConexion elNuevoEstado = EstadoDeConexion.Conectando;
      switch (elEstado.NewState)
      {
        case ConnectionState.Connecting:
          elNuevoEstado = EstadoDeConexion.Conectando;
          break;

        case ConnectionState.Connected:
          elNuevoEstado = EstadoDeConexion.Conectado;
          Sesion.Instancia.ModoDeConexion = ModoDeConexion.Tarjeta;
          break;

        case ConnectionState.Reconnecting:
          elNuevoEstado = EstadoDeConexion.Reconectando;
          break;

        case ConnectionState.Disconnected:
          elNuevoEstado = EstadoDeConexion.Desconectado;
          break;
      }

      EstadoDeConexion elAnteriorEstado = EstadoDeConexion.Conectando;
      switch (elEstado.OldState)
      {
        case ConnectionState.Connecting:
          elAnteriorEstado = EstadoDeConexion.Conectando;
          break;

        case ConnectionState.Connected:
          elAnteriorEstado = EstadoDeConexion.Conectado;
          break;

        case ConnectionState.Reconnecting:
          elAnteriorEstado = EstadoDeConexion.Reconectando;
          break;

        case ConnectionState.Disconnected:
          elAnteriorEstado = EstadoDeConexion.Desconectado;
          break;
      }


      // A connection that gives up reconnecting was lost, not closed by anyone: the tray offers
      // to reconnect.
      if (elEstado.OldState == ConnectionState.Reconnecting && elEstado.NewState == ConnectionState.Disconnected)
      {
        // The reason stays set for the rest of this session's notifications; only the next Conecte
        // replaces the object.
        this.tipoDeDesconexion.tipoDeDesconexion = TipoDeDesconexionEnum.desconexionPorPerdidaDeConexion;
      }

      this.elEstadoDeLaConexion = elNuevoEstado;
      // The view always receives the same TipoDeDesconexion instance, so a reason stored by a
      // server handler reaches it with the following Disconnected transition.
      this.laVista.NotifiqueCambioDeEstado(elAnteriorEstado, elNuevoEstado, this.tipoDeDesconexion);
    }

    /// <summary>
    /// The reason is recorded before stopping, so the Disconnected notification raised by Stop
    /// carries it to the view. Stop runs on a pool thread, not on the hub's receive thread.
    /// </summary>
    private void DesconecteLaSesionPorNuevoInicio()
    {
      string elMensaje = ConstructorDeMensajes.ObtengaElMensajeDeDesconexionPorNuevoInicio();
      this.tipoDeDesconexion.mensajeDesconexion = elMensaje;
      this.tipoDeDesconexion.tipoDeDesconexion = TipoDeDesconexionEnum.desconexionPorNuevoInicio;
      Task.Run(() => this.Desconecte());
    }
    /// <summary>
    /// Same order as the new-login case: store the message and reason first, then stop on a pool
    /// thread.
    /// </summary>
    private void DesconecteLaSesionPorInactividad()
    {
      var elMensaje = ConstructorDeMensajes.ObtengaElMensajeDeDesconexionPorInactividad();
      this.tipoDeDesconexion.mensajeDesconexion = elMensaje;
      this.tipoDeDesconexion.tipoDeDesconexion = TipoDeDesconexionEnum.desconexionPorInactividad;
      Task.Run(() => this.Desconecte());
    }
 
    private void Firme(SolicitudDeFirma laSolicitudDeFirma)
    {
      try
      {
        Task.Run(() =>
        {
          // XadesAutenticacion requests open the authentication flow; every other signature type
          // goes to signing.
          if (laSolicitudDeFirma.TipoDeFirma == TipoDeFirma.XadesAutenticacion)
          {
            this.laVista.SoliciteLaAutenticacion(laSolicitudDeFirma);
          }
          else
            this.laVista.SoliciteLaFirma(laSolicitudDeFirma);
        });
      }
      catch (Exception ex)
      {
        SeguimientoDelCliente.Escriba(ex.Message, ex.ToString());
      }
    }

    private void CierreLasVentanasDeFirmaYAutenticacion(int elIdSolicitud)
    {

      try
      {
        Task.Run(() =>
        {
          // The request id is passed to the view so it can close that request's windows, since it
          // was already signed on a mobile device.
          this.laVista.CierreLasVentanasDeFirmaYAutenticacionPorqueSeFirmoEnElMovil(elIdSolicitud);
        });
      }
      catch (Exception ex)
      {
        SeguimientoDelCliente.Escriba(ex.Message, ex.ToString());
      }
    }

    private string ObtengaElUrlDelHub()
    {
      // A new Repositorio is created on each call, so the URL is read again on every Conecte.
      var repositorio = new Repositorio();
      return repositorio.ObtengaElUrlDelHub();
    }

    public void FirmaRealizada(ResultadoDeFirma laRespuesta)
    {
      if (this.elEstadoDeLaConexion == EstadoDeConexion.Conectado)
      {
        // Results with error code 14 get an extra log entry naming the request before they are
        // sent.
        if (laRespuesta.CodigoDeError == 14)
        {
          SeguimientoDelCliente.Escriba(string.Format("Se registra el envió al hub de la solicitud {0} por bloqueo de pin", laRespuesta.IdDelaSolicitud), String.Empty);
        }
        // Invoke is not awaited; this method returns before the server acknowledges, and the
        // continuation only logs the outcome.
        elHub.Invoke("FirmaRealizada", laRespuesta).ContinueWith((antecedent) =>
         {
           this.ManejeEnvioDeFirma(antecedent);
         });
      }
      else
        SeguimientoDelCliente.Escriba(string.Format("Se omite firma porque estaba desconectado de {0}", laRespuesta.IdDelaSolicitud), " ");
    }

    public void ManejeEnvioDeFirma(Task laTarea)
    {
      // Only a faulted send is logged; a canceled or successful one leaves no trace here.
      if (laTarea.Status == TaskStatus.Faulted && laTarea.Exception != null)
      {
        SeguimientoDelCliente.Escriba(string.Format("Error enviando el resultado {0}", laTarea.Exception.ToString()), "");
      }

    }
  }
}
