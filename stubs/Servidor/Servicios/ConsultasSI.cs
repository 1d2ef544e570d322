// Stand-in (suplente) for another organisation's servers: the properties file the agent reads at the hub's domain
// (agent: Infraestructura/Servicio/Consultante.cs): GET /Evvelin.Firma.Fva.Cliente.Consultas.SI/configuracion.properties
// -> versionMinimaWindows, versionActualWindows, tiempoEnHorasConsultaActualizacionWindows, from datos/parametros.json,
// lines ended by CR LF as the agent splits them.
using Suplente.Comun;

namespace Suplente.Servicios;

public static class ConsultasSI
{
    public const string Ruta = "/Evvelin.Firma.Fva.Cliente.Consultas.SI/configuracion.properties";

    public static string Propiedades()
    {
        var p = Parametros.Actuales;
        return $"versionMinimaWindows={p.VersionMinimaWindows}\r\n"
             + $"versionActualWindows={p.VersionActualWindows}\r\n"
             + $"tiempoEnHorasConsultaActualizacionWindows={p.HorasEntreConsultasDeActualizacion}\r\n";
    }
}
