// Stand-in (suplente) for another organisation's servers: JSON helpers. The agent writes its requests with
// DataContractJsonSerializer (property names as they are, wrapper objects such as {"ApiKey":..,"DatosPara..":{..}})
// and reads the replies the same way (order and unknown members do not matter to it; dates are "\/Date(ms+zzzz)\/").
using System.Text.Encodings.Web;
using System.Text.Json;
using System.Text.Json.Nodes;

namespace Suplente.Comun;

public static class Json
{
    public static readonly JsonSerializerOptions Opciones = new()
    {
        Encoder = JavaScriptEncoder.UnsafeRelaxedJsonEscaping,
        WriteIndented = false
    };

    /// <summary>First member called <paramref name="nombre"/> (any depth, any case) in the request.</summary>
    public static JsonNode Busque(JsonNode nodo, string nombre)
    {
        switch (nodo)
        {
            case JsonObject objeto:
                foreach (var par in objeto)
                    if (string.Equals(par.Key, nombre, StringComparison.OrdinalIgnoreCase) && par.Value != null)
                        return par.Value;
                foreach (var par in objeto)
                {
                    var hallado = Busque(par.Value, nombre);
                    if (hallado != null) return hallado;
                }
                break;
            case JsonArray lista:
                foreach (var elemento in lista)
                {
                    var hallado = Busque(elemento, nombre);
                    if (hallado != null) return hallado;
                }
                break;
        }
        return null;
    }

    public static string Cadena(JsonNode nodo, params string[] nombres)
    {
        foreach (var nombre in nombres)
        {
            var valor = Busque(nodo, nombre);
            if (valor is JsonValue v)
            {
                var texto = v.GetValueKind() == JsonValueKind.String ? v.GetValue<string>() : v.ToJsonString();
                if (!string.IsNullOrEmpty(texto)) return texto;
            }
        }
        return null;
    }

    public static int Entero(JsonNode nodo, string nombre, int porDefecto = 0)
    {
        var texto = Cadena(nodo, nombre);
        return int.TryParse(texto, out var n) ? n : porDefecto;
    }

    public static bool? Booleano(JsonNode nodo, string nombre)
    {
        var valor = Busque(nodo, nombre) as JsonValue;
        if (valor == null) return null;
        return valor.GetValueKind() switch
        {
            JsonValueKind.True => true,
            JsonValueKind.False => false,
            JsonValueKind.String => bool.TryParse(valor.GetValue<string>(), out var b) ? b : null,
            _ => null
        };
    }

    /// <summary>All boolean members of the request (any depth), name -> value.</summary>
    public static IEnumerable<(string Nombre, bool Valor)> Booleanos(JsonNode nodo)
    {
        if (nodo is JsonObject objeto)
            foreach (var par in objeto)
            {
                if (par.Value is JsonValue v && (v.GetValueKind() == JsonValueKind.True || v.GetValueKind() == JsonValueKind.False))
                    yield return (par.Key, v.GetValueKind() == JsonValueKind.True);
                foreach (var interno in Booleanos(par.Value)) yield return interno;
            }
    }

    /// <summary>A DateTime as DataContractJsonSerializer reads it (with the local offset, so it comes back Local).</summary>
    public static string Fecha(DateTime fecha)
    {
        var conZona = new DateTimeOffset(fecha.ToLocalTime());
        var desfase = conZona.Offset;
        return string.Format("/Date({0}{1}{2:00}{3:00})/", conZona.ToUnixTimeMilliseconds(),
            desfase < TimeSpan.Zero ? "-" : "+", Math.Abs(desfase.Hours), Math.Abs(desfase.Minutes));
    }

    public static string Texto(JsonNode nodo) => nodo?.ToJsonString(Opciones) ?? "null";
}
