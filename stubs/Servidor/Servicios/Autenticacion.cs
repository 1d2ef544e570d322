// Stand-in (suplente) for another organisation's servers: service Evvelin.Firma.Fva.Autenticacion.Gaudi.Servicios
// (agent: Infraestructura/Servicio/Autenticacion/Consultante.cs): log in with a mobile token. The phone's answer
// comes through /control/movil/<IdSolicitud>/aprobar|rechazar.
//   RecibaLaSolicitudDeAutenticacion {ApiKey,{Identificacion}} ->
//       {FueExitosaLaSolicitud, DebeMostrarElError, DescripcionDelError, CodigoDeVerificacion, ResumenDelDocumento,
//        TiempoMaximoDeFirmaEnSegundos, TiempoDeEsperaParaConsultarLaFirmaEnSegundos, Token, FechaExpiracionDelToken, IdSolicitud}
//       (the token is issued now and becomes usable when the phone approves)
//   ConsulteElEstadoDeLaSolicitudDeAutenticacion {ApiKey,{Identificacion,Token}} -> (the request holding that token, else the newest)
//       {FueExitosa, SeRealizo, TokenDeAutenticacion, Identificacion, NombreCompleto, DebeMostrarElError, DescripcionDelError}
//   CanceleLaSolicitudDeAutenticacionOFirmaDelSuscriptor {ApiKey,{Token|IdSolicitud}} -> true when a pending request was cancelled
using System.Text.Json.Nodes;
using Suplente.Comun;

namespace Suplente.Servicios;

public static class Autenticacion
{
    const string Servicio = "Evvelin.Firma.Fva.Autenticacion.Gaudi.Servicios";

    public static void Registre()
    {
        Rutas.Agregue(Servicio, "RecibaLaSolicitudDeAutenticacion", datos =>
        {
            var laIdentificacion = Json.Cadena(datos, "Identificacion");
            var elSuscriptor = Parametros.BusqueElSuscriptor(laIdentificacion);
            string elError = null;
            if (elSuscriptor == null) elError = "La identificación indicada no corresponde a un suscriptor de firma digital.";
            else if (!elSuscriptor.TieneFirmaMovil) elError = "La identificación indicada no tiene un dispositivo móvil registrado para firmar.";
            if (elError != null)
                return new JsonObject { ["FueExitosaLaSolicitud"] = false, ["DebeMostrarElError"] = true, ["DescripcionDelError"] = elError };

            var p = Parametros.Actuales;
            // The agent counts TiempoMaximoDeFirmaEnSegundos from when it gets this reply and ends the wait itself
            // (its own timeout message); the request stays open a little longer so its countdown is what ends it.
            var laSolicitud = SolicitudesMoviles.Cree("autenticacion", elSuscriptor.Identificacion,
                $"Autenticación de {elSuscriptor.NombreCompleto} en el agente EVVELIN", p.TiempoMaximoDeFirmaEnSegundos + 10);
            laSolicitud.Token = Sesiones.EmitaElToken(elSuscriptor.Identificacion, "movil", activo: false);
            return new JsonObject
            {
                ["FueExitosaLaSolicitud"] = true, ["DebeMostrarElError"] = false,
                ["IdSolicitud"] = laSolicitud.Id,
                ["CodigoDeVerificacion"] = laSolicitud.CodigoDeVerificacion,
                ["ResumenDelDocumento"] = laSolicitud.Resumen,
                ["TiempoMaximoDeFirmaEnSegundos"] = p.TiempoMaximoDeFirmaEnSegundos,
                ["TiempoDeEsperaParaConsultarLaFirmaEnSegundos"] = p.TiempoDeEsperaParaConsultarLaFirmaEnSegundos,
                ["Token"] = laSolicitud.Token.Valor,
                ["FechaExpiracionDelToken"] = Json.Fecha(laSolicitud.Token.Expira)
            };
        });

        Rutas.Agregue(Servicio, "ConsulteElEstadoDeLaSolicitudDeAutenticacion", datos =>
        {
            // The request whose token the agent sends (several logins of one subscriber may be pending), else the newest.
            var elToken = Json.Cadena(datos, "Token");
            var laSolicitud = SolicitudesMoviles.Todas().LastOrDefault(s => s.Tipo == "autenticacion" && elToken != null && s.Token?.Valor == elToken)
                ?? SolicitudesMoviles.LaUltimaDe(Json.Cadena(datos, "Identificacion"), "autenticacion");
            if (laSolicitud == null) return new JsonObject { ["FueExitosa"] = false, ["SeRealizo"] = false };
            var elSuscriptor = Parametros.BusqueElSuscriptor(laSolicitud.Identificacion);
            return laSolicitud.EstadoActual switch
            {
                "Pendiente" => new JsonObject { ["FueExitosa"] = true, ["SeRealizo"] = false },
                "Aprobada" => new JsonObject
                {
                    ["FueExitosa"] = true, ["SeRealizo"] = true,
                    ["TokenDeAutenticacion"] = laSolicitud.Token.Valor,
                    ["Identificacion"] = elSuscriptor.Identificacion,
                    ["NombreCompleto"] = elSuscriptor.NombreCompleto
                },
                var estado => new JsonObject
                {
                    ["FueExitosa"] = false, ["SeRealizo"] = true, ["DebeMostrarElError"] = true,
                    ["DescripcionDelError"] = estado switch
                    {
                        "Rechazada" => "La solicitud de autenticación fue rechazada en el dispositivo móvil.",
                        "Expirada" => "El tiempo para autenticarse en el dispositivo móvil se agotó.",
                        _ => "La solicitud de autenticación fue cancelada."
                    }
                }
            };
        });

        Rutas.Agregue(Servicio, "CanceleLaSolicitudDeAutenticacionOFirmaDelSuscriptor", datos =>
        {
            var elToken = Json.Cadena(datos, "Token");
            var elId = Json.Entero(datos, "IdSolicitud");
            var laSolicitud = SolicitudesMoviles.Todas().LastOrDefault(s =>
                (elToken != null && s.Token?.Valor == elToken) || (elId != 0 && s.Id == elId));
            if (laSolicitud == null || laSolicitud.EstadoActual != "Pendiente") return false;
            laSolicitud.Estado = "Cancelada";
            return true;
        });
    }
}
