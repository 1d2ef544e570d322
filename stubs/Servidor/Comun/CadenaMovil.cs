// Stand-in (suplente) for another organisation's servers: the chain the mobile registration and the mobile PIN
// unlock services share: card authentication -> list the subscriber's devices (datos/suscriptores.json) -> pick one
// -> the card signs the request -> a QR code (PNG image of the request) the phone scans -> the agent polls until
// it was scanned. The phone's scan is played through /control/movil/qr/escanear.
using System.Collections.Concurrent;
using System.Text.Json.Nodes;
using QRCoder;

namespace Suplente.Comun;

public class CodigoQr
{
    public string Contenido { get; set; }
    public string Identificacion { get; set; }
    public string Proposito { get; set; }
    public int IdDispositivoMovil { get; set; }
    public DateTime Emitido { get; set; }
    public bool Escaneado { get; set; }
    public Token Sesion { get; set; }
}

public static class CadenaMovil
{
    static readonly ConcurrentDictionary<string, CodigoQr> losQr = new();

    public static IEnumerable<CodigoQr> CodigosQr() => losQr.Values.OrderBy(q => q.Emitido);

    public static string ImagenQr(string elContenido)
    {
        using var elGenerador = new QRCodeGenerator();
        using var losDatos = elGenerador.CreateQrCode(elContenido, QRCodeGenerator.ECCLevel.M);
        return Convert.ToBase64String(new PngByteQRCode(losDatos).GetGraphic(6));
    }

    public static void Registre(string elServicio, string elProposito, string elMetodoDeListar)
    {
        Rutas.Agregue(elServicio, "SoliciteLaAutenticacion", d => AutenticacionConTarjeta.Solicite(d, elProposito));
        Rutas.Agregue(elServicio, "CompleteLaAutenticacion", d => AutenticacionConTarjeta.Complete(d, elProposito));
        Rutas.Agregue(elServicio, elMetodoDeListar, d => Liste(d, elProposito));
        Rutas.Agregue(elServicio, "ObtengaLaInformacion", d => Informacion(d, elProposito));
        Rutas.Agregue(elServicio, "SoliciteLaFirma", d => SoliciteLaFirma(d, elProposito));
        Rutas.Agregue(elServicio, "ObtengaElCodigoQR", d => GenereElQr(d, elProposito));
        Rutas.Agregue(elServicio, "ObtengaElNuevoQr", d => RenueveElQr(d, elProposito));
    }

    static Token Sesion(JsonNode d, string elProposito) => Sesiones.Valide(d, elProposito);

    /// <summary>Registration lists the devices not yet registered; the unlock lists the registered ones.</summary>
    static List<Dispositivo> Dispositivos(string laIdentificacion, string elProposito)
    {
        var elSuscriptor = Parametros.BusqueElSuscriptor(laIdentificacion);
        if (elSuscriptor == null) return new();
        lock (elSuscriptor.Dispositivos)
            return elSuscriptor.Dispositivos.Where(x => elProposito == "registro" ? !x.Registrado : x.Registrado).ToList();
    }

    static JsonNode Liste(JsonNode d, string elProposito)
    {
        var laSesion = Sesion(d, elProposito);
        if (laSesion == null) return new JsonObject { ["FueExitosa"] = false };
        var laLista = new JsonArray();
        foreach (var x in Dispositivos(laSesion.Identificacion, elProposito))
        {
            var elDispositivo = new JsonObject
            {
                ["IdDispositivoMovil"] = x.IdDispositivoMovil, ["Marca"] = x.Marca, ["Modelo"] = x.Modelo, ["Nombre"] = x.Nombre
            };
            // Registration lists each device with its pre-registration and when that expires.
            if (elProposito == "registro")
            {
                elDispositivo["FechaDelPreregistro"] = Json.Fecha(x.FechaDelPreregistro);
                elDispositivo["FechaDelPreregistroVencimiento"] =
                    Json.Fecha(x.FechaDelPreregistro.AddDays(Parametros.Actuales.DiasDeVigenciaDelPreregistro));
            }
            laLista.Add(elDispositivo);
        }
        return new JsonObject { ["FueExitosa"] = true, ["Dispositivos"] = laLista };
    }

    static JsonNode Informacion(JsonNode d, string elProposito)
    {
        var laSesion = Sesion(d, elProposito);
        var elId = Json.Entero(d, "IdDispositivoMovil");
        var elDispositivo = laSesion == null ? null
            : Dispositivos(laSesion.Identificacion, elProposito).FirstOrDefault(x => x.IdDispositivoMovil == elId);
        if (elDispositivo == null) return new JsonObject { ["FueExitosa"] = false };
        laSesion.Datos["Dispositivo"] = elDispositivo;
        return new JsonObject
        {
            ["FueExitosa"] = true, ["Marca"] = elDispositivo.Marca, ["Modelo"] = elDispositivo.Modelo,
            ["Nombre"] = elDispositivo.Nombre, ["NuevoToken"] = Sesiones.RoteElToken(laSesion).Valor
        };
    }

    static JsonNode SoliciteLaFirma(JsonNode d, string elProposito)
    {
        var laSesion = Sesion(d, elProposito);
        var elCertificado = Certificados.Lea(Json.Cadena(d, "CertificadoDeFirma"));
        if (laSesion == null || !laSesion.Datos.TryGetValue("Dispositivo", out var x)
            || Certificados.Valide(elCertificado) != CodigoDeValidacion.SinErrores)
            return new JsonObject { ["FueExitosa"] = false };
        var elDispositivo = (Dispositivo)x;
        // The hash stands for the request the subscriber agrees to: who, which device, what for, when.
        var elHash = Certificados.NuevoHash(elProposito, laSesion.Identificacion, elDispositivo.IdDispositivoMovil,
            elDispositivo.Marca, elDispositivo.Modelo, DateTime.Now.ToString("o"));
        laSesion.Datos["HashAFirmar"] = elHash;
        laSesion.Datos["CertificadoDeLaSolicitud"] = elCertificado;
        laSesion.Datos["ExpiraLaFirma"] = DateTime.Now.AddSeconds(Parametros.Actuales.TiempoMaximoDeFirmaEnSegundos);
        return new JsonObject
        {
            ["FueExitosa"] = true, ["HashAFirmar"] = elHash,
            ["TiempoMaximoDeFirma"] = Parametros.Actuales.TiempoMaximoDeFirmaEnSegundos,
            ["NuevoToken"] = Sesiones.RoteElToken(laSesion).Valor
        };
    }

    static JsonNode GenereElQr(JsonNode d, string elProposito)
    {
        var fallo = new JsonObject { ["FueExitosa"] = false };
        var laSesion = Sesion(d, elProposito);
        if (laSesion == null || !laSesion.Datos.TryGetValue("HashAFirmar", out var elHash)) return fallo;
        if (Json.Booleano(d, "FueExitosa") == false)
        {
            laSesion.Datos["Resultado"] = "Cancelada en el cliente, código " + Json.Entero(d, "CodigoDeError");
            laSesion.Datos.Remove("HashAFirmar");
            return fallo;
        }
        if ((DateTime)laSesion.Datos["ExpiraLaFirma"] < DateTime.Now) return fallo;
        var elCertificado = (System.Security.Cryptography.X509Certificates.X509Certificate2)laSesion.Datos["CertificadoDeLaSolicitud"];
        if (!Certificados.LaFirmaEsValida(elCertificado, (string)elHash, Json.Cadena(d, "HashFirmado")))
        {
            laSesion.Datos["Resultado"] = "Firma de la solicitud no válida";
            return fallo;
        }
        laSesion.Datos["SolicitudFirmada"] = true;
        var elQr = NuevoQr(laSesion, elProposito);
        return new JsonObject
        {
            ["FueExitosa"] = true, ["CodigoQR"] = ImagenQr(elQr.Contenido),
            ["TiempoDeRefrescamientoEnSegundos"] = Parametros.Actuales.TiempoDeRefrescamientoDelQrEnSegundos
        };
    }

    static CodigoQr NuevoQr(Token laSesion, string elProposito)
    {
        var elDispositivo = (Dispositivo)laSesion.Datos["Dispositivo"];
        var elQr = new CodigoQr
        {
            Contenido = $"EVVELIN|{elProposito.ToUpperInvariant()}|{laSesion.Identificacion}|{elDispositivo.IdDispositivoMovil}|{Guid.NewGuid():N}",
            Identificacion = laSesion.Identificacion, Proposito = elProposito,
            IdDispositivoMovil = elDispositivo.IdDispositivoMovil, Emitido = DateTime.Now, Sesion = laSesion
        };
        losQr[elQr.Contenido] = elQr;
        laSesion.Datos["Qr"] = elQr;
        return elQr;
    }

    static JsonNode RenueveElQr(JsonNode d, string elProposito)
    {
        var laSesion = Sesion(d, elProposito);
        if (laSesion == null || !laSesion.Datos.TryGetValue("Qr", out var x)) return new JsonObject { ["FueExitosa"] = false };
        var elQr = (CodigoQr)x;
        if (elQr.Escaneado)
            return new JsonObject { ["FueExitosa"] = true, ["YaFueValidado"] = true };
        losQr.TryRemove(elQr.Contenido, out _);
        var elNuevo = NuevoQr(laSesion, elProposito);
        return new JsonObject { ["FueExitosa"] = true, ["YaFueValidado"] = false, ["CodigoQR"] = ImagenQr(elNuevo.Contenido) };
    }

    /// <summary>
    /// The phone scans a QR (its text, or the newest one issued to that identification): registration registers
    /// the device, the unlock clears its blocked PIN. Returns what it did, or null when there is no such QR.
    /// </summary>
    public static CodigoQr Escanee(string elContenido, string laIdentificacion)
    {
        CodigoQr elQr = null;
        if (!string.IsNullOrEmpty(elContenido)) losQr.TryGetValue(elContenido, out elQr);
        else if (!string.IsNullOrEmpty(laIdentificacion))
            elQr = losQr.Values.Where(q => !q.Escaneado && Identificaciones.Normalice(q.Identificacion) == Identificaciones.Normalice(laIdentificacion))
                .OrderByDescending(q => q.Emitido).FirstOrDefault();
        else elQr = losQr.Values.Where(q => !q.Escaneado).OrderByDescending(q => q.Emitido).FirstOrDefault();
        if (elQr == null || elQr.Escaneado) return null;
        elQr.Escaneado = true;
        var elDispositivo = (Dispositivo)elQr.Sesion.Datos["Dispositivo"];
        if (elQr.Proposito == "registro") elDispositivo.Registrado = true;
        else elDispositivo.PinBloqueado = false;
        elQr.Sesion.Datos["Resultado"] = elQr.Proposito == "registro" ? "Dispositivo registrado" : "PIN desbloqueado";
        return elQr;
    }
}
