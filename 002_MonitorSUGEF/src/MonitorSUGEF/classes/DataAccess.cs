/*
 * Forwards the data calls of the form and the other classes to a single DataAccess_Internal_DB
 * held by each instance, mostly one-to-one with the same arguments. It adds little logic of its
 * own. SaveCICRequestAsync runs a synchronous save on the thread pool, and the lote report methods
 * turn a Guid into its string form. AuthorizedTrabajador turns any exception into -1. Every other
 * method returns whatever the database layer returns and lets its exceptions reach the caller.
 */
using System.Data;
using MonitorSUGEF.classes.Models;

namespace MonitorSUGEF.classes
{
    /// <summary>
    /// La capa de datos que usan el formulario y las clases: pasa cada llamada a
    /// DataAccess_Internal_DB, el único camino a la base de datos que tienen estos archivos.
    /// </summary>
    internal class DataAccess
    {
        /// <summary>
        /// One per DataAccess, and every forwarded call goes through this same instance.
        /// </summary>
        private readonly DataAccess_Internal_DB db = new DataAccess_Internal_DB();

        public int AddLog(string texto, string firma) => db.AddLog(texto, firma);

        /// <summary>
        /// Returns the database layer's own task, with no extra thread started here, unlike
        /// SaveCICRequestAsync.
        /// </summary>
        public Task<CICRequest> GetCICRequestAsync(string id) => db.GetCICRequest(id);

        /// <summary>
        /// db.SaveCICRequest runs on a thread-pool thread through Task.Run. Its exceptions
        /// therefore surface when the returned task is awaited, not at this call.
        /// </summary>
        public Task SaveCICRequestAsync(CICRequest request) => Task.Run(() => db.SaveCICRequest(request));

        /// <summary>
        /// Returns the database layer's task as it is, like GetCICRequestAsync, although
        /// SaveCicocRequest below is synchronous.
        /// </summary>
        public Task<CICOCRequest> GetCicocRequest(string id) => db.GetCicocRequest(id);

        public int SaveCicocRequest(CICOCRequest request) => db.SaveCicocRequest(request);

        public long GetInternalCustomerId(long clientId) => db.GetInternalCustomerId(clientId);

        /// <summary>
        /// Mayor que 0: autorizada; 0: no autorizada; negativo: la verificación falló.
        /// </summary>
        public int AuthorizedTrabajador(string id, double clientId)
        {
            try
            {
                // Exceptions of any type become -1. For example, a caller that only checks for a
                // value greater than 0 treats a failed check the same as "not authorized".
                return db.AuthorizedTrabajador(id, clientId);
            }
            catch (Exception)
            {
                return -1;
            }
        }

        /// <summary>
        /// Passes the credentials to the database layer unchanged; nothing here checks or
        /// transforms them.
        /// </summary>
        public Usuario GetUsuarioProcesoMasivo(string usuario, string password) => db.GetUsuarioProcesoMasivo(usuario, password);

        public int ConsultarNombreLote(double customerId, string lote, string usuario) => db.ConsultarNombreLote(customerId, lote, usuario);

        /// <summary>
        /// customerId is a double here, while GetLotesByUser takes a long; either way, the value
        /// passes through to the database layer unchanged.
        /// </summary>
        public Guid CreateLote(double customerId, string lote, string usuario, int cantidad) => db.CreateLote(customerId, lote, usuario, cantidad);

        public List<LotesModel> GetLotesByUser(long customerId, string usuario, DateTime desde, DateTime hasta) => db.GetLotesByUser(customerId, usuario, desde, hasta);

        public LoteDetail GetLoteDetail(Guid id) => db.GetLoteDetail(id);

        public List<LoteEstado> GetLoteEstados(Guid id) => db.GetLoteEstados(id);

        public void RetryErrors(Guid id) => db.RetryErrors(id);

        public void CancelLote(Guid id) => db.CancelLote(id);

        /// <summary>
        /// Guid.ToString() gives the 36-character hyphenated form, such as
        /// 3f2504e0-4f89-11d3-9a0c-0305e82c3301. That string is what the Reports methods receive,
        /// and the HTML and JSON variants below do the same.
        /// </summary>
        public List<ExportFiles> GetLoteReportPDF(Guid id) => db.ReportsPDFLote(id.ToString());

        public List<ExportFiles> GetLoteReportHTML(Guid id) => db.ReportsHTMLLote(id.ToString());

        public List<ExportFiles> GetLoteReportJSON(Guid id) => db.ReportsJSONLote(id.ToString());

        /// <summary>
        /// Passes the procedure name and lote straight through, so which procedure runs is decided
        /// entirely by the caller.
        /// </summary>
        public List<DataTable> GetDataFromStoredProcedure(string procedimiento, string lote) => db.GetDataFromStoredProcedure(procedimiento, lote);

        public void insert_cic_person(string identificacion, string nombre, string relacionados) => db.insert_cic_person(identificacion, nombre, relacionados);

        /// <summary>
        /// The only insert here that returns a task; every other insert_cic_ method is a
        /// synchronous void call.
        /// </summary>
        public Task<int> insert_cic_report(double customerId, string firma, string fechaReporte, string identificacion, int tipoPersona, string usuario, string autorizacion, string fechaAutorizacion,
            string referencia, int meses, string desde, string hasta, decimal scoreSFN, decimal scoreSBD, decimal cphSFN, decimal cphSBD, decimal deudaMonedaExtranjera, decimal deudaTasaVariable,
            decimal deudaTotal, decimal noDesembolsado, decimal cuotaPrincipal, decimal cuotaInteres, int diasAtraso, string reporteRaw, byte[] archivoReporte, byte[] archivoConsentimiento)
            => db.insert_cic_report(customerId, firma, fechaReporte, identificacion, tipoPersona, usuario, autorizacion, fechaAutorizacion, referencia, meses, desde, hasta, scoreSFN, scoreSBD,
                cphSFN, cphSBD, deudaMonedaExtranjera, deudaTasaVariable, deudaTotal, noDesembolsado, cuotaPrincipal, cuotaInteres, diasAtraso, reporteRaw, archivoReporte, archivoConsentimiento);

        /// <summary>
        /// These inserts take a reportId int and return nothing, so a failure only shows up as an
        /// exception from the database layer.
        /// </summary>
        public void insert_cic_activeoperations_public(int reportId, string moneda, string vencimiento, int tipo, int frecuencia, string condicion, int estado, int diasAtraso, string actualizado)
            => db.insert_cic_activeoperations_public(reportId, moneda, vencimiento, tipo, frecuencia, condicion, estado, diasAtraso, actualizado);

        public void insert_cic_activeoperations_private(int reportId, string entidad, string operacion, string moneda, string vencimiento, decimal saldo, decimal noDesembolsado, decimal cuotaPrincipal,
            decimal cuotaIntereses, int tipo, int frecuencia, string condicion, int estado, int diasAtraso, decimal interes, string tasaTipo, string cambioTasa, int parametro, decimal frecuenciaAjuste,
            decimal componenteFijo, decimal piso, decimal techo, int generador, string actualizado)
            => db.insert_cic_activeoperations_private(reportId, entidad, operacion, moneda, vencimiento, saldo, noDesembolsado, cuotaPrincipal, cuotaIntereses, tipo, frecuencia, condicion, estado,
                diasAtraso, interes, tasaTipo, cambioTasa, parametro, frecuenciaAjuste, componenteFijo, piso, techo, generador, actualizado);

        public void insert_cic_historicstatus_public(int reportId, string vencimiento, int estado, int motivo, int meses, string ultimoPeriodo, int atrasoMaximo, decimal atrasoMedio, decimal score)
            => db.insert_cic_historicstatus_public(reportId, vencimiento, estado, motivo, meses, ultimoPeriodo, atrasoMaximo, atrasoMedio, score);

        public void insert_cic_historicstatus_private(int reportId, string entidad, string operacion, string vencimiento, int estado, int motivo, int meses, string ultimoPeriodo, int atrasoMaximo,
            decimal atrasoMedio, decimal score, decimal ponderador)
            => db.insert_cic_historicstatus_private(reportId, entidad, operacion, vencimiento, estado, motivo, meses, ultimoPeriodo, atrasoMaximo, atrasoMedio, score, ponderador);

        /// <summary>
        /// update_cic_counters and update_cic_maxMora return the database layer's int unchanged,
        /// unlike the void inserts above.
        /// </summary>
        public int update_cic_counters(int reportId, int maxMeses, decimal cuotaPrincipal, decimal cuotaIntereses, decimal deudaTotal, decimal noDesembolsado, int diasAtraso)
            => db.update_cic_counters(reportId, maxMeses, cuotaPrincipal, cuotaIntereses, deudaTotal, noDesembolsado, diasAtraso);

        public int update_cic_maxMora(int reportId, int maxDiasAtraso) => db.update_cic_maxMora(reportId, maxDiasAtraso);
    }
}
