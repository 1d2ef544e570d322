/*
 * Holds one credit request loaded through DataAccess, normalizes its rates and credit type against
 * limits read from ConfigurationClient, and can save it back or email the requester a link to redo
 * it. The string constructor and validateCICOCRequest apply the same steps in the same order.
 * First they scale fractional rates to percentages. Then they promote type 1 to type 2 when the
 * amount passes the configured ceiling, and cap both rates at the configured limit for the
 * resulting type and currency. The constructor throws on a bad currency, credit type or period
 * count, while validateCICOCRequest only returns false; Reset writes the reset state through Save
 * before calling ReSendRequest.
 */
using System;
using System.Xml.Serialization;
using System.Net;


namespace MonitorSUGEF.classes
{
    public class CICOCRequest
    {
        /// <summary>
        /// Read once when the class is first used and shared by every instance; all amount
        /// ceilings, rate caps and the link base in ReSendRequest come from it.
        /// </summary>
        private static ConfigurationClient configurationClient = ConfigurationClient.Instance;

        /// <summary>
        /// Guid.Empty makes Save skip writing, and ReSendRequest would then put an empty id in the
        /// link.
        /// </summary>
        public Guid RequestID { get; set; }
        public string Identification { get; set; }
        public int IdentificationType { get; set; }
        public string RepIdentification { get; set; }
        public string PersonName { get; set; }
        public string PersonLastName1 { get; set; }
        public string PersonLastName2 { get; set; }
        public int RepIdentificationType { get; set; }
        public string RepName { get; set; }
        public string RepLastName1 { get; set; }
        public string RepLastName2 { get; set; }
        /// <summary>
        /// Starts as "1" on every new instance; neither the string constructor nor Save sets or
        /// copies it.
        /// </summary>
        public string RepPersonType { get; set; } = "1";
        public string PersonType { get; set; }
        /// <summary>
        /// Only 1 and 2 pass the checks; CurrencyName reads 1 as colón and any other value as
        /// dollar.
        /// </summary>
        public int Currency {  get; set; }
        /// <summary>
        /// Only 1 and 2 pass the checks; a 1 may be promoted to 2 when Amount exceeds the
        /// configured ceiling for its currency.
        /// </summary>
        public int CreditType {  get; set; }
        public decimal Amount {  get; set; }
        public int Periods {  get; set; }
        /// <summary>
        /// Kept as a percentage: a value strictly between 0 and 1 is multiplied by 100 on load or
        /// validation, so 0.18 becomes 18.
        /// </summary>
        public decimal NominalRate {  get; set; }
        public decimal EffectiveRate { get; set; }
        public DateTime Accepted { get; set; }
        public byte[] Document { get; set; }
        public byte[] SignedDocument { get; set; }
        public byte[] IdentificationDocument { get; set; }
        public string IdentificationDocumentExt { get; set; }
        public string CustomerId { get; set; }
        public byte[] Selfie { get; set; }  // "selfie"
        public byte[] IdDocumentFront { get; set; }  // cara "delante"
        public byte[] IdDocumentBack { get; set; }  // cara "atras"
        public byte[] Signature { get; set; }
        public string TextoConsentimiento { get; set; }
        public byte[] PersoneriaJuridica { get; set; }
        public string RequesterEmail { get; set; }
        public string RequesterCellPhone { get; set; }
        public string UserEmail { get; set; }
        public string TransactionID { get; set; }
        /// <summary>
        /// Reset sets this to 1 and Processing to 0 before saving.
        /// </summary>
        public int Status {  get; set; }
        public string ContenidoReporte { get; set; }
        public DateTime ApprovedAt { get; set; }
        public double ApprovedBy { get; set; }
        public DateTime ProcessedAt { get; set; }
        public DateTime ReceivedAt { get; set; }
        public int Processing { get; set; }
        public string Resultado { get; set; }
        public DateTime InicioProceso { get; set; }
        public DateTime FinalProceso { get; set; }
        public TimeSpan Duracion { get; set; }

        public CICOCRequest() {
        }

        /// <summary>
        /// Blocks on the async DataAccess call with .Result, so it must not run where blocking
        /// would deadlock, and a failure in the task surfaces as an AggregateException. The
        /// returned object is not normalized; call validateCICOCRequest on it if it needs the same
        /// rate and type treatment as the string constructor.
        /// </summary>
        public static CICOCRequest? getCICOCRequest(string? id) {

			DataAccess d = new DataAccess();
            return d.GetCicocRequest(id).Result;


		}

        /// <summary>
        /// Checks the codes and periods but, unlike the constructor, never throws for them: it
        /// records each failure in OK and keeps going. It also changes the object in place by
        /// scaling rates, possibly promoting CreditType to 2 and capping rates, so calling it is
        /// not read-only. With an out-of-range Currency or CreditType no cap branch matches and the
        /// rates stay uncapped.
        /// </summary>
        public bool validateCICOCRequest()
        {
            bool OK = true;


            if (this.Currency<1 || this.Currency>2)
            {
                OK = false;
            }


            // Only values strictly between 0 and 1 are scaled: 0.18 becomes 18, while 0, negatives
            // and 1 itself stay as they are, so 1 is read as 1 percent. This must run before the
            // caps, or a fractional rate would never exceed a percentage cap.
            if (decimal.Compare(this.NominalRate, 1) < 0 && decimal.Compare(this.NominalRate, 0) > 0)
            {
                this.NominalRate *= 100;
            }

            if (decimal.Compare(this.EffectiveRate, 1) < 0 && decimal.Compare(this.EffectiveRate, 0) > 0)
            {
                this.EffectiveRate *= 100;
            }

            if (this.CreditType < 1 || this.CreditType > 2)
            {
                OK = false;
            }


            // Amount ceilings for type 1, one per currency, used only to decide promotion to type
            // 2.
            decimal mainMicroCreditoCols = Utils.ConvertDecimal(configurationClient.MM_MicrocreditoColones);
            decimal mainMicroCreditoUSD = Utils.ConvertDecimal(configurationClient.MM_MicrocreditoDolares);

            // Rate caps for type 1 here and for type 2 below, each per currency.
            decimal usuraMicroCreditoCols = Utils.ConvertDecimal(configurationClient.TM_MicrocreditoColones);
            decimal usuraMicroCreditoUSD = Utils.ConvertDecimal(configurationClient.TM_MicrocreditoDolares);

            decimal usuraCreditoCols = Utils.ConvertDecimal(configurationClient.TM_CreditoColones);
            decimal usuraCreditoUSD = Utils.ConvertDecimal(configurationClient.TM_CreditoDolares);

            // Promotion runs before capping so the cap comes from the type the request ends up
            // with. For example, a colón type 1 request whose Amount is above
            // MM_MicrocreditoColones becomes type 2. Its rates are then capped at
            // TM_CreditoColones instead of TM_MicrocreditoColones.
            if (this.CreditType == 1 && this.Amount > mainMicroCreditoCols && this.Currency == 1)
            {
                this.CreditType = 2;
            }

            if (this.CreditType == 1 && this.Amount > mainMicroCreditoUSD && this.Currency == 2)
            {
                this.CreditType = 2;
            }

            // A rate is lowered only when it is greater than the cap, so a rate equal to or below
            // it is unchanged. For example, with a cap of 30 an EffectiveRate of 0.35 is first
            // scaled to 35 and then set to 30.
            if (this.CreditType == 1)
            {
                if(this.Currency == 1)
                {
                    if(decimal.Compare(this.EffectiveRate, usuraMicroCreditoCols) > 0)
                    {
                        this.EffectiveRate = usuraMicroCreditoCols;
                    }

                    if (decimal.Compare(this.NominalRate, usuraMicroCreditoCols) > 0)
                    {
                        this.NominalRate = usuraMicroCreditoCols;
                    }

                }else if (this.Currency == 2)
                {
                    if (decimal.Compare(this.EffectiveRate, usuraMicroCreditoUSD) > 0)
                    {
                        this.EffectiveRate = usuraMicroCreditoUSD;
                    }

                    if (decimal.Compare(this.NominalRate, usuraMicroCreditoUSD) > 0)
                    {
                        this.NominalRate = usuraMicroCreditoUSD;
                    }
                }

            }else if (this.CreditType == 2)
            {

                if (this.Currency == 1)
                {
                    if (decimal.Compare(this.EffectiveRate, usuraCreditoCols) > 0)
                    {
                        this.EffectiveRate = usuraCreditoCols;
                    }

                    if (decimal.Compare(this.NominalRate, usuraCreditoCols) > 0)
                    {
                        this.NominalRate = usuraCreditoCols;
                    }

                }
                else if (this.Currency == 2)
                {
                    if (decimal.Compare(this.EffectiveRate, usuraCreditoUSD) > 0)
                    {
                        this.EffectiveRate = usuraCreditoUSD;
                    }

                    if (decimal.Compare(this.NominalRate, usuraCreditoUSD) > 0)
                    {
                        this.NominalRate = usuraCreditoUSD;
                    }
                }
            }


            // Zero or negative periods fail the check; no upper bound is applied.
            if (this.Periods<=0)
            {
                OK = false;
            }

            // True only when Currency and CreditType are each 1 or 2 and Periods is positive; the
            // rate values never make it false.
            return OK;

        }



        /// <summary>
        /// Fetches the stored request by id through a blocking .Result call, copies its fields into
        /// this new object and normalizes it with the same steps as validateCICOCRequest, throwing
        /// an Exception with a Spanish message instead of returning false. Every step is logged
        /// with the id. PersonLastName1, PersonLastName2, RepName and the Rep last names are set to
        /// empty strings rather than copied.
        /// </summary>
        public CICOCRequest(string id)
        {
            Utils.AddLog("Inicia instanciación Request " + id + " " + id, "", false);
            DataAccess d = new DataAccess();
            CICOCRequest request = d.GetCicocRequest(id).Result;

            this.Identification = request.Identification;
            Utils.AddLog("Carga cédula " + request.Identification + " " + id, "", true);
            this.IdentificationType = request.IdentificationType;
            Utils.AddLog("Carga tipo id " + request.IdentificationType.ToString() + " " + id, "", true);
            this.PersonName = request.PersonName;
            Utils.AddLog("Carga person name  " + request.PersonName + " " + id, "", true);
            this.PersonLastName1 ="";
            this.PersonLastName2 = "";
            Utils.AddLog("Carga PersonLastName1 y 2 " + request.PersonLastName1 + " " + id, "", true);
            this.RepIdentification = request.RepIdentification;
            this.RepIdentificationType = request.RepIdentificationType;
            this.RepName = "";
            this.RepLastName1 = "";
            this.RepLastName2 = "";
            this.Currency = request.Currency;
            Utils.AddLog("Carga Currency " + request.Currency.ToString() + " " + id, "", true);
            // Checked before the rates are touched, so an invalid currency stops construction
            // before any normalization.
            if (Currency < 1 || Currency > 2)
            {
                throw new Exception("Moneda no es válida.  Indica " + Currency.ToString());
            }
            this.Amount = request.Amount;
            Utils.AddLog("Carga amount " + request.Amount.ToString() + " " + id, "", true);
            this.NominalRate = request.NominalRate;
            Utils.AddLog("Carga Nominal rate " + request.NominalRate.ToString() + " " + id, "", true);
            this.EffectiveRate = request.EffectiveRate;
            Utils.AddLog("Carga amount " + request.EffectiveRate.ToString() + " " + id, "", true);

            if (decimal.Compare(this.NominalRate, 1) < 0 && decimal.Compare(this.NominalRate, 0) > 0)
            {
                this.NominalRate *= 100;
            }
            Utils.AddLog("Ajusta Nominal Rate" + request.NominalRate.ToString() + " " + id, "", true);

            if (decimal.Compare(this.EffectiveRate, 1) < 0 && decimal.Compare(this.EffectiveRate, 0) > 0)
            {
                this.EffectiveRate *= 100;
            }

            Utils.AddLog("Ajusta Effective Rate" + request.EffectiveRate.ToString() + " " + id, "", true);

            this.CreditType = request.CreditType;
            Utils.AddLog("Carga CreditType " + request.CreditType.ToString() + " " + id, "", true);

            if (this.CreditType < 1 || this.CreditType > 2)
            {
                throw new Exception("Tipo de crédito no válido.  Indica " + this.CreditType.ToString());
            }

            Utils.AddLog("Valida Credit type " + request.CreditType.ToString() + " " + id, "", true);

            decimal mainMicroCreditoCols = Utils.ConvertDecimal(configurationClient.MM_MicrocreditoColones);
            decimal mainMicroCreditoUSD = Utils.ConvertDecimal(configurationClient.MM_MicrocreditoDolares);

            decimal usuraMicroCreditoCols = Utils.ConvertDecimal(configurationClient.TM_MicrocreditoColones);
            decimal usuraMicroCreditoUSD = Utils.ConvertDecimal(configurationClient.TM_MicrocreditoDolares);

            decimal usuraCreditoCols = Utils.ConvertDecimal(configurationClient.TM_CreditoColones);
            decimal usuraCreditoUSD = Utils.ConvertDecimal(configurationClient.TM_CreditoDolares);

            // Same promotion as in validateCICOCRequest: a type 1 request above the ceiling for
            // its currency becomes type 2 before capping.
            if (this.CreditType == 1 && this.Amount > mainMicroCreditoCols && this.Currency == 1)
            {
                this.CreditType = 2;
            }

            if (this.CreditType == 1 && this.Amount > mainMicroCreditoUSD && this.Currency == 2)
            {
                this.CreditType = 2;
            }
            Utils.AddLog("Ajusta credit type según monto " + request.CreditType.ToString() + " " + id, "", true);

            // Currency and CreditType were both confirmed as 1 or 2 above, so exactly one pair of
            // caps applies here.
            if (this.CreditType == 1)
            {
                if (this.Currency == 1)
                {
                    if (decimal.Compare(this.EffectiveRate, usuraMicroCreditoCols) > 0)
                    {
                        this.EffectiveRate = usuraMicroCreditoCols;
                    }

                    if (decimal.Compare(this.NominalRate, usuraMicroCreditoCols) > 0)
                    {
                        this.NominalRate = usuraMicroCreditoCols;
                    }

                }
                else if (this.Currency == 2)
                {
                    if (decimal.Compare(this.EffectiveRate, usuraMicroCreditoUSD) > 0)
                    {
                        this.EffectiveRate = usuraMicroCreditoUSD;
                    }

                    if (decimal.Compare(this.NominalRate, usuraMicroCreditoUSD) > 0)
                    {
                        this.NominalRate = usuraMicroCreditoUSD;
                    }
                }

            }
            else if (this.CreditType == 2)
            {

                if (this.Currency == 1)
                {
                    if (decimal.Compare(this.EffectiveRate, usuraCreditoCols) > 0)
                    {
                        this.EffectiveRate = usuraCreditoCols;
                    }

                    if (decimal.Compare(this.NominalRate, usuraCreditoCols) > 0)
                    {
                        this.NominalRate = usuraCreditoCols;
                    }

                }
                else if (this.Currency == 2)
                {
                    if (decimal.Compare(this.EffectiveRate, usuraCreditoUSD) > 0)
                    {
                        this.EffectiveRate = usuraCreditoUSD;
                    }

                    if (decimal.Compare(this.NominalRate, usuraCreditoUSD) > 0)
                    {
                        this.NominalRate = usuraCreditoUSD;
                    }
                }
            }

            // Periods is read only after the rates are capped, so a request with bad periods
            // throws after all the rate work; nothing has been written to storage at that point.
            this.Periods = request.Periods;
            Utils.AddLog("Carga periodos " + request.Periods.ToString() + " " + id, "", true);
            if (this.Periods <= 0)
            {
                Utils.AddLog("Error: Periodos menor o igual a 0", "", false);
                throw new Exception("Periodos debe ser mayor a 0.  Indica " + Periods.ToString());
            }


            this.RequestID = request.RequestID;
            this.Accepted = request.Accepted;
            Utils.AddLog("Carga Accepted " + request.Accepted.ToString() + " " + id, "", true);
            this.Status = request.Status;
            Utils.AddLog("Carga status " + request.Status.ToString() + " " + id, "", true);
            this.Signature = request.Signature;
            Utils.AddLog("Carga signature " + id, "", true);
            this.IdentificationDocument = request.IdentificationDocument;
            Utils.AddLog("Carga IdentificationDocument " + id, "", true);
            this.IdentificationDocumentExt = request.IdentificationDocumentExt;
            if (request.IdentificationDocumentExt != null)
            {
                Utils.AddLog("Carga ext " + request.IdentificationDocumentExt.ToString() + " " + id, "", true);
            }
            this.IdDocumentFront = request.IdDocumentFront;
            if(request.IdDocumentFront != null)
            {
                Utils.AddLog("Carga id document front  " + id, "", true);
            }
            this.IdDocumentBack = request.IdDocumentBack;
            if (request.IdDocumentBack != null)
            {
                Utils.AddLog("Carga id document back " + id, "", true);
            }
            this.Document = request.Document;
            this.SignedDocument = request.SignedDocument;
            if (request.SignedDocument != null)
            {
                Utils.AddLog("Carga Document y SignedDocument " + id, "", true);
            }
                
            // A missing CustomerId becomes "0", which keeps the ToString in the next log line off
            // null.
            this.CustomerId = request.CustomerId;
            if(CustomerId == null)
            {
                CustomerId = "0";
            }
            Utils.AddLog("Carga customer ID " + this.CustomerId.ToString() + " " + id, "", true);
            this.TextoConsentimiento = request.TextoConsentimiento;
            Utils.AddLog("Carga texto consentimiento " + id, "", true);
            this.PersoneriaJuridica = request.PersoneriaJuridica;
            Utils.AddLog("Carga personeria juridica " + id, "", true);
            // Commas in the email become periods, and dashes are removed from the phone, so 12-34
            // becomes 1234. Replace is called directly on both values, so a null stored
            // RequesterEmail or RequesterCellPhone throws here.
            this.RequesterEmail = request.RequesterEmail.Replace(',','.');
            Utils.AddLog("Carga requester email  " + request.RequesterEmail.Replace(',', '.') + id, "", true);
            this.RequesterCellPhone = request.RequesterCellPhone.Replace("-", "");
            Utils.AddLog("Carga req cellphone " + RequesterCellPhone.ToString() + " " + id, "", true);
            // An absent user email is stored as an empty string, which ReSendRequest treats as
            // having no CC recipient.
            if (string.IsNullOrEmpty(request.UserEmail))
            {
                this.UserEmail = "";
            }
            else
            {
                this.UserEmail = request.UserEmail.Replace(',','.');
            }
            if (UserEmail!=null)
            {
                Utils.AddLog("Carga user email " + this.UserEmail.Replace(',', '.').ToString() + " " + id, "", true);
            }
            this.TransactionID = request.TransactionID;
            if (request.TransactionID!=null)
            {
                Utils.AddLog("Carga transaction id " + request.TransactionID.ToString() + " " + id, "", true);
            }
            this.ReceivedAt = request.ReceivedAt;
            Utils.AddLog("Carga received at " + request.ReceivedAt.ToString() + " " + id, "", true);
            this.ApprovedAt = request.ApprovedAt;
            Utils.AddLog("Carga Approved at " + request.ApprovedAt.ToString() + " " + id, "", true);
            this.ApprovedBy = request.ApprovedBy;
            Utils.AddLog("Carga approved by " + request.ApprovedBy.ToString() + " " + id, "", true);
            this.ProcessedAt = request.ProcessedAt;
            Utils.AddLog("Carga provessed at " + request.ProcessedAt.ToString() + " " + id, "", true);
            this.Selfie = request.Selfie;
            Utils.AddLog("Carga selfie " + id, "", true);
            this.Processing = request.Processing;
            Utils.AddLog("Carga cantidad de procesamientos " + id, "", true);
            Utils.AddLog("Fin instanciación Request " + id, "", false);

        }
        
        /// <summary>
        /// Any CreditType other than 1, including out-of-range values, gets the second name.
        /// </summary>
        public string CreditTypeName()
        {
            if (this.CreditType == 1)
            {
                return "Microcrédito";
            }
            else
            {
                return "Otro crédito";
            }
        }

        /// <summary>
        /// Any Currency other than 1, including out-of-range values, is named dollar.
        /// </summary>
        public string CurrencyName()
        {
            if (this.Currency == 1)
            {
                return "Colón";
            }
            else
            {
                return "Dólar";
            }
        }

        /// <summary>
        /// Uses the current IdentificationType; the overload maps codes 1 to 6 and 13, and any
        /// other code gives "No definido".
        /// </summary>
        public string IdentificationTypeName()
        {
            return IdentificationTypeName(IdentificationType);
        }
        public string IdentificationTypeName(int idType)
        {
            switch (idType)
            {
                case (int)1:
                    return "Persona Física Nacional";
                case (int)2:
                    return "Persona Jurídica Nacional";
                case (int)3:
                    return "Extranjero Residente (DIMEX)";
                case (int)4:
                    return "Entidad Financiera Extranjera";
                case (int)5:
                    return "Otra Persona Extranjera (Pasaporte y DIDI)";
                case (int)6:
                    return "Entidad Extranjera No Financiera";
                case (int)13:
                    return "Fideicomisos";
            }
            return "No definido";
        }
                
        /// <summary>
        /// Puts the request back to Status 1 with Processing cleared, stores that through Save,
        /// then mails the requester the link to start again. The save comes first so the stored
        /// state is reset even if sending fails, since ReSendRequest only logs mail errors. With an
        /// empty RequestID, Save writes nothing but the email is still sent.
        /// </summary>
        public void Reset()
        {
            this.Status = 1;
            this.Processing = 0;
            this.Save();
            this.ReSendRequest("No se pudo procesar la solicitud por problemas de conectividad con SUGEF y es necesario completar nuevamente el proceso.");
        }

        /// <summary>
        /// Writes only when RequestID is set; an empty Guid makes this a no-op with no error. It
        /// copies fields into a fresh object rather than passing this one. The copy leaves out the
        /// person and representative last names, RepName, RepPersonType, PersonType, Selfie,
        /// IdDocumentFront, IdDocumentBack, ContenidoReporte, InicioProceso, FinalProceso and
        /// Duracion.
        /// </summary>
        public void Save()
        {
            if (this.RequestID != Guid.Empty)
            {
                DataAccess dac = new DataAccess();
                CICOCRequest request = new CICOCRequest();
                request.RequestID = this.RequestID;
                request.Identification = this.Identification;
                request.IdentificationType = this.IdentificationType;
                request.RepIdentification = this.RepIdentification;
                request.PersonName = this.PersonName;
                request.RepIdentificationType = this.RepIdentificationType;
                request.Currency = this.Currency;
                request.CreditType = this.CreditType;
                request.Amount = this.Amount;
                request.Periods = this.Periods;
                request.NominalRate = this.NominalRate;
                request.EffectiveRate = this.EffectiveRate;
                request.Accepted = this.Accepted;
                request.Document = this.Document;
                request.SignedDocument = this.SignedDocument;
                request.IdentificationDocument = this.IdentificationDocument;
                request.IdentificationDocumentExt = this.IdentificationDocumentExt;
                request.CustomerId = this.CustomerId;
                request.Signature = this.Signature;
                request.TextoConsentimiento = this.TextoConsentimiento;
                request.PersoneriaJuridica = this.PersoneriaJuridica;
                request.RequesterEmail = this.RequesterEmail;
                request.RequesterCellPhone = this.RequesterCellPhone;
                request.UserEmail = this.UserEmail;
                request.TransactionID = this.TransactionID;
                request.Status = this.Status;
                request.ApprovedAt = this.ApprovedAt;
                request.ApprovedBy = this.ApprovedBy;
                request.ProcessedAt = this.ProcessedAt;
                request.ReceivedAt = this.ReceivedAt;
                request.Processing = this.Processing;
                request.Resultado = this.Resultado;
                dac.SaveCicocRequest(request);

            }
            return;
        }


        /// <summary>
        /// Emails an HTML message to RequesterEmail, copying UserEmail when it is non-empty. The
        /// message holds a link built from configurationClient.URLEnlaceCICOC, "/complete/" and the
        /// RequestID, followed by Razon. The MailAddress objects are built outside the try, so a
        /// null or malformed address throws to the caller. Only errors while configuring or sending
        /// through SmtpClient are caught, logged and swallowed, so the caller cannot tell whether
        /// the message went out.
        /// </summary>
        public void ReSendRequest(string Razon)
        {

            string url = configurationClient.URLEnlaceCICOC;

            Utils.AddLog("Enviando nuevamente la solicitud por correo: " + RequestID.ToString(), "");
            string body = "";
            body = "<a href='"+url+ "/complete/" + RequestID.ToString() + "'>Completar nuevamente el proceso</a>:<br/><p>" + Razon + "</p>";

            System.Net.Mail.MailMessage mail = new System.Net.Mail.MailMessage();

            System.Net.Mail.MailAddress from = new System.Net.Mail.MailAddress("notificaciones@correo.example", "Servicio de Solicitudes");
            System.Net.Mail.MailAddress mailAddr = new System.Net.Mail.MailAddress(this.RequesterEmail, this.RequesterEmail);
            System.Net.Mail.MailAddress mailAddrJunior = null;

            if (this.UserEmail != "" && this.UserEmail != null)
            {
                mailAddrJunior = new System.Net.Mail.MailAddress(this.UserEmail, this.UserEmail);
            }

            if (this.UserEmail != "" && this.UserEmail != null)
            {
                mail.CC.Add(new System.Net.Mail.MailAddress(this.UserEmail, this.UserEmail));    //Add mail CC
            }

            mail.From = from;
            mail.To.Add(mailAddr);
            if (mailAddrJunior != null)
                mail.CC.Add(mailAddrJunior);
            mail.Subject = "Completar nuevamente solicitud";
            mail.Body = body;
            mail.IsBodyHtml = true;

            System.Net.Mail.SmtpClient smtpClient = new System.Net.Mail.SmtpClient();

            try
            {
                // Default credentials are turned off so the explicit account below is used,
                // sending with SSL enabled on port 26.
                smtpClient.UseDefaultCredentials = false;

                smtpClient.Port = 26;
                smtpClient.Host = "correo.example";
                smtpClient.Credentials = new System.Net.NetworkCredential("notificaciones@correo.example", "<SMTP_PASSWORD>");
                smtpClient.DeliveryMethod = System.Net.Mail.SmtpDeliveryMethod.Network;
                smtpClient.EnableSsl = true;

                smtpClient.Send(mail);
            }
            catch (Exception ex)
            {
                Utils.AddLog("Error al enviar correo en ReSendRequest", "");
            }
        }

    }

}
