/*
 * Two data-only types with auto-properties and no logic. ReportModelAPI holds a stored report
 * whose types differ from Reporte's for the same names: RequestID is a Guid, CustomerID a long,
 * and the debt and cuota totals are strings. Its dates are nullable DateTime values, each with a
 * separate _SRC string.
 */
namespace MonitorSUGEF.proxies
{
    /// <summary>
    /// Un reporte CIC guardado (CIC_Report), como lo devuelve SP_GetReportsByLote.
    /// </summary>
    public class ReportModelAPI
    {
        public int ReportID { get; set; }
        /// <summary>
        /// A Guid here, while Reporte and ReportModel keep RequestID as a string. A value that is
        /// not a valid Guid cannot be held in this field.
        /// </summary>
        public Guid RequestID { get; set; }
        public DateTime? ReportDateTime { get; set; }
        public string ReportType { get; set; }
        public string PersonID { get; set; }
        public string UserName { get; set; }
        public string RawContent { get; set; }
        public string AuthorizationNbr { get; set; }
        public DateTime? AuthorizationDate { get; set; }
        public string Reference { get; set; }
        public int Months { get; set; }
        public string ReportFrom { get; set; }
        public string ReportTo { get; set; }
        public DateTime? ReportedOnDate { get; set; }
        public decimal Score_SFN { get; set; }
        public decimal Score_SBD { get; set; }
        public decimal CPH_SFN { get; set; }
        public decimal CPH_SBD { get; set; }
        /// <summary>
        /// These amount totals are strings, unlike the decimal fields of the same names in Reporte,
        /// so any arithmetic on them needs a parse first.
        /// </summary>
        public string Debt_ForeignCurrency { get; set; }
        public string Debt_VariableRate { get; set; }
        public string TotalDebt { get; set; }
        public string TotalNotReleased { get; set; }
        /// <summary>
        /// Each _SRC string sits beside the nullable DateTime field with the same base name.
        /// </summary>
        public string ReportDateTime_SRC { get; set; }
        public string AuthorizationDate_SRC { get; set; }
        public string ReportedOnDate_SRC { get; set; }
        /// <summary>
        /// A long here, against the double CustomerID in Reporte and ReportModel.
        /// </summary>
        public long CustomerID { get; set; }
        public string FirmaDigitalID { get; set; }
        public DateTime FechaSolicitado { get; set; }
        public byte[] ReportePDF { get; set; }
        public byte[] ConsentimientoFirmadoPDF { get; set; }
        public string TotalCuotaPrincipal { get; set; }
        public string TotalCuotaInteres { get; set; }
        public int TotalDiasAtraso { get; set; }
        public int MaxDiasAtraso { get; set; }
        public int MaxDiasAtrasoHist { get; set; }
        public int MaxMesesReportado { get; set; }
        public int ci_existe_datacli { get; set; }
        public int ci_dias_mora_actual { get; set; }
        public int ci_refer_mora_30d_48m { get; set; }
        public int ci_refer_mora_60d_48m { get; set; }
        public int ci_refer_mora_90d_48m { get; set; }
        public int ci_cont_malas_refer { get; set; }
        public decimal ci_suma_cuotas { get; set; }
        public decimal ci_monto_ope_act_3_deu_codeu { get; set; }
        public decimal ci_cuota_ope_act_deu { get; set; }
        public decimal ci_suma_cuotas_activas_braroren { get; set; }
        public decimal ci_suma_saldos { get; set; }
    }

    /// <summary>
    /// Una solicitud del día para el tablero (RequestDashboardToday); ReceivedAt es la hora.
    /// </summary>
    public class RequestDashboardModel
    {
        /// <summary>
        /// RequestID and ReceivedAt are plain strings in this type, unlike the Guid RequestID and
        /// nullable DateTime fields of ReportModelAPI.
        /// </summary>
        public string RequestID { get; set; }
        public string Identification { get; set; }
        public string ReceivedAt { get; set; }
        public int Status { get; set; }
        public int Processing { get; set; }
    }
}
