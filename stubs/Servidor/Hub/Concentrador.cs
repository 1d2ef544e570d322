// Stand-in (suplente) for another organisation's servers: the SignalR 2 hub "administradorDeClientes" the agent
// joins with Microsoft.AspNet.SignalR.Client 2.4.2 (ComunicacionAlHub.cs). Classic SignalR 2 protocol by hand:
//   GET  .../signalr/negotiate   reads the agent's headers (CertificadoAutenticacion, CertificadoFirmante, NumeroDeSerieDeLaTarjeta,
//                                VersionDelFirmador, Arquitectura, IpPrivada, NombreDelHost, NombreDelSistemaOperativo,
//                                VersionDelSistemaOperativo, CertifidadoNoValido<n>); 403 when a certificate is not issued by the CA
//   GET  .../signalr/connect|reconnect?transport=serverSentEvents|longPolling   the message stream
//   GET  .../signalr/start, .../signalr/ping;  POST .../signalr/send (hub invocations), .../signalr/poll, .../signalr/abort
// Server -> agent methods are pushed from /control/hub/... (Program.cs): Firme, CierreLaFirmaPorqueSeFirmoEnElMovil,
// DesconecteSesionPrevia, DesconecteLaSesionPorInactividad, MuestreElMensajeDeFirmaNoRealizada,
// ActiveLaSolicitudDeNotificacionPorAccesibilidad. Agent -> server: FirmaRealizada, whose signed hashes are checked here.
using System.Collections.Concurrent;
using System.Security.Cryptography.X509Certificates;
using System.Text;
using System.Text.Json;
using System.Text.Json.Nodes;
using System.Threading.Channels;
using Microsoft.AspNetCore.Http.Features;
using Suplente.Comun;

namespace Suplente.Hub;

public class Conexion
{
    public string Id { get; set; }
    public string Token { get; set; }
    public string Identificacion { get; set; }
    public string Suscriptor { get; set; }
    public Dictionary<string, string> Encabezados { get; set; }
    public X509Certificate2 CertificadoDeFirma { get; set; }
    public X509Certificate2 CertificadoDeAutenticacion { get; set; }
    public string Transporte { get; set; }
    public bool Conectada { get; set; }
    public DateTime Creada { get; set; } = DateTime.Now;
    public DateTime? Cerrada { get; set; }
    public Channel<string> Salida { get; } = Channel.CreateUnbounded<string>();
    public long Cursor;
}

public class SolicitudDelHub
{
    public int IdDeLaSolicitud { get; set; }
    public string Tipo { get; set; }
    public string ConexionId { get; set; }
    public string Identificacion { get; set; }
    public string HashAFirmarDocumento { get; set; }
    public string HashAFirmarResumen { get; set; }
    public string CodigoCorrecto { get; set; }
    public DateTime Creada { get; set; }
    public DateTime Expira { get; set; }
    public string Estado { get; set; } = "Pendiente";
    public JsonObject Carga { get; set; }
}

public static class Concentrador
{
    public const string NombreDelHub = "administradorDeClientes";
    static readonly ConcurrentDictionary<string, Conexion> lasConexiones = new();
    static readonly ConcurrentDictionary<int, SolicitudDelHub> lasSolicitudes = new();
    static readonly List<JsonObject> losResultados = new();

    public static IEnumerable<Conexion> Conexiones => lasConexiones.Values.OrderBy(c => c.Creada);
    public static IEnumerable<SolicitudDelHub> Solicitudes => lasSolicitudes.Values.OrderBy(s => s.Creada);
    public static List<JsonObject> Resultados { get { lock (losResultados) return losResultados.ToList(); } }

    static Conexion BusqueLaConexion(HttpContext ctx)
    {
        var elToken = ctx.Request.Query["connectionToken"].ToString();
        return lasConexiones.Values.FirstOrDefault(c => c.Token == elToken);
    }

    static Task Escriba(HttpContext ctx, object elObjeto, int elEstado = 200)
    {
        ctx.Response.StatusCode = elEstado;
        ctx.Response.ContentType = "application/json; charset=UTF-8";
        return ctx.Response.WriteAsync(elObjeto is string s ? s : JsonSerializer.Serialize(elObjeto, Json.Opciones));
    }

    public static async Task Atienda(HttpContext ctx, string laAccion)
    {
        switch (laAccion)
        {
            case "negotiate": await Negocie(ctx); break;
            case "connect": await Conecte(ctx, reconexion: false); break;
            case "reconnect": await Conecte(ctx, reconexion: true); break;
            case "poll": await Conecte(ctx, reconexion: true); break;
            case "start": await Escriba(ctx, new { Response = "started" }); break;
            case "ping": await Escriba(ctx, new { Response = "pong" }); break;
            case "send": await Reciba(ctx); break;
            case "abort":
                var c = BusqueLaConexion(ctx);
                if (c != null) Cierre(c);
                ctx.Response.StatusCode = 200;
                break;
            default: ctx.Response.StatusCode = HttpMethods.IsGet(ctx.Request.Method) ? 403 : 400; break;
        }
    }

    static async Task Negocie(HttpContext ctx)
    {
        var losEncabezados = ctx.Request.Headers.ToDictionary(h => h.Key, h => h.Value.ToString(), StringComparer.OrdinalIgnoreCase);
        var laAutenticacion = Certificados.Lea(losEncabezados.GetValueOrDefault("CertificadoAutenticacion"));
        var laFirma = Certificados.Lea(losEncabezados.GetValueOrDefault("CertificadoFirmante"));
        foreach (var (nombre, cert) in new[] { ("CertificadoAutenticacion", laAutenticacion), ("CertificadoFirmante", laFirma) })
        {
            var elCodigo = Certificados.Valide(cert);
            if (elCodigo != CodigoDeValidacion.SinErrores)
            {
                Registro.Escriba($"hub: conexión rechazada, {nombre}: {elCodigo}");
                ctx.Response.StatusCode = 403;
                await ctx.Response.WriteAsync($"Certificado rechazado ({nombre}: {elCodigo}).");
                return;
            }
        }
        var laConexion = new Conexion
        {
            Id = Guid.NewGuid().ToString(), Token = Convert.ToBase64String(Guid.NewGuid().ToByteArray()),
            Encabezados = losEncabezados.Where(h => !h.Key.StartsWith("Certific")).ToDictionary(h => h.Key, h => h.Value),
            CertificadoDeAutenticacion = laAutenticacion, CertificadoDeFirma = laFirma,
            Identificacion = Certificados.Identificacion(laFirma), Suscriptor = Certificados.NombreDelSuscriptor(laFirma)
        };
        laConexion.Encabezados["CertificadosNoValidos"] = losEncabezados.Keys.Count(k => k.StartsWith("CertifidadoNoValido")).ToString();
        lasConexiones[laConexion.Id] = laConexion;
        var elProtocolo = ctx.Request.Query["clientProtocol"].ToString();
        // The reply never offers WebSockets (TryWebSockets is false), so the client only uses
        // server-sent events or long polling. A SignalR 2 server running on a host with WebSocket
        // support sets it to true and lets the client try that transport first.
        await Escriba(ctx, new
        {
            Url = ctx.Request.Path.Value![..^"/negotiate".Length],
            ConnectionToken = laConexion.Token, ConnectionId = laConexion.Id,
            KeepAliveTimeout = 20.0, DisconnectTimeout = 30.0, ConnectionTimeout = 110.0,
            TryWebSockets = false, ProtocolVersion = string.IsNullOrEmpty(elProtocolo) ? "1.5" : elProtocolo,
            TransportConnectTimeout = 5.0, LongPollDelay = 0.0
        });
    }

    static async Task Conecte(HttpContext ctx, bool reconexion)
    {
        var laConexion = BusqueLaConexion(ctx);
        if (laConexion == null || laConexion.Cerrada != null) { ctx.Response.StatusCode = 403; return; }
        laConexion.Transporte = ctx.Request.Query["transport"].ToString();
        var salir = ctx.RequestAborted;
        if (laConexion.Transporte == "longPolling")
        {
            // One reply per request: the init message, or the next queued message, or an empty one after a while.
            if (!laConexion.Conectada) { AlConectar(laConexion); await Escriba(ctx, Mensaje(laConexion, null, inicial: true)); return; }
            using var espera = CancellationTokenSource.CreateLinkedTokenSource(salir);
            // A long-poll request is answered with an empty message after at most 20 seconds, even
            // though negotiate advertises a ConnectionTimeout of 110. A SignalR 2 server holds a
            // poll open for up to that connection timeout before it answers empty.
            espera.CancelAfter(TimeSpan.FromSeconds(20));
            try { await Escriba(ctx, await laConexion.Salida.Reader.ReadAsync(espera.Token)); }
            catch (OperationCanceledException) { if (!salir.IsCancellationRequested) await Escriba(ctx, Mensaje(laConexion, null)); }
            catch (ChannelClosedException) { ctx.Response.StatusCode = 403; }
            return;
        }
        ctx.Features.Get<IHttpResponseBodyFeature>()?.DisableBuffering();
        ctx.Response.ContentType = "text/event-stream";
        ctx.Response.Headers.CacheControl = "no-cache";
        async Task Envie(string data) { await ctx.Response.WriteAsync("data: " + data + "\n\n", salir); await ctx.Response.Body.FlushAsync(salir); }
        try
        {
            await Envie("initialized");
            if (!reconexion) await Envie(Mensaje(laConexion, null, inicial: true));
            if (!laConexion.Conectada) AlConectar(laConexion);
            while (!salir.IsCancellationRequested && laConexion.Cerrada == null)
            {
                using var espera = CancellationTokenSource.CreateLinkedTokenSource(salir);
                espera.CancelAfter(TimeSpan.FromSeconds(10));
                try { await Envie(await laConexion.Salida.Reader.ReadAsync(espera.Token)); }
                catch (OperationCanceledException) when (!salir.IsCancellationRequested) { await Envie("{}"); }
            }
        }
        catch (OperationCanceledException) { }
        catch (ChannelClosedException) { }
        catch (IOException) { }
        finally
        {
            if (laConexion.Cerrada == null) Registro.Escriba($"hub: el flujo de {laConexion.Id} se cerró");
            laConexion.Conectada = false;
        }
    }

    static void AlConectar(Conexion laConexion)
    {
        laConexion.Conectada = true;
        Registro.Escriba($"hub: conectado {laConexion.Id} {laConexion.Suscriptor} ({laConexion.Identificacion}), "
            + string.Join(", ", laConexion.Encabezados.Where(h => !h.Key.StartsWith(":") && h.Key is not ("Host" or "Accept" or "User-Agent" or "Connection")).Select(h => $"{h.Key}={h.Value}")));
        // A subscriber holds one session: an older connection of the same subscriber is told to close.
        foreach (var laAnterior in lasConexiones.Values.Where(c => c != laConexion && c.Conectada && c.Cerrada == null
                     && c.Identificacion == laConexion.Identificacion))
            Invoque(laAnterior, "DesconecteSesionPrevia");
    }

    static string Mensaje(Conexion c, JsonObject laInvocacion, bool inicial = false)
    {
        // The cursor in C is a plain per-connection counter, and the messageId a client sends back
        // on reconnect or poll is never read. Messages pushed while no stream is open simply wait
        // in Salida. A SignalR 2 server instead resumes from the cursor the client returns.
        var elCursor = Interlocked.Increment(ref c.Cursor);
        var m = new JsonObject { ["C"] = $"d-{c.Id[..8]},{elCursor}", ["M"] = new JsonArray() };
        if (inicial) m["S"] = 1;
        if (laInvocacion != null) ((JsonArray)m["M"]).Add(laInvocacion);
        return Json.Texto(m);
    }

    /// <summary>Calls a method of the agent's hub proxy on that connection.</summary>
    public static void Invoque(Conexion c, string elMetodo, params JsonNode[] losArgumentos)
    {
        var laInvocacion = new JsonObject { ["H"] = NombreDelHub, ["M"] = elMetodo, ["A"] = new JsonArray(losArgumentos) };
        c.Salida.Writer.TryWrite(Mensaje(c, laInvocacion));
        Registro.Escriba($"hub: -> {c.Id} {elMetodo}({string.Join(", ", losArgumentos.Select(a => Json.Texto(a)))})");
    }

    static void Cierre(Conexion c)
    {
        c.Cerrada = DateTime.Now;
        c.Conectada = false;
        // Ends the open stream at once: the client's Stop waits for it.
        c.Salida.Writer.TryComplete();
        Registro.Escriba($"hub: desconectado {c.Id} ({c.Suscriptor})");
    }

    static async Task Reciba(HttpContext ctx)
    {
        var laConexion = BusqueLaConexion(ctx);
        // The client posts "data=<url-encoded JSON>" without always naming the content type.
        var elCuerpo = await new StreamReader(ctx.Request.Body).ReadToEndAsync();
        var elFormulario = Microsoft.AspNetCore.WebUtilities.QueryHelpers.ParseQuery(elCuerpo);
        var losDatos = elFormulario.TryGetValue("data", out var elTexto) ? JsonNode.Parse(elTexto.ToString()) as JsonObject : null;
        if (laConexion == null || losDatos == null) { ctx.Response.StatusCode = 400; return; }
        // The hub name (H) in the invocation is never read, so a call aimed at any hub name
        // reaches these methods. A SignalR 2 server answers an unknown hub with an error. Of the
        // methods, only FirmaRealizada is handled; any other method gets an error object E.
        var elMetodo = losDatos["M"]?.GetValue<string>();
        var elId = losDatos["I"]?.ToString();
        var losArgumentos = losDatos["A"] as JsonArray ?? new JsonArray();
        Registro.Escriba($"hub: <- {laConexion.Id} {elMetodo}({Json.Texto(losArgumentos)})");
        if (string.Equals(elMetodo, "FirmaRealizada", StringComparison.OrdinalIgnoreCase) && losArgumentos.Count > 0)
        {
            FirmaRealizada(laConexion, losArgumentos[0]);
            await Escriba(ctx, new { I = elId });
        }
        else
            await Escriba(ctx, new { I = elId, E = $"'{elMetodo}' method could not be resolved." });
    }

    /// <summary>The agent's answer to a Firme: the code it chose and the hashes its card signed, checked here.</summary>
    static void FirmaRealizada(Conexion c, JsonNode r)
    {
        var elId = Json.Entero(r, "IdDelaSolicitud");
        var elCodigoDeError = Json.Entero(r, "CodigoDeError");
        var elCodigo = Json.Cadena(r, "CodigoDeVerificacion");
        lasSolicitudes.TryGetValue(elId, out var s);
        var elResultado = new JsonObject
        {
            ["Fecha"] = DateTime.Now.ToString("o"), ["Conexion"] = c.Id, ["Suscriptor"] = c.Suscriptor,
            ["IdDelaSolicitud"] = elId, ["CodigoDeError"] = elCodigoDeError, ["CodigoDeVerificacion"] = elCodigo
        };
        if (s == null) elResultado["Estado"] = "Solicitud desconocida";
        else if (s.Estado != "Pendiente") elResultado["Estado"] = "La solicitud ya estaba " + s.Estado;
        else if (DateTime.Now > s.Expira) { s.Estado = "Expirada"; elResultado["Estado"] = "Llegó después del tiempo de espera"; }
        else if (elCodigoDeError != 0)
        {
            s.Estado = "Rechazada (código " + elCodigoDeError + ")";
            elResultado["Estado"] = s.Estado;
        }
        else
        {
            var documento = Certificados.LaFirmaEsValida(c.CertificadoDeFirma, s.HashAFirmarDocumento, Json.Cadena(r, "HashFirmadoDocumento"));
            var resumen = Certificados.LaFirmaEsValida(c.CertificadoDeFirma, s.HashAFirmarResumen, Json.Cadena(r, "HashFirmadoResumen"));
            var codigo = elCodigo == s.CodigoCorrecto;
            elResultado["CodigoCorrecto"] = codigo;
            elResultado["FirmaDelDocumentoValida"] = documento;
            elResultado["FirmaDelResumenValida"] = resumen;
            s.Estado = documento && resumen && codigo ? "Firmada" : "Firma no válida";
            elResultado["Estado"] = s.Estado;
        }
        lock (losResultados) losResultados.Add(elResultado);
        Registro.Escriba("hub: FirmaRealizada " + Json.Texto(elResultado));
    }

    public static List<Conexion> Destinos(string laConexion, string laIdentificacion) => lasConexiones.Values
        .Where(c => c.Conectada && c.Cerrada == null
            && (string.IsNullOrEmpty(laConexion) || c.Id == laConexion)
            && (string.IsNullOrEmpty(laIdentificacion) || Identificaciones.Normalice(c.Identificacion) == Identificaciones.Normalice(laIdentificacion)))
        .ToList();

    /// <summary>Builds a Firme request (authentication or signature) and pushes it to the connection.</summary>
    public static SolicitudDelHub Firme(Conexion c, JsonNode op)
    {
        var p = Parametros.Actuales;
        var tipo = Json.Cadena(op, "tipo") ?? "autenticacion";
        var esAutenticacion = tipo.StartsWith("aut", StringComparison.OrdinalIgnoreCase);
        var timeout = Json.Entero(op, "timeoutEnSegundos", p.TimeoutDeLaSolicitudDelHubEnSegundos);
        var razonSocial = Json.Cadena(op, "razonSocial") ?? p.RazonSocialDeLaEntidad;
        var documento = Json.Cadena(op, "documento") ?? (esAutenticacion
            ? $"Autenticación de {c.Suscriptor} ante {razonSocial} {DateTime.Now:o}"
            : $"Documento de {razonSocial} para {c.Suscriptor} {DateTime.Now:o}");
        var resumen = Json.Cadena(op, "resumen") ?? $"{(esAutenticacion ? "Autenticación" : "Firma")} solicitada por {razonSocial}";
        var codigos = Enumerable.Range(0, 3).Select(_ => Random.Shared.Next(100, 1000).ToString()).Distinct().ToList();
        while (codigos.Count < 3) codigos.Add(Random.Shared.Next(100, 1000).ToString());
        var s = new SolicitudDelHub
        {
            IdDeLaSolicitud = Sesiones.NuevoId(), Tipo = esAutenticacion ? "autenticacion" : "firma", ConexionId = c.Id,
            Identificacion = c.Identificacion, CodigoCorrecto = codigos[Random.Shared.Next(3)],
            HashAFirmarDocumento = Convert.ToBase64String(System.Security.Cryptography.SHA256.HashData(Encoding.UTF8.GetBytes(documento))),
            HashAFirmarResumen = Convert.ToBase64String(System.Security.Cryptography.SHA256.HashData(Encoding.UTF8.GetBytes(resumen))),
            Creada = DateTime.Now, Expira = DateTime.Now.AddSeconds(timeout)
        };
        var vence = (c.CertificadoDeFirma.NotAfter - DateTime.Now).TotalDays <= p.DiasParaInformarElVencimiento;
        s.Carga = new JsonObject
        {
            ["IdDeLaSolicitud"] = s.IdDeLaSolicitud,
            // Comun.TipoDeFirma: 1 Xades, 2 PADes, 3 XadesAutenticacion (the authentication request).
            ["TipoDeFirma"] = Json.Entero(op, "tipoDeFirma", esAutenticacion ? 3 : 1),
            ["HashAFirmarDocumento"] = s.HashAFirmarDocumento,
            ["HashAFirmarResumen"] = s.HashAFirmarResumen,
            ["Codigo1"] = codigos[0], ["Codigo2"] = codigos[1], ["Codigo3"] = codigos[2],
            ["RazonSocial"] = razonSocial,
            ["IdentidadDeMarca"] = Json.Cadena(op, "identidadDeMarca") ?? p.IdentidadDeMarca,
            ["LogoDeLaEntidad"] = CadenaMovil.ImagenQr(razonSocial),
            ["TimeoutEnSegundos"] = timeout,
            ["UtilizaMotorDeRiesgos"] = Json.Booleano(op, "utilizaMotorDeRiesgos") ?? false,
            ["ResultadoValidacionMotor"] = new JsonObject
            {
                ["NegocioConocido"] = Json.Booleano(op, "negocioConocido") ?? true,
                ["DispositivoSeguro"] = Json.Booleano(op, "dispositivoSeguro") ?? true,
                ["Dispositivo"] = Json.Cadena(op, "dispositivo") ?? "Computadora de escritorio",
                ["SistemaOperativo"] = Json.Cadena(op, "sistemaOperativo") ?? "Linux",
                ["Navegador"] = Json.Cadena(op, "navegador") ?? "Chromium"
            },
            ["DebeInformarVencimiento"] = vence,
            ["TextoVencimiento"] = vence ? $"Su certificado de firma vence el {c.CertificadoDeFirma.NotAfter:dd/MM/yyyy}." : ""
        };
        lasSolicitudes[s.IdDeLaSolicitud] = s;
        Invoque(c, "Firme", s.Carga.DeepClone());
        return s;
    }

    /// <summary>Accessibility: the agent asks for its pending request again (ConsultaAccesibilidad).</summary>
    public static bool ReenvieLaSolicitudPendiente(string laIdentificacion)
    {
        foreach (var s in lasSolicitudes.Values.Where(s => s.Estado == "Pendiente" && s.Expira > DateTime.Now
                     && Identificaciones.Normalice(s.Identificacion) == Identificaciones.Normalice(laIdentificacion)).OrderByDescending(s => s.Creada))
        {
            var c = Destinos(null, laIdentificacion).FirstOrDefault(x => x.Id == s.ConexionId) ?? Destinos(null, laIdentificacion).LastOrDefault();
            if (c == null) return false;
            Invoque(c, "Firme", s.Carga.DeepClone());
            return true;
        }
        return false;
    }

    public static void CierreLaFirmaPorqueSeFirmoEnElMovil(string laIdentificacion, int elId)
    {
        foreach (var c in Destinos(null, laIdentificacion)) Invoque(c, "CierreLaFirmaPorqueSeFirmoEnElMovil", JsonValue.Create(elId));
    }

    public static JsonNode Estado() => new JsonObject
    {
        ["Conexiones"] = new JsonArray(Conexiones.Select(c => (JsonNode)new JsonObject
        {
            ["Id"] = c.Id, ["Suscriptor"] = c.Suscriptor, ["Identificacion"] = c.Identificacion, ["Conectada"] = c.Conectada,
            ["Transporte"] = c.Transporte, ["Creada"] = c.Creada.ToString("o"), ["Cerrada"] = c.Cerrada?.ToString("o"),
            ["Encabezados"] = JsonSerializer.SerializeToNode(c.Encabezados)
        }).ToArray()),
        ["Solicitudes"] = new JsonArray(Solicitudes.Select(s => (JsonNode)new JsonObject
        {
            ["IdDeLaSolicitud"] = s.IdDeLaSolicitud, ["Tipo"] = s.Tipo, ["Conexion"] = s.ConexionId,
            ["CodigoCorrecto"] = s.CodigoCorrecto, ["Estado"] = s.Estado == "Pendiente" && s.Expira < DateTime.Now ? "Expirada" : s.Estado,
            ["Expira"] = s.Expira.ToString("o")
        }).ToArray()),
        ["Resultados"] = new JsonArray(Resultados.Select(r => r.DeepClone()).ToArray())
    };
}
