/*
 * Reads and writes batch, request, worker, job and credit-report rows in SQL Server through a
 * single SqlConnection that each instance owns. Before each command the code opens that connection
 * if it is not already open. It then binds typed or inferred parameters and either maps reader
 * columns onto model objects or returns a row count, a scalar or an id. Many methods close the
 * connection when they finish; others leave it open for the next call. Failures are usually
 * written through AddLog, which uses the same connection and closes it, and are then rethrown as a
 * plain Exception. The three batch export methods build on the private GetReportsByLote and turn
 * each report row into a JSON, HTML or PDF ExportFiles entry.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Data;
using System.Data.SqlClient;
using System.Security.Cryptography;
using System.Threading.Tasks;
using MonitorSUGEF.classes.Models;
using Newtonsoft.Json;
using MonitorSUGEF.proxies;
namespace MonitorSUGEF.classes
{
    /// <summary>
    /// One instance holds one connection and one command field, and every method works through
    /// them. SqlConnection instance members are not thread-safe, so concurrent calls on the same
    /// instance share that state and can interfere with each other.
    /// </summary>
    internal class DataAccess_Internal_DB
    {
        /// <summary>
        /// Created once in the constructor and opened on demand. SetWorkerHeartBeat can replace it
        /// with a new connection when reopening fails. Many methods close it at the end, and AddLog
        /// closes it after writing a log row, so no method can count on it staying open between
        /// calls.
        /// </summary>
        private SqlConnection conn;
        /// <summary>
        /// Command slot assigned by getlastinsertedid, insert_cic_person, insert_cic_report and the
        /// operation and history inserts. Other methods declare a local command with the same name,
        /// which hides this field.
        /// </summary>
        private SqlCommand cmd;
        /// <summary>
        /// Taken from the ConfigurationClient singleton. It supplies the connection string and the
        /// LogSecundario and Debug flags, which decide whether AddLog and AddCICLog write anything.
        /// </summary>
        public ConfigurationClient clientConfiguration;
        public DataAccess_Internal_DB()
        {
            clientConfiguration = ConfigurationClient.Instance;
            // The connection is only constructed here, not opened. Each method opens it on first
            // use through its State check.
            conn = new SqlConnection(clientConfiguration.CICLONConnectionString);
        }
        /// <summary>
        /// Método GetConnectionString
        /// </summary>
        private string GetConnectionString()
        {
            // Reads the string from configuration on every call, so a connection rebuilt by
            // SetWorkerHeartBeat uses the value the configuration holds at that moment.
            return clientConfiguration.CICLONConnectionString;
        }
        #region Api Methods
        /// <summary>
        /// Método GetLoteDetail
        /// </summary>
        public LoteDetail GetLoteDetail(Guid? id)
        {
            // Runs dbo.sp_GetLoteDetails and copies only the first row onto a LoteDetail. If the
            // procedure returns no row, the caller gets a LoteDetail with default property values
            // rather than null. The connection stays open afterwards.
            try
            {
                LoteDetail Model = new LoteDetail();
                // Open is called only when the connection is not already open, because calling
                // Open on an open SqlConnection throws InvalidOperationException. This lets the
                // method run right after another one that left the shared connection open.
                if (conn.State != ConnectionState.Open)
                {
                    conn.Open();
                }
                using (SqlCommand cmd = new SqlCommand("dbo.sp_GetLoteDetails", conn)) // Create a SqlCommand with the stored procedure name and connection
                {
                    // Set the command type to StoredProcedure
                    cmd.CommandType = CommandType.StoredProcedure;
                    // Add input parameter
                    cmd.Parameters.Add(new SqlParameter("@LoteID", SqlDbType.VarChar)).Value = id.ToString();

                    // The id is sent as text. A Guid prints in its hyphenated 36-character form,
                    // and a null Guid? prints as an empty string, so a missing id reaches the
                    // procedure as '' and not as NULL.
                    using (SqlDataReader reader = cmd.ExecuteReader()) // Use ExecuteReader to get a SqlDataReader
                    {
                        if (reader.Read()) // Read the first row
                        {
                            // DBNull columns become empty strings, so callers test these text
                            // fields against "" rather than null.
                            Model.Identificador = reader["Identificador"] != DBNull.Value ? reader["Identificador"].ToString() : "";
                            Model.Fecha = reader["Fecha"] != DBNull.Value ? reader["Fecha"].ToString() : "";
                            Model.Estado = reader["Estado"] != DBNull.Value ? reader["Estado"].ToString() : "";
                            Model.Duracion = reader["Duracion"] != DBNull.Value ? reader["Duracion"].ToString() : "";
                            // Cantidad is read through its text form and parsed with int.Parse.
                            // Example: a stored 42 becomes 42, and NULL becomes 0. A value with a
                            // fraction or one beyond the Int32 range makes int.Parse throw, and
                            // the catch below logs and rethrows it.
                            Model.Cantidad = reader["Cantidad"] != DBNull.Value ? int.Parse(reader["Cantidad"].ToString()) : 0;
                        }

                    }
                }

                // The reader and the command are already disposed here, which frees the shared
                // connection for the next command; the connection itself is still open.
                return Model;
            }
            catch (Exception exp)
            {
                // AddLog runs before the rethrow. When logging is enabled it writes through this
                // same connection and then closes it.
                AddLog("Error GetLoteDetails - DataAccessCiclon. " + exp.Message, "Debug");
                // Callers receive a plain Exception that carries only the original message. The
                // original exception type and stack trace are not passed on.
                throw new Exception(exp.Message);
            }
        }
        /// <summary>
        /// Método RetryErrors
        /// </summary>
        public void RetryErrors(Guid? id)
        {
            // Runs dbo.sp_RetryErrors for one batch. Which rows get retried is decided inside the
            // procedure. The id is sent as text, so a null id goes as an empty string, as in
            // GetLoteDetail, and the connection stays open afterwards.
            try
            {
                LoteDetail Model = new LoteDetail();
                if (conn.State != ConnectionState.Open)
                {
                    conn.Open();
                }

                using (SqlCommand cmd = new SqlCommand("dbo.sp_RetryErrors", conn))
                {
                    // Set the command type to StoredProcedure
                    cmd.CommandType = CommandType.StoredProcedure;
                    // Add input parameter
                    cmd.Parameters.Add(new SqlParameter("@LoteID", SqlDbType.VarChar)).Value = id.ToString();
                    // ExecuteNonQuery is used because nothing the procedure returns is read here.
                    cmd.ExecuteNonQuery();
                }
            }
            catch (Exception exp)
            {
                AddLog("Error RetryErrors - DataAccess. " + exp.Message, "Debug");
                throw new Exception(exp.Message);
            }
        }
        /// <summary>
        /// Método CancelLote
        /// </summary>
        public void CancelLote(Guid? id)
        {
            // Same shape as RetryErrors, but it calls dbo.SP_CancelLote. The batch is identified
            // by the text form of the Guid, and the connection stays open.
            try
            {
                LoteDetail Model = new LoteDetail();
                if (conn.State != ConnectionState.Open)
                {
                    conn.Open();
                }
                using (SqlCommand cmd = new SqlCommand("dbo.SP_CancelLote", conn))
                {
                    // Set the command type to StoredProcedure
                    cmd.CommandType = CommandType.StoredProcedure;
                    // Add input parameter
                    cmd.Parameters.Add(new SqlParameter("@LoteID", SqlDbType.VarChar)).Value = id.ToString();
                    cmd.ExecuteNonQuery();
                }
            }
            catch (Exception exp)
            {
                // Failures of this method are logged under the label CancelBatch, which is the
                // text to search for in the log table.
                AddLog("Error CancelBatch - DataAccess. " + exp.Message, "Debug");
                throw new Exception(exp.Message);
            }
        }
        /// <summary>
        /// Método ReportsJSONLote
        /// </summary>
        public List<ExportFiles> ReportsJSONLote(string id)
        {
            // Loads every report of the batch through GetReportsByLote and turns each one into a
            // JSON ExportFiles entry. An empty batch gives an empty list, not null.
            try
            {
                List<ExportFiles> jsonReports = new List<ExportFiles>();
                List<ReportModelAPI> ListReports = GetReportsByLote(id);
                if (ListReports != null && ListReports.Count > 0)
                {
                    // JsonConvert serializes the whole ReportModelAPI. The JSON therefore also
                    // carries RawContent, and it carries the ReportePDF and
                    // ConsentimientoFirmadoPDF bytes as base64 strings.
                    foreach (var item in ListReports)
                    {
                        // The file name is "CIC-" plus the person id, so two reports for person
                        // 123 both come out as CIC-123. The name alone does not keep reports for
                        // the same person apart.
                        var file = new ExportFiles()
                        {
                            Filename = "CIC-" + item.PersonID,
                            Extension = "json",
                            File = JsonConvert.SerializeObject(item) //obtiene el JSON
                        };
                        jsonReports.Add(file);
                    }
                }
                return jsonReports;
            }
            catch (Exception exp)
            {
                AddLog("Error RerportsJsonLote - DataAccessCiclon. " + exp.Message, "Debug");
                throw new Exception(exp.Message);
            }
        }
        /// <summary>
        /// Método ReportsHTMLLote
        /// </summary>
        public List<ExportFiles> ReportsHTMLLote(string id)
        {
            // Same flow as ReportsJSONLote, but the file body is the report's RawContent text.
            // GetReportsByLote sets RawContent to an empty string when the column is NULL, so such
            // reports give empty HTML bodies.
            try
            {
                List<ExportFiles> jsonReports = new List<ExportFiles>();
                List<ReportModelAPI> ListReports = GetReportsByLote(id);
                if (ListReports != null && ListReports.Count > 0)
                {
                    foreach (var item in ListReports)
                    {
                        // The extension is "html", and the name follows the same CIC-<PersonID>
                        // pattern as the JSON and PDF exports.
                        var file = new ExportFiles()
                        {
                            Filename = "CIC-" + item.PersonID,
                            Extension = "html",
                            File = item.RawContent //obtiene el RawContent
                        };
                        jsonReports.Add(file);
                    }
                }
                return jsonReports;
            }
            catch (Exception exp)
            {
                AddLog("Error RerportsJsonLote - DataAccessCiclon. " + exp.Message, "Debug");
                throw new Exception(exp.Message);
            }
        }
        /// <summary>
        /// Método ReportsPDFLote
        /// </summary>
        public List<ExportFiles> ReportsPDFLote(string id)
        {
            // Same flow again, with the stored PDF bytes as the file body. A report whose
            // ReportePDF column is NULL still produces an entry, and that entry's File is null.
            try
            {
                ExportFiles file = new ExportFiles();
                List<ExportFiles> jsonReports = new List<ExportFiles>();
                List<ReportModelAPI> ListReports = GetReportsByLote(id);
                if (ListReports != null && ListReports.Count > 0)
                {
                    foreach (var item in ListReports)
                    {
                        file = new ExportFiles()
                        {
                            Filename = "CIC-" + item.PersonID,
                            Extension = "pdf",
                            File = item.ReportePDF // obtiene el PDF
                        };
                        jsonReports.Add(file);
                    }
                }
                return jsonReports;
            }
            catch (Exception exp)
            {
                AddLog("Error RerportsJsonLote - DataAccessCiclon. " + exp.Message, "Debug");
                throw new Exception(exp.Message);
            }
        }

        public List<DataTable> GetDataFromStoredProcedure(string storedProcedureName, string loteIdentificador)
        {
            var dataTables = new List<DataTable>();
            using (SqlCommand cmd = new SqlCommand(storedProcedureName, conn))
            {
                // Raises the limit from SqlCommand's 30-second default to 180 seconds. A call that
                // runs longer fails with a timeout SqlException.
                cmd.CommandTimeout = 180; // Set the CommandTimeout to 180 seconds
                                          // hace el llamado al procesos almacenado de reportes
                cmd.CommandType = CommandType.StoredProcedure;
                // AddWithValue infers the type from the .NET string, so the argument goes as
                // nvarchar sized to the value.
                cmd.Parameters.AddWithValue("@LoteIdentificador", loteIdentificador);
                if (conn.State != ConnectionState.Open)
                {
                    conn.Open();
                }
                using (SqlDataReader reader = cmd.ExecuteReader())
                {
                    do
                    {
                        // DataTable.Load reads the current result set and moves the reader
                        // forward. When no result set is left, Load closes the reader, which is
                        // why the loop condition checks IsClosed before it calls NextResult.
                        var dataTable = new DataTable();
                        dataTable.Load(reader);
                        dataTables.Add(dataTable);
                    } while (!reader.IsClosed && reader.NextResult());
                }
            }
            // The do-loop runs at least once, so the returned list always holds at least one
            // DataTable.
            return dataTables;
        }
        /// <summary>
        /// Método GetReportsByLote
        /// </summary>
        private List<ReportModelAPI> GetReportsByLote(string id)
        {
            // Runs SP_GetReportsByLote and maps each row to a ReportModelAPI. The three export
            // methods above are its only callers in this class. NULL columns get neutral values: 0
            // for numbers, Guid.Empty for RequestID, an empty string for text, null for dates and
            // byte arrays, "0" for the two cuota totals, and DateTime.MinValue for
            // FechaSolicitado.
            try
            {

                if (conn.State != ConnectionState.Open)
                {
                    conn.Open();
                }
                // Consulta para obtener los reportes por lote
                SqlCommand cmd = new SqlCommand();
                cmd.CommandType = CommandType.StoredProcedure;
                cmd.CommandText = "SP_GetReportsByLote";
                // The batch is passed as text under the name @Lote, while the other batch
                // procedures here take @LoteID.
                cmd.Parameters.Add(new SqlParameter("@Lote", SqlDbType.VarChar)).Value = id.ToString();
                cmd.Connection = conn;
                // The reader is not in a using block. The finally below closes it on every path,
                // and that is what frees the shared connection for the next command.
                SqlDataReader r = cmd.ExecuteReader();

                // Procesar el resultado
                List<ReportModelAPI> ListReports = new List<ReportModelAPI>();
                try
                {
                    // A single conversion failure stops the loop and discards the rows already
                    // read. Examples are a RequestID that is not a GUID, or a Months value that is
                    // not numeric.
                    while (r.Read())
                    {
                        // Columns are looked up by name on every row. TipoReporte fills
                        // ReportType, and the three *_SRC columns are copied as raw text without
                        // any date parsing, next to their parsed DateTime counterparts.
                        var rp = new ReportModelAPI()
                        {
                            ReportID = r["ReportID"] != DBNull.Value ? Convert.ToInt32(r["ReportID"]) : 0,
                            RequestID = r["RequestID"] != DBNull.Value ? Guid.Parse(r["RequestID"].ToString()) : Guid.Empty,
                            ReportDateTime = r["ReportDateTime"] != DBNull.Value ? Convert.ToDateTime(r["ReportDateTime"]) : (DateTime?)null,
                            ReportType = r["TipoReporte"] != DBNull.Value ? r["TipoReporte"].ToString() : string.Empty,
                            PersonID = r["PersonID"] != DBNull.Value ? r["PersonID"].ToString() : string.Empty,
                            UserName = r["UserName"] != DBNull.Value ? r["UserName"].ToString() : string.Empty,
                            RawContent = r["RawContent"] != DBNull.Value ? r["RawContent"].ToString() : string.Empty,
                            AuthorizationNbr = r["AuthorizationNbr"] != DBNull.Value ? r["AuthorizationNbr"].ToString() : string.Empty,
                            AuthorizationDate = r["AuthorizationDate"] != DBNull.Value ? Convert.ToDateTime(r["AuthorizationDate"]) : (DateTime?)null,
                            Reference = r["Reference"] != DBNull.Value ? r["Reference"].ToString() : string.Empty,
                            Months = r["Months"] != DBNull.Value ? Convert.ToInt32(r["Months"]) : 0,
                            ReportFrom = r["ReportFrom"] != DBNull.Value ? r["ReportFrom"].ToString() : string.Empty,
                            ReportTo = r["ReportTo"] != DBNull.Value ? r["ReportTo"].ToString() : string.Empty,
                            ReportedOnDate = r["ReportedOnDate"] != DBNull.Value ? Convert.ToDateTime(r["ReportedOnDate"]) : (DateTime?)null,
                            Score_SFN = r["Score_SFN"] != DBNull.Value ? Convert.ToDecimal(r["Score_SFN"]) : 0,
                            Score_SBD = r["Score_SBD"] != DBNull.Value ? Convert.ToDecimal(r["Score_SBD"]) : 0,
                            CPH_SFN = r["CPH_SFN"] != DBNull.Value ? Convert.ToDecimal(r["CPH_SFN"]) : 0,
                            CPH_SBD = r["CPH_SBD"] != DBNull.Value ? Convert.ToDecimal(r["CPH_SBD"]) : 0,
                            Debt_ForeignCurrency = r["Debt_ForeignCurrency"] != DBNull.Value ? r["Debt_ForeignCurrency"].ToString() : string.Empty,
                            Debt_VariableRate = r["Debt_VariableRate"] != DBNull.Value ? r["Debt_VariableRate"].ToString() : string.Empty,
                            TotalDebt = r["TotalDebt"] != DBNull.Value ? r["TotalDebt"].ToString() : string.Empty,
                            TotalNotReleased = r["TotalNotReleased"] != DBNull.Value ? r["TotalNotReleased"].ToString() : string.Empty,
                            ReportDateTime_SRC = r["ReportDateTime_SRC"] != DBNull.Value ? r["ReportDateTime_SRC"].ToString() : string.Empty,
                            AuthorizationDate_SRC = r["AuthorizationDate_SRC"] != DBNull.Value ? r["AuthorizationDate_SRC"].ToString() : string.Empty,
                            ReportedOnDate_SRC = r["ReportedOnDate_SRC"] != DBNull.Value ? r["ReportedOnDate_SRC"].ToString() : string.Empty,
                            CustomerID = r["CustomerID"] != DBNull.Value ? Convert.ToInt64(r["CustomerID"]) : 0,
                            FirmaDigitalID = r["FirmaDigitalID"] != DBNull.Value ? r["FirmaDigitalID"].ToString() : string.Empty,
                            FechaSolicitado = r["FechaSolicitado"] != DBNull.Value ? Convert.ToDateTime(r["FechaSolicitado"]) : DateTime.MinValue,
                            ReportePDF = r["ReportePDF"] != DBNull.Value ? (byte[])r["ReportePDF"] : null,
                            ConsentimientoFirmadoPDF = r["ConsentimientoFirmadoPDF"] != DBNull.Value ? (byte[])r["ConsentimientoFirmadoPDF"] : null,
                            TotalCuotaPrincipal = r["TotalCuotaPrincipal"] != DBNull.Value ? r["TotalCuotaPrincipal"].ToString() : "0",
                            TotalCuotaInteres = r["TotalCuotaInteres"] != DBNull.Value ? r["TotalCuotaInteres"].ToString() : "0",
                            TotalDiasAtraso = r["TotalDiasAtraso"] != DBNull.Value ? Convert.ToInt32(r["TotalDiasAtraso"]) : 0,
                            MaxDiasAtraso = r["MaxDiasAtraso"] != DBNull.Value ? Convert.ToInt32(r["MaxDiasAtraso"]) : 0,
                            MaxDiasAtrasoHist = r["MaxDiasAtrasoHist"] != DBNull.Value ? Convert.ToInt32(r["MaxDiasAtrasoHist"]) : 0,
                            MaxMesesReportado = r["MaxMesesReportado"] != DBNull.Value ? Convert.ToInt32(r["MaxMesesReportado"]) : 0,
                            ci_existe_datacli = r["ci_existe_datacli"] != DBNull.Value ? Convert.ToInt32(r["ci_existe_datacli"]) : 0,
                            ci_dias_mora_actual = r["ci_dias_mora_actual"] != DBNull.Value ? Convert.ToInt32(r["ci_dias_mora_actual"]) : 0,
                            ci_refer_mora_30d_48m = r["ci_refer_mora_30d_48m"] != DBNull.Value ? Convert.ToInt32(r["ci_refer_mora_30d_48m"]) : 0,
                            ci_refer_mora_60d_48m = r["ci_refer_mora_60d_48m"] != DBNull.Value ? Convert.ToInt32(r["ci_refer_mora_60d_48m"]) : 0,
                            ci_refer_mora_90d_48m = r["ci_refer_mora_90d_48m"] != DBNull.Value ? Convert.ToInt32(r["ci_refer_mora_90d_48m"]) : 0,
                            ci_cont_malas_refer = r["ci_cont_malas_refer"] != DBNull.Value ? Convert.ToInt32(r["ci_cont_malas_refer"]) : 0,
                            ci_suma_cuotas = r["ci_suma_cuotas"] != DBNull.Value ? Convert.ToDecimal(r["ci_suma_cuotas"]) : 0,
                            ci_monto_ope_act_3_deu_codeu = r["ci_monto_ope_act_3_deu_codeu"] != DBNull.Value ? Convert.ToDecimal(r["ci_monto_ope_act_3_deu_codeu"]) : 0,
                            ci_cuota_ope_act_deu = r["ci_cuota_ope_act_deu"] != DBNull.Value ? Convert.ToDecimal(r["ci_cuota_ope_act_deu"]) : 0,
                            ci_suma_cuotas_activas_braroren = r["ci_suma_cuotas_activas_braroren"] != DBNull.Value ? Convert.ToDecimal(r["ci_suma_cuotas_activas_braroren"]) : 0,
                            ci_suma_saldos = r["ci_suma_saldos"] != DBNull.Value ? Convert.ToDecimal(r["ci_suma_saldos"]) : 0,
                        };
                        ListReports.Add(rp);
                    }
                }
                catch (Exception ex)
                {
                    // Read failures get the prefix "Error al leer los datos: " here and then pass
                    // through the outer catch. The logged and rethrown message therefore carries
                    // that prefix exactly once.
                    throw new Exception("Error al leer los datos: " + ex.Message);
                }
                finally
                {
                    // Closing in finally means a failed read never leaves a reader open on the
                    // shared connection, which would block the next command.
                    r.Close();
                }

                return ListReports;
            }
            catch (Exception exp)
            {
                AddLog("Error GetLotesByUser - DataAccessCiclon. " + exp.Message, "Debug");
                throw new Exception(exp.Message);
            }
        }
        /// <summary>
        /// Método GetLoteEstados
        /// </summary>
        public List<LoteEstado> GetLoteEstados(Guid? id)
        {
            // Returns one LoteEstado per row of dbo.sp_GetLoteEstados, each holding a status and
            // its count. A procedure that returns no rows gives an empty list.
            try
            {
                if (conn.State != ConnectionState.Open)
                {
                    conn.Open();
                }
                using (SqlCommand cmd = new SqlCommand("dbo.sp_GetLoteEstados", conn)) // Create a SqlCommand with the stored procedure name and connection
                {
                    // Set the command type to StoredProcedure
                    cmd.CommandType = CommandType.StoredProcedure;

                    // Add input parameter
                    cmd.Parameters.Add(new SqlParameter("@LoteID", SqlDbType.VarChar)).Value = id.ToString();

                    List<LoteEstado> ListLote = new List<LoteEstado>();
                    using (SqlDataReader reader = cmd.ExecuteReader()) // Use ExecuteReader to get a SqlDataReader
                    {
                        while (reader.Read())
                        {
                            var item = new LoteEstado();
                            // The procedure's Status column fills Estado, and NULL becomes an
                            // empty string.
                            item.Estado = reader["Status"] != DBNull.Value ? reader["Status"].ToString() : "";
                            // The count goes through its text form: a stored 7 becomes "7" and
                            // then 7. NULL becomes 0.
                            item.Cantidad = reader["Cantidad"] != DBNull.Value ? Convert.ToInt32(reader["Cantidad"].ToString()) : 0;
                            ListLote.Add(item);
                        }
                    }

                    // Returning inside the using blocks still disposes the reader and the command;
                    // the connection stays open.
                    return ListLote;

                }
            }
            catch (Exception exp)
            {
                AddLog("Error GetLoteEstados - DataAccessCiclon. " + exp.Message, "Debug");
                throw new Exception(exp.Message);
            }
        }

        /// <summary>
        /// Método GetLotesByUser
        /// </summary>
        public List<LotesModel> GetLotesByUser(double CustomerID, string UserEmail, DateTime DateFrom, DateTime DateTo)
        {
            // Lists one user's batches for a customer between two dates through
            // dbo.SP_GetLotesByUsuario. This reader does no DBNull checks on Fecha, Identificador,
            // Usuario or LoteID. A NULL Fecha or LoteID prints as an empty string, DateTime.Parse
            // or Guid.Parse rejects it, and the whole call fails.
            try
            {
                if (conn.State != ConnectionState.Open)
                {
                    conn.Open();
                }
                // Consulta para obtener los lotes por usuario
                SqlCommand cmd = new SqlCommand();
                cmd.CommandType = CommandType.StoredProcedure;
                cmd.CommandText = "dbo.SP_GetLotesByUsuario";
                cmd.Parameters.Add(new SqlParameter("@Usuario", SqlDbType.VarChar)).Value = UserEmail;
                // CustomerID arrives as a double and is bound as bigint, so a whole number such as
                // 15 is sent as 15.
                cmd.Parameters.Add(new SqlParameter("@CustomerID", SqlDbType.BigInt)).Value = CustomerID;
                cmd.Parameters.Add(new SqlParameter("@FechaInicio", SqlDbType.DateTime)).Value = DateFrom;
                cmd.Parameters.Add(new SqlParameter("@FechaFinal", SqlDbType.DateTime)).Value = DateTo;
                cmd.Connection = conn;
                using SqlDataReader r = cmd.ExecuteReader();

                // Procesar el resultado
                List<LotesModel> ListLote = new List<LotesModel>();
                // The using declaration above disposes the reader when the method returns, which
                // frees the connection for the next call.
                while (r.Read())
                {
                    var item = new LotesModel();
                    // Fecha is turned into text and parsed back with DateTime.Parse. Both steps
                    // use the current culture, so the round trip works as long as the culture does
                    // not change in between.
                    item.Fecha = DateTime.Parse(r["Fecha"].ToString());
                    item.Identificator = r["Identificador"].ToString();
                    item.Usuario = r["Usuario"].ToString();
                    item.LoteID = Guid.Parse(r["LoteID"].ToString());
                    // A NULL UltimaAccion prints as an empty string. In that case the batch
                    // reports the current local time as its last action.
                    item.UltimaAccion = string.IsNullOrEmpty(r["UltimaAccion"].ToString()) ? DateTime.Now : DateTime.Parse(r["UltimaAccion"].ToString());
                    ListLote.Add(item);
                }
                return ListLote;
            }
            catch (Exception exp)
            {
                AddLog("Error GetLotesByUser - DataAccessCiclon. " + exp.Message, "Debug");
                throw new Exception(exp.Message);
            }
        }
        #endregion Api Methods

        #region Old Methods

        /// <summary>
        /// Método CreateLote
        /// </summary>
        public Guid CreateLote(double customerId, string lote, string usuario, int cantidad)
        {
            // Inserts a batch row and returns its LoteId in one round trip. LoteId and Fecha are
            // not supplied by the insert, so both come from the table. The SELECT picks the newest
            // row for the same name, customer and user by Fecha, and ExecuteScalar returns the
            // first column of that first row.
            try
            {
                if (conn.State != System.Data.ConnectionState.Open)
                {
                    conn.Open();
                }
                SqlCommand cmd = new SqlCommand();

                cmd.CommandText = "INSERT INTO [dbo].[CIC_Lote] (Identificador,CustomerID,Usuario,Cantidad) VALUES " +
                "(@lote,@CustomerID,@usuario,@Cantidad) ; " +
                "SELECT top(1) LoteId FROM [dbo].[CIC_Lote] WHERE Identificador=@lote AND CustomerId=@CustomerID AND Usuario=@usuario order by  [Fecha] desc";
                cmd.Parameters.Add(new SqlParameter("@CustomerID", SqlDbType.BigInt)).Value = customerId;
                cmd.Parameters.Add(new SqlParameter("@usuario", SqlDbType.VarChar)).Value = usuario;
                cmd.Parameters.Add(new SqlParameter("@lote", SqlDbType.VarChar)).Value = lote;
                cmd.Parameters.Add(new SqlParameter("@cantidad", SqlDbType.Int)).Value = cantidad;
                cmd.Connection = conn;
                // If the SELECT finds no row, ExecuteScalar returns null and the ToString call
                // throws. A LoteId that does not parse as a GUID makes Guid.Parse throw. Both
                // cases end in the catch.
                return Guid.Parse(cmd.ExecuteScalar().ToString());
            }
            catch (Exception exp)
            {
                AddLog("Error GetUsuarioProcesoMasivo - DataAccessCiclon. " + exp.Message, "Debug");
                throw new Exception(exp.Message);
            }
        }
        /// <summary>
        /// Método GetUsuarioProcesoMasivo
        /// </summary>
        public Usuario GetUsuarioProcesoMasivo(string UserEmail, string Password)
        {
            // Looks up a user by an exact match on both name and password. It returns null when no
            // row matches, so callers must check for null. Only the first matching row is read.
            try
            {
                if (conn.State != System.Data.ConnectionState.Open)
                {
                    conn.Open();
                }
                SqlCommand cmd = new SqlCommand();

                // The password is compared in the WHERE clause exactly as it is sent, so the
                // argument has to be in the same form as the stored column.
                cmd.CommandText = "SELECT NombreUsuario,Password,ClienteID FROM [nordafen].[CICLON_Usuarios] WHERE NombreUsuario = @NombreUsuario AND Password = @Password";
                cmd.Parameters.Add(new SqlParameter("@NombreUsuario", SqlDbType.VarChar, 50)).Value = UserEmail;
                cmd.Parameters.Add(new SqlParameter("@Password", SqlDbType.VarChar, 50)).Value = Password;
                cmd.Connection = conn;

                Usuario usuario = null;

                using (SqlDataReader reader = cmd.ExecuteReader())
                {
                    if (reader.Read())
                    {
                        usuario = new Usuario();
                        usuario.CorreoElectronico = string.IsNullOrEmpty(reader["NombreUsuario"].ToString()) ? "" : reader["NombreUsuario"].ToString();
                        usuario.Password = string.IsNullOrEmpty(reader["Password"].ToString()) ? "" : reader["Password"].ToString();
                        // A NULL ClienteID prints as empty and becomes 0. Any other value goes
                        // through Convert.ToInt32 of its text, so 12 stays 12.
                        usuario.ClienteID = string.IsNullOrEmpty(reader["ClienteID"].ToString()) ? 0 : Convert.ToInt32(reader["ClienteID"].ToString());
                    }
                }
                // The connection is closed only on the success path. After an exception, AddLog
                // closes it if logging is on; otherwise it stays open.
                conn.Close();

                return usuario;
            }
            catch (Exception exp)
            {
                AddLog("Error GetUsuarioProcesoMasivo - DataAccessCiclon. " + exp.Message, "Debug");
                throw new Exception(exp.Message);
            }
        }

        /// <summary>
        /// Método ConsultarNombreLote
        /// </summary>
        public int ConsultarNombreLote(double customerId, string lote, string usuario)
        {
            // Counts the batches of one customer and user that either have lote as their name or
            // have lote as their id. Example: "Lote-A" fails TRY_CONVERT, so only the name test
            // applies. A GUID string matches a batch with that LoteId, and also a batch whose name
            // is that same text.
            try
            {
                if (conn.State != System.Data.ConnectionState.Open)
                {
                    conn.Open();
                }
                SqlCommand cmd = new SqlCommand();

                // AND binds tighter than OR, so the id branch reads as TRY_CONVERT IS NOT NULL AND
                // LoteId = TRY_CONVERT(...). The outer parentheses keep both branches under the
                // customer and user filters.
                cmd.CommandText = "SELECT Count(LoteId) FROM [dbo].[CIC_Lote] WHERE (Identificador = @lote OR " +
                    "  TRY_CONVERT(uniqueidentifier, @lote) IS NOT NULL AND LoteId = TRY_CONVERT(uniqueidentifier, @lote)) AND CustomerId=@CustomerID AND Usuario=@usuario ;";
                cmd.Parameters.Add(new SqlParameter("@CustomerID", SqlDbType.BigInt)).Value = customerId;
                cmd.Parameters.Add(new SqlParameter("@usuario", SqlDbType.VarChar)).Value = usuario;
                cmd.Parameters.Add(new SqlParameter("@lote", SqlDbType.VarChar)).Value = lote;
                cmd.Connection = conn;
                // COUNT always returns one row, so the result is 0 or more and never null.
                return Convert.ToInt32(cmd.ExecuteScalar());
            }
            catch (Exception exp)
            {
                AddLog("Error ConsultarNombreLote - DataAccessCiclon. " + exp.Message, "Debug");
                throw new Exception(exp.Message);
            }
        }

        /// <summary>
        /// Método GetClientID
        /// </summary>
        public int GetClientID(int ClientID)
        {
            // Returns the ClienteID of a client row whose CustomerID or CiclonCustomerID equals
            // the given number; the same value is bound to both parameters. With no match,
            // ExecuteScalar returns null and Convert.ToInt32(null) yields 0, so 0 means "not
            // found". When several rows match, the first one the server returns is used.
            try
            {
                if (conn.State != System.Data.ConnectionState.Open)
                {
                    conn.Open();
                }
                SqlCommand cmd = new SqlCommand();

                cmd.CommandText = "SELECT ClienteID FROM [nordafen].[CICLON_Clientes] WHERE CustomerID = @CustomerID OR " +
                   "CiclonCustomerID = @ClientID;";
                cmd.Parameters.Add(new SqlParameter("@CustomerID", SqlDbType.BigInt)).Value = Convert.ToDouble(ClientID);
                cmd.Parameters.Add(new SqlParameter("@ClientID", SqlDbType.BigInt)).Value = Convert.ToDouble(ClientID);
                cmd.Connection = conn;
                return Convert.ToInt32(cmd.ExecuteScalar());
            }
            catch (Exception exp)
            {
                AddLog("Error GetClientID - DataAccessCiclon. " + exp.Message, "Debug");
                throw new Exception(exp.Message);
            }
        }
        /// <summary>
        /// Método AddFacturacion
        /// </summary>
        public int AddFacturacion(long ClienteID, string Identification, int IdentificationType,
                string RequestID, string IdentificadorUnico, int TipoJobID)
        {
            // Inserts one billing-detail row for a client and a request. AddWithValue infers each
            // SQL type from the .NET value: long goes as bigint, int as int, and strings as
            // nvarchar sized to their length. A null string leaves its parameter without a value,
            // SqlClient reports it as not supplied, and the insert fails.
            try
            {
                if (conn.State != System.Data.ConnectionState.Open)
                {
                    conn.Open();
                }
                SqlCommand cmd = new SqlCommand();

                cmd.CommandText = "INSERT INTO [dbo].[CICLON_FacturacionDetalle] (ClienteID,Identification,IdentificationType,RequestID,IdentificadorUnico,TipoJobID)" +
                " values (@ClienteID,@Identification,@IdentificationType,@RequestID,@IdentificadorUnico,@TipoJobID);SELECT SCOPE_IDENTITY();";
                cmd.Parameters.AddWithValue("@ClienteID", ClienteID);
                cmd.Parameters.AddWithValue("@Identification", Identification);
                cmd.Parameters.AddWithValue("@IdentificationType", IdentificationType);
                cmd.Parameters.AddWithValue("@RequestID", RequestID);
                cmd.Parameters.AddWithValue("@IdentificadorUnico", IdentificadorUnico);
                cmd.Parameters.AddWithValue("@TipoJobID", TipoJobID);
                cmd.Connection = conn;

                return cmd.ExecuteNonQuery();
            }
            catch (Exception exp)
            {
                AddLog("Error AddFacturacion - DataAccessCiclon. " + exp.Message, "Debug");
                // The thrown text keeps the method label in front of exp.Message, unlike the
                // catches that rethrow exp.Message alone.
                throw new Exception("Error AddFacturacion - DataAccessCiclon." + exp.Message);
            }
        }
        /// <summary>
        /// Método getlastinsertedid
        /// </summary>
        public int getlastinsertedid()
        {
            // Asks for SCOPE_IDENTITY() in a command of its own, built in the class-level cmd
            // field.
            try
            {
                if (conn.State != System.Data.ConnectionState.Open)
                {
                    conn.Open();
                }
                cmd = new SqlCommand("SELECT SCOPE_IDENTITY()", conn);  //saca ultimo registro insertado
                return Convert.ToInt32(cmd.ExecuteScalar());
            }
            catch (Exception exp)
            {
                AddLog("Error GetLastInsertedID - DataAccessCiclon. " + exp.Message, "Debug");
                throw new Exception("Error GetLastInsertedID - DataAccessCiclon." + exp.Message);
            }
        }

        /// <summary>
        /// Método storeFirmaImage
        /// </summary>
        public int storeFirmaImage(string id, byte[] firma)
        {
            // Writes the signature bytes onto the request with that RequestId and returns the
            // number of rows updated, which is 0 when no request has that id. A malformed id makes
            // Guid.Parse throw; the error is logged and rethrown with the method label. The
            // connection stays open.
            try
            {
                if (conn.State != System.Data.ConnectionState.Open)
                {
                    conn.Open();
                }
                SqlCommand cmd = new SqlCommand();
                cmd.CommandText = "UPDATE [dbo].[CICLON_Cicoc_Requests] SET Signature=@firma WHERE RequestId=@id";
                cmd.Parameters.Add(new SqlParameter("@id", SqlDbType.UniqueIdentifier)).Value = Guid.Parse(id);
                cmd.Parameters.Add(new SqlParameter("@firma", SqlDbType.Image)).Value = firma;
                cmd.Connection = conn;
                return cmd.ExecuteNonQuery();
            }
            catch (Exception exp)
            {
                AddLog("Error StoreFirmaImage - DataAccessCiclon. " + exp.Message, "Debug");
                throw new Exception("Error StoreFirmaImage - DataAccessCiclon." + exp.Message);
            }
        }
        /// <summary>
        /// Método AddLog
        /// </summary>
        public int AddLog(string texto, string firma)
        {
            // A null or empty firma is stored as "debug". Callers in this class pass "Debug",
            // "Warning" or "Error".
            if (string.IsNullOrEmpty(firma))
            {
                firma = "debug";
            }

            try
            {
                // LogSecundario takes precedence. When it is set, rows go to the Log_Debug table
                // whatever Debug says. Otherwise Debug decides whether rows go to the Cicoc log
                // table. With both flags off, nothing is written and the method returns 0.
                if (clientConfiguration.LogSecundario)
                {
                    if (conn.State != System.Data.ConnectionState.Open)
                    {
                        conn.Open();
                    }
                    SqlCommand cmd = new SqlCommand();

                    cmd.CommandText = "INSERT INTO [dbo].[CICLON_Log_Debug] (Texto,Firma) values (@Texto,@Firma);SELECT SCOPE_IDENTITY();";
                    cmd.Parameters.AddWithValue("@Texto", texto);
                    cmd.Parameters.AddWithValue("@Firma", firma);
                    cmd.Connection = conn;
                    // ExecuteNonQuery returns the affected-row count, which is normally 1 for this
                    // single-row insert.
                    int resultado = cmd.ExecuteNonQuery();
                    // Closing here also closes the connection of any method that called AddLog
                    // from its catch block. Code that runs after a logged error cannot rely on the
                    // connection still being open.
                    conn.Close();
                    return resultado;
                }
                else
                {
                    if (clientConfiguration.Debug)
                    {
                        if (conn.State != System.Data.ConnectionState.Open)
                        {
                            conn.Open();
                        }
                        SqlCommand cmd = new SqlCommand();

                        cmd.CommandText = "INSERT INTO [dbo].[CICLON_Cicoc_Log] (Texto,Firma) values (@Texto,@Firma);SELECT SCOPE_IDENTITY();";
                        cmd.Parameters.AddWithValue("@Texto", texto);
                        cmd.Parameters.AddWithValue("@Firma", firma);
                        cmd.Connection = conn;
                        int resultado = cmd.ExecuteNonQuery();
                        conn.Close();
                        return resultado;
                    }
                    else
                    {
                        return 0;
                    }
                }
            }
            catch (Exception exp)
            {
                // If writing the log itself fails, this exception interrupts the caller's catch
                // block. It carries the logging error's message instead of the caller's original
                // one.
                throw new Exception(exp.Message);
            }
        }
        /// <summary>
        /// Método AddCICLog
        /// </summary>
        public int AddCICLog(string texto, string firma)
        {
            // Writes to the Cicoc log table only when Debug is on, ignores LogSecundario, and
            // returns 0 otherwise. Unlike AddLog, it keeps a null or empty firma as given.
            try
            {
                if (clientConfiguration.Debug)
                {
                    if (conn.State != System.Data.ConnectionState.Open)
                    {
                        conn.Open();
                    }
                    SqlCommand cmd = new SqlCommand();

                    cmd.CommandText = "INSERT INTO [dbo].[CICLON_Cicoc_Log] (Texto,Firma) values (@Texto,@Firma);SELECT SCOPE_IDENTITY();";
                    cmd.Parameters.AddWithValue("@Texto", texto);
                    cmd.Parameters.AddWithValue("@Firma", firma);
                    cmd.Connection = conn;
                    int resultado = cmd.ExecuteNonQuery();
                    // Closes the shared connection after writing, just as AddLog does.
                    conn.Close();
                    return resultado;
                }
                else
                {
                    return 0;
                }
            }
            catch (Exception exp)
            {
                throw new Exception(exp.Message);
            }
        }

        /// <summary>
        /// Método AuthorizedTrabajador
        /// </summary>
        public int AuthorizedTrabajador(string Id, double ClientID)
        {
            // Counts the workers that have this unique identifier, ACTIVO = 1 and this client, and
            // returns the count. Any failure while the count runs is caught without logging and
            // gives 0. The finally closes the connection whether or not the query succeeded.
            try
            {
                if (conn.State != System.Data.ConnectionState.Open)
                {
                    conn.Open();
                }

                SqlCommand cmd = new SqlCommand();

                cmd.CommandText =
                    "SELECT COUNT([TrabajadorID]) FROM [nordafen].[CICLON_Trabajadores] WHERE IdentificadorUnico = @Id AND ACTIVO = 1 AND ClientID = @ClientID; ";
                // Id is trimmed first, so " W01 " matches a stored "W01". A null Id throws here,
                // before the inner try, so it reaches the outer catch and is logged and rethrown.
                cmd.Parameters.Add(new SqlParameter("@Id", SqlDbType.VarChar)).Value = Id.Trim();
                cmd.Parameters.Add(new SqlParameter("@ClientID", SqlDbType.BigInt)).Value = Convert.ToDouble(ClientID);
                int result = 0;

                try
                {
                    if (conn.State != System.Data.ConnectionState.Open)
                    {
                        conn.Open();
                    }
                    cmd.Connection = conn;

                    // The (int) unbox relies on COUNT returning an int. COUNT always returns one
                    // row, so ExecuteScalar does not give null here.
                    result = (int)cmd.ExecuteScalar();
                }
                catch (Exception)
                {
                }
                finally
                {
                    conn.Close();
                }

                return result;
            }
            catch (Exception exp)
            {
                AddLog("Error AuthorizedTrabajador - DataAccessCiclon. " + exp.Message, "Debug");
                throw new Exception("Error AuthorizedTrabajador - DataAccessCiclon." + exp.Message);
            }
        }
        /// <summary>
        /// Método GetInternalCustomerId
        /// </summary>
        public long GetInternalCustomerId(long ClientID)
        {
            // Maps a customer number to its ClienteId, matching on CustomerID only; GetClientID
            // also matches CiclonCustomerID. With no match, the null scalar becomes 0 through
            // Convert.ToInt64. The connection stays open.
            try
            {
                if (conn.State != System.Data.ConnectionState.Open)
                {
                    conn.Open();
                }

                SqlCommand cmd = new SqlCommand();

                cmd.CommandText =
                    "SELECT ClienteId FROM [nordafen].[CICLON_Clientes] WHERE CustomerID = @ClientID; ";
                cmd.Parameters.Add(new SqlParameter("@ClientID", SqlDbType.BigInt)).Value = Convert.ToDouble(ClientID);
                cmd.Connection = conn;

                return Convert.ToInt64(cmd.ExecuteScalar());
            }
            catch (Exception exp)
            {
                AddLog("Error GetInternalCustomerId - DataAccessCiclon. " + exp.Message, "Debug");
                throw new Exception("Error GetInternalCustomerId - DataAccessCiclon." + exp.Message);
            }
        }
        /// <summary>
        /// Método SetWorkerHeartBeat
        /// </summary>
        public int SetWorkerHeartBeat(string trabajadorId)
        {
            // Marks a worker as alive: it stamps UltimoHeartBeat and sets TrabajadorSirviendo to
            // 1. It is the only method that rebuilds the connection: if Open throws, a new
            // SqlConnection replaces conn and is opened, and a failure of that second Open goes to
            // the outer catch.
            try
            {
                try
                {
                    if (conn.State != System.Data.ConnectionState.Open)
                    {
                        conn.Open();
                    }
                }
                catch (Exception)
                {
                    // From this point on, every later call on this instance uses the new
                    // connection object.
                    conn = new SqlConnection(GetConnectionString());
                    conn.Open();
                }


                SqlCommand cmd = new SqlCommand();

                cmd.CommandText = "UPDATE [nordafen].[CICLON_Trabajadores] SET UltimoHeartBeat=@datetime, TrabajadorSirviendo=1 WHERE IdentificadorUnico=@trabajadorId;";
                // The stored time is the local clock plus six hours, so a call at 10:00 local time
                // writes 16:00. DateTime.Now follows the machine's time zone, so the stored values
                // depend on where the service runs.
                cmd.Parameters.Add(new SqlParameter("@datetime", SqlDbType.DateTime)).Value = DateTime.Now.AddHours(6);
                cmd.Parameters.Add(new SqlParameter("@trabajadorId", SqlDbType.VarChar)).Value = trabajadorId;
                if (conn.State != System.Data.ConnectionState.Open)
                {
                    conn.Open();
                }
                cmd.Connection = conn;
                // A failed update returns 0 without logging and leaves the connection open. An
                // unknown worker id also returns 0, so callers cannot tell the two cases apart.
                try
                {
                    int resultado = cmd.ExecuteNonQuery();
                    conn.Close();
                    return resultado;
                }
                catch (Exception)
                {
                    return 0;
                }
            }
            catch (Exception exp)
            {
                AddLog("Error SetWorkerHeartBeat - DataAccessCiclon. " + exp.Message, "Debug");
                throw new Exception("Error SetWorkerHeartBeat - DataAccessCiclon." + exp.Message);
            }
        }
        /// <summary>
        /// Método ApagarWorker
        /// </summary>
        public int ApagarWorker(string trabajadorId)
        {
            // Sets TrabajadorSirviendo to 0 for the worker, the opposite of the flag
            // SetWorkerHeartBeat sets, and leaves UltimoHeartBeat unchanged. It returns the number
            // of rows updated, which is 0 for an unknown id.
            try
            {
                if (conn.State != System.Data.ConnectionState.Open)
                {
                    conn.Open();
                }
                SqlCommand cmd = new SqlCommand();

                cmd.CommandText = "UPDATE [nordafen].[CICLON_Trabajadores] SET TrabajadorSirviendo=0 WHERE IdentificadorUnico=@trabajadorId;";
                cmd.Parameters.Add(new SqlParameter("@trabajadorId", SqlDbType.VarChar)).Value = trabajadorId;
                if (conn.State != System.Data.ConnectionState.Open)
                {
                    conn.Open();
                }
                cmd.Connection = conn;
                int resultado = cmd.ExecuteNonQuery();
                conn.Close();
                return resultado;
            }
            catch (Exception exp)
            {
                AddLog("Error ApagarWorker - DataAccessCiclon. " + exp.Message, "Debug");
                throw new Exception("Error ApagarWorker - DataAccessCiclon." + exp.Message);
            }
        }

        /// <summary>
        /// Método GetCicocStatus
        /// </summary>
        public int GetCicocStatus(string reqid)
        {
            // Reads the status of one request in the Cicoc request table. An unknown RequestID
            // makes ExecuteScalar return null, which is reported as 0, so 0 also means "not
            // found". The (int) unbox requires the column to be int.
            try
            {
                if (conn.State != System.Data.ConnectionState.Open)
                {
                    conn.Open();
                }
                SqlCommand cmd = new SqlCommand();

                cmd.CommandText = "SELECT status FROM [dbo].[CICLON_Cicoc_Requests] WHERE RequestID=@id;";
                cmd.Parameters.Add(new SqlParameter("@id", SqlDbType.UniqueIdentifier)).Value = Guid.Parse(reqid);
                cmd.Connection = conn;
                object resultado = cmd.ExecuteScalar();
                // ExecuteScalar has already copied the value, so the connection can close before
                // the value is checked.
                conn.Close();
                if (resultado != null)
                {
                    return (int)resultado;
                }
                else
                {
                    return 0;
                }
            }
            catch (Exception exp)
            {
                AddLog("Error GetCicocStatus - DataAccessCiclon. " + exp.Message, "Debug");
                throw new Exception("Error GetCicocStatus - DataAccessCiclon." + exp.Message);
            }
        }

        /// <summary>
        /// Método GetCICStatus
        /// </summary>
        public int GetCICStatus(string reqid)
        {
            // Same lookup as GetCicocStatus, against the CIC request table.
            try
            {
                if (conn.State != System.Data.ConnectionState.Open)
                {
                    conn.Open();
                }
                SqlCommand cmd = new SqlCommand();

                cmd.CommandText = "SELECT status FROM [dbo].[CICLON_CIC_Requests] WHERE RequestID=@id;";
                cmd.Parameters.Add(new SqlParameter("@id", SqlDbType.UniqueIdentifier)).Value = Guid.Parse(reqid);
                cmd.Connection = conn;
                object resultado = cmd.ExecuteScalar();
                conn.Close();
                if (resultado != null)
                {
                    return (int)resultado;
                }
                else
                {
                    return 0;
                }
            }
            catch (Exception exp)
            {
                AddLog("Error GetCICStatus - DataAccessCiclon. " + exp.Message, "Debug");
                throw new Exception("Error GetCICStatus - DataAccessCiclon." + exp.Message);
            }
        }
        /// <summary>
        /// Método SetCicocStatus
        /// </summary>
        public int SetCicocStatus(string reqid, int newStatus, string resultado)
        {
            // Overwrites the status of one request in the Cicoc request table and returns the
            // number of rows updated, which is 0 for an unknown RequestID.
            try
            {
                if (conn.State != System.Data.ConnectionState.Open)
                {
                    conn.Open();
                }
                SqlCommand cmd = new SqlCommand();

                cmd.CommandText = "UPDATE [dbo].[CICLON_Cicoc_Requests] SET status=@newStatus WHERE RequestID=@id;";
                cmd.Parameters.Add(new SqlParameter("@id", SqlDbType.UniqueIdentifier)).Value = Guid.Parse(reqid);
                cmd.Parameters.Add(new SqlParameter("@newStatus", SqlDbType.Int)).Value = newStatus;
                cmd.Connection = conn;
                int result = cmd.ExecuteNonQuery();
                conn.Close();

                return result;
            }
            catch (Exception exp)
            {
                AddLog("Error SetCicocStatus - DataAccessCiclon. " + exp.Message, "Debug");
                throw new Exception("Error SetCicocStatus - DataAccessCiclon." + exp.Message);
            }
        }
        /// <summary>
        /// Método SetCICStatus
        /// </summary>
        public int SetCICStatus(string reqid, int newStatus, string resultado)
        {
            // Sets both status and resultado on a CIC request. resultado is bound as
            // nvarchar(256), so the parameter size cuts longer text to 256 characters.
            try
            {
                if (conn.State != System.Data.ConnectionState.Open)
                {
                    conn.Open();
                }
                SqlCommand cmd = new SqlCommand();

                cmd.CommandText = "UPDATE [dbo].[CICLON_CIC_Requests] SET status=@newStatus,resultado=@resultado WHERE RequestID=@id;";
                cmd.Parameters.Add(new SqlParameter("@id", SqlDbType.UniqueIdentifier)).Value = Guid.Parse(reqid);
                cmd.Parameters.Add(new SqlParameter("@newStatus", SqlDbType.Int)).Value = newStatus;
                cmd.Parameters.Add(new SqlParameter("@resultado", SqlDbType.NVarChar, 256)).Value = resultado;
                cmd.Connection = conn;
                int result = cmd.ExecuteNonQuery();
                conn.Close();

                return result;
            }
            catch (Exception exp)
            {
                AddLog("Error SetCICStatus - DataAccessCiclon. " + exp.Message, "Debug");
                throw new Exception("Error SetCICStatus - DataAccessCiclon." + exp.Message);
            }
        }

        /// <summary>
        /// Método SaveCicocRequest
        /// </summary>
        public int SaveCicocRequest(CICOCRequest request)
        {
            // Writes every editable column of a CICOCRequest back to its row, keyed by RequestID,
            // and returns the number of rows updated. Null byte arrays are sent as DBNull, because
            // a SqlParameter whose Value is null counts as not supplied. DateTime.MinValue means
            // "unset" and is stored as NULL, because SQL datetime cannot hold DateTime.MinValue.
            try
            {
                if (conn.State != System.Data.ConnectionState.Open)
                {
                    conn.Open();
                }
                int resultado;
                SqlCommand cmd = new SqlCommand();
                cmd.CommandText = "UPDATE [dbo].[CICLON_Cicoc_Requests] SET " +
                    "[Identification]=@Identification,[IdentificationType]=@IdentificationType,[PersonName]=@PersonName,[RepIdentification]=@RepIdentification," +
                    "[RepIdentificationType]=@RepIdentificationType,[Currency]=@Currency,[CreditType]=@CreditType,[Amount]=@Amount,[Periods]=@Periods," +
                    "[NominalRate]=@NominalRate,[EffectiveRate]=@EffectiveRate,[Document]=@Document,[SignedDocument]=@SignedDocument,[Accepted]=@Accepted," +
                    "[IdentificationDocument]=@IdentificationDocument,[IdentificationDocumentExt]=@IdentificationDocumentExt,[Status]=@Status,[CustomerID]=@CustomerID," +
                    "[Signature]=@Signature,[TextoConsentimiento]=@TextoConsentimiento,[PersoneriaJuridica]=@PersoneriaJuridica,[RequesterEmail]=@RequesterEmail," +
                    "[RequesterCellPhone]=@RequesterCellPhone,[UserEmail]=@UserEmail,[TransactionID]=@TransactionID,[ProcessedAt]=@ProcessedAt,[ReceivedAt]=@ReceivedAt," +
                    "[ApprovedBy]=@ApprovedBy,[ApprovedAt]=@ApprovedAt,[Processing]=@Processing " +
                    ",[Resultado]=@Resultado WHERE RequestID=@id;";
                cmd.Parameters.Add(new SqlParameter("@Identification", SqlDbType.NVarChar, 25)).Value = request.Identification;
                cmd.Parameters.Add(new SqlParameter("@IdentificationType", SqlDbType.Int)).Value = request.IdentificationType;
                // Null or empty text is stored as an empty string rather than NULL. The other
                // optional string columns below follow the same rule.
                cmd.Parameters.Add(new SqlParameter("@PersonName", SqlDbType.NVarChar, 100)).Value = string.IsNullOrEmpty(request.PersonName) ? "" : request.PersonName;
                cmd.Parameters.Add(new SqlParameter("@RepIdentification", SqlDbType.NVarChar, 25)).Value = string.IsNullOrEmpty(request.RepIdentification) ? "" : request.RepIdentification;
                cmd.Parameters.Add(new SqlParameter("@RepIdentificationType", SqlDbType.Int)).Value = request.RepIdentificationType;
                cmd.Parameters.Add(new SqlParameter("@Currency", SqlDbType.Int)).Value = request.Currency;
                cmd.Parameters.Add(new SqlParameter("@CreditType", SqlDbType.Int)).Value = request.CreditType;
                cmd.Parameters.Add(new SqlParameter("@Amount", SqlDbType.Decimal)).Value = request.Amount;
                cmd.Parameters.Add(new SqlParameter("@Periods", SqlDbType.Int)).Value = request.Periods;
                cmd.Parameters.Add(new SqlParameter("@NominalRate", SqlDbType.Decimal)).Value = request.NominalRate;
                cmd.Parameters.Add(new SqlParameter("@EffectiveRate", SqlDbType.Decimal)).Value = request.EffectiveRate;
                if (request.Document == null)
                {
                    cmd.Parameters.Add(new SqlParameter("@Document", SqlDbType.Image)).Value = DBNull.Value;
                }
                else
                {
                    cmd.Parameters.Add(new SqlParameter("@Document", SqlDbType.Image)).Value = request.Document;
                }
                if (request.SignedDocument == null)
                {
                    cmd.Parameters.Add(new SqlParameter("@SignedDocument", SqlDbType.Image)).Value = DBNull.Value;
                }
                else
                {
                    cmd.Parameters.Add(new SqlParameter("@SignedDocument", SqlDbType.Image)).Value = request.SignedDocument;
                }
                if (request.Accepted != DateTime.MinValue)
                {
                    cmd.Parameters.Add(new SqlParameter("@Accepted", SqlDbType.DateTime)).Value = request.Accepted;
                }
                else
                {
                    cmd.Parameters.Add(new SqlParameter("@Accepted", SqlDbType.DateTime)).Value = DBNull.Value;
                }

                if (request.IdentificationDocument != null)
                {
                    cmd.Parameters.Add(new SqlParameter("@IdentificationDocument", SqlDbType.Image)).Value = request.IdentificationDocument;
                }
                else
                {
                    cmd.Parameters.Add(new SqlParameter("@IdentificationDocument", SqlDbType.Image)).Value = DBNull.Value;
                }
                cmd.Parameters.Add(new SqlParameter("@IdentificationDocumentExt", SqlDbType.NVarChar, 25)).Value = string.IsNullOrEmpty(request.IdentificationDocumentExt) ? "" : request.IdentificationDocumentExt;
                cmd.Parameters.Add(new SqlParameter("@Status", SqlDbType.Int)).Value = request.Status;
                cmd.Parameters.Add(new SqlParameter("@CustomerID", SqlDbType.BigInt)).Value = request.CustomerId;
                // The null-coalescing form does the same null-to-DBNull swap as the if/else blocks
                // around it.
                cmd.Parameters.Add(new SqlParameter("@Signature", SqlDbType.Image)).Value = (object)request.Signature ?? DBNull.Value;
                cmd.Parameters.Add(new SqlParameter("@TextoConsentimiento", SqlDbType.NVarChar, 4000)).Value = string.IsNullOrEmpty(request.TextoConsentimiento) ? "" : request.TextoConsentimiento;
                if (request.PersoneriaJuridica != null)
                {
                    cmd.Parameters.Add(new SqlParameter("@PersoneriaJuridica", SqlDbType.Image)).Value = request.PersoneriaJuridica;
                }
                else
                {
                    cmd.Parameters.Add(new SqlParameter("@PersoneriaJuridica", SqlDbType.Image)).Value = DBNull.Value;
                }

                cmd.Parameters.Add(new SqlParameter("@RequesterEmail", SqlDbType.NVarChar, 100)).Value = string.IsNullOrEmpty(request.RequesterEmail) ? "" : request.RequesterEmail;
                cmd.Parameters.Add(new SqlParameter("@UserEmail", SqlDbType.NVarChar, 100)).Value = string.IsNullOrEmpty(request.UserEmail) ? "" : request.UserEmail;
                cmd.Parameters.Add(new SqlParameter("@RequesterCellPhone", SqlDbType.NVarChar, 20)).Value = string.IsNullOrEmpty(request.RequesterCellPhone) ? "" : request.RequesterCellPhone;
                cmd.Parameters.Add(new SqlParameter("@TransactionID", SqlDbType.NVarChar, 25)).Value = string.IsNullOrEmpty(request.TransactionID) ? "" : request.TransactionID;
                if (request.ProcessedAt != DateTime.MinValue)
                {
                    cmd.Parameters.Add(new SqlParameter("@ProcessedAt", SqlDbType.DateTime)).Value = request.ProcessedAt;
                }
                else
                {
                    cmd.Parameters.Add(new SqlParameter("@ProcessedAt", SqlDbType.DateTime)).Value = DBNull.Value;
                }
                if (request.ReceivedAt != DateTime.MinValue)
                {
                    cmd.Parameters.Add(new SqlParameter("@ReceivedAt", SqlDbType.DateTime)).Value = request.ReceivedAt;
                }
                else
                {
                    cmd.Parameters.Add(new SqlParameter("@ReceivedAt", SqlDbType.DateTime)).Value = DBNull.Value;
                }
                if (request.ApprovedAt != DateTime.MinValue)
                {
                    cmd.Parameters.Add(new SqlParameter("@ApprovedAt", SqlDbType.DateTime)).Value = request.ApprovedAt;
                }
                else
                {
                    cmd.Parameters.Add(new SqlParameter("@ApprovedAt", SqlDbType.DateTime)).Value = DBNull.Value;
                }
                cmd.Parameters.Add(new SqlParameter("@ApprovedBy", SqlDbType.BigInt)).Value = request.ApprovedBy;
                cmd.Parameters.Add(new SqlParameter("@Processing", SqlDbType.Int)).Value = request.Processing;
                // Resultado stays NULL when the request has none, while the other text fields
                // become empty strings.
                cmd.Parameters.Add(new SqlParameter("@Resultado", SqlDbType.VarChar, 256)).Value = (object)request.Resultado ?? DBNull.Value;
                cmd.Parameters.Add(new SqlParameter("@id", SqlDbType.UniqueIdentifier)).Value = request.RequestID;
                cmd.Connection = conn;
                resultado = 0;
                int Contador = 0;
                // Makes up to three attempts and stops at the first one that updates a row.
                // Exceptions inside an attempt are caught without logging, and the connection is
                // closed after each attempt. The method returns 0 when no attempt updated a row,
                // which includes the case of an unknown RequestID.
                while (resultado == 0 && Contador < 3)
                {
                    Contador++;
                    try
                    {
                        resultado = cmd.ExecuteNonQuery();
                    }
                    catch (Exception)
                    {
                    }
                    conn.Close();
                }

                return resultado;
            }
            catch (Exception exp)
            {
                AddLog("Error SaveCicocRequest - DataAccessCiclon. " + exp.Message, "Debug");
                throw new Exception("Error SaveCicocRequest - DataAccessCiclon." + exp.Message);
            }
        }
        /// <summary>
        /// Método GetCicocRequest
        /// </summary>
        public async Task<CICOCRequest> GetCicocRequest(string reqid)
        {
            // Loads one Cicoc request by id into a CICOCRequest. The query runs synchronously and
            // the result is wrapped with Task.FromResult, so awaiting this method does not free
            // the calling thread during the query. An id with no row gives a new CICOCRequest with
            // default values.
            try
            {
                if (conn.State != System.Data.ConnectionState.Open)
                {
                    conn.Open();
                }
                SqlCommand cmd = new SqlCommand();
                // Allows 120 seconds instead of the 30-second default before the command fails
                // with a timeout SqlException.
                cmd.CommandTimeout = 120;
                cmd.CommandText = "SELECT [RequestID],[Identification],[IdentificationType],[PersonName],[RepIdentification],[RepIdentificationType],[Currency],[CreditType],[Amount],[Periods],[NominalRate],[EffectiveRate],[Document],[SignedDocument],[Accepted],[IdentificationDocument],[IdentificationDocumentExt],[Status],[CustomerID],[IdDocumentFront],[IdDocumentBack],[Signature],[TextoConsentimiento],[PersoneriaJuridica],[RequesterEmail],[RequesterCellPhone],[UserEmail],[TransactionID],[ProcessedAt],[ApprovedAt],[Approvedby],[ReceivedAt],[Selfie],[Processing],[Resultado] FROM [dbo].[CICLON_Cicoc_Requests] WHERE RequestID=@id;";
                cmd.Parameters.Add(new SqlParameter("@id", SqlDbType.UniqueIdentifier)).Value = Guid.Parse(reqid);
                cmd.Connection = conn;
                CICOCRequest request = new CICOCRequest();
                using (SqlDataReader result = cmd.ExecuteReader())
                {
                    if (result.Read())
                    {
                        // Each column is tested through ToString. DBNull prints as an empty
                        // string, so a NULL column leaves the property at its default, and an
                        // empty text column is skipped in the same way.
                        if (!string.IsNullOrEmpty(result["Identification"].ToString()))
                        {
                            request.Identification = result["Identification"].ToString();
                        }
                        if (!string.IsNullOrEmpty(result["IdentificationType"].ToString()))
                        {
                            request.IdentificationType = int.Parse(result["IdentificationType"].ToString());
                        }
                        if (!string.IsNullOrEmpty(result["PersonName"].ToString()))
                        {
                            request.PersonName = result["PersonName"].ToString();
                        }
                        if (!string.IsNullOrEmpty(result["RepIdentification"].ToString()))
                        {
                            request.RepIdentification = result["RepIdentification"].ToString();
                        }
                        if (!string.IsNullOrEmpty(result["RepIdentificationType"].ToString()))
                        {
                            request.RepIdentificationType = int.Parse(result["RepIdentificationType"].ToString());
                        }
                        if (!string.IsNullOrEmpty(result["Currency"].ToString()))
                        {
                            request.Currency = int.Parse(result["Currency"].ToString());
                        }
                        if (!string.IsNullOrEmpty(result["Amount"].ToString()))
                        {
                            request.Amount = Utils.ConvertDecimal(result["Amount"].ToString());
                        }
                        if (!string.IsNullOrEmpty(result["Periods"].ToString()))
                        {
                            request.Periods = int.Parse(result["Periods"].ToString());
                        }
                        if (!string.IsNullOrEmpty(result["NominalRate"].ToString()))
                        {
                            request.NominalRate = Utils.ConvertDecimal(result["NominalRate"].ToString());
                        }
                        // RequestID is set here from the row and again from reqid at the end. Both
                        // hold the same GUID, because the WHERE clause matched on it.
                        request.RequestID = new Guid(result["RequestID"].ToString());
                        if (!string.IsNullOrEmpty(result["EffectiveRate"].ToString()))
                        {
                            request.EffectiveRate = Utils.ConvertDecimal(result["EffectiveRate"].ToString());
                        }
                        if (!string.IsNullOrEmpty(result["TextoConsentimiento"].ToString()))
                        {
                            request.TextoConsentimiento = result["TextoConsentimiento"].ToString();
                        }
                        if (!string.IsNullOrEmpty(result["Accepted"].ToString()))
                        {
                            request.Accepted = DateTime.Parse(result["Accepted"].ToString());
                        }
                        if (!string.IsNullOrEmpty(result["Status"].ToString()))
                        {
                            request.Status = int.Parse(result["Status"].ToString());
                        }
                        if (!string.IsNullOrEmpty(result["Signature"].ToString()))
                        {
                            // The test also works for binary columns, because byte[].ToString()
                            // returns the type name and is never empty. Any non-NULL value, even
                            // zero bytes, is therefore cast and copied.
                            request.Signature = (byte[])result["Signature"];
                        }
                        if (!string.IsNullOrEmpty(result["IdentificationDocument"].ToString()))
                        {
                            request.IdentificationDocument = (byte[])result["IdentificationDocument"];
                        }
                        if (!string.IsNullOrEmpty(result["IdentificationDocumentExt"].ToString()))
                        {
                            request.IdentificationDocumentExt = result["IdentificationDocumentExt"].ToString();
                        }
                        if (!string.IsNullOrEmpty(result["IdDocumentFront"].ToString()))
                        {
                            request.IdDocumentFront = (byte[])result["IdDocumentFront"];
                        }
                        if (!string.IsNullOrEmpty(result["IdDocumentBack"].ToString()))
                        {
                            request.IdDocumentBack = (byte[])result["IdDocumentBack"];
                        }
                        if (!string.IsNullOrEmpty(result["Document"].ToString()))
                        {
                            request.Document = (byte[])result["Document"];
                        }
                        if (!string.IsNullOrEmpty(result["SignedDocument"].ToString()))
                        {
                            request.SignedDocument = (byte[])result["SignedDocument"];
                        }
                        if (!string.IsNullOrEmpty(result["CreditType"].ToString()))
                        {
                            request.CreditType = int.Parse(result["CreditType"].ToString());
                        }
                        // The indexer finds CustomerId even though the SELECT names it CustomerID,
                        // because SqlDataReader falls back to a case-insensitive lookup when no
                        // exact match exists. ApprovedBy and Approvedby resolve the same way. The
                        // value is kept as text on the model.
                        if (!string.IsNullOrEmpty(result["CustomerId"].ToString()))
                        {
                            request.CustomerId = result["CustomerId"].ToString();
                        }
                        if (!string.IsNullOrEmpty(result["PersoneriaJuridica"].ToString()))
                        {
                            request.PersoneriaJuridica = (byte[])result["PersoneriaJuridica"];
                        }

                        if (!string.IsNullOrEmpty(result["RequesterEmail"].ToString()))
                        {
                            request.RequesterEmail = result["RequesterEmail"].ToString();
                        }
                        if (!string.IsNullOrEmpty(result["RequesterCellPhone"].ToString()))
                        {
                            request.RequesterCellPhone = result["RequesterCellPhone"].ToString();
                        }
                        if (!string.IsNullOrEmpty(result["UserEmail"].ToString()))
                        {
                            request.UserEmail = result["UserEmail"].ToString();
                        }
                        if (!string.IsNullOrEmpty(result["TransactionID"].ToString()))
                        {
                            request.TransactionID = result["TransactionID"].ToString();
                        }
                        if (!string.IsNullOrEmpty(result["ProcessedAt"].ToString()))
                        {
                            request.ProcessedAt = DateTime.Parse(result["ProcessedAt"].ToString());
                        }
                        if (!string.IsNullOrEmpty(result["ReceivedAt"].ToString()))
                        {
                            request.ReceivedAt = DateTime.Parse(result["ReceivedAt"].ToString());
                        }
                        if (!string.IsNullOrEmpty(result["ApprovedBy"].ToString()))
                        {
                            // ApprovedBy is parsed as a double; SaveCicocRequest sends it back as
                            // bigint.
                            request.ApprovedBy = double.Parse(result["ApprovedBy"].ToString());
                        }
                        if (!string.IsNullOrEmpty(result["ApprovedAt"].ToString()))
                        {
                            request.ApprovedAt = DateTime.Parse(result["ApprovedAt"].ToString());
                        }
                        if (!string.IsNullOrEmpty(result["Selfie"].ToString()))
                        {
                            request.Selfie = (byte[])result["Selfie"];
                        }
                        if (!string.IsNullOrEmpty(result["Processing"].ToString()))
                        {
                            request.Processing = int.Parse(result["Processing"].ToString());
                        }
                        if (!string.IsNullOrEmpty(result["Resultado"].ToString()))
                        {
                            request.Resultado = result["Resultado"].ToString();
                        }
                        request.RequestID = Guid.Parse(reqid);
                    }
                    conn.Close();
                    return await Task.FromResult(request);
                }
            }
            catch (Exception exp)
            {
                AddLog("Error GetCicocRequest - DataAccessCiclon. " + exp.Message, "Debug");
                throw new Exception("Error GetCicocRequest - DataAccessCiclon." + exp.Message);
            }
        }
        /// <summary>
        /// Método SaveCICRequest
        /// </summary>
        public int SaveCICRequest(CICRequest request)
        {
            // Writes a CICRequest back to its row with retries. Deadlocks (error 1205) and
            // timeouts (the SqlClient error number -2) are logged as warnings and retried after a
            // two-second pause. Any other exception is logged as an error and rethrown at once.
            int attempt = 0;
            // attempt counts retryable failures. Executions happen with attempt at 0, 1, 2 and 3;
            // the fourth retryable failure raises it to 4 and rethrows, so there are at most four
            // executions.
            while (attempt <= 3)
            {
                try
                {
                    if (conn.State != System.Data.ConnectionState.Open)
                    {
                        conn.Open();
                    }
                    using (SqlCommand cmd = new SqlCommand())
                    {
                        cmd.Connection = conn;
                        cmd.CommandTimeout = 120;
                        cmd.CommandText = @"UPDATE [dbo].[CICLON_CIC_Requests] SET 
                    [JobType]=@JobType,
                    [CustomerID]=@CustomerID,
                    [Identification]=@Identification,
                    [IdentificationType]=@IdentificationType,
                    [PersonName]=@PersonName,
                    [IdentificationDocument]=@IdentificationDocument,
                    [AuthDocument]=@AuthDocument,
                    [PersoneriaDocument]=@PersoneriaDocument,
                    [IdDocumentFront]=@IdDocumentFront,
                    [IdDocumentBack]=@IdDocumentBack,
                    [Signature]=@Signature,
                    [TextoConsentimiento]=@TextoConsentimiento,
                    [UserEmail]=@UserEmail,
                    [RequesterEmail]=@RequesterEmail,
                    [RequesterCellPhone]=@RequesterCellPhone,
                    [TransactionID]=@TransactionID,
                    [ReceivedAt]=@ReceivedAt,
                    [ProcessedAt]=@ProcessedAt,
                    [Status]=@Status,
                    [Processing]=@Processing,
                    [Resultado]=@Resultado
                    WHERE RequestID=@id;";

                        cmd.Parameters.AddWithValue("@JobType", request.JobType);
                        cmd.Parameters.AddWithValue("@CustomerID", request.CustomerID);
                        cmd.Parameters.AddWithValue("@Identification", request.Identification ?? string.Empty);
                        cmd.Parameters.AddWithValue("@IdentificationType", request.IdentificationType);
                        cmd.Parameters.AddWithValue("@PersonName", request.PersonName ?? string.Empty);
                        // Null and zero-length arrays are both stored as NULL, so after saving, an
                        // empty file cannot be told apart from a missing one.
                        cmd.Parameters.Add("@IdentificationDocument", SqlDbType.VarBinary).Value = request.IdentificationDocument is null || request.IdentificationDocument.Length == 0
    ? DBNull.Value : request.IdentificationDocument;
                        cmd.Parameters.Add("@AuthDocument", SqlDbType.VarBinary).Value = request.AuthDocument is null || request.AuthDocument.Length == 0
    ? DBNull.Value : request.AuthDocument;
                        cmd.Parameters.Add("@PersoneriaDocument", SqlDbType.VarBinary).Value = request.PersoneriaDocument is null || request.PersoneriaDocument.Length == 0 ? DBNull.Value : request.PersoneriaDocument;
                        cmd.Parameters.Add("@IdDocumentFront", SqlDbType.VarBinary).Value = request.IdDocumentFront is null || request.IdDocumentFront.Length == 0
    ? DBNull.Value : request.IdDocumentFront;
                        cmd.Parameters.Add("@IdDocumentBack", SqlDbType.VarBinary).Value = request.IdDocumentBack is null || request.IdDocumentBack.Length == 0
? DBNull.Value : request.IdDocumentBack;
                        cmd.Parameters.Add("@Signature", SqlDbType.VarBinary).Value = request.Signature is null || request.Signature.Length == 0
? DBNull.Value : request.Signature;
                        cmd.Parameters.AddWithValue("@TextoConsentimiento", request.TextoConsentimiento ?? string.Empty);
                        cmd.Parameters.AddWithValue("@UserEmail", request.UserEmail ?? string.Empty);
                        cmd.Parameters.AddWithValue("@RequesterEmail", request.RequesterEmail ?? string.Empty);
                        cmd.Parameters.AddWithValue("@RequesterCellPhone", request.RequesterCellPhone ?? string.Empty);
                        cmd.Parameters.AddWithValue("@TransactionID", request.TransactionID ?? string.Empty);
                        // The conditional mixes DateTime and DBNull, so its value is typed as
                        // object. MinValue means "not set" and goes as NULL, because SQL datetime
                        // cannot hold it.
                        cmd.Parameters.AddWithValue("@ReceivedAt", request.ReceivedAt != DateTime.MinValue ? request.ReceivedAt : DBNull.Value);
                        cmd.Parameters.AddWithValue("@ProcessedAt", request.ProcessedAt != DateTime.MinValue ? request.ProcessedAt : DBNull.Value);
                        cmd.Parameters.AddWithValue("@Status", request.Status);
                        cmd.Parameters.AddWithValue("@Processing", request.Processing);
                        // A missing Resultado is stored as an empty string here, while
                        // SaveCicocRequest stores it as NULL.
                        cmd.Parameters.AddWithValue("@Resultado", request.Resultado ?? string.Empty);
                        cmd.Parameters.AddWithValue("@id", request.RequestID);
                        // The updated-row count is returned right away. A result of 0 means no row
                        // had this RequestID, and that case is not retried.
                        int resp = cmd.ExecuteNonQuery();
                        conn.Close();
                        return resp;
                    }
                }
                catch (SqlException ex) when (ex.Number == 1205) // Deadlock error code
                {
                    // AddLog may close the connection; the next attempt reopens it through the
                    // State check at the top of the loop.
                    AddLog($"Deadlock detected. Retrying attempt {attempt + 1}.", "Warning");
                    attempt++;
                    System.Threading.Thread.Sleep(2000); // Wait before retrying
                    if (attempt > 3)
                    {
                        throw;
                    }
                }
                catch (SqlException ex) when (ex.Number == -2)
                {
                    AddLog($"Timeout detected. Retrying attempt {attempt + 1}.", "Warning");
                    attempt++;
                    System.Threading.Thread.Sleep(2000); // Wait before retrying
                    if (attempt > 3)
                    {
                        throw;
                    }
                }
                catch (Exception exp)
                {
                    AddLog("Error SaveCICRequest - DataAccessCiclon. " + exp.Message, "Error");
                    throw;
                }
                finally
                {
                    // The finally runs on every path, including the successful return, and closes
                    // the connection if it is still open.
                    if (conn.State == System.Data.ConnectionState.Open)
                    {
                        conn.Close();
                    }
                }
            }
            throw new Exception("Failed to SaveCICRequest after multiple attempts.");
        }
        /// <summary>
        /// Método CreateCICRequest
        /// </summary>
        public string CreateCICRequest(CICRequest request)
        {
            // Inserts a new request row using the id the caller already placed in
            // request.RequestID. It returns that id as text when a row is inserted, and null
            // otherwise. The catch drops the SQL message, so the log and the thrown exception only
            // name the method.
            try
            {
                if (conn.State != System.Data.ConnectionState.Open)
                {
                    conn.Open();
                }
                SqlCommand cmd = new SqlCommand();
                cmd.CommandText = "INSERT INTO [dbo].[CICLON_CIC_Requests] ([RequestID],[JobType],[CustomerID],[Identification],[IdentificationType]" +
                    ",[UserEmail],[ReceivedAt],[Status],[Priority],[Lote],[Resultado]) VALUES (@RequestID,@JobType,@CustomerID,@Identification,@IdentificationType,@UserEmail,@ReceivedAt,@Status,@Priority," +
                    "@Lote,@Resultado)";
                cmd.Parameters.Add(new SqlParameter("@RequestID", SqlDbType.UniqueIdentifier)).Value = request.RequestID;
                cmd.Parameters.Add(new SqlParameter("@JobType", SqlDbType.Int)).Value = request.JobType;
                cmd.Parameters.Add(new SqlParameter("@CustomerID", SqlDbType.BigInt)).Value = request.CustomerID;
                cmd.Parameters.Add(new SqlParameter("@Identification", SqlDbType.NVarChar, 25)).Value = request.Identification;
                cmd.Parameters.Add(new SqlParameter("@IdentificationType", SqlDbType.Int)).Value = request.IdentificationType;
                cmd.Parameters.Add(new SqlParameter("@UserEmail", SqlDbType.NVarChar, 100)).Value = string.IsNullOrEmpty(request.UserEmail) ? "" : request.UserEmail;
                // A ReceivedAt left at DateTime.MinValue is stored as NULL, as in the save
                // methods.
                if (request.ReceivedAt != DateTime.MinValue)
                {
                    cmd.Parameters.Add(new SqlParameter("@ReceivedAt", SqlDbType.DateTime)).Value = request.ReceivedAt;
                }
                else
                {
                    cmd.Parameters.Add(new SqlParameter("@ReceivedAt", SqlDbType.DateTime)).Value = DBNull.Value;
                }
                cmd.Parameters.Add(new SqlParameter("@Status", SqlDbType.Int)).Value = request.Status;
                cmd.Parameters.Add(new SqlParameter("@Priority", SqlDbType.Int)).Value = request.Priority;
                cmd.Parameters.Add(new SqlParameter("@Lote", SqlDbType.VarChar, 50)).Value = request.Lote;
                cmd.Parameters.Add(new SqlParameter("@Resultado", SqlDbType.VarChar, 256)).Value = request.Resultado;
                cmd.Connection = conn;
                int resultado = cmd.ExecuteNonQuery();
                conn.Close();
                if (resultado > 0)
                {
                    return request.RequestID.ToString();
                }
                else
                {
                    return null;
                }
            }
            catch (Exception)
            {
                AddLog("Error CreateCICRequest - DataAccessCiclon.", "Debug");
                throw new Exception("Error CreateCICRequest - DataAccessCiclon.");
            }
        }
        /// <summary>
        /// Método GetCICRequest
        /// </summary>
        public async Task<CICRequest> GetCICRequest(string reqid)
        {
            // Loads one CIC request by id, with the same ToString-based NULL tests and
            // Task.FromResult wrapping as GetCicocRequest. RequestID is copied from reqid only
            // when a row exists, so a missing request comes back as a default CICRequest.
            try
            {
                if (conn.State != System.Data.ConnectionState.Open)
                {
                    conn.Open();
                }
                SqlCommand cmd = new SqlCommand();
                cmd.CommandTimeout = 120;
                cmd.CommandText = "SELECT [RequestID],[JobType],[Identification],[IdentificationType],[PersonName],[IdentificationDocument]," +
                "[AuthDocument],[PersoneriaDocument],[IdDocumentFront],[IdDocumentBack],[Signature],[TextoConsentimiento],[CustomerId]" +
                ",[UserEmail],[RequesterEmail],[RequesterCellPhone],[TransactionID],[ReceivedAt],[ProcessedAt],[Status],[Processing],[Priority],[Lote],[Resultado] FROM [dbo].[CICLON_CIC_Requests] WHERE RequestID=@id;";
                cmd.Parameters.Add(new SqlParameter("@id", SqlDbType.UniqueIdentifier)).Value = Guid.Parse(reqid);
                cmd.Connection = conn;
                CICRequest request = new CICRequest();
                using (SqlDataReader result = cmd.ExecuteReader())
                {
                    if (result.Read())
                    {
                        request.RequestID = Guid.Parse(reqid);
                        if (!string.IsNullOrEmpty(result["JobType"].ToString()))
                        {
                            request.JobType = int.Parse(result["JobType"].ToString());
                        }
                        if (!string.IsNullOrEmpty(result["CustomerId"].ToString()))
                        {
                            request.CustomerID = result["CustomerId"].ToString();
                        }
                        if (!string.IsNullOrEmpty(result["Identification"].ToString()))
                        {
                            // Identification is trimmed, so a stored " 123 " comes back as "123".
                            request.Identification = result["Identification"].ToString().Trim();
                        }
                        if (!string.IsNullOrEmpty(result["IdentificationType"].ToString()))
                        {
                            request.IdentificationType = int.Parse(result["IdentificationType"].ToString());
                        }
                        if (!string.IsNullOrEmpty(result["PersonName"].ToString()))
                        {
                            request.PersonName = result["PersonName"].ToString();
                        }

                        if (!string.IsNullOrEmpty(result["IdentificationDocument"].ToString()))
                        {
                            request.IdentificationDocument = (byte[])result["IdentificationDocument"];
                        }

                        if (!string.IsNullOrEmpty(result["AuthDocument"].ToString()))
                        {
                            request.AuthDocument = (byte[])result["AuthDocument"];
                        }

                        if (!string.IsNullOrEmpty(result["PersoneriaDocument"].ToString()))
                        {
                            request.PersoneriaDocument = (byte[])result["PersoneriaDocument"];
                        }

                        if (!string.IsNullOrEmpty(result["IdDocumentFront"].ToString()))
                        {
                            request.IdDocumentFront = (byte[])result["IdDocumentFront"];
                        }
                        if (!string.IsNullOrEmpty(result["IdDocumentBack"].ToString()))
                        {
                            request.IdDocumentBack = (byte[])result["IdDocumentBack"];
                        }

                        if (!string.IsNullOrEmpty(result["Signature"].ToString()))
                        {
                            request.Signature = (byte[])result["Signature"];
                        }

                        if (!string.IsNullOrEmpty(result["TextoConsentimiento"].ToString()))
                        {
                            request.TextoConsentimiento = result["TextoConsentimiento"].ToString();
                        }

                        if (!string.IsNullOrEmpty(result["UserEmail"].ToString()))
                        {
                            request.UserEmail = result["UserEmail"].ToString();
                        }
                        if (!string.IsNullOrEmpty(result["RequesterEmail"].ToString()))
                        {
                            request.RequesterEmail = result["RequesterEmail"].ToString();
                        }
                        if (!string.IsNullOrEmpty(result["RequesterCellPhone"].ToString()))
                        {
                            request.RequesterCellPhone = result["RequesterCellPhone"].ToString();
                        }
                        if (!string.IsNullOrEmpty(result["ReceivedAt"].ToString()))
                        {
                            request.ReceivedAt = DateTime.Parse(result["ReceivedAt"].ToString());
                        }
                        if (!string.IsNullOrEmpty(result["TransactionID"].ToString()))
                        {
                            request.TransactionID = result["TransactionID"].ToString();
                        }
                        if (!string.IsNullOrEmpty(result["ProcessedAt"].ToString()))
                        {
                            request.ProcessedAt = DateTime.Parse(result["ProcessedAt"].ToString());
                        }

                        if (!string.IsNullOrEmpty(result["Status"].ToString()))
                        {
                            request.Status = int.Parse(result["Status"].ToString());
                        }
                        if (!string.IsNullOrEmpty(result["Processing"].ToString()))
                        {
                            request.Processing = int.Parse(result["Processing"].ToString());
                        }
                        if (!string.IsNullOrEmpty(result["Priority"].ToString()))
                        {
                            request.Priority = int.Parse(result["Priority"].ToString());
                        }
                        if (!string.IsNullOrEmpty(result["Lote"].ToString()))
                        {
                            request.Lote = result["Lote"].ToString();
                        }
                        if (!string.IsNullOrEmpty(result["Resultado"].ToString()))
                        {
                            request.Resultado = result["Resultado"].ToString();
                        }
                    }

                    conn.Close();

                    return await Task.FromResult(request);
                }
            }
            catch (Exception)
            {
                AddLog("Error GetCICRequest - DataAccessCiclon.", "Debug");
                throw new Exception("Error GetCICRequest - DataAccessCiclon.");
            }
        }

        /// <summary>
        /// Método GetDashboard
        /// </summary>
        public int[] GetDashboard(double pCustomerID)
        {
            // Runs the Dashboard procedure for a customer and returns the first five columns of
            // its first row as integers. The array has six slots and the sixth is never assigned,
            // so it stays 0 in any returned array. If there is no row, all six slots are 0.
            try
            {
                if (conn.State != System.Data.ConnectionState.Open)
                {
                    conn.Open();
                }
                SqlCommand cmd = new SqlCommand();
                cmd.Connection = conn;
                cmd.CommandType = CommandType.StoredProcedure;
                cmd.CommandText = "Dashboard";
                // The SqlParameter(name, value) constructor infers the type from the double, so
                // the customer id is sent as float.
                cmd.Parameters.Add(new SqlParameter("@CustomerID", pCustomerID)).Direction = ParameterDirection.Input;
                int[] result = new int[6];

                try
                {
                    SqlDataReader reader = cmd.ExecuteReader();
                    if (reader.Read())
                    {
                        // Each column goes through int.Parse of its text. A NULL column prints as
                        // empty, int.Parse throws, and the method returns null.
                        result[0] = int.Parse(reader[0].ToString());
                        result[1] = int.Parse(reader[1].ToString());
                        result[2] = int.Parse(reader[2].ToString());
                        result[3] = int.Parse(reader[3].ToString());
                        result[4] = int.Parse(reader[4].ToString());
                    }
                }
                catch (Exception exc)
                {
                    // A read or parse failure gives null instead of an array and is logged through
                    // Utils.AddLog rather than this class's AddLog. Callers therefore receive
                    // null, not an exception.
                    result = null;
                    Utils.AddLog(exc.Message, "");
                }

                conn.Close();

                return result;
            }
            catch (Exception exp)
            {
                AddLog("Error GetDashboard - DataAccessCiclon. " + exp.Message, "Debug");
                throw new Exception(exp.Message);
            }
        }

        /// <summary>
        /// Método GetNextCicocRequest
        /// </summary>
        public string GetNextCicocRequest(double pCustomerID)
        {
            // Asks GET_NEXT_CICOC_REQUEST_COMPANY for the customer's next request id through an
            // output parameter. How the next request is chosen is decided inside the procedure.
            try
            {
                if (conn.State != System.Data.ConnectionState.Open)
                {
                    conn.Open();
                }
                SqlCommand cmd = new SqlCommand();
                cmd.Connection = conn;
                cmd.CommandType = CommandType.StoredProcedure;
                cmd.CommandText = "GET_NEXT_CICOC_REQUEST_COMPANY";
                cmd.Parameters.Add(new SqlParameter("@PCustomerID", pCustomerID)).Direction = ParameterDirection.Input;
                // The output parameter is declared as uniqueidentifier and read back by position,
                // as Parameters[1].
                cmd.Parameters.Add(new SqlParameter("@NextRequestID", SqlDbType.UniqueIdentifier)).Direction = ParameterDirection.Output;
                cmd.ExecuteNonQuery();
                // When the procedure leaves the output NULL, SqlClient sets Value to DBNull.Value
                // rather than null. This branch still runs, and DBNull's ToString gives "", so
                // callers see an empty string when there is no request.
                if (cmd.Parameters[1].Value != null)
                {
                    string result = cmd.Parameters[1].Value.ToString();
                    conn.Close();
                    return result;
                }
                else
                {
                    return "";
                }
            }
            catch (Exception)
            {
                // Neither the log entry nor the thrown exception includes the SQL message.
                AddLog("Error GetNextCicocRequest - DataAccessCiclon.", "Debug");
                throw new Exception("Error GetNextCicocRequest - DataAccessCiclon.");
            }
        }
        /// <summary>
        /// Método GetNextCICRequest
        /// </summary>
        public string GetNextCICRequest(double pCustomerID)
        {
            // Same as GetNextCicocRequest, but for the CIC queue through
            // GET_NEXT_CIC_REQUEST_COMPANY.
            try
            {
                if (conn.State != System.Data.ConnectionState.Open)
                {
                    conn.Open();
                }
                SqlCommand cmd = new SqlCommand();

                cmd.Connection = conn;
                cmd.CommandType = CommandType.StoredProcedure;
                cmd.CommandText = "GET_NEXT_CIC_REQUEST_COMPANY";
                cmd.Parameters.Add(new SqlParameter("@PCustomerID", pCustomerID)).Direction = ParameterDirection.Input;
                cmd.Parameters.Add(new SqlParameter("@NextRequestID", SqlDbType.UniqueIdentifier)).Direction = ParameterDirection.Output;
                cmd.ExecuteNonQuery();
                if (cmd.Parameters[1].Value != null)
                {
                    string result = cmd.Parameters[1].Value.ToString();
                    conn.Close();
                    return result;
                }
                else
                {
                    return "";
                }
            }
            catch (Exception)
            {
                AddLog("Error GetNextCICRequest - DataAccessCiclon.", "Debug");
                throw new Exception("Error GetNextCICRequest - DataAccessCiclon.");
            }
        }

        /// <summary>
        /// Método updateCICStatus
        /// </summary>
        public int updateCICStatus(string reqid, int newStatus, string Resultado)
        {
            // Sets status and resultado on a CIC request, as SetCICStatus does, and returns the
            // number of rows updated. Here resultado is nvarchar with no size, so the size comes
            // from the value and the parameter does not cut it.
            try
            {
                if (conn.State != System.Data.ConnectionState.Open)
                {
                    conn.Open();
                }
                SqlCommand cmd = new SqlCommand();
                cmd.CommandText = "UPDATE [dbo].[CICLON_CIC_Requests] SET status=@status,resultado=@resultado WHERE RequestID=@id;";
                cmd.Parameters.Add(new SqlParameter("@id", SqlDbType.UniqueIdentifier)).Value = Guid.Parse(reqid);
                cmd.Parameters.Add(new SqlParameter("@status", SqlDbType.Int)).Value = newStatus;
                cmd.Parameters.Add(new SqlParameter("@resultado", SqlDbType.NVarChar)).Value = Resultado;
                cmd.Connection = conn;
                int resultado = cmd.ExecuteNonQuery();
                conn.Close();
                return resultado;
            }
            catch (Exception)
            {
                AddLog("Error UpdateCICStatus - DataAccessCiclon.", "Debug");
                throw new Exception("Error UpdateCICStatus - DataAccessCiclon.");
            }
        }
        /// <summary>
        /// Método updateCicocStatus
        /// </summary>
        public int updateCicocStatus(string reqid, int newStatus, string resultado)
        {
            // Updates a Cicoc request's status and resultado. When the new status is 5 or 99, it
            // first deletes the request's row from the Cicoc processing table.
            try
            {
                if (conn.State != System.Data.ConnectionState.Open)
                {
                    conn.Open();
                }
                // The delete and the update run as separate statements with no transaction. If the
                // update fails, the processing row has already been deleted.
                if (newStatus == 5 || newStatus == 99)
                {
                    SqlCommand cmd2 = new SqlCommand();
                    //status = 5 completado
                    //status = 99 error
                    cmd2.CommandText = "DELETE [dbo].[CICLON_Cicoc_Procesamiento] WHERE RequestID=@id;";
                    cmd2.Parameters.Add(new SqlParameter("@id", SqlDbType.UniqueIdentifier)).Value = Guid.Parse(reqid);
                    cmd2.Parameters.Add(new SqlParameter("@status", SqlDbType.Int)).Value = newStatus;
                    cmd2.Connection = conn;
                    cmd2.ExecuteNonQuery();
                }
                SqlCommand cmd = new SqlCommand();
                cmd.CommandText = "UPDATE [dbo].[CICLON_Cicoc_Requests] SET status=@status,resultado=@resultado WHERE RequestID=@id;";
                cmd.Parameters.Add(new SqlParameter("@id", SqlDbType.UniqueIdentifier)).Value = Guid.Parse(reqid);
                cmd.Parameters.Add(new SqlParameter("@status", SqlDbType.Int)).Value = newStatus;
                cmd.Parameters.Add(new SqlParameter("@resultado", SqlDbType.NVarChar, 256)).Value = resultado;
                cmd.Connection = conn;
                int result = cmd.ExecuteNonQuery();
                conn.Close();
                return result;
            }
            catch (Exception)
            {
                AddLog("Error UpdateCicocStatus - DataAccessCiclon.", "Debug");
                throw new Exception("Error UpdateCicocStatus - DataAccessCiclon.");
            }
        }
        /// <summary>
        /// Método storeIdentificacion
        /// </summary>
        public int storeIdentificacion(string id, byte[] frente, byte[] reverso)
        {
            // Stores the front and back identity images on the request with this RequestId in one
            // UPDATE and returns the number of rows updated.
            try
            {
                if (conn.State != System.Data.ConnectionState.Open)
                {
                    conn.Open();
                }
                SqlCommand cmd = new SqlCommand();
                cmd.CommandText = "UPDATE [dbo].[CICLON_Cicoc_Requests] SET IdDocumentFront=@frente,IdDocumentBack=@reverso WHERE RequestId=@id";
                cmd.Parameters.Add(new SqlParameter("@id", SqlDbType.UniqueIdentifier)).Value = Guid.Parse(id);
                cmd.Parameters.Add(new SqlParameter("@frente", SqlDbType.Image)).Value = frente;
                cmd.Parameters.Add(new SqlParameter("@reverso", SqlDbType.Image)).Value = reverso;

                cmd.Connection = conn;
                int resultado = cmd.ExecuteNonQuery();
                conn.Close();
                return resultado;
            }
            catch (Exception)
            {
                AddLog("Error StoreIdentificacion - DataAccessCiclon.", "Debug");
                throw new Exception("Error StoreIdentificacion - DataAccessCiclon.");
            }
        }
        /// <summary>
        /// Método getFirmaImage
        /// </summary>
        public byte[] getFirmaImage(string id)
        {
            // Returns the stored signature bytes. An unknown id gives a null scalar and therefore
            // a null array. A row whose Signature is NULL gives DBNull, the byte[] cast rejects
            // it, and the failure surfaces as the generic error below.
            try
            {
                if (conn.State != System.Data.ConnectionState.Open)
                {
                    conn.Open();
                }
                SqlCommand cmd = new SqlCommand();
                cmd.CommandText = "SELECT Signature FROM [dbo].[CICLON_Cicoc_Requests] WHERE RequestId=@id";
                cmd.Parameters.Add(new SqlParameter("@id", SqlDbType.UniqueIdentifier)).Value = Guid.Parse(id);
                cmd.Connection = conn;
                byte[] resultado = (byte[])cmd.ExecuteScalar();
                conn.Close();
                return resultado;
            }
            catch (Exception)
            {
                AddLog("Error GetFirmaImage - DataAccessCiclon.", "Debug");
                throw new Exception("Error GetFirmaImage - DataAccessCiclon.");
            }
        }
        /// <summary>
        /// Método getIdentificacion
        /// </summary>
        public byte[] getIdentificacion(string id, int tipo)
        {
            // tipo 1 selects the front image and any other value selects the back, so tipo 2, 0 or
            // -1 all return IdDocumentBack. Results are handled as in getFirmaImage.
            try
            {
                if (conn.State != System.Data.ConnectionState.Open)
                {
                    conn.Open();
                }
                SqlCommand cmd = new SqlCommand();
                if (tipo == 1)
                {
                    cmd.CommandText = "SELECT IdDocumentFront FROM [dbo].[CICLON_Cicoc_Requests] WHERE RequestId=@id";
                }
                else
                {
                    cmd.CommandText = "SELECT IdDocumentBack FROM [dbo].[CICLON_Cicoc_Requests] WHERE RequestId=@id";
                }
                cmd.Parameters.Add(new SqlParameter("@id", SqlDbType.UniqueIdentifier)).Value = Guid.Parse(id);
                cmd.Connection = conn;
                byte[] resultado = (byte[])cmd.ExecuteScalar();
                conn.Close();
                return resultado;
            }
            catch (Exception)
            {
                AddLog("Error GetIdentificacion - DataAccessCiclon.", "Debug");
                throw new Exception("Error GetIdentificacion - DataAccessCiclon.");
            }
        }

        /// <summary>
        /// Método saveFirmaImage
        /// </summary>
        public void saveFirmaImage(string id, string image)
        {
            // Decodes a base64 image and stores it as the signature of every Cicoc request whose
            // Identification equals id. The match is on the person's identification, not on
            // RequestId, so a person with several requests gets the same signature on all of them.
            try
            {
                if (conn.State != System.Data.ConnectionState.Open)
                {
                    conn.Open();
                }

                // http://stackoverflow.com/questions/18301850/why-we-cant-use-stream-in-insert-query-for-sql-files/18301908#18301908
                SqlCommand cmd = new SqlCommand();

                // An empty or null image is logged and thrown inside the try. The outer catch then
                // logs a second time before rethrowing.
                if (!string.IsNullOrEmpty(image))
                {
                    cmd.CommandText = "UPDATE [dbo].[CICLON_Cicoc_Requests] SET Signature=@image WHERE Identification=@id";
                    cmd.Parameters.AddWithValue("@id", id);
                    // The parameter size is the base64 length, which is larger than the decoded
                    // data; for example, 8 base64 characters decode to 6 bytes. Text that is not
                    // valid base64 makes FromBase64String throw.
                    cmd.Parameters.Add(new SqlParameter("@image", SqlDbType.Image, image.Length)).Value = Convert.FromBase64String(image);
                }
                else
                {
                    AddLog("Error SaveFirmaImage - DataAccessCiclon.", "Debug");
                    throw new Exception("Error SaveFirmaImage - DataAccessCiclon.");
                }
                cmd.Connection = conn;
                // The row count is not checked, so an id that matches no request completes without
                // error.
                cmd.ExecuteNonQuery();
                conn.Close();

            }
            catch (Exception exp)
            {
                AddLog("Error SaveFirmaImage - DataAccessCiclon. " + exp.Message, "Debug");
                throw new Exception(exp.Message);
            }
        }
        /// <summary>
        /// Método saveIdentificacion
        /// </summary>
        public void saveIdentificacion(string id, int tipo, string image)
        {
            // Matches by Identification, as saveFirmaImage does, and writes the front image for
            // tipo 1 and the back image otherwise. There is no empty check, but zero updated rows
            // counts as an error.
            try
            {
                if (conn.State != System.Data.ConnectionState.Open)
                {
                    conn.Open();
                }

                // http://stackoverflow.com/questions/18301850/why-we-cant-use-stream-in-insert-query-for-sql-files/18301908#18301908
                SqlCommand cmd = new SqlCommand();

                if (tipo == 1)
                {
                    cmd.CommandText = "UPDATE  [dbo].[CICLON_Cicoc_Requests] SET IdDocumentFront=@image WHERE Identification=@id";
                }
                else
                {
                    cmd.CommandText = "UPDATE [dbo].[CICLON_Cicoc_Requests] SET IdDocumentBack=@image  WHERE Identification=@id";
                }
                cmd.Parameters.AddWithValue("@id", id);
                // A null image fails at image.Length, and text that is not base64 fails in
                // Convert.FromBase64String. Both failures end in the catch and are logged and
                // rethrown.
                cmd.Parameters.Add(new SqlParameter("@image", SqlDbType.Image, image.Length)).Value = Convert.FromBase64String(image);
                cmd.Connection = conn;
                int resultado = cmd.ExecuteNonQuery();
                conn.Close();

                // This failure is logged here and again by the catch below, so when logging is on
                // it leaves two log rows.
                if (resultado <= 0)
                {
                    AddLog("Error SaveIdentificacion - DataAccessCiclon.", "Debug");
                    throw new Exception("Error SaveIdentificacion - DataAccessCiclon.");
                }

            }
            catch (Exception exp)
            {
                AddLog("Error SaveIdentificacion - DataAccessCiclon. " + exp.Message, "Debug");
                throw new Exception(exp.Message);
            }
        }

        /// <summary>
        /// Método add_cicoc_request
        /// </summary>
        public string add_cicoc_request(string Identificacion, int TipoIdentificacion, string Nombre, int TipoCredito, int Moneda, double Monto, int Plazo, double TasaNominal, double TasaEfectiva, long Cliente, string TextoConsentimiento, string reqEmail, string reqCellPhone, string repIdentificacion, int repTipoIdentificacion)
        {
            // Creates a new Cicoc request with a fresh GUID and status 1. It returns that GUID as
            // text, or null if no row was inserted.
            try
            {
                if (conn.State != System.Data.ConnectionState.Open)
                {
                    conn.Open();
                }

                Guid rid = Guid.NewGuid();
                SqlCommand cmd = new SqlCommand();

                cmd.CommandText = "INSERT INTO [dbo].[CICLON_Cicoc_Requests] (RequestID,Identification,IdentificationType,CreditType,Currency,Amount,Periods,NominalRate,EffectiveRate,Status,CustomerID,TextoConsentimiento,RequesterEmail,RequesterCellPhone,RepIdentification,RepIdentificationType) values (@RequestID,@Identification,@IdentificationType,@CreditType,@Currency,@Amount,@Periods,@NominalRate,@EffectiveRate,@Status,@CustomerID,@TextoConsentimiento,@RequesterEmail,@RequesterCellPhone,@RepIdentificacion,@RepTipoIdentificacion);SELECT SCOPE_IDENTITY();";
                // The id is sent as text through AddWithValue, and SQL Server converts it to the
                // column's type on insert.
                cmd.Parameters.AddWithValue("@RequestID", rid.ToString());
                cmd.Parameters.AddWithValue("@Identification", Identificacion);
                cmd.Parameters.AddWithValue("@IdentificationType", TipoIdentificacion);
                cmd.Parameters.AddWithValue("@CreditType", TipoCredito);
                cmd.Parameters.AddWithValue("@Currency", Moneda);
                // Monto and the two rates are doubles, so AddWithValue sends them as float and the
                // server converts them to the column type.
                cmd.Parameters.AddWithValue("@Amount", Monto);
                cmd.Parameters.AddWithValue("@Periods", Plazo);
                cmd.Parameters.AddWithValue("@NominalRate", TasaNominal);
                cmd.Parameters.AddWithValue("@EffectiveRate", TasaEfectiva);
                cmd.Parameters.AddWithValue("@TextoConsentimiento", TextoConsentimiento);
                // Every request created here starts at status 1.
                cmd.Parameters.AddWithValue("@Status", 1);
                cmd.Parameters.AddWithValue("@CustomerID", Cliente);
                cmd.Parameters.AddWithValue("@RequesterEmail", reqEmail);
                cmd.Parameters.AddWithValue("@RequesterCellPhone", reqCellPhone);
                cmd.Parameters.AddWithValue("@RepIdentificacion", repIdentificacion);
                cmd.Parameters.AddWithValue("@RepTipoIdentificacion", repTipoIdentificacion);
                cmd.Connection = conn;
                int resultado = cmd.ExecuteNonQuery();
                conn.Close();
                if (resultado > 0)
                {
                    return rid.ToString();
                }
                else
                {
                    return null;
                }

            }
            catch (Exception exp)
            {
                AddLog("Error Add_cicoc_request - DataAccessCiclon. " + exp.Message, "Debug");
                throw new Exception(exp.Message);
            }
        }

        /// <summary>
        /// Método add_finished_job
        /// </summary>
        public void add_finished_job(string FechaSolicitud, string FechaProceso, int MonitorID, int UsuarioSolicitaID, string PersonaID,
            int TipoPersonaID, int TipoJobID, int TipoReporte, string Resultado, string ArchivoIdentificacion,
            string ArchivoConsentimiento, string ArchivoPersoneria)
        {
            // Inserts a finished job together with its process date and monitor. The three files
            // arrive as base64 text and are decoded to bytes; empty or null text is stored as
            // NULL. A zero row count is logged but does not throw.
            try
            {
                if (conn.State != System.Data.ConnectionState.Open)
                {
                    conn.Open();
                }
                SqlCommand cmd = new SqlCommand();

                // Parameters are matched by name, so the order of the column list does not have to
                // match the order of the Add calls below.
                cmd.CommandText = "INSERT INTO [nordafen].[CICLON_Jobs] (FechaSolicitud,FechaProceso,MonitorID,UsuarioSolicitaID" +
                    ",PersonID,TipoPersona,TipoJobID,TipoReporte,Resultado,ArchivoIdentificacion,ArchivoPersoneria," +
                    "ArchivoConsentimiento) values (@FechaSolicitud,@FechaProceso,@MonitorID," +

                    "@UsuarioSolicitaID,@PersonID,@TipoPersonaID,@TipoJobID,@TipoReporte,"+
                    "@Resultado,@ArchivoIdentificacion,@ArchivoPersoneria,@ArchivoConsentimiento);";
                // The two dates arrive as strings and the server converts them to the column type,
                // so they must be in a format it accepts.
                cmd.Parameters.AddWithValue("@FechaSolicitud", FechaSolicitud);
                cmd.Parameters.AddWithValue("@FechaProceso", FechaProceso);
                cmd.Parameters.AddWithValue("@MonitorID", MonitorID);
                cmd.Parameters.AddWithValue("@UsuarioSolicitaID", UsuarioSolicitaID);
                cmd.Parameters.AddWithValue("@PersonID", PersonaID);
                cmd.Parameters.AddWithValue("@TipoPersonaID", TipoPersonaID);
                cmd.Parameters.AddWithValue("@TipoJobID", TipoJobID);
                cmd.Parameters.AddWithValue("@TipoReporte", TipoReporte);
                cmd.Parameters.AddWithValue("@Resultado", Resultado);
                if (string.IsNullOrEmpty(ArchivoIdentificacion))
                {
                    cmd.Parameters.Add("@ArchivoIdentificacion", SqlDbType.Image).Value = DBNull.Value;
                }
                else
                {
                    cmd.Parameters.Add("@ArchivoIdentificacion", SqlDbType.Image).Value = Convert.FromBase64String(ArchivoIdentificacion);
                }
                if (string.IsNullOrEmpty(ArchivoConsentimiento))
                {
                    cmd.Parameters.Add("@ArchivoConsentimiento", SqlDbType.Image).Value = DBNull.Value;
                }
                else
                {
                    cmd.Parameters.Add("@ArchivoConsentimiento", SqlDbType.Image).Value = Convert.FromBase64String(ArchivoConsentimiento);
                }
                if (string.IsNullOrEmpty(ArchivoPersoneria))
                {
                    cmd.Parameters.Add("@ArchivoPersoneria", SqlDbType.Image).Value = DBNull.Value;
                }
                else
                {
                    cmd.Parameters.Add("@ArchivoPersoneria", SqlDbType.Image).Value = Convert.FromBase64String(ArchivoPersoneria);
                }
                cmd.Connection = conn;
                if (cmd.ExecuteNonQuery() <= 0)
                {
                    AddLog("Error Add_finished_job 1 - DataAccessCiclon.", "Debug");
                }

                conn.Close();

            }
            catch (Exception exp)
            {
                AddLog("Error Add_finished_job 2 - DataAccessCiclon. " + exp.Message, "Debug");
                throw new Exception(exp.Message);
            }
        }

        /// <summary>
        /// Método add_job
        /// </summary>
        public int add_job(string FechaSolicitud, int UsuarioSolicitaID, string PersonaID, int TipoPersonaID, int TipoJobID, int TipoReporte, string ArchivoIdentificacion, string ArchivoConsentimiento, string ArchivoPersoneria, int JobTypeID)
        {
            // Inserts a pending job and returns its new identity from SCOPE_IDENTITY().
            // ExecuteScalar returns that value as a decimal, and Convert.ToInt32 turns it into an
            // int. Which columns are filled depends on the job type and the person type.
            try
            {
                if (conn.State != System.Data.ConnectionState.Open)
                {
                    conn.Open();
                }
                SqlCommand cmd = new SqlCommand();
                // TipoJobID 2 with TipoPersonaID 3 stores all three files. TipoJobID 2 with
                // TipoPersonaID 1 or 2 stores only the identification and consent files. Every
                // other combination stores no files. Example: job 2 with person 2 takes the middle
                // branch, and ArchivoPersoneria is dropped.
                if (TipoJobID == 2 && TipoPersonaID == 3)
                {
                    cmd.CommandText = "INSERT INTO CICLON_Jobs (FechaSolicitud,UsuarioSolicitaID,PersonID,TipoPersona,TipoJobID,TipoReporte," +
                        "ArchivoIdentificacion,ArchivoPersoneria,ArchivoConsentimiento) values (@FechaSolicitud,@UsuarioSolicitaID,@PersonID,@TipoPersonaID,@TipoJobID," +
                        "@TipoReporte,@ArchivoIdentificacion,@ArchivoPersoneria,@ArchivoConsentimiento);SELECT SCOPE_IDENTITY();";
                    cmd.Parameters.AddWithValue("@FechaSolicitud", FechaSolicitud);
                    cmd.Parameters.AddWithValue("@UsuarioSolicitaID", UsuarioSolicitaID);
                    cmd.Parameters.AddWithValue("@PersonID", PersonaID);
                    cmd.Parameters.AddWithValue("@TipoPersonaID", TipoPersonaID);
                    cmd.Parameters.AddWithValue("@TipoJobID", TipoJobID);
                    cmd.Parameters.AddWithValue("@TipoReporte", TipoReporte);
                    // The files are sent as the strings received, without base64 decoding, unlike
                    // add_finished_job.
                    cmd.Parameters.AddWithValue("@ArchivoIdentificacion", ArchivoIdentificacion);
                    cmd.Parameters.AddWithValue("@ArchivoPersoneria", ArchivoPersoneria);
                    cmd.Parameters.AddWithValue("@ArchivoConsentimiento", ArchivoConsentimiento);
                }
                else
                {
                    if (TipoJobID == 2 && (TipoPersonaID == 1 || TipoPersonaID == 2))
                    {
                        cmd.CommandText = "INSERT INTO CICLON_Jobs (FechaSolicitud,UsuarioSolicitaID,PersonID,TipoPersona,TipoJobID,TipoReporte" +
                            ",ArchivoIdentificacion,ArchivoConsentimiento) values (@FechaSolicitud,@UsuarioSolicitaID,@PersonID,@TipoPersonaID,@TipoJobID," +
                            "@TipoReporte,@ArchivoIdentificacion,@ArchivoConsentimiento);SELECT SCOPE_IDENTITY();";
                        cmd.Parameters.AddWithValue("@FechaSolicitud", FechaSolicitud);
                        cmd.Parameters.AddWithValue("@UsuarioSolicitaID", UsuarioSolicitaID);
                        cmd.Parameters.AddWithValue("@PersonID", PersonaID);
                        cmd.Parameters.AddWithValue("@TipoPersonaID", TipoPersonaID);
                        cmd.Parameters.AddWithValue("@TipoJobID", TipoJobID);
                        cmd.Parameters.AddWithValue("@TipoReporte", TipoReporte);
                        cmd.Parameters.AddWithValue("@ArchivoIdentificacion", ArchivoIdentificacion);
                        cmd.Parameters.AddWithValue("@ArchivoConsentimiento", ArchivoConsentimiento);
                    }
                    else
                    {
                        cmd.CommandText = "INSERT INTO CICLON_Jobs (FechaSolicitud,UsuarioSolicitaID,PersonID,TipoPersona,TipoJobID,TipoReporte" +
                            ") values (@FechaSolicitud,@UsuarioSolicitaID,@PersonID,@TipoPersonaID,@TipoJobID," +
                            "@TipoReporte);SELECT SCOPE_IDENTITY();";
                        cmd.Parameters.AddWithValue("@FechaSolicitud", FechaSolicitud);
                        cmd.Parameters.AddWithValue("@UsuarioSolicitaID", UsuarioSolicitaID);
                        cmd.Parameters.AddWithValue("@PersonID", PersonaID);
                        cmd.Parameters.AddWithValue("@TipoPersonaID", TipoPersonaID);
                        cmd.Parameters.AddWithValue("@TipoJobID", TipoJobID);
                        cmd.Parameters.AddWithValue("@TipoReporte", TipoReporte);
                    }
                }
                cmd.Connection = conn;
                int result = Convert.ToInt32(cmd.ExecuteScalar());

                conn.Close();

                return result;
            }
            catch (Exception exp)
            {
                AddLog("Error Add_job - DataAccessCiclon. " + exp.Message, "Debug");
                throw new Exception(exp.Message);
            }
        }

        /// <summary>
        /// Método insert_cic_person
        /// </summary>
        public void insert_cic_person(string Identificacion, string Nombre, string RelatedIds)
        {
            // Replaces a person's row: it deletes any CIC_Person row with this id and then inserts
            // the new name and related ids, both through the cmd field. The two commands run
            // without a transaction, so a failed insert leaves the person deleted.
            try
            {
                if (conn.State != System.Data.ConnectionState.Open)
                {
                    conn.Open();
                }
                cmd = new SqlCommand("DELETE CIC_Person WHERE PersonID=@PersonID", conn);
                cmd.Parameters.AddWithValue("@PersonID", Identificacion);
                cmd.ExecuteNonQuery();
                cmd = new SqlCommand("INSERT INTO CIC_Person (PersonID,PersonName,RelatedIds) values (@PersonID,@PersonName,@RelatedIds)", conn);
                cmd.Parameters.AddWithValue("@PersonID", Identificacion);
                cmd.Parameters.AddWithValue("@PersonName", Nombre);
                cmd.Parameters.AddWithValue("@RelatedIds", RelatedIds);
                int resultado = cmd.ExecuteNonQuery();

                conn.Close();
                // Zero inserted rows is logged here and logged again by the catch before the
                // rethrow.
                if (resultado <= 0)
                {
                    AddLog("Error Insert_cic_person - DataAccessCiclon.", "Debug");
                    throw new Exception("Error Insert_cic_person - DataAccessCiclon.");
                }

            }
            catch (Exception exp)
            {
                AddLog("Error Insert_cic_person - DataAccessCiclon. " + exp.Message, "Debug");
                throw new Exception(exp.Message);
            }
        }

        /// <summary>
        /// Método update_cic_maxMora
        /// </summary>
        public int update_cic_maxMora(int ReportID, int maxDiasAtraso)
        {
            // Sets MaxDiasAtraso on one CIC_Report row and returns the number of rows updated,
            // which is 0 for an unknown ReportID.
            try
            {
                if (conn.State != System.Data.ConnectionState.Open)
                {
                    conn.Open();
                }
                SqlCommand cmd = new SqlCommand();
                cmd.CommandText = "UPDATE [dbo].[CIC_Report] SET MaxDiasAtraso=@maxDiasAtraso WHERE ReportID=@id;";
                cmd.Parameters.Add(new SqlParameter("@id", SqlDbType.Int)).Value = ReportID;
                cmd.Parameters.Add(new SqlParameter("@maxDiasAtraso", SqlDbType.Int)).Value = maxDiasAtraso;
                cmd.Connection = conn;
                int resultado = cmd.ExecuteNonQuery();
                conn.Close();
                return resultado;
            }
            catch (Exception)
            {
                AddLog("Error Update_cic_maxMora - DataAccessCiclon.", "Debug");
                throw new Exception("Error Update_cic_maxMora - DataAccessCiclon.");
            }
        }

        /// <summary>
        /// Método update_cic_Symevex
        /// </summary>
        public int update_cic_Symevex(int ReportID, int ci_existe_datacli, int ci_dias_mora_actual,
            int ci_refer_mora_30d_48m, int ci_refer_mora_60d_48m, int ci_refer_mora_90d_48m, int ci_cont_malas_refer,
            decimal ci_suma_cuotas, decimal ci_suma_saldos, decimal ci_monto_ope_act_3_deu_codeu, decimal ci_cuota_ope_act_deu,
            decimal ci_suma_cuotas_activas_braroren)
        {
            // Writes the eleven ci_* indicator columns of one CIC_Report row in a single UPDATE.
            // These are the columns GetReportsByLote reads back, where NULL becomes 0.
            try
            {
                if (conn.State != System.Data.ConnectionState.Open)
                {
                    conn.Open();
                }
                SqlCommand cmd = new SqlCommand();
                cmd.CommandText = "UPDATE [dbo].[CIC_Report] SET ci_existe_datacli = @ci_existe_datacli,ci_dias_mora_actual = @ci_dias_mora_actual,ci_refer_mora_30d_48m = @ci_refer_mora_30d_48m," +
                    "ci_refer_mora_60d_48m = @ci_refer_mora_60d_48m,ci_refer_mora_90d_48m = @ci_refer_mora_90d_48m,ci_cont_malas_refer = @ci_cont_malas_refer,ci_suma_cuotas = @ci_suma_cuotas," +
                    "ci_suma_saldos = @ci_suma_saldos,ci_monto_ope_act_3_deu_codeu = @ci_monto_ope_act_3_deu_codeu,ci_cuota_ope_act_deu = @ci_cuota_ope_act_deu,ci_suma_cuotas_activas_braroren = @ci_suma_cuotas_activas_braroren" +
                    " WHERE ReportID=@id;";
                cmd.Parameters.Add(new SqlParameter("@id", SqlDbType.Int)).Value = ReportID;
                cmd.Parameters.Add(new SqlParameter("@ci_existe_datacli", SqlDbType.Int)).Value = ci_existe_datacli;
                cmd.Parameters.Add(new SqlParameter("@ci_dias_mora_actual", SqlDbType.Int)).Value = ci_dias_mora_actual;
                cmd.Parameters.Add(new SqlParameter("@ci_refer_mora_30d_48m", SqlDbType.Int)).Value = ci_refer_mora_30d_48m;
                cmd.Parameters.Add(new SqlParameter("@ci_refer_mora_60d_48m", SqlDbType.Int)).Value = ci_refer_mora_60d_48m;
                cmd.Parameters.Add(new SqlParameter("@ci_refer_mora_90d_48m", SqlDbType.Int)).Value = ci_refer_mora_90d_48m;
                cmd.Parameters.Add(new SqlParameter("@ci_cont_malas_refer", SqlDbType.Int)).Value = ci_cont_malas_refer;
                cmd.Parameters.Add(new SqlParameter("@ci_suma_cuotas", SqlDbType.Decimal)).Value = ci_suma_cuotas;
                cmd.Parameters.Add(new SqlParameter("@ci_suma_saldos", SqlDbType.Decimal)).Value = ci_suma_saldos;
                cmd.Parameters.Add(new SqlParameter("@ci_monto_ope_act_3_deu_codeu", SqlDbType.Decimal)).Value = ci_monto_ope_act_3_deu_codeu;
                cmd.Parameters.Add(new SqlParameter("@ci_cuota_ope_act_deu", SqlDbType.Decimal)).Value = ci_cuota_ope_act_deu;
                cmd.Parameters.Add(new SqlParameter("@ci_suma_cuotas_activas_braroren", SqlDbType.Decimal)).Value = ci_suma_cuotas_activas_braroren;
                cmd.Connection = conn;
                int resultado = cmd.ExecuteNonQuery();
                conn.Close();

                return resultado;
            }
            catch (Exception)
            {
                AddLog("Error Update_cic_Symevex - DataAccessCiclon.", "Debug");
                throw new Exception("Error Update_cic_Symevex - DataAccessCiclon.");
            }
        }

        /// <summary>
        /// Método update_cic_counters
        /// </summary>
        public int update_cic_counters(int ReportID, int MaxMesesReportado, decimal TotalCuotaPrincipal,
            decimal TotalCuotaIntereses, decimal TotalDebt, decimal TotalNotReleased, int TotalDiasAtraso)
        {
            // Updates the summary counters of one report. TotalCuotaIntereses is written to the
            // TotalCuotaInteres column, which GetReportsByLote reads back as text.
            try
            {
                if (conn.State != System.Data.ConnectionState.Open)
                {
                    conn.Open();
                }
                SqlCommand cmd = new SqlCommand();
                cmd.CommandText = "UPDATE [dbo].[CIC_Report] SET MaxMesesReportado = @maxMesesReportado,"+
                    "TotalCuotaPrincipal = @totalCuotaPrincipal,TotalCuotaInteres = @totalCuotaIntereses,"+
                    "TotalDebt = @totalDebt,TotalNotReleased = @totalNotReleased, TotalDiasAtraso= @totalDiasAtraso WHERE ReportID=@id;";
                cmd.Parameters.Add(new SqlParameter("@id", SqlDbType.Int)).Value = ReportID;
                cmd.Parameters.Add(new SqlParameter("@maxMesesReportado", SqlDbType.Int)).Value = MaxMesesReportado;
                cmd.Parameters.Add(new SqlParameter("@totalCuotaPrincipal", SqlDbType.Decimal)).Value = TotalCuotaPrincipal;
                cmd.Parameters.Add(new SqlParameter("@totalCuotaIntereses", SqlDbType.Decimal)).Value = TotalCuotaIntereses;
                cmd.Parameters.Add(new SqlParameter("@totalDebt", SqlDbType.Decimal)).Value = TotalDebt;
                cmd.Parameters.Add(new SqlParameter("@totalNotReleased", SqlDbType.Decimal)).Value = TotalNotReleased;
                cmd.Parameters.Add(new SqlParameter("@totalDiasAtraso", SqlDbType.Int)).Value = TotalDiasAtraso;
                cmd.Connection = conn;
                int resultado = cmd.ExecuteNonQuery();
                conn.Close();
                return resultado;
            }
            catch (Exception)
            {
                AddLog("Error Update_cic_counters - DataAccessCiclon.", "Debug");
                throw new Exception("Error Update_cic_counters - DataAccessCiclon.");
            }
        }
        /// <summary>
        /// Método insert_cic_report
        /// </summary>
        public async Task<int> insert_cic_report(double CustomerID, string FirmaDigitalID, string ReportDateTime, string Identification, int PersonTypeID, string UserName, string AuthorizationNbr, string AuthorizationDate, string
            Reference, int Months, string ReportFrom, string ReportTo, decimal Score_SFN, decimal Score_SBD, decimal CPH_SFN, decimal CPH_SBD, decimal Debt_ForeignCurrency, decimal Debt_VariableRate, decimal TotalDebt, decimal TotalNotReleased, decimal TotCuotaPrincipal, decimal TotCuotaInteres, int TotDiasAtraso,
            string ReporteRaw, byte[] FileReporte, byte[] FileConsentimiento)
        {
            // Inserts the main CIC_Report row and returns its new ReportID from SCOPE_IDENTITY().
            // The operation and history inserts below take a ReportID of this kind. The consent
            // PDF column is included only when FileConsentimiento is not null, so a missing
            // consent leaves that column at its table default.
            try
            {
                // The numbered Utils.AddLog calls mark progress, so the last number that appears
                // in the log shows how far a failed insert got.
                Utils.AddLog("Inicia insert reporte", FirmaDigitalID, true);
                if (conn.State != System.Data.ConnectionState.Open)
                {
                    conn.Open();
                }

                Utils.AddLog("Inicia insert reporte 1", FirmaDigitalID, true);

                if (FileConsentimiento != null)
                {
                    cmd = new SqlCommand("INSERT INTO CIC_Report(ReportDateTime,FechaSolicitado,AuthorizationDate,UserName,PersonID,PersonTypeID,AuthorizationNbr,Reference,Months,ReportFrom,ReportTo,Score_SFN,Score_SBD,CPH_SFN,CPH_SBD,Debt_ForeignCurrency,Debt_VariableRate,CustomerID,FirmaDigitalID,TotalDebt,TotalNotReleased,TotalCuotaPrincipal,TotalCuotaInteres,TotalDiasAtraso,RawContent,ReportePDF,ConsentimientoFirmadoPDF) VALUES (@ReportDateTime,@FechaSolicitado,@AuthorizationDate,@UserName,@PersonID,@PersonTypeID,@AuthorizationNbr,@Reference,@Months,@ReportFrom,@ReportTo,@Score_SFN,@Score_SBD,@CPH_SFN,@CPH_SBD,@Debt_ForeignCurrency,@Debt_VariableRate,@CustomerID,@FirmaDigitalID,@TotalDebt,@TotalNotReleased,@TotCuotaPrincipal,@TotCuotaInteres,@TotDiasAtraso,@ReporteRaw,@ReportePDF,@ConsentimientoFirmadoPDF); SELECT SCOPE_IDENTITY()", conn);
                }
                else
                {
                    cmd = new SqlCommand("INSERT INTO CIC_Report(ReportDateTime,FechaSolicitado,AuthorizationDate,UserName,PersonID,PersonTypeID,AuthorizationNbr,Reference,Months,ReportFrom,ReportTo,Score_SFN,Score_SBD,CPH_SFN,CPH_SBD,Debt_ForeignCurrency,Debt_VariableRate,CustomerID,FirmaDigitalID,TotalDebt,TotalNotReleased,TotalCuotaPrincipal,TotalCuotaInteres,TotalDiasAtraso,RawContent,ReportePDF) VALUES (@ReportDateTime,@FechaSolicitado,@AuthorizationDate,@UserName,@PersonID,@PersonTypeID,@AuthorizationNbr,@Reference,@Months,@ReportFrom,@ReportTo,@Score_SFN,@Score_SBD,@CPH_SFN,@CPH_SBD,@Debt_ForeignCurrency,@Debt_VariableRate,@CustomerID,@FirmaDigitalID,@TotalDebt,@TotalNotReleased,@TotCuotaPrincipal,@TotCuotaInteres,@TotDiasAtraso,@ReporteRaw,@ReportePDF); SELECT SCOPE_IDENTITY()", conn);
                }
                Utils.AddLog("Inicia insert reporte 2", FirmaDigitalID);
                // The date arguments are strings bound to DateTime parameters and are converted
                // when the command runs. A string that cannot be converted fails at that point and
                // reaches the catch.
                cmd.Parameters.Add(new SqlParameter("@ReportDateTime", SqlDbType.DateTime)).Value = ReportDateTime;
                // FechaSolicitado is the current local time, turned into text and converted back
                // by the parameter.
                cmd.Parameters.Add(new SqlParameter("@FechaSolicitado", SqlDbType.DateTime)).Value = DateTime.Now.ToString();
                cmd.Parameters.Add(new SqlParameter("@AuthorizationDate", SqlDbType.DateTime)).Value = AuthorizationDate;
                cmd.Parameters.AddWithValue("@UserName", UserName);
                cmd.Parameters.AddWithValue("@PersonID", Identification);
                cmd.Parameters.AddWithValue("@PersonTypeID", PersonTypeID);
                cmd.Parameters.AddWithValue("@AuthorizationNbr", AuthorizationNbr);
                cmd.Parameters.AddWithValue("@Reference", Reference);
                Utils.AddLog("Inicia insert reporte 3", FirmaDigitalID, true);
                cmd.Parameters.AddWithValue("@Months", Months);
                cmd.Parameters.AddWithValue("@ReportFrom", ReportFrom);
                cmd.Parameters.AddWithValue("@ReportTo", ReportTo);
                cmd.Parameters.AddWithValue("@Score_SFN", Score_SFN);
                cmd.Parameters.AddWithValue("@Score_SBD", Score_SBD);
                Utils.AddLog("Inicia insert reporte 4", FirmaDigitalID, true);
                cmd.Parameters.AddWithValue("@CPH_SFN", CPH_SFN);
                cmd.Parameters.AddWithValue("@CPH_SBD", CPH_SBD);
                // Debt_ForeignCurrency and Debt_VariableRate are written as decimals, while
                // GetReportsByLote reads them back as text.
                cmd.Parameters.AddWithValue("@Debt_ForeignCurrency", Debt_ForeignCurrency);
                cmd.Parameters.AddWithValue("@Debt_VariableRate", Debt_VariableRate);
                cmd.Parameters.AddWithValue("@CustomerID", CustomerID);
                cmd.Parameters.AddWithValue("@FirmaDigitalID", FirmaDigitalID);
                Utils.AddLog("Inicia insert reporte 5", FirmaDigitalID, true);
                cmd.Parameters.AddWithValue("@TotalDebt", TotalDebt);
                cmd.Parameters.AddWithValue("@TotalNotReleased", TotalNotReleased);
                cmd.Parameters.AddWithValue("@ReporteRaw", ReporteRaw);
                Utils.AddLog("Inicia insert reporte 6", FirmaDigitalID, true);
                cmd.Parameters.AddWithValue("@TotCuotaPrincipal", TotCuotaPrincipal);
                cmd.Parameters.AddWithValue("@TotCuotaInteres", TotCuotaInteres);
                cmd.Parameters.AddWithValue("@TotDiasAtraso", TotDiasAtraso);
                Utils.AddLog("Inicia insert reporte 7", FirmaDigitalID, true);
                cmd.Parameters.Add(new SqlParameter("@ReportePDF", SqlDbType.Image)).Value = FileReporte;
                if (FileConsentimiento != null)
                {
                    cmd.Parameters.Add(new SqlParameter("@ConsentimientoFirmadoPDF", SqlDbType.Image)).Value = FileConsentimiento;
                }
                Utils.AddLog("Inicia insert reporte 8", FirmaDigitalID, true);
                Utils.AddLog("Creando reporte reg master", "");
                Utils.AddLog("Reporte v03 DbType", "");
                // Convert.ToInt32 turns the decimal returned by SCOPE_IDENTITY() into the int
                // ReportID.
                int resultado = Convert.ToInt32(cmd.ExecuteScalar());
                Utils.AddLog("Listo reporte reg master", "");
                conn.Close();
                // The work is synchronous and wrapped in Task.FromResult, as in the other async
                // methods of this class.
                return await Task.FromResult(resultado);
            }
            catch (Exception exp)
            {
                AddLog("Error Insert_cic_report - DataAccessCiclon. " + exp.Message, "Debug");
                throw new Exception(exp.Message);
            }
        }
        /// <summary>
        /// Método insert_cic_activeoperations_public
        /// </summary>
        public void insert_cic_activeoperations_public(int ReportID, string Moneda, string FechaVencimiento, int OperacionTipo, int FrecuenciaPagoPrincipal, string Condicion, int OperacionEstado, int DiasAtraso, string ActualizadoFecha)
        {
            // Adds one active-operation row for a report with the smaller set of fields, without
            // entity, operation id or amounts, through the cmd field. There is no try/catch, so
            // errors reach the caller unlogged and leave the connection open.
            if (conn.State != System.Data.ConnectionState.Open)
            {
                conn.Open();
            }
            cmd = new SqlCommand("INSERT INTO CIC_ActiveOperations(ReportID,Moneda,FechaVencimiento,OperacionTipo,FrecuenciaPagoPrincipal,Condicion,OperacionEstado,DiasAtraso,ActualizadoFecha) VALUES" +
            "(@ReportID,@Moneda,@FechaVencimiento,@OperacionTipo,@FrecuenciaPagoPrincipal,@Condicion,@OperacionEstado,@DiasAtraso,@ActualizadoFecha)", conn);
            cmd.Parameters.AddWithValue("@ReportID", ReportID);
            cmd.Parameters.AddWithValue("@Moneda", Moneda);
            cmd.Parameters.AddWithValue("@FechaVencimiento", FechaVencimiento);
            cmd.Parameters.AddWithValue("@OperacionTipo", OperacionTipo);
            cmd.Parameters.AddWithValue("@FrecuenciaPagoPrincipal", FrecuenciaPagoPrincipal);
            cmd.Parameters.AddWithValue("@Condicion", Condicion);
            cmd.Parameters.AddWithValue("@OperacionEstado", OperacionEstado);
            cmd.Parameters.AddWithValue("@DiasAtraso", DiasAtraso);
            cmd.Parameters.AddWithValue("@ActualizadoFecha", ActualizadoFecha);
            cmd.ExecuteNonQuery();
            conn.Close();
        }

        /// <summary>
        /// Método insert_cic_activeoperations_private
        /// </summary>
        public void insert_cic_activeoperations_private(int ReportID, string Entidad, string OperacionID, string Moneda, string FechaVencimiento, decimal Saldo, decimal MontoNoDesembolsado, decimal CuotaPrincipal, decimal CuotaIntereses, int OperacionTipo, int FrecuenciaPagoPrincipal, string Condicion, int OperacionEstado, int DiasAtraso, decimal InteresAnualNominal, string TasaTipo, string FechaCambioTasa, int ParametroReferencia, decimal FrecuenciaAjusteTasa, decimal ComponenteFijoTasaVariable, decimal PisoTasa, decimal TechoTasa, int Generador, string ActualizadoFecha)
        {
            // Full form of the active-operation insert, adding the entity, operation id, balances,
            // rate settings and generator. Errors are handled as in the short form.
            if (conn.State != System.Data.ConnectionState.Open)
            {
                conn.Open();
            }
            cmd = new SqlCommand("INSERT INTO dbo.CIC_ActiveOperations(ReportID,Entidad,OperacionID,Moneda,FechaVencimiento,Saldo,MontoNoDesembolsado,CuotaPrincipal,CuotaIntereses,OperacionTipo,FrecuenciaPagoPrincipal,Condicion,OperacionEstado,DiasAtraso,InteresAnualNominal" +
            ",TasaTipo,FechaCambioTasa,ParametroReferencia,FrecuenciaAjusteTasa,ComponenteFijoTasaVariable,PisoTasa,TechoTasa,Generador,ActualizadoFecha) VALUES" +
            "(@ReportID,@Entidad,@OperacionID,@Moneda,@FechaVencimiento,@Saldo,@MontoNoDesembolsado,@CuotaPrincipal,@CuotaIntereses,@OperacionTipo,@FrecuenciaPagoPrincipal,@Condicion,@OperacionEstado,@DiasAtraso,@InteresAnualNominal" +
            ",@TasaTipo,@FechaCambioTasa,@ParametroReferencia,@FrecuenciaAjusteTasa,@ComponenteFijoTasaVariable,@PisoTasa,@TechoTasa,@Generador,@ActualizadoFecha)", conn);
            cmd.Parameters.AddWithValue("@ReportID", ReportID);
            cmd.Parameters.AddWithValue("@Entidad", Entidad);
            cmd.Parameters.AddWithValue("@OperacionID", OperacionID);
            cmd.Parameters.AddWithValue("@Moneda", Moneda);
            cmd.Parameters.AddWithValue("@FechaVencimiento", FechaVencimiento);
            cmd.Parameters.AddWithValue("@Saldo", Saldo);
            cmd.Parameters.AddWithValue("@MontoNoDesembolsado", MontoNoDesembolsado);
            cmd.Parameters.AddWithValue("@CuotaPrincipal", CuotaPrincipal);
            cmd.Parameters.AddWithValue("@CuotaIntereses", CuotaIntereses);
            cmd.Parameters.AddWithValue("@OperacionTipo", OperacionTipo);
            cmd.Parameters.AddWithValue("@FrecuenciaPagoPrincipal", FrecuenciaPagoPrincipal);
            cmd.Parameters.AddWithValue("@Condicion", Condicion);
            cmd.Parameters.AddWithValue("@OperacionEstado", OperacionEstado);
            cmd.Parameters.AddWithValue("@DiasAtraso", DiasAtraso);
            cmd.Parameters.AddWithValue("@InteresAnualNominal", InteresAnualNominal);
            cmd.Parameters.AddWithValue("@TasaTipo", TasaTipo);
            // An empty FechaCambioTasa is stored as NULL rather than as an empty date string.
            if (string.IsNullOrEmpty(FechaCambioTasa))
            {
                cmd.Parameters.AddWithValue("@FechaCambioTasa", DBNull.Value);
            }
            else
            {
                cmd.Parameters.AddWithValue("@FechaCambioTasa", FechaCambioTasa);
            }
            cmd.Parameters.AddWithValue("@ParametroReferencia", ParametroReferencia);
            cmd.Parameters.AddWithValue("@FrecuenciaAjusteTasa", FrecuenciaAjusteTasa);
            cmd.Parameters.AddWithValue("@ComponenteFijoTasaVariable", ComponenteFijoTasaVariable);
            cmd.Parameters.AddWithValue("@PisoTasa", PisoTasa);
            cmd.Parameters.AddWithValue("@TechoTasa", TechoTasa);
            cmd.Parameters.AddWithValue("@Generador", Generador);
            cmd.Parameters.AddWithValue("@ActualizadoFecha", ActualizadoFecha);
            cmd.ExecuteNonQuery();
            conn.Close();
        }

        /// <summary>
        /// Método insert_cic_historicstatus_public
        /// </summary>
        public void insert_cic_historicstatus_public(int ReportID, string FechaVencimiento, int OperacionEstado, int Motivo, int MesesReportados, string UltimoPeriodoReportado, int AtrasoMaximo, decimal AtrasoMedio, decimal ScoreOperacion)
        {
            // Adds one history row for a report without the entity, operation id or
            // PonderadorOperacion. Like the operation inserts, it has no error handling.
            if (conn.State != System.Data.ConnectionState.Open)
            {
                conn.Open();
            }
            cmd = new SqlCommand("INSERT INTO CIC_HistoricStatus(ReportID,FechaVencimiento,OperacionEstado,Motivo,MesesReportados,UltimoPeriodoReportado,AtrasoMaximo,AtrasoMedio,ScoreOperacion) " +
            "VALUES(@ReportID,@FechaVencimiento,@OperacionEstado,@Motivo,@MesesReportados,@UltimoPeriodoReportado,@AtrasoMaximo,@AtrasoMedio,@ScoreOperacion)", conn);
            cmd.Parameters.AddWithValue("@ReportID", ReportID);
            cmd.Parameters.AddWithValue("@FechaVencimiento", FechaVencimiento);
            cmd.Parameters.AddWithValue("@OperacionEstado", OperacionEstado);
            cmd.Parameters.AddWithValue("@Motivo", Motivo);
            cmd.Parameters.AddWithValue("@MesesReportados", MesesReportados);
            cmd.Parameters.AddWithValue("@UltimoPeriodoReportado", UltimoPeriodoReportado);
            cmd.Parameters.AddWithValue("@AtrasoMaximo", AtrasoMaximo);
            cmd.Parameters.AddWithValue("@AtrasoMedio", AtrasoMedio);
            cmd.Parameters.AddWithValue("@ScoreOperacion", ScoreOperacion);
            cmd.ExecuteNonQuery();
            conn.Close();
        }

        /// <summary>
        /// Método insert_cic_historicstatus_private
        /// </summary>
        public void insert_cic_historicstatus_private(int ReportID, string Entidad, string OperacionID, string FechaVencimiento, int OperacionEstado, int Motivo, int MesesReportados, string UltimoPeriodoReportado, int AtrasoMaximo, decimal AtrasoMedio, decimal ScoreOperacion, decimal PonderadorOperacion)
        {
            // History row that also carries the entity, the operation id and PonderadorOperacion.
            if (conn.State != System.Data.ConnectionState.Open)
            {
                conn.Open();
            }
            cmd = new SqlCommand("INSERT INTO CIC_HistoricStatus(ReportID,Entidad,OperacionID,FechaVencimiento,OperacionEstado,Motivo,MesesReportados,UltimoPeriodoReportado,AtrasoMaximo,AtrasoMedio,ScoreOperacion,PonderadorOperacion) " +
                "VALUES(@ReportID,@Entidad,@OperacionID,@FechaVencimiento,@OperacionEstado,@Motivo,@MesesReportados,@UltimoPeriodoReportado,@AtrasoMaximo,@AtrasoMedio,@ScoreOperacion,@PonderadorOperacion)", conn);
            cmd.Parameters.AddWithValue("@ReportID", ReportID);
            cmd.Parameters.AddWithValue("@Entidad", Entidad);
            cmd.Parameters.AddWithValue("@OperacionID", OperacionID);
            cmd.Parameters.AddWithValue("@FechaVencimiento", FechaVencimiento);
            cmd.Parameters.AddWithValue("@OperacionEstado", OperacionEstado);
            cmd.Parameters.AddWithValue("@Motivo", Motivo);
            cmd.Parameters.AddWithValue("@MesesReportados", MesesReportados);
            cmd.Parameters.AddWithValue("@UltimoPeriodoReportado", UltimoPeriodoReportado);
            cmd.Parameters.AddWithValue("@AtrasoMaximo", AtrasoMaximo);
            cmd.Parameters.AddWithValue("@AtrasoMedio", AtrasoMedio);
            cmd.Parameters.AddWithValue("@ScoreOperacion", ScoreOperacion);
            cmd.Parameters.AddWithValue("@PonderadorOperacion", PonderadorOperacion);
            cmd.ExecuteNonQuery();
            conn.Close();
        }
        /// <summary>
        /// Método GetRequestDashboard
        /// </summary>
        public string GetRequestDashboard(long customer)
        {
            // Runs RequestDashboardToday for a customer and returns the rows as a JSON array of
            // RequestDashboardModel. The connection is opened outside the try, so an open failure
            // reaches the caller directly. Errors while reading set the list to null, which
            // JsonConvert serializes as the text "null".
            if (conn.State != System.Data.ConnectionState.Open)
            {
                conn.Open();
            }
            SqlCommand cmd = new SqlCommand();
            cmd.Connection = conn;
            cmd.CommandType = CommandType.StoredProcedure;
            cmd.CommandText = "RequestDashboardToday";
            // customer is a long, so the inferred parameter type is bigint.
            cmd.Parameters.Add(new SqlParameter("@CustomerID", customer)).Direction = ParameterDirection.Input;
            List<RequestDashboardModel> result = new List<RequestDashboardModel>();

            try
            {
                SqlDataReader reader = cmd.ExecuteReader();

                while (reader.Read())
                {
                    // AdjustedReceivedAt is handled as text, and only the part after its first
                    // space is kept as ReceivedAt. A value with no space makes IndexOf return -1,
                    // Substring throws, and the whole result becomes null.
                    var adjustedDateTime = reader["AdjustedReceivedAt"].ToString();
                    int index = adjustedDateTime.IndexOf(' ');
                    // Get the time part using Substring
                    string timePart = adjustedDateTime.Substring(index).Substring(0, 8);
                    if (reader != null)
                    {
                        // Status and Processing are unboxed with (int), so both columns must be
                        // int. A NULL in either one throws and turns the whole result into null.
                        RequestDashboardModel request = new RequestDashboardModel()
                        {
                            RequestID = reader["RequestID"].ToString(),
                            Identification = reader["Identification"].ToString(),
                            ReceivedAt = timePart,
                            Status = (int)reader["Status"],
                            Processing = (int)reader["Processing"]
                        };
                        result.Add(request);
                    }
                }
            }
            catch (Exception exc)
            {
                result = null;
                Utils.AddLog(exc.Message, "");
            }

            conn.Close();

            return JsonConvert.SerializeObject(result);
        }
        #endregion Old Methods
    }
}
