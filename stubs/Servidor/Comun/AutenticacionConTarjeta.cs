// Stand-in (suplente) for another organisation's servers: the card authentication the configuration, mobile
// registration and PIN unlock services share. SoliciteLaAutenticacion hands out a hash for the card to sign;
// CompleteLaAutenticacion checks the signature with the certificate sent and issues a token with its expiry.
using System.Text.Json.Nodes;

namespace Suplente.Comun;

public static class AutenticacionConTarjeta
{
    /// <summary>{..{Identificacion, CertificadoDeFirma}} -> {FueExitosa, IdSolicitud, HashAFirmar, TiempoMaximoDeFirma}</summary>
    public static JsonObject Solicite(JsonNode datos, string elProposito)
    {
        var elCertificado = Certificados.Lea(Json.Cadena(datos, "CertificadoDeFirma", "CertificadoDeAutenticacion", "Certificado"));
        var laIdentificacion = Json.Cadena(datos, "Identificacion") ?? Certificados.Identificacion(elCertificado);
        if (Certificados.Valide(elCertificado) != CodigoDeValidacion.SinErrores)
            return new JsonObject { ["FueExitosa"] = false };
        var elReto = Sesiones.CreeElReto(elProposito, laIdentificacion, elCertificado);
        return new JsonObject
        {
            ["FueExitosa"] = true,
            ["IdSolicitud"] = elReto.IdSolicitud,
            ["HashAFirmar"] = elReto.HashAFirmar,
            ["TiempoMaximoDeFirma"] = Parametros.Actuales.TiempoMaximoDeFirmaEnSegundos
        };
    }

    /// <summary>{..{IdSolicitud, FueExitosa, CodigoDeError, HashFirmado, ..}} -> {FueExitosa, Token, FechaExpiracionDelToken}</summary>
    public static JsonNode Complete(JsonNode datos, string elProposito)
    {
        var elReto = Sesiones.BusqueElReto(Json.Entero(datos, "IdSolicitud"));
        var fallo = new JsonObject { ["FueExitosa"] = false };
        if (elReto == null || elReto.Proposito != elProposito || elReto.Estado != "Pendiente") return fallo;
        if (Json.Booleano(datos, "FueExitosa") == false)
        {
            // The agent reports why its side failed (rejected, PIN blocked, timed out...).
            elReto.Estado = "Cancelada en el cliente, código " + Json.Entero(datos, "CodigoDeError");
            return fallo;
        }
        if (elReto.Expira < DateTime.Now) { elReto.Estado = "Expirada"; return fallo; }
        if (!Certificados.LaFirmaEsValida(elReto.Certificado, elReto.HashAFirmar, Json.Cadena(datos, "HashFirmado")))
        {
            elReto.Estado = "Firma no válida";
            return fallo;
        }
        elReto.Estado = "Completada";
        var elToken = Sesiones.EmitaElToken(elReto.Identificacion, elProposito);
        elToken.Datos["Certificado"] = elReto.Certificado;
        return new JsonObject
        {
            ["FueExitosa"] = true,
            ["Token"] = elToken.Valor,
            ["FechaExpiracionDelToken"] = Json.Fecha(elToken.Expira)
        };
    }
}
