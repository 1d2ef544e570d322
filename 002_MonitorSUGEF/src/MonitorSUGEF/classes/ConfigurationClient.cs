/*
 * Holds the monitor's settings in one shared instance, loaded when the type is first used and
 * reloaded on demand. CargarValores opens the executable's config file directly, copies its
 * appSettings into a lookup and maps each key to a typed property. Booleans become true only for
 * the exact text "true". Numbers fall back to 0 when a key is absent or unparseable, and missing
 * strings become null. Callers read the properties from Instance, and a reload overwrites them in
 * place.
 */
using System.Configuration;

namespace MonitorSUGEF.classes
{
    /// <summary>
    /// Configuración del monitor: una sola instancia (Instance) con los valores del appSettings del
    /// App.config (MonitorSUGEF.exe.config). UpdateConfigurationFromApiAsync vuelve a leerlos, pues
    /// estos archivos no tienen API de configuración.
    /// </summary>
    public class ConfigurationClient
    {
        /// <summary>
        /// Built by the static initializer, so the file is read before the first access. A failure
        /// while reading the config surfaces as a TypeInitializationException.
        /// </summary>
        public static readonly ConfigurationClient Instance = new ConfigurationClient();

        public int ID { get; set; }
        public string Plataforma { get; set; }
        public string CICLONVersion { get; set; }
        public string CICLONConnectionString { get; set; }
        public bool UseAPI { get; set; }
        public string EndPointRoot { get; set; }
        public string EndPointBase { get; set; }
        public long CustomerId { get; set; }
        public long InternalCustomerId { get; set; }
        public bool Debug { get; set; }
        public bool LogSecundario { get; set; }
        public string RutaFirmador { get; set; }
        public string RutaCodigoAutorizacion { get; set; }
        public string RutaReporteAlmacenamiento { get; set; }
        public string RutaChromium { get; set; }
        public string RutaChromeDriver { get; set; }
        public string CedulaAutorizado { get; set; }
        public string NombreAutorizado { get; set; }
        public string TipoAutorizado { get; set; }
        public string URLEnlaceCICOC { get; set; }
        public string URLConsultaCedulas { get; set; }
        public string MM_MicrocreditoColones { get; set; }
        public string MM_MicrocreditoDolares { get; set; }
        public string TM_MicrocreditoColones { get; set; }
        public string TM_MicrocreditoDolares { get; set; }
        public string TM_CreditoColones { get; set; }
        public string TM_CreditoDolares { get; set; }

        private ConfigurationClient()
        {
            CargarValores();
        }

        /// <summary>
        /// Runs synchronously and returns an already completed task, so awaiting it adds no wait.
        /// The reread values are in place as soon as the method returns.
        /// </summary>
        public Task UpdateConfigurationFromApiAsync()
        {
            CargarValores();
            return Task.CompletedTask;
        }

        private void CargarValores()
        {
            // Del archivo mismo: en Mono, RefreshSection no vuelve a leer ConfigurationManager.AppSettings ni ConnectionStrings.
            var archivo = ConfigurationManager.OpenExeConfiguration(ConfigurationUserLevel.None);
            // A NameValueCollection returns null for an absent key, so each line below handles a
            // missing setting without a separate check.
            var s = new System.Collections.Specialized.NameValueCollection();
            foreach (KeyValueConfigurationElement e in archivo.AppSettings.Settings) s[e.Key] = e.Value;
            // TryParse turns a missing or non-numeric value into 0; for example, "12a" gives 0.
            ID = int.TryParse(s["ID"], out var id) ? id : 0;
            Plataforma = s["Plataforma"];
            CICLONVersion = s["CICLONVersion"];
            // The ?. operator keeps a missing CICLON entry from throwing; the property becomes
            // null instead.
            CICLONConnectionString = archivo.ConnectionStrings.ConnectionStrings["CICLON"]?.ConnectionString;
            // The comparison is exact and case-sensitive, so "True" or "1" both give false; Debug
            // and LogSecundario follow the same rule.
            UseAPI = s["UseAPI"] == "true";
            EndPointRoot = s["EndPointRoot"];
            EndPointBase = s["EndPointBase"];
            // Same fallback as ID: an empty value or "abc" gives 0, and the same holds for
            // InternalCustomerId.
            CustomerId = long.TryParse(s["CustomerId"], out var c) ? c : 0;
            InternalCustomerId = long.TryParse(s["InternalCustomerId"], out var ic) ? ic : 0;
            Debug = s["Debug"] == "true";
            LogSecundario = s["LogSecundario"] == "true";
            RutaFirmador = s["RutaFirmador"];
            RutaCodigoAutorizacion = s["RutaCodigoAutorizacion"];
            RutaReporteAlmacenamiento = s["RutaReporteAlmacenamiento"];
            RutaChromium = s["RutaChromium"];
            RutaChromeDriver = s["RutaChromeDriver"];
            CedulaAutorizado = s["CedulaAutorizado"];
            NombreAutorizado = s["NombreAutorizado"];
            TipoAutorizado = s["TipoAutorizado"];
            URLEnlaceCICOC = s["URLEnlaceCICOC"];
            URLConsultaCedulas = s["URLConsultaCedulas"];
            MM_MicrocreditoColones = s["MM_MicrocreditoColones"];
            MM_MicrocreditoDolares = s["MM_MicrocreditoDolares"];
            TM_MicrocreditoColones = s["TM_MicrocreditoColones"];
            TM_MicrocreditoDolares = s["TM_MicrocreditoDolares"];
            TM_CreditoColones = s["TM_CreditoColones"];
            TM_CreditoDolares = s["TM_CreditoDolares"];
        }
    }
}
