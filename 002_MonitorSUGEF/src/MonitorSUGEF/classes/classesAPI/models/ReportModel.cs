using MonitorSUGEF.databaseModels;

namespace MonitorSUGEF.classes.classesAPI.models
{
    /// <summary>
    /// Lo que se envía a api/report/ProcessReport para que el servicio lea un reporte: los mismos
    /// datos que recibe el constructor de Reporte.
    /// </summary>
    public class ReportModel
    {
        public string Html { get; set; }
        public string FirmaDigitalID { get; set; }
        public double CustomerID { get; set; }
        public byte[] Consentimiento { get; set; }
        public ParsingMethod Metodo { get; set; }
        public string RequestID { get; set; }
    }

    /// <summary>
    /// Resultado de pedir un reporte al CIC: "Éxito" o el mensaje del sitio o del error.
    /// </summary>
    public class RespuestaCIC
    {
        public string Mensaje { get; set; }
    }
}
