// Stand-in (suplente) for another organisation's servers: the table of web services and their methods
// (wcfv2/<service>/<method>). Each Servicios/<Service>.cs file registers its own methods here.
using System.Text.Json.Nodes;

namespace Suplente.Comun;

/// <summary>A reply that is not 200 + JSON (the client then takes its own failure path).</summary>
public record RespuestaHttp(int Estado, string Texto);

public static class Rutas
{
    static readonly Dictionary<string, Dictionary<string, Func<JsonNode, object>>> losServicios =
        new(StringComparer.OrdinalIgnoreCase);

    public static void Agregue(string elServicio, string elMetodo, Func<JsonNode, object> laAccion)
    {
        lock (losServicios)
        {
            if (!losServicios.TryGetValue(elServicio, out var metodos))
                losServicios[elServicio] = metodos = new(StringComparer.OrdinalIgnoreCase);
            metodos[elMetodo] = laAccion;
        }
    }

    public static bool ExisteElServicio(string elServicio) => losServicios.ContainsKey(elServicio);

    public static Func<JsonNode, object> Busque(string elServicio, string elMetodo) =>
        losServicios.TryGetValue(elServicio, out var m) && m.TryGetValue(elMetodo, out var a) ? a : null;

    public static IEnumerable<string> Listado() =>
        losServicios.SelectMany(s => s.Value.Keys.Select(m => $"wcfv2/{s.Key}/{m}")).OrderBy(x => x);
}
