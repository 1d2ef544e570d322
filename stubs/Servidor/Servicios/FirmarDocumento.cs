// Stand-in (suplente) for another organisation's servers: service Evvelin.Firma.Fva.FirmarDocumento.Gaudi.Servicios
// (agent: Infraestructura/Servicio/FirmarDocumentos/Consultante.cs).
//   ObtengaElTamanoMaximoParaFirmarDocumentos[ConToken] {ApiKey,{CertificadoDeFirma,Identificacion[,Token]}} -> int (MB, datos/parametros.json)
//   MuestreLosDatosDelDocumento[ConToken] {ApiKey,DatosParaValidar:{CertificadoDeFirma,Identificacion,Documento(Base64)[,Token]}}
//       -> {FueExitosa, Formato, Tamano, SiEsPdf, TipoDeFirma(1 PAdES,2 OOXML,3 ODF), TipoDeFormato(extension code:
//           1 pdf,2 docx,3 xlsx,4 pptx,5 odt,6 ods,7 odp), ExisteUnValidacionFallida, MensajeValidacionFallida ("" when none: the agent shows the data only then)}
//   SoliciteLaFirmaPDF|OOXML|ODF {ApiKey,DatosParaSolicitar[PDF]:{CertificadoDeFirma,Identificacion,Documento,ExtensionArchivo,NombreDocumento[,Razon]}}
//       -> {FueExitosa, IdSolicitud, HashAFirmar (SHA-256 over the document sent and the request), TiempoMaximoDeFirma,
//           DebeInformarVencimiento, TextoVencimiento, TieneFirmaMovil, TiempoDeEsperaParaConsultarLaFirmaEnSegundos}
//   SoliciteLaFirma<PDF|OOXML|ODF>ConToken (same, with Token, no certificate) -> {FueExitosa, IdSolicitud, TiempoMaximoDeFirma,
//           TieneFirmaMovil, TiempoDeEsperaParaConsultarLaFirmaEnSegundos}; the phone approves it via /control/movil/<id>/aprobar
//   CompleteLaFirmaPDF|OOXML|ODF {ApiKey,DatosParaCompletarLaFirma:{Identificacion,CertificadoDeFirma,FueExitosa,CodigoDeError,HashFirmado,IdSolicitud}}
//       -> {FueExitosa, DocumentoFirmado(Base64)}: the signed hash is checked with the certificate's public key
//   CompleteLaFirmaConResultadoNegativo {ApiKey,DatosParaCompletarLaFirma:{Identificacion,CodigoDeError,Token,IdSolicitud}} -> {FueExitosa}
//   ConsulteSiLaSolicitudSeCompleto[ConToken] {ApiKey,DatosParaConsultar:{IdSolicitud,Identificacion,CertificadoDeFirma[,Token]}}
//       -> {FueExitosa, ResultadoConsulta (1 Firmado, 2 NoSeFirmo0Rechazado1SeAgotoElTimeOut, 3 EnProceso), MensajeDeError, DocumentoFirmado}
using System.Collections.Concurrent;
using System.Security.Cryptography;
using System.Security.Cryptography.X509Certificates;
using System.Text;
using System.Text.Json.Nodes;
using Suplente.Comun;

namespace Suplente.Servicios;

public static class FirmarDocumento
{
    const string Servicio = "Evvelin.Firma.Fva.FirmarDocumento.Gaudi.Servicios";
    public const int Firmado = 1, NoSeFirmo = 2, EnProceso = 3;

    class Solicitud
    {
        public int Id;
        public int Tipo;
        public byte[] Documento;
        public string Nombre, Razon, Identificacion, HashAFirmar, Estado = "Pendiente", MensajeDeError;
        public X509Certificate2 Certificado;
        public DateTime Expira;
        public byte[] DocumentoFirmado;
        public SolicitudMovil EnElMovil;
    }

    static readonly ConcurrentDictionary<int, Solicitud> lasSolicitudes = new();

    public static void Registre()
    {
        Rutas.Agregue(Servicio, "ObtengaElTamanoMaximoParaFirmarDocumentos", _ => Parametros.Actuales.TamanoMaximoParaFirmarEnMB);
        Rutas.Agregue(Servicio, "ObtengaElTamanoMaximoParaFirmarDocumentosConToken", d =>
            ElToken(d) == null ? new RespuestaHttp(401, "Token no válido") : Parametros.Actuales.TamanoMaximoParaFirmarEnMB);

        Rutas.Agregue(Servicio, "MuestreLosDatosDelDocumento", d => DatosDelDocumento(d));
        Rutas.Agregue(Servicio, "MuestreLosDatosDelDocumentoConToken", d =>
            ElToken(d) == null ? new JsonObject { ["FueExitosa"] = false } : DatosDelDocumento(d));

        foreach (var (sufijo, tipo) in new[] { ("PDF", Documentos.Pdf), ("OOXML", Documentos.Ooxml), ("ODF", Documentos.Odf) })
        {
            Rutas.Agregue(Servicio, "SoliciteLaFirma" + sufijo, d => Solicite(d, tipo, conToken: false));
            Rutas.Agregue(Servicio, "SoliciteLaFirma" + sufijo + "ConToken", d => Solicite(d, tipo, conToken: true));
            Rutas.Agregue(Servicio, "CompleteLaFirma" + sufijo, d => Complete(d, tipo));
        }
        Rutas.Agregue(Servicio, "CompleteLaFirmaConResultadoNegativo", d =>
        {
            var s = Busque(d);
            if (s == null || s.Estado != "Pendiente") return new JsonObject { ["FueExitosa"] = false };
            s.Estado = "NoFirmada";
            s.MensajeDeError = "La firma no se completó en el agente (código " + Json.Entero(d, "CodigoDeError") + ").";
            if (s.EnElMovil != null && s.EnElMovil.EstadoActual == "Pendiente") s.EnElMovil.Estado = "Cancelada";
            return new JsonObject { ["FueExitosa"] = true };
        });
        Rutas.Agregue(Servicio, "ConsulteSiLaSolicitudSeCompleto", d => Consulte(d));
        Rutas.Agregue(Servicio, "ConsulteSiLaSolicitudSeCompletoConToken", d =>
            ElToken(d) == null ? new JsonObject { ["FueExitosa"] = false } : Consulte(d));
    }

    static Token ElToken(JsonNode d) => Sesiones.Valide(d, "movil");

    static Solicitud Busque(JsonNode d) => lasSolicitudes.TryGetValue(Json.Entero(d, "IdSolicitud"), out var s) ? s : null;

    static string ValideElDocumento(byte[] elDocumento, out int elTipo, out string elFormato, out int laExtension)
    {
        elTipo = Documentos.TipoDeFirma(elDocumento, out elFormato, out laExtension);
        if (elDocumento == null || elDocumento.Length == 0) return "El documento está vacío.";
        if (elDocumento.Length > Parametros.Actuales.TamanoMaximoParaFirmarEnMB * 1024L * 1024L)
            return $"El documento supera el tamaño máximo permitido de {Parametros.Actuales.TamanoMaximoParaFirmarEnMB}MB.";
        if (elTipo == 0) return "El formato del documento no se puede firmar. Se admiten PDF, documentos de Office (OOXML) y ODF.";
        return null;
    }

    static JsonNode DatosDelDocumento(JsonNode d)
    {
        var elDocumento = Documentos.Decodifique(Json.Cadena(d, "Documento"));
        var elError = ValideElDocumento(elDocumento, out var elTipo, out var elFormato, out var laExtension);
        return new JsonObject
        {
            ["FueExitosa"] = elDocumento != null,
            ["Formato"] = elFormato ?? "Desconocido",
            ["Tamano"] = Documentos.Tamano(elDocumento?.Length ?? 0),
            ["SiEsPdf"] = elTipo == Documentos.Pdf,
            ["TipoDeFirma"] = elTipo,
            ["TipoDeFormato"] = laExtension,
            ["ExisteUnValidacionFallida"] = elError != null,
            ["MensajeValidacionFallida"] = elError ?? string.Empty
        };
    }

    static JsonNode Solicite(JsonNode d, int elTipoPedido, bool conToken)
    {
        var fallo = new JsonObject { ["FueExitosa"] = false };
        var p = Parametros.Actuales;
        var elDocumento = Documentos.Decodifique(Json.Cadena(d, "Documento"));
        if (ValideElDocumento(elDocumento, out var elTipo, out _, out _) != null || elTipo != elTipoPedido) return fallo;
        var s = new Solicitud
        {
            Id = Sesiones.NuevoId(), Tipo = elTipo, Documento = elDocumento,
            Nombre = Json.Cadena(d, "NombreDocumento"), Razon = Json.Cadena(d, "Razon"),
            Expira = DateTime.Now.AddSeconds(p.TiempoMaximoDeFirmaEnSegundos)
        };
        var laRespuesta = new JsonObject
        {
            ["FueExitosa"] = true, ["IdSolicitud"] = s.Id, ["TiempoMaximoDeFirma"] = p.TiempoMaximoDeFirmaEnSegundos,
            ["TiempoDeEsperaParaConsultarLaFirmaEnSegundos"] = p.TiempoDeEsperaParaConsultarLaFirmaEnSegundos
        };
        Suscriptor elSuscriptor;
        if (conToken)
        {
            var elToken = ElToken(d);
            if (elToken == null) return fallo;
            s.Identificacion = elToken.Identificacion;
            elSuscriptor = Parametros.BusqueElSuscriptor(s.Identificacion);
        }
        else
        {
            s.Certificado = Certificados.Lea(Json.Cadena(d, "CertificadoDeFirma"));
            if (Certificados.Valide(s.Certificado) != CodigoDeValidacion.SinErrores) return fallo;
            s.Identificacion = Certificados.Identificacion(s.Certificado) ?? Json.Cadena(d, "Identificacion");
            elSuscriptor = Parametros.BusqueElSuscriptor(s.Identificacion);
            // The hash stands for this document in this request: its bytes, its name, the reason and the time.
            s.HashAFirmar = Convert.ToBase64String(SHA256.HashData(SHA256.HashData(elDocumento)
                .Concat(Encoding.UTF8.GetBytes($"|{s.Id}|{s.Nombre}|{s.Razon}|{DateTime.Now:o}")).ToArray()));
            laRespuesta["HashAFirmar"] = s.HashAFirmar;
            var losDias = (s.Certificado.NotAfter - DateTime.Now).TotalDays;
            laRespuesta["DebeInformarVencimiento"] = losDias <= p.DiasParaInformarElVencimiento;
            laRespuesta["TextoVencimiento"] = losDias <= p.DiasParaInformarElVencimiento
                ? $"Su certificado de firma vence el {s.Certificado.NotAfter:dd/MM/yyyy}." : string.Empty;
        }
        var tieneFirmaMovil = elSuscriptor?.TieneFirmaMovil ?? false;
        laRespuesta["TieneFirmaMovil"] = tieneFirmaMovil;
        if (conToken && !tieneFirmaMovil) return fallo;
        if (tieneFirmaMovil)
        {
            // Either the phone signs it (token requests always, card requests when the subscriber chooses to).
            s.EnElMovil = SolicitudesMoviles.Cree("firma", s.Identificacion, $"Firma del documento {s.Nombre}", p.TiempoMaximoDeFirmaEnSegundos);
            s.EnElMovil.Id = s.Id;
            s.EnElMovil.AlAprobar = () => FirmeEnElMovil(s);
            SolicitudesMoviles.Reemplace(s.EnElMovil);
        }
        lasSolicitudes[s.Id] = s;
        return laRespuesta;
    }

    static void FirmeEnElMovil(Solicitud s)
    {
        if (s.Estado != "Pendiente") return;
        var elRegistro = Documentos.NuevoRegistro(null, s.Identificacion, s.Nombre);
        elRegistro.EnElMovil = true;
        elRegistro.Razon = s.Razon;
        s.DocumentoFirmado = Documentos.Firme(s.Documento, elRegistro);
        s.Estado = "Firmada";
        // A card request signed on the phone: the agent closes its signing window.
        if (s.Certificado != null) Hub.Concentrador.CierreLaFirmaPorqueSeFirmoEnElMovil(s.Identificacion, s.Id);
    }

    static JsonNode Complete(JsonNode d, int elTipo)
    {
        var fallo = new JsonObject { ["FueExitosa"] = false };
        var s = Busque(d);
        if (s == null || s.Tipo != elTipo || s.Certificado == null || s.Estado != "Pendiente") return fallo;
        if (Json.Booleano(d, "FueExitosa") == false)
        {
            s.Estado = "NoFirmada";
            s.MensajeDeError = "La firma no se completó en el agente (código " + Json.Entero(d, "CodigoDeError") + ").";
            return fallo;
        }
        if (s.Expira < DateTime.Now) { s.Estado = "NoFirmada"; s.MensajeDeError = "Se agotó el tiempo para firmar."; return fallo; }
        var elHashFirmado = Json.Cadena(d, "HashFirmado");
        if (!Certificados.LaFirmaEsValida(s.Certificado, s.HashAFirmar, elHashFirmado)) return fallo;
        var elRegistro = Documentos.NuevoRegistro(s.Certificado, s.Identificacion, s.Nombre);
        elRegistro.Razon = s.Razon;
        elRegistro.HashAFirmar = s.HashAFirmar;
        elRegistro.HashFirmado = elHashFirmado;
        s.DocumentoFirmado = Documentos.Firme(s.Documento, elRegistro);
        s.Estado = "Firmada";
        if (s.EnElMovil != null && s.EnElMovil.EstadoActual == "Pendiente") s.EnElMovil.Estado = "Cancelada";
        return new JsonObject { ["FueExitosa"] = true, ["DocumentoFirmado"] = Convert.ToBase64String(s.DocumentoFirmado) };
    }

    static JsonNode Consulte(JsonNode d)
    {
        var s = Busque(d);
        if (s == null) return new JsonObject { ["FueExitosa"] = false, ["MensajeDeError"] = "La solicitud no existe." };
        var enElMovil = s.EnElMovil?.EstadoActual;
        if (s.Estado == "Pendiente" && enElMovil == "Rechazada")
        { s.Estado = "NoFirmada"; s.MensajeDeError = "La solicitud de firma fue rechazada en el dispositivo móvil."; }
        if (s.Estado == "Pendiente" && (enElMovil == "Expirada" || s.Expira < DateTime.Now))
        { s.Estado = "NoFirmada"; s.MensajeDeError = "Se agotó el tiempo para firmar el documento."; }
        return s.Estado switch
        {
            "Firmada" => new JsonObject
            {
                ["FueExitosa"] = true, ["ResultadoConsulta"] = Firmado,
                ["DocumentoFirmado"] = Convert.ToBase64String(s.DocumentoFirmado)
            },
            "NoFirmada" => new JsonObject { ["FueExitosa"] = true, ["ResultadoConsulta"] = NoSeFirmo, ["MensajeDeError"] = s.MensajeDeError },
            _ => new JsonObject { ["FueExitosa"] = true, ["ResultadoConsulta"] = EnProceso }
        };
    }
}
