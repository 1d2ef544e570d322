// Stand-in (suplente) for another organisation's servers: requests that wait for the subscriber's phone (mobile
// login, signing with a mobile token, or a card signature the subscriber may finish on the phone instead). The phone
// is a host this machine lacks: a tester approves or rejects through /control/movil/<id>/aprobar|rechazar.
using System.Collections.Concurrent;

namespace Suplente.Comun;

public class SolicitudMovil
{
    public int Id { get; set; }
    public string Tipo { get; set; }            // "autenticacion" | "firma"
    public string Identificacion { get; set; }
    public string CodigoDeVerificacion { get; set; }
    public string Resumen { get; set; }
    public DateTime Creada { get; set; }
    public DateTime Expira { get; set; }
    public string Estado { get; set; } = "Pendiente";   // Pendiente, Aprobada, Rechazada, Cancelada, Expirada
    public string Detalle { get; set; }
    public Token Token { get; set; }
    /// <summary>Runs when the phone approves (e.g. writes the signed document).</summary>
    public Action AlAprobar { get; set; }

    public string EstadoActual
    {
        get
        {
            if (Estado == "Pendiente" && Expira < DateTime.Now) Estado = "Expirada";
            return Estado;
        }
    }
}

public static class SolicitudesMoviles
{
    static readonly ConcurrentDictionary<int, SolicitudMovil> lasSolicitudes = new();

    public static SolicitudMovil Cree(string elTipo, string laIdentificacion, string elResumen, int segundos)
    {
        var s = new SolicitudMovil
        {
            Id = Sesiones.NuevoId(), Tipo = elTipo, Identificacion = laIdentificacion, Resumen = elResumen,
            CodigoDeVerificacion = Random.Shared.Next(1000, 10000).ToString(),
            Creada = DateTime.Now, Expira = DateTime.Now.AddSeconds(segundos)
        };
        lasSolicitudes[s.Id] = s;
        return s;
    }

    /// <summary>Keeps a request under the id it was given (a signing request shares its id with the document request).</summary>
    public static void Reemplace(SolicitudMovil s)
    {
        foreach (var par in lasSolicitudes.Where(p => ReferenceEquals(p.Value, s)).ToList()) lasSolicitudes.TryRemove(par.Key, out _);
        lasSolicitudes[s.Id] = s;
    }

    public static SolicitudMovil Busque(int elId) => lasSolicitudes.TryGetValue(elId, out var s) ? s : null;

    public static SolicitudMovil LaUltimaDe(string laIdentificacion, string elTipo) => lasSolicitudes.Values
        .Where(s => s.Tipo == elTipo && Identificaciones.Normalice(s.Identificacion) == Identificaciones.Normalice(laIdentificacion))
        .OrderByDescending(s => s.Creada).FirstOrDefault();

    public static IEnumerable<SolicitudMovil> Todas() => lasSolicitudes.Values.OrderBy(s => s.Creada);

    /// <summary>The phone's answer. False when the request is no longer pending.</summary>
    public static bool Responda(int elId, bool aprobada, string elDetalle = null)
    {
        var s = Busque(elId);
        if (s == null || s.EstadoActual != "Pendiente") return false;
        if (aprobada)
        {
            s.Estado = "Aprobada";
            if (s.Token != null) s.Token.Activo = true;
            s.AlAprobar?.Invoke();
        }
        else
        {
            s.Estado = "Rechazada";
            s.Detalle = elDetalle;
        }
        return true;
    }
}
