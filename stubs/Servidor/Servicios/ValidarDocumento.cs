// Stand-in (suplente) for another organisation's servers: service Evvelin.Firma.Fva.ValidarDocumento.Gaudi.Servicios
// (agent: Infraestructura/Servicio/ValidadorDeDocumentos/Consultante.cs). It reports the signatures this stand-in
// recorded when it signed the document (Comun/Documentos.cs), each checked again today: certificate issued by the
// card's CA, within its dates, not revoked, the card's signature over the signed hash, document unchanged.
//   ObtengaElTamanoMaximoParaValidarDocumentos[ConToken] {ApiKey,{CertificadoDeFirma,Identificacion[,Token]}} -> int (MB)
//   ValideElDocumento[ConToken] {ApiKey,{Documento(Base64),NombreDocumento?,..[,Token]}} -> Respuesta:
//     {FueExitosa, ExisteUnValidacionFallida, MensajeValidacionFallida, NombreDelDocumento, Formato, Tamano,
//      RespuestaAlValidarElDocumento:{FueExitosa, ErrorGeneradoAlValidar, FechaActual,
//        ResultadoAdvertenciaCambiosEnDocumentoPDf:{DebeMostrarLaAdvertencia, Mensaje},
//        Resumen:{GarantiaDeIntegridadYAutenticidad(bool), GarantiaDeValidezEnElTiempo(bool),
//                 ResumenDeFirmas:[{Firmante, Identificacion, TipoIdentificacion, TieneFechaEstampaDeTiempo, FechaEstampaDeTiempo,
//                                   GarantiaDeIntegridadYAutenticidad(bool), GarantiaDeValidezEnElTiempo(bool)}]},
//        Firmas:[{EsValida, OcurrioUnError, DetalleDelError, GarantiaDeIntegridadYAutenticidad(bool),
//                 GarantiaDeValidezEnElTiempo:{Resultado(0|1|2), Mensaje}, AutoriaDelFirmante:{SeObtuvoAutoria, Nombre, Identificacion},
//                 Detalle:{JerarquiaDeConfianza|Integridad|Vigencia|TipoDeCertificado|Revocacion|FechaOficialDeLaFirma:
//                          {SeEvalua, EstadoRespuesta(0 no válido, 1 con advertencia, 2 válido), Respuesta[, FechaDeLaEstamaDeTiempo]}}}]}}
//   A document nobody signed: RespuestaAlValidarElDocumento.FueExitosa false, ErrorGeneradoAlValidar "... no contiene firmas ...".
using System.Text.Json.Nodes;
using Suplente.Comun;

namespace Suplente.Servicios;

public static class ValidarDocumento
{
    const string Servicio = "Evvelin.Firma.Fva.ValidarDocumento.Gaudi.Servicios";

    public static void Registre()
    {
        Rutas.Agregue(Servicio, "ObtengaElTamanoMaximoParaValidarDocumentos", _ => Parametros.Actuales.TamanoMaximoParaValidarEnMB);
        Rutas.Agregue(Servicio, "ObtengaElTamanoMaximoParaValidarDocumentosConToken", d =>
            ElToken(d) == null ? new RespuestaHttp(401, "Token no válido") : Parametros.Actuales.TamanoMaximoParaValidarEnMB);
        Rutas.Agregue(Servicio, "ValideElDocumento", d => Valide(d));
        Rutas.Agregue(Servicio, "ValideElDocumentoConToken", d =>
            ElToken(d) == null ? new JsonObject { ["FueExitosa"] = false } : Valide(d));
    }

    static Token ElToken(JsonNode d) => Sesiones.Valide(d, "movil");

    static JsonObject Detalle(bool seEvalua, int estado, string respuesta) =>
        new() { ["SeEvalua"] = seEvalua, ["EstadoRespuesta"] = estado, ["Respuesta"] = respuesta };

    static JsonNode Valide(JsonNode d)
    {
        var elDocumento = Documentos.Decodifique(Json.Cadena(d, "Documento"));
        var elTipo = Documentos.TipoDeFirma(elDocumento, out var elFormato, out _);
        var laRespuesta = new JsonObject
        {
            // The service answered: a document it cannot check is reported as a failed validation with its message.
            ["FueExitosa"] = true,
            ["NombreDelDocumento"] = Json.Cadena(d, "NombreDocumento", "NombreDelDocumento"),
            ["Formato"] = elFormato ?? "Desconocido",
            ["Tamano"] = Documentos.Tamano(elDocumento?.Length ?? 0),
            ["ExisteUnValidacionFallida"] = false
        };
        string laFalla = null;
        if (elDocumento == null || elDocumento.Length == 0) laFalla = "El documento está vacío.";
        else if (elDocumento.Length > Parametros.Actuales.TamanoMaximoParaValidarEnMB * 1024L * 1024L)
            laFalla = $"El documento supera el tamaño máximo permitido de {Parametros.Actuales.TamanoMaximoParaValidarEnMB}MB.";
        else if (elTipo == 0) laFalla = "El formato del documento no se puede validar. Se admiten PDF, documentos de Office (OOXML) y ODF.";
        if (laFalla != null)
        {
            laRespuesta["ExisteUnValidacionFallida"] = true;
            laRespuesta["MensajeValidacionFallida"] = laFalla;
            return laRespuesta;
        }

        var ahora = DateTime.Now;
        var laHuella = Documentos.Huella(elDocumento);
        var losRegistros = Documentos.MarcasDe(elDocumento).Select(Documentos.Busque).Where(r => r != null).ToList();
        var elResultado = new JsonObject
        {
            ["FechaActual"] = Json.Fecha(ahora),
            ["ResultadoAdvertenciaCambiosEnDocumentoPDf"] = new JsonObject { ["DebeMostrarLaAdvertencia"] = false, ["Mensaje"] = "" }
        };
        laRespuesta["RespuestaAlValidarElDocumento"] = elResultado;
        if (losRegistros.Count == 0)
        {
            elResultado["FueExitosa"] = false;
            elResultado["ErrorGeneradoAlValidar"] = "El documento no contiene firmas digitales.";
            return laRespuesta;
        }

        // The newest signature covers the whole document as it was written; anything changed since breaks it.
        var sinCambios = losRegistros[^1].HuellaDelDocumentoFirmado == laHuella;
        if (!sinCambios && elTipo == Documentos.Pdf)
            elResultado["ResultadoAdvertenciaCambiosEnDocumentoPDf"] = new JsonObject
            {
                ["DebeMostrarLaAdvertencia"] = true,
                ["Mensaje"] = "El documento fue modificado después de la última firma."
            };

        var lasFirmas = new JsonArray();
        var losResumenes = new JsonArray();
        bool todasIntegras = true, todasVigentes = true;
        foreach (var r in losRegistros)
        {
            var elCertificado = r.CertificadoDer == null ? null : System.Security.Cryptography.X509Certificates.X509CertificateLoader.LoadCertificate(r.CertificadoDer);
            var esDeLaCa = r.EnElMovil || Certificados.FueEmitidoPorLaCa(elCertificado);
            var vigenteAlFirmar = r.EnElMovil || Certificados.EstaVigente(elCertificado, r.Fecha);
            var vigenteHoy = r.EnElMovil || Certificados.EstaVigente(elCertificado, ahora);
            var revocado = elCertificado != null && Certificados.EstaRevocado(elCertificado);
            var firmaCorrecta = r.EnElMovil || Certificados.LaFirmaEsValida(elCertificado, r.HashAFirmar, r.HashFirmado);
            var integra = firmaCorrecta && (ReferenceEquals(r, losRegistros[^1]) ? sinCambios : true);
            var valida = esDeLaCa && vigenteAlFirmar && !revocado && integra;
            todasIntegras &= integra && esDeLaCa;
            todasVigentes &= valida;

            var elDetalle = new JsonObject
            {
                ["JerarquiaDeConfianza"] = Detalle(true, esDeLaCa ? 2 : 0, esDeLaCa
                    ? (r.EnElMovil ? "Firma realizada con el dispositivo móvil registrado del suscriptor." : "El certificado pertenece a la jerarquía de confianza.")
                    : "El certificado no fue emitido por una autoridad de la jerarquía de confianza."),
                ["Integridad"] = Detalle(true, integra ? 2 : 0, integra ? "El documento no ha sido modificado desde que se firmó."
                    : "El documento fue modificado después de firmado o la firma no corresponde."),
                ["Vigencia"] = Detalle(!r.EnElMovil, vigenteAlFirmar ? (vigenteHoy ? 2 : 1) : 0, vigenteAlFirmar
                    ? (vigenteHoy ? "El certificado estaba vigente al firmar y lo está hoy." : "El certificado estaba vigente al firmar; hoy está vencido.")
                    : "El certificado no estaba vigente al firmar."),
                ["TipoDeCertificado"] = Detalle(!r.EnElMovil, 2, "Certificado de firma digital de persona física."),
                ["Revocacion"] = Detalle(!r.EnElMovil, revocado ? 0 : 2, revocado ? "El certificado está revocado." : "El certificado no está revocado."),
                ["FechaOficialDeLaFirma"] = new JsonObject
                {
                    ["SeEvalua"] = true, ["EstadoRespuesta"] = 2,
                    ["Respuesta"] = "La firma tiene una estampa de tiempo del servicio.",
                    ["FechaDeLaEstamaDeTiempo"] = Json.Fecha(r.Fecha)
                }
            };
            lasFirmas.Add(new JsonObject
            {
                ["EsValida"] = valida, ["OcurrioUnError"] = false, ["DetalleDelError"] = "",
                ["GarantiaDeIntegridadYAutenticidad"] = integra && esDeLaCa,
                ["GarantiaDeValidezEnElTiempo"] = new JsonObject
                {
                    ["Resultado"] = valida ? 2 : 0,
                    ["Mensaje"] = valida ? "La firma tiene garantía de validez en el tiempo." : "La firma no tiene garantía de validez en el tiempo."
                },
                ["AutoriaDelFirmante"] = new JsonObject { ["SeObtuvoAutoria"] = true, ["Nombre"] = r.Firmante, ["Identificacion"] = r.Identificacion },
                ["Detalle"] = elDetalle
            });
            losResumenes.Add(new JsonObject
            {
                ["Firmante"] = r.Firmante, ["Identificacion"] = r.Identificacion, ["TipoIdentificacion"] = r.TipoIdentificacion,
                ["TieneFechaEstampaDeTiempo"] = true, ["FechaEstampaDeTiempo"] = Json.Fecha(r.Fecha),
                ["GarantiaDeIntegridadYAutenticidad"] = integra && esDeLaCa, ["GarantiaDeValidezEnElTiempo"] = valida
            });
        }
        elResultado["FueExitosa"] = true;
        elResultado["ErrorGeneradoAlValidar"] = "";
        elResultado["Resumen"] = new JsonObject
        {
            ["GarantiaDeIntegridadYAutenticidad"] = todasIntegras,
            ["GarantiaDeValidezEnElTiempo"] = todasVigentes,
            ["ResumenDeFirmas"] = losResumenes
        };
        elResultado["Firmas"] = lasFirmas;
        return laRespuesta;
    }
}
