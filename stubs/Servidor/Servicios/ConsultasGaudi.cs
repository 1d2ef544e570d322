// Stand-in (suplente) for another organisation's servers: service Evvelin.Firma.Fva.Cliente.Consultas.Gaudi.Servicios
// (agent: Infraestructura/Servicio/ConsultasGaudi/Consultante.cs).
//   ObtengaElAnioActual                  {ApiKey}                -> {FueExitoso, Anio}  (year from this machine's clock)
//   ObtengaLosCerticadosAInstalar        {ApiKey}                -> {FueExitoso, CertificadosAInstalar:[{Certificado(Base64 DER), Store}]}
//                                                                   (the card's test CA, Store 6 = StoreName.Root)
//   ValideElCertificadoDeAutenticacion   {ApiKey, {..Certificado..(Base64 DER)}}
//                                                                -> {FueExitosa, CodigoDeError} (0 ok, 1 problem, 2 not issued
//                                                                   by the CA, 3 outside its dates, 4 revoked)
using System.Text.Json.Nodes;
using Suplente.Comun;

namespace Suplente.Servicios;

public static class ConsultasGaudi
{
    const string Servicio = "Evvelin.Firma.Fva.Cliente.Consultas.Gaudi.Servicios";

    public static void Registre()
    {
        Rutas.Agregue(Servicio, "ObtengaElAnioActual", _ => new JsonObject
        {
            ["FueExitoso"] = true,
            ["Anio"] = DateTime.Now.Year
        });

        Rutas.Agregue(Servicio, "ObtengaLosCerticadosAInstalar", _ =>
        {
            var laCa = Certificados.Ca;
            if (laCa == null) return new JsonObject { ["FueExitoso"] = false };
            return new JsonObject
            {
                ["FueExitoso"] = true,
                ["CertificadosAInstalar"] = new JsonArray(new JsonObject
                {
                    ["Certificado"] = Convert.ToBase64String(laCa.RawData),
                    ["Store"] = 6
                })
            };
        });

        Rutas.Agregue(Servicio, "ValideElCertificadoDeAutenticacion", datos =>
        {
            // The request class is the agent's DatosParaValidarCertificadoConApiKey: whichever member carries the
            // certificate (CertificadoDeAutenticacion, Certificado, ...) is taken.
            var elTexto = Json.Cadena(datos, "CertificadoDeAutenticacion", "Certificado", "CertificadoDeFirma");
            var elCertificado = Certificados.Lea(elTexto);
            var elCodigo = Certificados.Valide(elCertificado);
            return new JsonObject
            {
                ["FueExitosa"] = elCertificado != null,
                ["CodigoDeError"] = (int)(elCertificado == null ? CodigoDeValidacion.ProblemasAlValidar : elCodigo)
            };
        });
    }
}
