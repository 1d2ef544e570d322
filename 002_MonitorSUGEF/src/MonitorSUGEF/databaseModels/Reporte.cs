/*
 * Turns the HTML of a CIC report into a Reporte and writes it to the database in one pass. The
 * six-argument constructor stores its inputs and calls Leer, which fills the header fields from
 * label/value text pairs and the two row lists from tables recognized by their headers. It then
 * builds the PDF from the same HTML and only after that calls GestionarBD_Externa, which reads the
 * parsed values and the PDF. Normalizar is the shared key form for labels and headers, so accent
 * and case differences in the page do not change which field is filled.
 */
using System.Globalization;
using System.Text;
using HtmlAgilityPack;
using MonitorSUGEF.classes;

namespace MonitorSUGEF.databaseModels
{
    /// <summary>
    /// De dónde viene el HTML que se lee: la página del reporte del CIC.
    /// </summary>
    public enum ParsingMethod { CIC }

    /// <summary>
    /// Una operación de la tabla de operaciones activas del reporte. Sin columna Entidad es la
    /// versión pública (sin montos).
    /// </summary>
    public class OperacionActiva
    {
        /// <summary>
        /// An empty Entidad sends the row to the public insert, which leaves out Entidad,
        /// OperacionID, the amounts, the rate fields and Generador.
        /// </summary>
        public string Entidad { get; set; }
        public string OperacionID { get; set; }
        public string Moneda { get; set; }
        public string FechaVencimiento { get; set; }
        public decimal Saldo { get; set; }
        public decimal MontoNoDesembolsado { get; set; }
        public decimal CuotaPrincipal { get; set; }
        public decimal CuotaIntereses { get; set; }
        public int OperacionTipo { get; set; }
        public int FrecuenciaPagoPrincipal { get; set; }
        public string Condicion { get; set; }
        public int OperacionEstado { get; set; }
        public int DiasAtraso { get; set; }
        public decimal InteresAnualNominal { get; set; }
        public string TasaTipo { get; set; }
        public string FechaCambioTasa { get; set; }
        public int ParametroReferencia { get; set; }
        public decimal FrecuenciaAjusteTasa { get; set; }
        public decimal ComponenteFijoTasaVariable { get; set; }
        public decimal PisoTasa { get; set; }
        public decimal TechoTasa { get; set; }
        public int Generador { get; set; }
        public string ActualizadoFecha { get; set; }
    }

    /// <summary>
    /// Una fila de la tabla del comportamiento histórico del reporte.
    /// </summary>
    public class EstadoHistorico
    {
        /// <summary>
        /// An empty Entidad sends the row to the public historic insert, which drops Entidad,
        /// OperacionID and PonderadorOperacion.
        /// </summary>
        public string Entidad { get; set; }
        public string OperacionID { get; set; }
        public string FechaVencimiento { get; set; }
        public int OperacionEstado { get; set; }
        public int Motivo { get; set; }
        public int MesesReportados { get; set; }
        public string UltimoPeriodoReportado { get; set; }
        public int AtrasoMaximo { get; set; }
        public decimal AtrasoMedio { get; set; }
        public decimal ScoreOperacion { get; set; }
        public decimal PonderadorOperacion { get; set; }
    }

    /// <summary>
    /// El reporte crediticio leído de la página del CIC (el div "contenido") y guardado en las
    /// tablas CIC_Person, CIC_Report, CIC_ActiveOperations y CIC_HistoricStatus.
    /// La página se lee así: cada texto que termina en ":" es una etiqueta y el texto que le sigue
    /// es su valor; cada tabla se reconoce por los encabezados de su primera fila (Operación y
    /// Vencimiento: operaciones activas; Meses reportados: histórico).
    /// </summary>
    public class Reporte
    {
        /// <summary>
        /// Zero until GestionarBD_Externa stores the value returned by insert_cic_report. Every
        /// child insert and counter update afterwards uses it.
        /// </summary>
        public int ReportID { get; set; }
        public string RequestID { get; set; }
        public double CustomerID { get; set; }
        public string FirmaDigitalID { get; set; }
        public ParsingMethod Metodo { get; set; }
        public string ReportDateTime { get; set; }
        public string Identification { get; set; }
        public string PersonName { get; set; }
        public int PersonTypeID { get; set; }
        public string UserName { get; set; }
        public string AuthorizationNbr { get; set; }
        public string AuthorizationDate { get; set; }
        public string Reference { get; set; }
        public int Months { get; set; }
        public string ReportFrom { get; set; }
        public string ReportTo { get; set; }
        public decimal Score_SFN { get; set; }
        public decimal Score_SBD { get; set; }
        public decimal CPH_SFN { get; set; }
        public decimal CPH_SBD { get; set; }
        public decimal Debt_ForeignCurrency { get; set; }
        public decimal Debt_VariableRate { get; set; }
        public decimal TotalDebt { get; set; }
        public decimal TotalNotReleased { get; set; }
        public decimal TotalCuotaPrincipal { get; set; }
        public decimal TotalCuotaInteres { get; set; }
        public int TotalDiasAtraso { get; set; }
        public int MaxDiasAtraso { get; set; }
        public int MaxMesesReportado { get; set; }
        public string RawContent { get; set; }
        public byte[] ReportePDF { get; set; }
        public byte[] ConsentimientoFirmadoPDF { get; set; }
        /// <summary>
        /// Both lists start empty, so Leer can add rows directly and the totals over them come out
        /// as zero when the page has no matching table.
        /// </summary>
        public List<OperacionActiva> OperacionesActivas { get; set; } = new List<OperacionActiva>();
        public List<EstadoHistorico> Historico { get; set; } = new List<EstadoHistorico>();

        public Reporte()
        {
        }

        /// <summary>
        /// Lee el reporte y lo guarda. El PDF del reporte se genera del mismo HTML.
        /// </summary>
        public Reporte(string html, string firmaDigital, double customerId, byte[] consentimiento, ParsingMethod metodo, string requestId)
        {
            RawContent = html;
            FirmaDigitalID = firmaDigital;
            CustomerID = customerId;
            ConsentimientoFirmadoPDF = consentimiento;
            Metodo = metodo;
            RequestID = requestId;
            // Leer must run before CreatePDF and GestionarBD_Externa, because the database step
            // reads the fields and totals Leer fills and the PDF set on the next line. An
            // exception in any step leaves the constructor and skips the steps after it.
            Leer(html);
            ReportePDF = Utils.CreatePDF(html);
            GestionarBD_Externa();
        }

        private void Leer(string html)
        {
            var doc = new HtmlAgilityPack.HtmlDocument();
            doc.LoadHtml(html);
            var etiquetas = new Dictionary<string, string>();
            // Collects every non-empty text node outside script and style elements, decoded and
            // trimmed, in document order. The label rule below walks this flat sequence.
            var textos = doc.DocumentNode.DescendantsAndSelf()
                .Where(n => n.NodeType == HtmlNodeType.Text && n.ParentNode.Name != "script" && n.ParentNode.Name != "style")
                .Select(n => HtmlEntity.DeEntitize(n.InnerText).Trim())
                .Where(t => t.Length > 0).ToList();
            // Stops one short of the end so textos[i + 1] always exists, which means a label that
            // is the last text gets no value. Example: the texts "Tipo de persona:" then "Física"
            // store key "tipo de persona" with value "Física".
            for (int i = 0; i < textos.Count - 1; i++)
            {
                if (textos[i].EndsWith(":"))
                {
                    string clave = Normalizar(textos[i].TrimEnd(':'));
                    // The first occurrence of a label wins, and a label directly followed by
                    // another label is skipped, so two adjacent labels never pair with each other.
                    if (!etiquetas.ContainsKey(clave) && !textos[i + 1].EndsWith(":"))
                        etiquetas[clave] = textos[i + 1];
                }
            }
            // Missing labels read as "". A missing date stays "" because Fecha only converts
            // values of ten or more characters.
            string V(string clave) => etiquetas.TryGetValue(clave, out var v) ? v : "";

            // Keys here must already be in Normalizar form, e.g. the page label "Número de
            // autorización:" matches "numero de autorizacion".
            ReportDateTime = Fecha(V("fecha del reporte"));
            Identification = V("identificacion");
            PersonName = V("nombre");
            PersonTypeID = TipoPersona(V("tipo de persona"));
            UserName = V("usuario");
            AuthorizationNbr = V("numero de autorizacion");
            AuthorizationDate = Fecha(V("fecha de autorizacion"));
            Reference = V("referencia");
            Months = (int)Utils.ConvertDecimal(V("meses"));
            ReportFrom = V("desde");
            ReportTo = V("hasta");
            Score_SFN = Utils.ConvertDecimal(V("score sfn"));
            Score_SBD = Utils.ConvertDecimal(V("score sbd"));
            CPH_SFN = Utils.ConvertDecimal(V("cph sfn"));
            CPH_SBD = Utils.ConvertDecimal(V("cph sbd"));
            Debt_ForeignCurrency = Utils.ConvertDecimal(V("deuda en moneda extranjera"));
            Debt_VariableRate = Utils.ConvertDecimal(V("deuda con tasa variable"));

            // Descendants is recursive, so nested tables are visited too, and an outer table's tr
            // list also holds the rows of tables inside it.
            foreach (var tabla in doc.DocumentNode.Descendants("table"))
            {
                var filas = tabla.Descendants("tr").ToList();
                if (filas.Count < 2)
                    continue;
                // Headers are the first row's th cells followed by its td cells, normalized. Their
                // positions are the indexes C looks up in each data row, and a table needs this
                // header row plus at least one data row.
                var encabezados = filas[0].Elements("th").Concat(filas[0].Elements("td")).Select(c => Normalizar(HtmlEntity.DeEntitize(c.InnerText).Trim())).ToList();
                // A table matching both rules is treated as active operations because that branch
                // is tested first. A table matching neither is walked but adds nothing.
                bool activas = encabezados.Contains("operacion") && encabezados.Contains("vencimiento");
                bool historico = encabezados.Contains("meses reportados");
                foreach (var fila in filas.Skip(1))
                {
                    // Only td cells count in data rows, so a th cell in a data row does not take a
                    // position.
                    var celdas = fila.Elements("td").Select(c => HtmlEntity.DeEntitize(c.InnerText).Trim()).ToList();
                    string C(string encabezado)
                    {
                        int i = encabezados.IndexOf(encabezado);
                        // Returns "" when this table lacks the header or the row is shorter, e.g.
                        // a 5-cell row asked for the 7th header.
                        return i >= 0 && i < celdas.Count ? celdas[i] : "";
                    }
                    // The (int) cast truncates toward zero (2.9 becomes 2) and throws
                    // OverflowException for values outside the int range.
                    int E(string encabezado) => (int)Utils.ConvertDecimal(C(encabezado));
                    decimal D(string encabezado) => Utils.ConvertDecimal(C(encabezado));
                    if (activas)
                    {
                        OperacionesActivas.Add(new OperacionActiva
                        {
                            Entidad = C("entidad"), OperacionID = C("operacion"), Moneda = C("moneda"), FechaVencimiento = C("vencimiento"),
                            Saldo = D("saldo"), MontoNoDesembolsado = D("monto no desembolsado"), CuotaPrincipal = D("cuota principal"), CuotaIntereses = D("cuota intereses"),
                            OperacionTipo = E("tipo"), FrecuenciaPagoPrincipal = E("frecuencia de pago"), Condicion = C("condicion"), OperacionEstado = E("estado"),
                            DiasAtraso = E("dias de atraso"), InteresAnualNominal = D("tasa nominal"), TasaTipo = C("tipo de tasa"), FechaCambioTasa = C("cambio de tasa"),
                            ParametroReferencia = E("parametro de referencia"), FrecuenciaAjusteTasa = D("frecuencia de ajuste"), ComponenteFijoTasaVariable = D("componente fijo"),
                            PisoTasa = D("piso"), TechoTasa = D("techo"), Generador = E("generador"), ActualizadoFecha = C("actualizado")
                        });
                    }
                    else if (historico)
                    {
                        Historico.Add(new EstadoHistorico
                        {
                            Entidad = C("entidad"), OperacionID = C("operacion"), FechaVencimiento = C("vencimiento"), OperacionEstado = E("estado"), Motivo = E("motivo"),
                            MesesReportados = E("meses reportados"), UltimoPeriodoReportado = C("ultimo periodo"), AtrasoMaximo = E("atraso maximo"),
                            AtrasoMedio = D("atraso medio"), ScoreOperacion = D("score"), PonderadorOperacion = D("ponderador")
                        });
                    }
                }
            }

            // Totals cover every active row, public or private. DefaultIfEmpty(0) keeps Max from
            // throwing on no rows. Example: DiasAtraso 0, 15 and 30 give TotalDiasAtraso 45 and
            // MaxDiasAtraso 30.
            TotalDebt = OperacionesActivas.Sum(o => o.Saldo);
            TotalNotReleased = OperacionesActivas.Sum(o => o.MontoNoDesembolsado);
            TotalCuotaPrincipal = OperacionesActivas.Sum(o => o.CuotaPrincipal);
            TotalCuotaInteres = OperacionesActivas.Sum(o => o.CuotaIntereses);
            TotalDiasAtraso = OperacionesActivas.Sum(o => o.DiasAtraso);
            MaxDiasAtraso = OperacionesActivas.Select(o => o.DiasAtraso).DefaultIfEmpty(0).Max();
            MaxMesesReportado = Historico.Select(h => h.MesesReportados).DefaultIfEmpty(0).Max();
        }

        /// <summary>
        /// Guarda la persona, el reporte, sus operaciones y su histórico, y los totales del reporte.
        /// </summary>
        public void GestionarBD_Externa()
        {
            // The report insert is waited on synchronously because its returned ID is passed to
            // every later call.
            var da = new DataAccess();
            da.insert_cic_person(Identification, PersonName, "");
            ReportID = da.insert_cic_report(CustomerID, FirmaDigitalID, ReportDateTime, Identification, PersonTypeID, UserName, AuthorizationNbr, AuthorizationDate,
                Reference, Months, ReportFrom, ReportTo, Score_SFN, Score_SBD, CPH_SFN, CPH_SBD, Debt_ForeignCurrency, Debt_VariableRate, TotalDebt, TotalNotReleased,
                TotalCuotaPrincipal, TotalCuotaInteres, TotalDiasAtraso, RawContent, ReportePDF, ConsentimientoFirmadoPDF).GetAwaiter().GetResult();
            foreach (var o in OperacionesActivas)
            {
                if (string.IsNullOrEmpty(o.Entidad))
                    da.insert_cic_activeoperations_public(ReportID, o.Moneda, o.FechaVencimiento, o.OperacionTipo, o.FrecuenciaPagoPrincipal, o.Condicion, o.OperacionEstado, o.DiasAtraso, o.ActualizadoFecha);
                else
                    da.insert_cic_activeoperations_private(ReportID, o.Entidad, o.OperacionID, o.Moneda, o.FechaVencimiento, o.Saldo, o.MontoNoDesembolsado, o.CuotaPrincipal, o.CuotaIntereses,
                        o.OperacionTipo, o.FrecuenciaPagoPrincipal, o.Condicion, o.OperacionEstado, o.DiasAtraso, o.InteresAnualNominal, o.TasaTipo, o.FechaCambioTasa, o.ParametroReferencia,
                        o.FrecuenciaAjusteTasa, o.ComponenteFijoTasaVariable, o.PisoTasa, o.TechoTasa, o.Generador, o.ActualizadoFecha);
            }
            foreach (var h in Historico)
            {
                if (string.IsNullOrEmpty(h.Entidad))
                    da.insert_cic_historicstatus_public(ReportID, h.FechaVencimiento, h.OperacionEstado, h.Motivo, h.MesesReportados, h.UltimoPeriodoReportado, h.AtrasoMaximo, h.AtrasoMedio, h.ScoreOperacion);
                else
                    da.insert_cic_historicstatus_private(ReportID, h.Entidad, h.OperacionID, h.FechaVencimiento, h.OperacionEstado, h.Motivo, h.MesesReportados, h.UltimoPeriodoReportado,
                        h.AtrasoMaximo, h.AtrasoMedio, h.ScoreOperacion, h.PonderadorOperacion);
            }
            // The counters and the maximum delay are written after all child rows, from the totals
            // Leer computed.
            da.update_cic_counters(ReportID, MaxMesesReportado, TotalCuotaPrincipal, TotalCuotaInteres, TotalDebt, TotalNotReleased, TotalDiasAtraso);
            da.update_cic_maxMora(ReportID, MaxDiasAtraso);
        }

        /// <summary>
        /// Values shorter than ten characters, "" included, are returned untouched. Longer ones go
        /// through Utils.ConvertDateTime.
        /// </summary>
        private static string Fecha(string valor)
        {
            return valor.Length >= 10 ? Utils.ConvertDateTime(valor) : valor;
        }

        /// <summary>
        /// Looks for the code from 1 to 13 whose CICRequest.IdentificationTypeName equals the page
        /// text ignoring case (accents still count). If none matches, the text itself is parsed as
        /// a number.
        /// </summary>
        private static int TipoPersona(string nombre)
        {
            var solicitud = new CICRequest();
            for (int i = 1; i <= 13; i++)
            {
                if (string.Equals(solicitud.IdentificationTypeName(i), nombre, StringComparison.OrdinalIgnoreCase))
                    return i;
            }
            return (int)Utils.ConvertDecimal(nombre);
        }

        /// <summary>
        /// Lowercases the text, splits accented letters into a base letter plus a combining mark
        /// (FormD), drops the marks, then trims, so "Operación " becomes "operacion".
        /// </summary>
        private static string Normalizar(string texto)
        {
            var sb = new StringBuilder();
            foreach (char c in texto.ToLowerInvariant().Normalize(NormalizationForm.FormD))
            {
                if (CharUnicodeInfo.GetUnicodeCategory(c) != UnicodeCategory.NonSpacingMark)
                    sb.Append(c);
            }
            return sb.ToString().Trim();
        }
    }
}
