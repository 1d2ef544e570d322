// Stand-in (suplente) for another organisation's servers: service Evvelin.Firma.Fva.Configuraciones.Gaudi.Servicios
// (agent: Infraestructura/Servicio/Configuraciones/Consultante.cs and ConsultaAccesibilidad/Consultante.cs).
//   SoliciteLaAutenticacion   {ApiKey, {Identificacion, CertificadoDeFirma}}  -> {FueExitosa, IdSolicitud, HashAFirmar, TiempoMaximoDeFirma}
//   CompleteLaAutenticacion   {ApiKey, {IdSolicitud, FueExitosa, CodigoDeError, HashFirmado, ..}}
//                                                  -> {FueExitosa, Token, FechaExpiracionDelToken}  (card signature checked)
//   ActualiceLaConfiguracion  {ApiKey, {Token, Identificacion?, <bool accessibility member>}} -> true/false
//                                                  (stored per subscriber; needs a valid configuration token)
//   ObtengaLaConfiguracion    {ApiKey, DatosParaConsultarConfiguracion:{IdSuscriptor}} -> the stored accessibility flag
//   ConsulteYNotifiqueSolicitudEnProcesoAlAgenteGaudiPorAccesibilidad {ApiKey, {Identificacion|..}}
//                                                  -> true when a pending hub request of that subscriber was pushed again
using System.Collections.Concurrent;
using System.Text.Json.Nodes;
using Suplente.Comun;

namespace Suplente.Servicios;

public static class Configuraciones
{
    const string Servicio = "Evvelin.Firma.Fva.Configuraciones.Gaudi.Servicios";
    const string Proposito = "configuracion";
    static readonly ConcurrentDictionary<string, bool> laAccesibilidadPorSuscriptor = new();

    public static IDictionary<string, bool> Guardadas => laAccesibilidadPorSuscriptor;

    public static void Registre()
    {
        Rutas.Agregue(Servicio, "SoliciteLaAutenticacion", datos => AutenticacionConTarjeta.Solicite(datos, Proposito));
        Rutas.Agregue(Servicio, "CompleteLaAutenticacion", datos => AutenticacionConTarjeta.Complete(datos, Proposito));

        Rutas.Agregue(Servicio, "ActualiceLaConfiguracion", datos =>
        {
            var elToken = Sesiones.Valide(Json.Cadena(datos, "Token"), Json.Cadena(datos, "Identificacion", "IdSuscriptor"), Proposito);
            if (elToken == null) return false;
            var losValores = Json.Booleanos(datos).ToList();
            var laAccesibilidad = losValores.Where(b => b.Nombre.Contains("Accesibilidad", StringComparison.OrdinalIgnoreCase))
                .Concat(losValores).Select(b => (bool?)b.Valor).FirstOrDefault();
            if (laAccesibilidad == null) return false;
            laAccesibilidadPorSuscriptor[Identificaciones.Normalice(elToken.Identificacion)] = laAccesibilidad.Value;
            return true;
        });

        Rutas.Agregue(Servicio, "ObtengaLaConfiguracion", datos =>
        {
            var laClave = Identificaciones.Normalice(Json.Cadena(datos, "IdSuscriptor", "Identificacion"));
            return laAccesibilidadPorSuscriptor.TryGetValue(laClave, out var activa) && activa;
        });

        Rutas.Agregue(Servicio, "ConsulteYNotifiqueSolicitudEnProcesoAlAgenteGaudiPorAccesibilidad", datos =>
        {
            var laIdentificacion = Json.Cadena(datos, "Identificacion", "IdSuscriptor");
            if (laIdentificacion == null)
                laIdentificacion = Certificados.Identificacion(Certificados.Lea(Json.Cadena(datos, "CertificadoDeFirma", "Certificado")));
            return Hub.Concentrador.ReenvieLaSolicitudPendiente(laIdentificacion);
        });
    }
}
