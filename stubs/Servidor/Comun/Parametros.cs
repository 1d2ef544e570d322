// Stand-in (suplente) for another organisation's servers: its settings (datos/parametros.json) and the
// subscribers/mobile devices data file (datos/suscriptores.json). Both are read at start.
using System.Text.Json;
using System.Text.Json.Nodes;

namespace Suplente.Comun;

public class Parametros
{
    public int TamanoMaximoParaFirmarEnMB { get; set; } = 10;
    public int TamanoMaximoParaValidarEnMB { get; set; } = 10;
    public int TiempoMaximoDeFirmaEnSegundos { get; set; } = 120;
    public int TiempoDeEsperaParaConsultarLaFirmaEnSegundos { get; set; } = 3;
    public int MinutosDeVigenciaDelToken { get; set; } = 30;
    public int DiasDeVigenciaDelPreregistro { get; set; } = 30;
    public int TiempoDeRefrescamientoDelQrEnSegundos { get; set; } = 30;
    public int DiasParaInformarElVencimiento { get; set; } = 30;
    public int TimeoutDeLaSolicitudDelHubEnSegundos { get; set; } = 120;
    public string VersionMinimaWindows { get; set; } = "1.0.0.0";
    public string VersionActualWindows { get; set; } = "1.0.0.0";
    public int HorasEntreConsultasDeActualizacion { get; set; } = 24;
    public string RazonSocialDeLaEntidad { get; set; } = "ENTIDAD DE PRUEBAS";
    public string IdentidadDeMarca { get; set; } = "Banco de Pruebas";

    public static Parametros Actuales { get; private set; } = new();
    public static List<Suscriptor> Suscriptores { get; private set; } = new();
    public static string CarpetaDeDatos { get; private set; }

    public static void Cargue(string carpeta)
    {
        CarpetaDeDatos = carpeta;
        var opciones = new JsonSerializerOptions { PropertyNameCaseInsensitive = true };
        var rutaParametros = Path.Combine(carpeta, "parametros.json");
        if (File.Exists(rutaParametros))
            Actuales = JsonSerializer.Deserialize<Parametros>(File.ReadAllText(rutaParametros), opciones);
        var rutaSuscriptores = Path.Combine(carpeta, "suscriptores.json");
        if (File.Exists(rutaSuscriptores))
            Suscriptores = JsonSerializer.Deserialize<List<Suscriptor>>(File.ReadAllText(rutaSuscriptores), opciones);
    }

    public static Suscriptor BusqueElSuscriptor(string laIdentificacion)
    {
        var clave = Identificaciones.Normalice(laIdentificacion);
        lock (Suscriptores)
            return Suscriptores.FirstOrDefault(s => Identificaciones.Normalice(s.Identificacion) == clave);
    }
}

public class Suscriptor
{
    public string Identificacion { get; set; }
    public string NombreCompleto { get; set; }
    public int TipoIdentificacion { get; set; } = 1;
    public List<Dispositivo> Dispositivos { get; set; } = new();
    public bool TieneFirmaMovil { get { lock (Dispositivos) return Dispositivos.Any(d => d.Registrado && !d.PinBloqueado); } }
}

public class Dispositivo
{
    public int IdDispositivoMovil { get; set; }
    public string Marca { get; set; }
    public string Modelo { get; set; }
    public string Nombre { get; set; }
    public bool Registrado { get; set; }
    public bool PinBloqueado { get; set; }
    /// <summary>When the phone was pre-registered (a device waiting to be registered); it stays valid DiasDeVigenciaDelPreregistro days.</summary>
    public DateTime FechaDelPreregistro { get; set; }
}

public static class Identificaciones
{
    /// <summary>Card serials read "CPF-01-0101-0101", a typed id "01-0101-0101": both compare by their digits.</summary>
    public static string Normalice(string laIdentificacion)
    {
        if (string.IsNullOrWhiteSpace(laIdentificacion)) return string.Empty;
        var digitos = new string(laIdentificacion.Where(char.IsDigit).ToArray());
        return digitos.Length > 0 ? digitos : laIdentificacion.Trim().ToUpperInvariant();
    }
}
