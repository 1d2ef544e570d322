// Stand-in (suplente) for another organisation's servers: authentication challenges (a hash the card signs)
// and the tokens issued when a signed challenge checks out, with their expiry.
using System.Collections.Concurrent;
using System.Security.Cryptography;
using System.Security.Cryptography.X509Certificates;

namespace Suplente.Comun;

public class Token
{
    public string Valor { get; set; }
    public string Identificacion { get; set; }
    public string Proposito { get; set; }
    public DateTime Expira { get; set; }
    public bool Activo { get; set; } = true;
    /// <summary>State a chain keeps between calls (chosen device, pending hash, QR...); shared by rotated tokens.</summary>
    public Dictionary<string, object> Datos { get; set; } = new();
}

public class Reto
{
    public int IdSolicitud { get; set; }
    public string Proposito { get; set; }
    public string Identificacion { get; set; }
    public X509Certificate2 Certificado { get; set; }
    public string HashAFirmar { get; set; }
    public DateTime Expira { get; set; }
    public string Estado { get; set; } = "Pendiente";
}

public static class Sesiones
{
    static int elUltimoId = 1000;
    static readonly ConcurrentDictionary<string, Token> losTokens = new();
    static readonly ConcurrentDictionary<int, Reto> losRetos = new();

    public static int NuevoId() => Interlocked.Increment(ref elUltimoId);

    public static Token EmitaElToken(string laIdentificacion, string elProposito, bool activo = true)
    {
        var elToken = new Token
        {
            Valor = Convert.ToHexString(RandomNumberGenerator.GetBytes(24)),
            Identificacion = laIdentificacion,
            Proposito = elProposito,
            Expira = DateTime.Now.AddMinutes(Parametros.Actuales.MinutosDeVigenciaDelToken),
            Activo = activo
        };
        losTokens[elToken.Valor] = elToken;
        return elToken;
    }

    /// <summary>A new token value for the same session (same expiry, same chain state); the old one stays valid.</summary>
    public static Token RoteElToken(Token elAnterior)
    {
        var elNuevo = new Token
        {
            Valor = Convert.ToHexString(RandomNumberGenerator.GetBytes(24)),
            Identificacion = elAnterior.Identificacion, Proposito = elAnterior.Proposito,
            Expira = elAnterior.Expira, Activo = elAnterior.Activo, Datos = elAnterior.Datos
        };
        losTokens[elNuevo.Valor] = elNuevo;
        return elNuevo;
    }

    /// <summary>The token if it exists, is active, has not expired, and (when given) belongs to that identification.</summary>
    public static Token Valide(string elValor, string laIdentificacion = null, string elProposito = null)
    {
        if (string.IsNullOrEmpty(elValor) || !losTokens.TryGetValue(elValor, out var elToken)) return null;
        if (!elToken.Activo || elToken.Expira < DateTime.Now) return null;
        if (elProposito != null && elToken.Proposito != elProposito) return null;
        if (!string.IsNullOrEmpty(laIdentificacion)
            && Identificaciones.Normalice(laIdentificacion) != Identificaciones.Normalice(elToken.Identificacion)) return null;
        return elToken;
    }

    /// <summary>The token a request carries in its Token and Identificacion fields, as Valide checks it.</summary>
    public static Token Valide(System.Text.Json.Nodes.JsonNode losDatos, string elProposito) =>
        Valide(Json.Cadena(losDatos, "Token"), Json.Cadena(losDatos, "Identificacion"), elProposito);

    public static Token Busque(string elValor) => elValor != null && losTokens.TryGetValue(elValor, out var t) ? t : null;

    public static Reto CreeElReto(string elProposito, string laIdentificacion, X509Certificate2 elCertificado)
    {
        var elReto = new Reto
        {
            IdSolicitud = NuevoId(), Proposito = elProposito, Identificacion = laIdentificacion, Certificado = elCertificado,
            Expira = DateTime.Now.AddSeconds(Parametros.Actuales.TiempoMaximoDeFirmaEnSegundos)
        };
        elReto.HashAFirmar = Certificados.NuevoHash(elProposito, laIdentificacion, elReto.IdSolicitud, DateTime.Now.ToString("o"));
        losRetos[elReto.IdSolicitud] = elReto;
        return elReto;
    }

    public static Reto BusqueElReto(int elId) => losRetos.TryGetValue(elId, out var r) ? r : null;

    public static IEnumerable<object> Resumen() => losTokens.Values.Select(t => new
    {
        Token = t.Valor, t.Identificacion, t.Proposito, t.Expira, t.Activo,
        Vencido = t.Expira < DateTime.Now
    });
}
