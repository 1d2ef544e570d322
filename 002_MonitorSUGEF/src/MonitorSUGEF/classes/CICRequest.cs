/*
 * Carries one request record loaded and saved through DataAccess, with an async static loader and
 * a blocking constructor that copies a fetched record field by field. Kill and SaveAsync write
 * changes back. Unlike CICOCRequest, it applies no rate or code checks and hands itself to the
 * save call instead of a partial copy.
 */
using System;
using System.Threading.Tasks;

namespace MonitorSUGEF.classes
{
    public class CICRequest
    {
        public Guid RequestID { get; set; }
        public string CustomerID { get; set; }
        public int JobType { get; set; }
        public string Identification { get; set; }
        public int IdentificationType { get; set; }
        public string PersonName { get; set; }
        public byte[] IdentificationDocument { get; set; }
        public byte[] AuthDocument { get; set; }
        public byte[] PersoneriaDocument { get; set; }
        public byte[] IdDocumentFront { get; set; }  // cara "delante"
        public byte[] IdDocumentBack { get; set; }  // cara "atras"
        public byte[] Signature { get; set; }
        public string TextoConsentimiento { get; set; }
        public string UserEmail { get; set; }
        public string RequesterEmail { get; set; }
        public string RequesterCellPhone { get; set; }
        public string TransactionID { get; set; }
        public DateTime ReceivedAt { get; set; }
        public DateTime ProcessedAt { get; set; }
        public int Status { get; set; }
        public int Processing { get; set; }
        public int Priority { get; set; }
        public string Lote { get; set; }
        public string Resultado { get; set; }

        public CICRequest()
        {
        }

        /// <summary>
        /// Awaits the DataAccess fetch and returns the fetched object unchanged; only the start and
        /// end are logged.
        /// </summary>
        public static async Task<CICRequest> GetCICRequestFromAPIAsync(string id)
        {
            Utils.AddLog("Inicia obtener Request " + id, "INTERNO");
            DataAccess d = new DataAccess();
            CICRequest r = await d.GetCICRequestAsync(id);
            Utils.AddLog("Finaliza obtener Request " + id, "INTERNO");
            return r;
        }

        /// <summary>
        /// Blocks on GetCICRequestAsync with .Result, so failures arrive wrapped in
        /// AggregateException, then copies each field into this object with a log line per step.
        /// Identification is trimmed, so a null stored value throws. A null CustomerID becomes "0".
        /// RequesterEmail and the remaining fields are copied unchanged.
        /// </summary>
        public CICRequest(string id)
        {
            Utils.AddLog("Inicia instanciación Request " + id + " " + id, "", false);
            DataAccess d = new DataAccess();
            CICRequest request = d.GetCICRequestAsync(id).Result;

            this.Identification = request.Identification.Trim();
            Utils.AddLog("Carga cédula " + request.Identification + " " + id, "", true);
            this.IdentificationType = request.IdentificationType;
            Utils.AddLog("Carga tipo id " + request.IdentificationType.ToString() + " " + id, "", true);
            this.PersonName = request.PersonName;
            Utils.AddLog("Carga person name  " + request.PersonName + " " + id, "", true);
            this.RequestID = request.RequestID;
            this.Status = request.Status;
            Utils.AddLog("Carga status " + request.Status.ToString() + " " + id, "", true);
            this.Signature = request.Signature;
            Utils.AddLog("Carga signature " + id, "", true);
            this.IdentificationDocument = request.IdentificationDocument;
            Utils.AddLog("Carga IdentificationDocument " + id, "", true);
            this.IdDocumentFront = request.IdDocumentFront;
            if (request.IdDocumentFront != null)
            {
                Utils.AddLog("Carga id document front  " + id, "", true);
            }
            this.IdDocumentBack = request.IdDocumentBack;
            if (request.IdDocumentBack != null)
            {
                Utils.AddLog("Carga id document back " + id, "", true);
            }
            this.AuthDocument = request.AuthDocument;
            this.CustomerID = request.CustomerID;
            if (CustomerID == null)
            {
                CustomerID = "0";
            }
            Utils.AddLog("Carga customer ID " + this.CustomerID.ToString() + " " + id, "", true);
            this.TextoConsentimiento = request.TextoConsentimiento;
            Utils.AddLog("Carga texto consentimiento " + id, "", true);
            this.PersoneriaDocument = request.PersoneriaDocument;
            Utils.AddLog("Carga personeria juridica " + id, "", true);
            this.RequesterEmail = request.RequesterEmail;
            Utils.AddLog("Carga requester email  " + request.RequesterEmail + id, "", true);
            // A null phone becomes an empty string so the ToString in the next log line works;
            // otherwise dashes are removed, so 12-34 becomes 1234.
            this.RequesterCellPhone = request.RequesterCellPhone == null ? "" : request.RequesterCellPhone.Replace("-", "");
            Utils.AddLog("Carga req cellphone " + RequesterCellPhone.ToString() + " " + id, "", true);
            this.UserEmail = request.UserEmail;
            if (UserEmail != null)
            {
                Utils.AddLog("Carga user email " + request.UserEmail.ToString() + " " + id, "", true);
            }
            this.TransactionID = request.TransactionID;
            if (request.TransactionID != null)
            {
                Utils.AddLog("Carga transaction id " + request.TransactionID.ToString() + " " + id, "", true);
            }
            this.ReceivedAt = request.ReceivedAt;

            Utils.AddLog("Carga received at " + request.ReceivedAt.ToString() + " " + id, "", true);

            this.ProcessedAt = request.ProcessedAt;
            Utils.AddLog("Carga provessed at " + request.ProcessedAt.ToString() + " " + id, "", true);
            this.Processing = request.Processing;
            Utils.AddLog("Carga cantidad de procesamientos " + id, "", true);
            this.Priority = request.Priority;
            Utils.AddLog("Carga la prioridad de la solicitud " + id, "", true);
            this.Lote = request.Lote;
            Utils.AddLog("Carga la variable lote " + id, "", true);
            this.Resultado = request.Resultado;
            Utils.AddLog("Carga la variable resultado " + id, "", true);
            this.JobType = request.JobType;
            Utils.AddLog("Fin instanciación Request " + id, "", false);
        }

        public string IdentificationTypeName()
        {
            return IdentificationTypeName(IdentificationType);
        }

        /// <summary>
        /// Codes 1 to 6 and 13 have names; any other code, such as 0 or 7, returns "No definido".
        /// </summary>
        public string IdentificationTypeName(int idType)
        {
            switch (idType)
            {
                case 1:
                    return "Persona Física Nacional";
                case 2:
                    return "Persona Jurídica Nacional";
                case 3:
                    return "Extranjero Residente (DIMEX)";
                case 4:
                    return "Entidad Financiera Extranjera";
                case 5:
                    return "Otra Persona Extrnajera (Pasaporte y DIDI)";
                case 6:
                    return "Entidad Extranjera No Financiera";
                case 13:
                    return "Fideicomisos";
            }
            return "No definido";
        }

        /// <summary>
        /// Sets Status to 0 and saves synchronously by blocking on SaveAsync; nothing is written
        /// when RequestID is empty.
        /// </summary>
        public void Kill()
        {
            this.Status = 0;
            this.SaveAsync().GetAwaiter().GetResult();
        }

        /// <summary>
        /// Hands this object itself to DataAccess, unlike CICOCRequest.Save, which builds a partial
        /// copy. The save is skipped without error when RequestID is Guid.Empty, though both log
        /// lines are still written.
        /// </summary>
        public async Task SaveAsync()
        {
            Utils.AddLog("Inicia guardar Request " + RequestID.ToString(), "INTERNO");
            if (RequestID != Guid.Empty)
            {
                DataAccess da = new DataAccess();
                await da.SaveCICRequestAsync(this);
            }
            Utils.AddLog("Finaliza guardar Request " + RequestID.ToString(), "INTERNO");
        }
    }
}
