// STAND-IN (suplente) for another organisation's servers, which can't be had here: the web services and the SignalR 2
// hub the signing agent (001_EvvelinFirmaFvaClienteUI) talks to. It does the work from what it receives (see each
// Servicios/<Service>.cs for its methods and JSON shapes) on http://127.0.0.1:5080/ (PUERTO overrides the port).
// Started by stubs/Servidor/iniciar.sh. Data files: datos/parametros.json (settings, size limits, times),
// datos/suscriptores.json (subscribers and their mobile devices). Test CA: ${TARJETA_DIR:-/tmp/tarjeta-evvelin}/ca.pem.
//
// Routes
//   GET  /wcfv2/<service>/ElServicioEstaDisponible       -> true
//   POST /wcfv2/<service>/<method>                         -> the service's JSON reply (Servicios/*.cs)
//   GET  /Evvelin.Firma.Fva.Cliente.Consultas.SI/configuracion.properties   (Servicios/ConsultasSI.cs)
//   .../signalr/{negotiate,connect,reconnect,start,send,poll,ping,abort}     SignalR 2 hub (Hub/Concentrador.cs)
//   GET  / or any address with a signalr segment          -> 403, as the real hub answers a plain GET (requirement check)
// Control endpoint: a tester plays the phone and the other side of the hub (GET or POST; JSON body or query string)
//   GET  /control                                          this list
//   GET  /control/estado                                   hub connections, hub requests, FirmaRealizada results (signed
//                                                          hashes checked), mobile requests, tokens, QR codes, signatures
//   POST /control/hub/firme?tipo=autenticacion|firma[&identificacion=..|&conexion=..][&timeoutEnSegundos=..]
//        [&razonSocial=..&identidadDeMarca=..&documento=..&utilizaMotorDeRiesgos=true&negocioConocido=false&dispositivoSeguro=false]
//                                                          push Firme; replies with the request (and the right code)
//   POST /control/hub/<Method>[?identificacion=..|&conexion=..][&id=<IdSolicitud>]   push CierreLaFirmaPorqueSeFirmoEnElMovil (id),
//        DesconecteSesionPrevia, DesconecteLaSesionPorInactividad, MuestreElMensajeDeFirmaNoRealizada,
//        ActiveLaSolicitudDeNotificacionPorAccesibilidad (no target: every connected agent)
//   GET  /control/hub/resultados                           each FirmaRealizada with its checks
//   GET  /control/movil/solicitudes                        requests waiting for the phone (login, signing)
//   POST /control/movil/<IdSolicitud>/aprobar | /rechazar  the phone approves or rejects
//   POST /control/movil/qr/escanear[?contenido=<QR text>|&identificacion=..]   the phone scans the QR (newest one if none given)
//   POST /control/certificados/revocar?serie=<hex serial> marks a certificate revoked (validation code 4)
using System.Text.Json;
using System.Text.Json.Nodes;
using Suplente.Comun;
using Suplente.Hub;
using Suplente.Servicios;

var carpeta = Path.Combine(AppContext.BaseDirectory, "datos");
Parametros.Cargue(Environment.GetEnvironmentVariable("DATOS_SUPLENTE") is { Length: > 0 } d ? d : carpeta);
ConsultasGaudi.Registre();
Autenticacion.Registre();
Configuraciones.Registre();
DesbloqueoPinMovil.Registre();
RegistroMovil.Registre();
FirmarDocumento.Registre();
ValidarDocumento.Registre();

var puerto = int.TryParse(Environment.GetEnvironmentVariable("PUERTO"), out var p) ? p : 5080;
var builder = WebApplication.CreateSlimBuilder(args);
builder.Logging.ClearProviders();
builder.WebHost.ConfigureKestrel(k =>
{
    k.Listen(System.Net.IPAddress.Loopback, puerto);
    k.Limits.MaxRequestBodySize = 200L * 1024 * 1024;
});
var app = builder.Build();

app.Run(async ctx =>
{
    var ruta = ctx.Request.Path.Value ?? "/";
    var partes = ruta.Trim('/').Split('/', StringSplitOptions.RemoveEmptyEntries);
    try
    {
        if (partes.Length == 3 && partes[0].Equals("wcfv2", StringComparison.OrdinalIgnoreCase))
            await AtiendaElServicio(ctx, partes[1], partes[2]);
        else if (ruta.Equals(ConsultasSI.Ruta, StringComparison.OrdinalIgnoreCase))
        {
            ctx.Response.ContentType = "text/plain; charset=UTF-8";
            await ctx.Response.WriteAsync(ConsultasSI.Propiedades());
        }
        else if (partes.Length >= 2 && partes[^2].Equals("signalr", StringComparison.OrdinalIgnoreCase))
            await Concentrador.Atienda(ctx, partes[^1].ToLowerInvariant());
        else if (partes.Length > 0 && partes[0].Equals("control", StringComparison.OrdinalIgnoreCase))
            await AtiendaElControl(ctx, partes);
        else if (partes.Length == 0 || partes.Any(x => x.Equals("signalr", StringComparison.OrdinalIgnoreCase)))
        {
            ctx.Response.StatusCode = 403;
            await ctx.Response.WriteAsync("403 - Forbidden: stand-in hub (suplente).");
        }
        else ctx.Response.StatusCode = 404;
    }
    catch (Exception ex)
    {
        Registro.Escriba($"error en {ruta}: {ex}");
        if (!ctx.Response.HasStarted) { ctx.Response.StatusCode = 500; await ctx.Response.WriteAsync(ex.Message); }
    }
});

Registro.Escriba($"suplente escuchando en http://127.0.0.1:{puerto}/ (CA: {Certificados.RutaDeLaCa}{(Certificados.Ca == null ? ", no existe aún" : "")})");
app.Run();

static async Task EscribaJson(HttpContext ctx, object valor, int estado = 200)
{
    ctx.Response.StatusCode = estado;
    ctx.Response.ContentType = "application/json; charset=UTF-8";
    await ctx.Response.WriteAsync(valor is JsonNode n ? Json.Texto(n) : JsonSerializer.Serialize(valor, Json.Opciones));
}

static async Task AtiendaElServicio(HttpContext ctx, string servicio, string metodo)
{
    if (metodo.Equals("ElServicioEstaDisponible", StringComparison.OrdinalIgnoreCase))
    {
        if (!Rutas.ExisteElServicio(servicio)) { ctx.Response.StatusCode = 404; return; }
        await EscribaJson(ctx, true);
        return;
    }
    var accion = Rutas.Busque(servicio, metodo);
    if (accion == null || !HttpMethods.IsPost(ctx.Request.Method)) { ctx.Response.StatusCode = 404; return; }
    var cuerpo = await new StreamReader(ctx.Request.Body).ReadToEndAsync();
    var datos = string.IsNullOrWhiteSpace(cuerpo) ? new JsonObject() : JsonNode.Parse(cuerpo);
    var respuesta = accion(datos);
    var texto = respuesta is JsonNode nodo ? Json.Texto(nodo) : respuesta is RespuestaHttp r ? r.Texto : JsonSerializer.Serialize(respuesta);
    Registro.Escriba($"{servicio}/{metodo} ({cuerpo.Length} bytes) -> {(texto.Length > 300 ? texto[..300] + "..." : texto)}");
    if (respuesta is RespuestaHttp h) { ctx.Response.StatusCode = h.Estado; await ctx.Response.WriteAsync(h.Texto); }
    else await EscribaJson(ctx, respuesta is JsonNode ? respuesta : JsonNode.Parse(texto));
}

static async Task AtiendaElControl(HttpContext ctx, string[] partes)
{
    // Options from the JSON body and the query string alike.
    var op = new JsonObject();
    if (ctx.Request.ContentLength > 0 || ctx.Request.Headers.TransferEncoding.Count > 0)
    {
        var cuerpo = await new StreamReader(ctx.Request.Body).ReadToEndAsync();
        if (!string.IsNullOrWhiteSpace(cuerpo) && JsonNode.Parse(cuerpo) is JsonObject o) op = o;
    }
    foreach (var q in ctx.Request.Query) op[q.Key] = q.Value.ToString() is "true" or "false" ? JsonValue.Create(q.Value.ToString() == "true") : q.Value.ToString();
    var tramo = string.Join('/', partes.Skip(1)).ToLowerInvariant();
    var identificacion = Json.Cadena(op, "identificacion");
    var conexion = Json.Cadena(op, "conexion");

    switch (partes.Length > 1 ? partes[1].ToLowerInvariant() : "")
    {
        case "":
            ctx.Response.ContentType = "text/plain; charset=UTF-8";
            await ctx.Response.WriteAsync(File.ReadAllText(Path.Combine(AppContext.BaseDirectory, "rutas.txt")));
            return;
        case "estado":
            await EscribaJson(ctx, new JsonObject
            {
                ["Hub"] = Concentrador.Estado(),
                ["SolicitudesMoviles"] = JsonSerializer.SerializeToNode(SolicitudesMoviles.Todas().Select(DescribaMovil)),
                ["Tokens"] = JsonSerializer.SerializeToNode(Sesiones.Resumen()),
                ["CodigosQr"] = JsonSerializer.SerializeToNode(CadenaMovil.CodigosQr().Select(q => new { q.Contenido, q.Identificacion, q.Proposito, q.IdDispositivoMovil, q.Emitido, q.Escaneado })),
                ["Firmas"] = JsonSerializer.SerializeToNode(Documentos.Todos().Select(r => new { r.Id, r.Firmante, r.Identificacion, r.Fecha, r.Formato, r.NombreDocumento, r.Razon, r.EnElMovil, r.HuellaDelDocumentoFirmado })),
                ["Accesibilidad"] = JsonSerializer.SerializeToNode(Configuraciones.Guardadas),
                ["Revocados"] = JsonSerializer.SerializeToNode(Certificados.Revocados()),
                ["Suscriptores"] = JsonSerializer.SerializeToNode(Parametros.Suscriptores)
            });
            return;
        case "hub" when tramo == "hub/resultados":
            await EscribaJson(ctx, JsonSerializer.SerializeToNode(Concentrador.Resultados));
            return;
        case "hub" when partes.Length == 3:
            var destinos = Concentrador.Destinos(conexion, identificacion);
            if (destinos.Count == 0) { await EscribaJson(ctx, new { Error = "No hay agentes conectados a quienes enviar." }, 404); return; }
            var metodo = partes[2];
            if (metodo.Equals("firme", StringComparison.OrdinalIgnoreCase))
            {
                var enviadas = destinos.Select(c => Concentrador.Firme(c, op)).ToList();
                await EscribaJson(ctx, JsonSerializer.SerializeToNode(enviadas.Select(s => new { s.IdDeLaSolicitud, s.Tipo, s.ConexionId, s.CodigoCorrecto, s.Expira, Firme = s.Carga })));
                return;
            }
            var conocidos = new[] { "CierreLaFirmaPorqueSeFirmoEnElMovil", "DesconecteSesionPrevia", "DesconecteLaSesionPorInactividad",
                "MuestreElMensajeDeFirmaNoRealizada", "ActiveLaSolicitudDeNotificacionPorAccesibilidad" };
            var elMetodo = conocidos.FirstOrDefault(m => m.Equals(metodo, StringComparison.OrdinalIgnoreCase));
            if (elMetodo == null) { await EscribaJson(ctx, new { Error = "Método desconocido: " + metodo, Conocidos = conocidos }, 404); return; }
            foreach (var c in destinos)
            {
                if (elMetodo == "CierreLaFirmaPorqueSeFirmoEnElMovil") Concentrador.Invoque(c, elMetodo, JsonValue.Create(Json.Entero(op, "id")));
                else Concentrador.Invoque(c, elMetodo);
            }
            await EscribaJson(ctx, new { Enviado = elMetodo, Conexiones = destinos.Select(c => c.Id) });
            return;
        case "movil" when tramo == "movil/solicitudes":
            await EscribaJson(ctx, JsonSerializer.SerializeToNode(SolicitudesMoviles.Todas().Select(DescribaMovil)));
            return;
        case "movil" when tramo == "movil/qr/escanear":
            var qr = CadenaMovil.Escanee(Json.Cadena(op, "contenido"), identificacion);
            if (qr == null) await EscribaJson(ctx, new { Error = "No hay un código QR pendiente de escanear." }, 404);
            else await EscribaJson(ctx, new { Escaneado = qr.Contenido, qr.Proposito, qr.IdDispositivoMovil, Resultado = qr.Sesion.Datos["Resultado"] });
            return;
        case "movil" when partes.Length == 4 && int.TryParse(partes[2], out var id) && partes[3].ToLowerInvariant() is "aprobar" or "rechazar":
            var aprobada = partes[3].ToLowerInvariant() == "aprobar";
            var ok = SolicitudesMoviles.Responda(id, aprobada, Json.Cadena(op, "motivo"));
            var s = SolicitudesMoviles.Busque(id);
            await EscribaJson(ctx, new { Respondida = ok, Solicitud = s == null ? null : DescribaMovil(s) }, ok ? 200 : 409);
            return;
        case "certificados" when tramo == "certificados/revocar" && Json.Cadena(op, "serie") is { } serie:
            Certificados.Revoque(serie);
            await EscribaJson(ctx, new { Revocado = serie });
            return;
    }
    await EscribaJson(ctx, new { Error = "Ruta de control desconocida; vea GET /control" }, 404);
}

static object DescribaMovil(SolicitudMovil s) => new
{
    s.Id, s.Tipo, s.Identificacion, s.CodigoDeVerificacion, s.Resumen, s.Creada, s.Expira, Estado = s.EstadoActual, s.Detalle
};
