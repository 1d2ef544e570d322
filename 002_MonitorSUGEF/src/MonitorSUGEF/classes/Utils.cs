/*
 * Automates the credit-report workflow of the external CIC web site with Selenium browsers, plus
 * helpers for logging, date and number parsing, PDF generation and process control. A static array
 * of drivers, indexed by a thread or timer id, is filled by CrearInstanciasDriver or RecrearDriver
 * and kept alive by ProcessMantenerSesion. ProcessFinalizarCIC_NEW then uses a slot to load a
 * CICRequest, log in, optionally file an authorization with generated PDFs, generate the report
 * and save the outcome on the request. The Wait helpers turn Selenium timeouts into null or false,
 * so the main flow branches instead of catching. Browser work requires the external signer
 * process, which IsFirmadorRunning looks for and starts when it is missing.
 */
using System;
using System.Data.SqlClient;
using System.Diagnostics;
using System.Drawing;
using System.Globalization;
using System.IO;
using System.Linq;
using System.Net;
using System.Net.Http;
using System.Net.Mail;
using System.Security.Cryptography.X509Certificates;
using System.Text;
using System.Threading;
using System.Threading.Tasks;
using System.Windows.Forms;
using HtmlAgilityPack;
using ImageProcessor;
using ImageProcessor.Imaging.Formats;
using MonitorSUGEF.classes.classesAPI;
using MonitorSUGEF.classes.classesAPI.models;
using MonitorSUGEF.databaseModels;
using Newtonsoft.Json;
using Newtonsoft.Json.Linq;
using OpenQA.Selenium;
using OpenQA.Selenium.Chrome;
using OpenQA.Selenium.Edge;
using OpenQA.Selenium.Support.UI;
using SelectPdf;

namespace MonitorSUGEF.classes
{
    /// <summary>
    /// Every member is static, so the driver slots, the configuration reference and the HTTP client
    /// are shared by all callers in the process.
    /// </summary>
    internal class Utils
    {
		/// <summary>
		/// The numbers matter: CICRequest.JobType is compared with raw integers such as 3, 4, 6 and
		/// 7 in ProcessFinalizarCIC_NEW, and with these members cast to int in ProcessFinalizarCIC,
		/// so renumbering changes both flows.
		/// </summary>
		public enum JobType { ProcesamientoCICOC = 1, AutorizacionCIC = 2, ReportePublicoCIC=3, ReportePrivadoCIC =4, ConsultaAutorizacionCIC = 5, ProcesamientoMasivoCIC = 6, ProcesamientoCompletoCIC = 7, ReporteCompactoCIC = 8, CompletoRevocatoria = 9, RevocatoriaCIC = 10};

		//--------------------------- Runtime --------------------------------/

		static ConfigurationClient clientConfiguration = ConfigurationClient.Instance;
		/// <summary>
		/// Gates the text-file log in AddLog; while it is false, only database logging requested
		/// through logDebug takes place.
		/// </summary>
		private static bool IsDebugging = false;
		/// <summary>
		/// Folder that FileLog joins to "\log.txt" by plain string concatenation.
		/// </summary>
		private static string logFilePath;

		private static readonly SemaphoreSlim _loginSemaphore = new SemaphoreSlim(1, 1);
		/// <summary>
		/// CrearInstanciasDriver sets this when any slot completes the login step and never clears
		/// it, so a later call can return true even when its own logins fail.
		/// </summary>
		private static bool isLoggedIn = false;

		public static void Initialize()
		{
		}

		/// <summary>
		/// Rotates a log by moving it to log-yyyyMMdd_HHmmss.txt in the same folder. A name clash
		/// within the same second, or any other move error, is only printed to the console. Null or
		/// empty paths are ignored.
		/// </summary>
		public static void RenameLogFile(string filePath)
        {
			if (!string.IsNullOrEmpty(filePath))
			{
				string newFileName = "log-" + DateTime.Now.ToString("yyyyMMdd_HHmmss") + ".txt";
				string directory = Path.GetDirectoryName(filePath);
				string newFilePath = Path.Combine(directory, newFileName);

				try
				{
					File.Move(filePath, newFilePath);
					Console.WriteLine("El archivo ha sido renombrado correctamente.");
				}
				catch (Exception ex)
				{
					Console.WriteLine("Error al renombrar el archivo: " + ex.Message);
				}
			}
		}

		/// <summary>
		/// Overload that writes only when IsDebugging is on.
		/// </summary>
		public static void AddLog(string texto, string firma)
		{
			AddLog(texto, firma, false);
		}

		/// <summary>
		/// Writes through DataAccess when either flag is set, and also appends to the text log,
		/// prefixed with CICLONVersion, only when IsDebugging is set. With both flags false the
		/// call does nothing, so the many two-argument "DEBUG" calls in this file are silent unless
		/// debugging is on.
		/// </summary>
		public static void AddLog(string texto, string firma, bool logDebug)
        {
			if (IsDebugging || logDebug)
			{
				DataAccess dt = new DataAccess();
				dt.AddLog(texto, firma);

				if(IsDebugging)
					FileLog(ConfigurationClient.Instance.CICLONVersion + ":" + texto);
			}
		}
		/// <summary>
		/// Appends a timestamped line to log.txt. When the file is larger than 67108864 bytes (64 ×
		/// 1024 × 1024), it is first renamed by RenameLogFile; File.AppendText then creates a fresh
		/// log.txt, so the line goes into the new file. Write errors only reach the console.
		/// </summary>
		public static void FileLog(string text)
		{
			string texto = $"{DateTime.Now} - {text}";

			// Default a 67 mb
			long maximumSize = 67108864;
			string filePath = logFilePath + "\\log.txt";

			if (File.Exists(filePath))
			{
				// Verificar tamaño
				FileInfo fileInfo = new FileInfo(filePath);
				if (fileInfo.Length > maximumSize)
				{
					RenameLogFile(logFilePath + "\\log.txt");
				}
			}
			else
			{
				Console.WriteLine("El archivo de log no existe.");
			}

			try
			{
				// Usar StreamWriter para manejar la escritura en el archivo
				using (StreamWriter writer = File.AppendText(filePath))
				{
					// Escribir el texto en el archivo
					writer.WriteLine(texto);
				}
			}
			catch (Exception ex)
			{
				Console.WriteLine("Error al escribir en el archivo de log: " + ex.Message);
			}
		}

		/// <summary>
		/// Parses with the current culture. When the result is 0, which includes a failed parse, it
		/// retries with every period replaced by a comma, to cover the other decimal separator. A
		/// genuine "0" also takes the retry and still yields 0. Both attempts failing returns 0. A
		/// null argument reaches the Replace call and throws.
		/// </summary>
		public static decimal ConvertDecimal(string valor)
        {
			decimal result;
			bool success = decimal.TryParse(valor, out result);

			// Ajuste por un detalle con las comas y puntos de monedas
			if (result == 0)
				success = decimal.TryParse(valor.Replace('.', ','), out result);

			return result;
		}

		/// <summary>
		/// Reorders a day-first string into year/month/day by fixed character positions, after
		/// every period has been removed. For example, "25/12/2023 10:00" gives "2023" + "/" + "12"
		/// + "/" + "25" + " 10:00" = "2023/12/25 10:00". Fewer than ten characters after the
		/// removal makes Substring throw.
		/// </summary>
		public static string ConvertDateTime(string date)
        {
			AddLog("ConvertDateTime " + date, "DEBUG");

			date = date.Replace(".", "");
			date = date.Substring(6, 4) + "/" + date.Substring(3, 2) + "/" + date.Substring(0, 2) + date.Substring(10);
			return date;
		}

		/// <summary>
		/// Dashes become slashes. A seven-character month/year such as "05/2023" gets "01/"
		/// prepended. Null, empty, "null" and "NULL" return DateTime.MinValue. The string is split
		/// on '.' when it has one, otherwise on '/', and any time after the year is dropped. For
		/// example, "10.05.2023 00:00:00" splits into 10, 05 and "2023 00:00:00", is trimmed to
		/// 2023, and "2023/05/10" is parsed with the invariant culture.
		/// </summary>
		public static DateTime ConvertirFecha(string fecha)
		{
			AddLog("ConvertirFecha " + fecha, "DEBUG");

			fecha = fecha?.Replace("-", "/");

			if (fecha?.Length == 7)
			{
				fecha = "01/" + fecha;
			}

			if (string.IsNullOrEmpty(fecha) || fecha == "null" || fecha == "NULL")
			{
				return DateTime.MinValue;
			}

			char d = '/';

			if (fecha.Contains("-"))
				d = '-';

			if (fecha.Contains("."))
				d = '.';

			var partes = fecha.Split(d);

			// Ajuste para el detalle de las horas para cuando es CIC o CO
			if (partes[2].Length > 4)
				partes[2] = partes[2].Split(' ')[0];

			// A first part above 1900 is taken as the year and kept in place; otherwise the parts
			// are reversed, so "10/05/2023" becomes "2023/05/10". A non-numeric first part makes
			// int.Parse throw.
			if (int.Parse(partes[0].ToString()) > 1900)
			{
				fecha = partes[0] + "/" + partes[1] + "/" + partes[2];
			}
			else
			{
				fecha = partes[2] + "/" + partes[1] + "/" + partes[0];
			}			

			return DateTime.Parse(fecha, CultureInfo.InvariantCulture);
		}

		/// <summary>
		/// Shared by every GetFullNameFromCedulaAsync lookup; ConnectionAsync receives its client
		/// as a parameter and does not use this one.
		/// </summary>
		private static readonly HttpClient client = new HttpClient();

        /// <summary>
        /// Sets the process-wide ServicePointManager protocols to TLS 1.2 and 1.1 before each GET,
        /// and returns the body as text whatever the HTTP status.
        /// </summary>
        public static async Task<string> ConnectionAsync(HttpClient client, string endpoint)
        {
            ServicePointManager.SecurityProtocol = SecurityProtocolType.Tls12 | SecurityProtocolType.Tls11;

            var response = await client.GetAsync(endpoint);
            return await response.Content.ReadAsStringAsync();
        }

		/// <summary>
		/// One browser slot per worker, indexed by the hilo, timerId or loop index that callers
		/// pass, so valid ids run from 0 to 15. A null slot means no browser; the methods below
		/// create, replace or clear slots in place.
		/// </summary>
		static IWebDriver[] drivers = new IWebDriver[16]; // Asumiendo 8 hilos máximos

		/// <summary>
		/// Quits each live browser and nulls its slot. An exception from Quit stops the loop and
		/// leaves the later slots as they were.
		/// </summary>
		public static void CerrarTodosDrivers()
		{
			for (int i = 0; i < drivers.Length; i++)
			{
				if (drivers[i] != null)
				{
					drivers[i].Quit();
					drivers[i] = null;
				}
			}
		}

		/// <summary>
		/// Builds a Chrome driver from the configured Chromium binary and chromedriver folder.
		/// Outside Debug it runs headless with a fixed 1920x1080 viewport and scale factor 1; in
		/// Debug it opens maximized and keeps the driver console visible. A launch error is printed
		/// and null is returned, so callers get null rather than an exception.
		/// </summary>
		public static IWebDriver GetNewDriver()
		{
			ChromeOptions chromeOptions = new ChromeOptions();
			chromeOptions.AddArgument("--no-sandbox");
			chromeOptions.AddArgument("--disable-gpu");
			chromeOptions.AddArgument("--disable-dev-shm-usage");
			chromeOptions.AddArgument("--user-agent=MyApp");
			chromeOptions.AddArgument($"scriptpid-{Process.GetCurrentProcess().Id}");
			chromeOptions.SetLoggingPreference(LogType.Browser, OpenQA.Selenium.LogLevel.All);
			chromeOptions.BinaryLocation = clientConfiguration.RutaChromium;


			if (!clientConfiguration.Debug)
			{
				chromeOptions.AddArgument("--headless=new");
				chromeOptions.AddArgument("--window-size=1920,1080");
				chromeOptions.AddArgument("--force-device-scale-factor=1");
			}
			else
			{
				chromeOptions.AddArgument("--start-maximized");
			}

			try
			{
				// --- LA MAGIA: Configuración del Servicio ---
				var chromeService = ChromeDriverService.CreateDefaultService(clientConfiguration.RutaChromeDriver);

				// Esta línea elimina la "ventana base" (consola negra)
				chromeService.HideCommandPromptWindow = !clientConfiguration.Debug; // Solo mostramos la cmd window si estamos DEBUGUEANDO				

				// The TimeSpan here is the command timeout for each driver call; page loads and
				// asynchronous scripts get their own limits below.
				var driver = new ChromeDriver(chromeService, chromeOptions, TimeSpan.FromSeconds(60));

				driver.Manage().Timeouts().PageLoad = TimeSpan.FromSeconds(60);      // Esperar hasta 60s a que cargue el HTML
				driver.Manage().Timeouts().AsynchronousJavaScript = TimeSpan.FromSeconds(30); // Esperar hasta 30s a scripts AJAX

				if (!clientConfiguration.Debug)
					driver.Manage().Window.Size = new Size(1920, 1080); // Clave para captura full size
				
				return driver;
			}
			catch (Exception e)
			{
				Console.WriteLine("Error al lanzar el driver: " + e);
				return null;
			}
		}

		/// <summary>
		/// Launches Edge into slot i, headless unless Debug is on. The driver is returned only when
		/// it reports at least one window handle. Otherwise, or on a WebDriverException, the slot
		/// is cleared and null is returned; other exception types propagate.
		/// </summary>
		public static IWebDriver GetNewDriverEdge(int i)
		{
			// Initialize WebDriver (Edge in this case)
			var options = new EdgeOptions();
			options.AddArgument("--no-sandbox");

			if (!clientConfiguration.Debug)
			{
				// Enable headless mode
				options.AddArgument("--headless");
			}

			try
			{
				drivers[i] = new OpenQA.Selenium.Edge.EdgeDriver(options);

				// Verificar si el driver se lanzó correctamente
				if (drivers[i].WindowHandles.Count > 0)
				{
					Console.WriteLine("Driver de Edge lanzado exitosamente y listo para usar.");
					return drivers[i];
				}
				else
				{
					Console.WriteLine("Error: El navegador Edge no se abrió correctamente.");
					drivers[i].Quit();
					drivers[i] = null;
				}
			}
			catch (WebDriverException ex)
			{
				Console.WriteLine($"Error al lanzar el driver de Edge: {ex.Message}");
				drivers[i] = null;
			}

			return drivers[i];
		}

		/// <summary>
		/// Replaces slot hilo with a new Chrome driver and opens the CIC home page.
		/// CicHelper.LoginCIC runs only when the page lacks the "Centro de Informaci" marker of the
		/// logged-in dashboard. Any failure, including a null driver from GetNewDriver, closes,
		/// quits and clears the slot and returns false.
		/// </summary>
		public static async Task<bool> RecrearDriver(X509Certificate2 pCert, string pPinValue, int hilo)
		{
			try
			{
				// driver might no longer be associated with an open browser. Restart it				
				drivers[hilo] = GetNewDriver();

				// Intentar abrir la página principal del CIC Externo
				drivers[hilo].Navigate().GoToUrl("https://cic.sugef.fi.cr/cic_externo/");

				// Verificar si ya estamos dentro del dashboard del CIC Externo
				// Suponiendo que el dashboard tiene un título o un texto único que podemos buscar
				if (!drivers[hilo].PageSource.Contains("Centro de Informaci"))
					await CicHelper.LoginCIC(drivers[hilo], pCert.Subject, pPinValue);

				return true;
			}
			catch (Exception)
			{
				// Falla en crear el driver
				drivers[hilo]?.Close();
				drivers[hilo]?.Quit();
				drivers[hilo] = null;
				return false;
			}
		}
	
		/// <summary>
		/// Prepares slots 0 to numHilos-1: each empty slot gets a new Chrome driver, then every
		/// slot opens the home page and logs in when the dashboard marker is missing. Errors in one
		/// slot are swallowed so the remaining slots are still tried. Slots numHilos to 15 are then
		/// quit and cleared, even when the signer check fails. The return value is the shared
		/// isLoggedIn flag, not a per-slot result.
		/// </summary>
		public static async Task<bool> CrearInstanciasDriver(X509Certificate2 pCert, string pPinValue, int numHilos)
		{
			// Instancia para cada hilo
			if (IsFirmadorRunning())
			{
				for (int i = 0; i < numHilos; i++)
				{
					try
					{
						// Crear driver solo si no existe
						if (drivers[i] == null)
						{
							drivers[i] = GetNewDriver();
						}

						// Login inicial más robusto
						drivers[i].Navigate().GoToUrl("https://cic.sugef.fi.cr/cic_externo/");

						// Verificar si ya estamos logueados
						if (!drivers[i].PageSource.Contains("Centro de Informaci"))
						{
							await CicHelper.LoginCIC(drivers[i], pCert.Subject, pPinValue);
						}

						isLoggedIn = true;
					}
					catch (Exception ex)
					{
					}
				}
			}

			// Limpiar drivers no utilizados
			for (int i = numHilos; i < 16; i++)
			{
				try
				{
					if (drivers[i] != null)
					{
						drivers[i].Quit();
						drivers[i] = null;
					}
				}
				catch (Exception ex)
				{
				}
			}
			
			return isLoggedIn;
		}

		/// <summary>
		/// Keep-alive for one timer: reloading the CIC home page refreshes the session of slot
		/// timerId. An empty slot returns false. A navigation error tries to close, quit and clear
		/// the slot, so the next caller creates a new browser.
		/// </summary>
		public static bool ProcessMantenerSesion(int timerId)
		{
			try
			{
				if (drivers[timerId] != null)
				{
					// Simple navegación a la página principal del CIC
					drivers[timerId].Navigate().GoToUrl("https://cic.sugef.fi.cr/CIC_Externo/");
					return true;
				}
				return false;
			}
			catch (Exception)
			{
				try
				{
					drivers[timerId].Close();
					drivers[timerId].Quit();
					drivers[timerId] = null;
				}
				catch (Exception) { }

				return false;
			}
		}
		
		/// <summary>
		/// Processes one request end to end in slot timerId and returns the CICRequest with its
		/// saved Status and Resultado. In order: validate arguments, load the request from the API,
		/// require the signer process, ensure a driver, mark the request as processing, log in,
		/// file an authorization for JobType 7, then generate, store and parse the report. Each
		/// failure stops the timer, writes an "ERR" text with elapsed milliseconds, serial number
		/// and version, saves and returns. The one null return is the quota case, after waiting.
		/// </summary>
		public static async Task<CICRequest> ProcessFinalizarCIC_NEW(string reqid, X509Certificate2 pCert, string pPinValue, string pSerialNumber, int timerId)
		{
			if (string.IsNullOrWhiteSpace(reqid))
				throw new ArgumentException("reqid es requerido", nameof(reqid));

			if (pCert == null)
				throw new ArgumentNullException(nameof(pCert));

			if (clientConfiguration == null)
				throw new InvalidOperationException("clientConfiguration es null");

			if (drivers == null)
				throw new InvalidOperationException("drivers es null");

			// timerId selects the shared driver slot directly, so only 0 to drivers.Length - 1 (0
			// to 15) is accepted.
			if (timerId < 0 || timerId >= drivers.Length)
				throw new ArgumentOutOfRangeException(nameof(timerId), $"timerId inválido: {timerId}");

			var driver = drivers[timerId];
			CICRequest cicRequest = null;

			Utils.AddLog("Ingresa a Proceso " + reqid, pSerialNumber);

			DataAccess dt = new DataAccess();
			var start1 = DateTime.Now;

			Utils.AddLog("Carga variables de AppSettings " + reqid, pSerialNumber);

			var CEDULA_AUTORIZADO = clientConfiguration.CedulaAutorizado ?? string.Empty;
			var CustomerId = clientConfiguration.CustomerId;
			var CUSTOMER_ID = CustomerId.ToString();
			var internalCustomerId = dt.GetInternalCustomerId(long.Parse(CUSTOMER_ID));

			var NOMBRE_AUTORIZADO = clientConfiguration.NombreAutorizado ?? string.Empty;
			var TIPO_AUTORIZADO = clientConfiguration.TipoAutorizado ?? string.Empty;

			// The request is loaded through the API rather than the local database; a null answer
			// stops the run before any browser work.
			cicRequest = await CICRequest.GetCICRequestFromAPIAsync(reqid);
			if (cicRequest == null)
			{
				throw new InvalidOperationException($"No se obtuvo CICRequest para reqid={reqid}");
			}

			Utils.AddLog("Obtuvo datos de " + reqid, pSerialNumber);

			// Valida que el firmador esté activo
			if (!IsFirmadorRunning())
			{
				// Without the signer, the request is returned as loaded, with no status change and
				// nothing saved.
				return cicRequest;
			}

			Utils.AddLog("Firmador corriendo " + reqid, pSerialNumber);

			// Creates the slot's browser on demand and stores it back, so later runs and the
			// keep-alive reuse it.
			if (driver == null)
			{
				driver = GetNewDriver();
				drivers[timerId] = driver;
			}

			driver.Navigate().GoToUrl("https://cic.sugef.fi.cr/CIC_Externo/");

			// Saved before any page interaction, so the stored Resultado already names the serial
			// number and version handling the request if a later step throws.
			cicRequest.Resultado = "Procesando con " + pSerialNumber + " " + clientConfiguration.CICLONVersion;
			await cicRequest.SaveAsync();

			var timer = new Stopwatch();
			int s = 0;

			// The body runs at most once, because every branch of the report stage below returns.
			while (s < 1)
			{
				timer.Restart();
				// paso holds the last step reached and appears as "s{paso}" in error texts, so a
				// saved "ERR s213 ..." points to the block that failed.
				int paso = 0;
				int intentoLogin = 0;

				// Up to four login attempts, each calling LoginCIC and then waiting 10 seconds for
				// the dashboard marker. If all four fail, the flow continues and the page checks
				// that follow report the failure.
				while (intentoLogin < 4)
				{
					paso = 100 + intentoLogin;

					if (driver.PageSource.Contains("Centro de Informaci"))
						break;

					await CicHelper.LoginCIC(driver, pCert.Subject, pPinValue);

					// Espera real a que cargue el menú principal
					bool loginOk = WaitUntilTrue(driver, d =>
						d.PageSource.Contains("Centro de Informaci"), 10);

					if (loginOk)
						break;

					intentoLogin++;
				}

				// Authorization stage for JobType 7. The two flags become true when the site
				// confirms a save or reports an authorization that is already active; if neither
				// happens, the request fails below. Any exception in the stage becomes an "ERR
				// s{paso}" result.
				if (cicRequest.JobType == 7) //Proceso Completo Autorizacion
				{
					bool falloPorAutorizacionActiva = false;
					bool flujoPublicoAperturado = false;

					driver.Navigate().GoToUrl("https://cic.sugef.fi.cr/cic_externo/Autorizacion/IncluirAutorizacion");

					try
					{
						paso = 201;
						var selTipoAutorizacion = WaitVisible(driver, By.Id("IdTipoAutorizacion"), 10);
						if (selTipoAutorizacion == null)
							throw new Exception("No se encontró IdTipoAutorizacion");

						paso = 202;
						new SelectElement(selTipoAutorizacion).SelectByValue("3");

						paso = 203;

						var selTipoPersona = WaitVisible(driver, By.Id("TipoPersona"), 10);
						if (selTipoPersona == null)
							throw new Exception("No se encontró TipoPersona");

						paso = 204;

						string tipoPersonaValue = string.Empty;
						try
						{
							// The person-type list takes the numeric value of IdentificationType;
							// the report form's TiposPersona uses the same conversion.
							tipoPersonaValue = ((int)cicRequest.IdentificationType).ToString();
						}
						catch
						{
							tipoPersonaValue = string.Empty;
						}

						if (string.IsNullOrWhiteSpace(tipoPersonaValue))
							throw new Exception("IdentificationType vacío");

						new SelectElement(selTipoPersona).SelectByValue(tipoPersonaValue);

						paso = 205;

						var txtId = WaitVisible(driver, By.Id("IdentificacionID"), 10);
						if (txtId == null)
							throw new Exception("No se encontró IdentificacionID");

						paso = 206;
						txtId.Clear();

						paso = 207;
						if (!string.IsNullOrWhiteSpace(cicRequest.Identification))
							txtId.SendKeys(cicRequest.Identification);

						paso = 208;

						var btnBuscar = WaitClickable(driver, By.XPath("//button[span[contains(text(), 'Buscar')]]"), 10);
						if (btnBuscar == null)
							throw new Exception("No se encontró botón Buscar");

						paso = 209;
						btnBuscar.Click();

						paso = 210;

						bool continuarAutorizacion = true;

						paso = 211;
						// An already active authorization is not an error here: the upload is
						// skipped and the flow moves on to the report stage.
						var errorAfterBuscar = TryGetVisibleText(driver, By.Id("MensajeError"), 5);
						if (!string.IsNullOrWhiteSpace(errorAfterBuscar) &&
							errorAfterBuscar.Contains("ya tiene una autorización activa", StringComparison.OrdinalIgnoreCase))
						{
							continuarAutorizacion = false;
							falloPorAutorizacionActiva = true;
							flujoPublicoAperturado = true;
						}

						if (continuarAutorizacion)
						{
							paso = 212;
							// Waits up to 8 seconds for either the documents table or a file input
							// before any PDF is built.
							bool listoParaSubida = WaitAnyVisible(driver, 8,
								By.Id("tbDocumentos"),
								By.XPath("//input[@type='file']"));

							if (!listoParaSubida)
							{
								timer.Stop();

								// Pattern used by most failures: while Processing is below 10 the
								// request goes back to Status 1, otherwise it gets 99. For
								// example, Processing 3 gives 1 and Processing 10 gives 99.
								cicRequest.Status = cicRequest.Processing < 10 ? 1 : 99;
								cicRequest.Resultado = $"ERR AUT: No cargó sección de documentos - {timer.ElapsedMilliseconds} {pSerialNumber} {clientConfiguration.CICLONVersion}";

								await cicRequest.SaveAsync();
								return cicRequest;
							}

							paso = 213;
							// RutaEnAlmacenamiento checks that both paths stay inside the storage
							// folder; the Identification value becomes part of each file name.
							string rutaAutorizacion = RutaEnAlmacenamiento("au-" + cicRequest.Identification + ".pdf");
							paso = 214;
							string rutaIdentificacion = RutaEnAlmacenamiento("id-" + cicRequest.Identification + ".pdf");

							// Crea el PDF que corresponde al documento de identificación
							paso = 215;
							// An existing IdentificationDocument is reused as it is. Otherwise one
							// is built from the front and back images, or taken directly from a
							// PDF front.
							if (cicRequest.IdentificationDocument == null)
							{
								Utils.AddLog("Creando documento de Identificacion paso 1: " + reqid, pSerialNumber);

								if (cicRequest.IdDocumentFront != null || cicRequest.IdDocumentBack != null)
								{
									// IdentifyFileType results accepted as images. Matching is by
									// substring, so "JPEG", "PNG" and "GIF" pass and "Unknown"
									// does not.
									string formatos = "JPEG,PNG,GIF";

									Utils.AddLog("Creando documento de Identificacion paso 2: " + reqid, pSerialNumber);

									paso = 216;
									if (cicRequest.IdDocumentFront != null && cicRequest.IdDocumentFront.Length > 0)
									{
										paso = 217;
										string formatoFrontIdentity = IdentifyFileType(cicRequest.IdDocumentFront);

										if (!string.IsNullOrWhiteSpace(formatoFrontIdentity) && formatos.Contains(formatoFrontIdentity))
										{
											// Re-encodes as JPEG at 80% of the current width and
											// height until the bytes are at most 750000. For
											// example, 3000x2000 becomes 2400x1600, then
											// 1920x1280, and so on. An ImageFactory error breaks
											// out of the loop and keeps the bytes from the last
											// successful pass.
											do
											{
												using (var memIn = new MemoryStream(cicRequest.IdDocumentFront))
												using (var memOut = new MemoryStream())
												{
													try
													{
														paso = 218;
														Utils.AddLog("Creando documento de Identificacion paso 3: " + reqid, pSerialNumber);

														using (var imageFactory = new ImageFactory(preserveExifData: true))
														{
															imageFactory.Load(memIn);

															if (imageFactory.Image == null)
																throw new Exception("ImageFactory.Image es null en frente");

															imageFactory.Format(new JpegFormat())
																.Resize(new Size(
																	(int)(imageFactory.Image.Width * 0.8),
																	(int)(imageFactory.Image.Height * 0.8)))
																.Save(memOut);
														}

														cicRequest.IdDocumentFront = memOut.ToArray();

														Utils.AddLog("Creando documento de Identificacion paso 4: " + reqid, pSerialNumber);
													}
													catch
													{
														break;
													}
												}
												if (cicRequest.IdDocumentFront == null)
													break;
											} while (cicRequest.IdDocumentFront.Length > 750000);
										}
										else if (string.Equals(formatoFrontIdentity, "PDF", StringComparison.OrdinalIgnoreCase))
										{
											paso = 219;
											// Primero se toma el frente que es el pdf
											cicRequest.IdentificationDocument = cicRequest.IdDocumentFront;
											cicRequest.IdDocumentFront = null;
										}
									}

									paso = 220;
									if (cicRequest.IdDocumentBack != null && cicRequest.IdDocumentBack.Length > 0)
									{
										paso = 221;
										string formatoBackIdentity = IdentifyFileType(cicRequest.IdDocumentBack);

										// Same JPEG shrink loop as the front, applied to the back
										// image.
										if (!string.IsNullOrWhiteSpace(formatoBackIdentity) && formatos.Contains(formatoBackIdentity))
										{
											do
											{
												using (var memIn = new MemoryStream(cicRequest.IdDocumentBack))
												using (var memOut = new MemoryStream())
												{
													try
													{
														paso = 222;
														Utils.AddLog("Creando documento de Identificacion paso 5: " + reqid, pSerialNumber);

														using (var imageFactory = new ImageFactory(preserveExifData: true))
														{
															Utils.AddLog("Creando documento de Identificacion paso 6: " + reqid, pSerialNumber);

															imageFactory.Load(memIn);

															if (imageFactory.Image == null)
																throw new Exception("ImageFactory.Image es null en atrás");

															imageFactory.Format(new JpegFormat())
																.Resize(new Size(
																	(int)(imageFactory.Image.Width * 0.8),
																	(int)(imageFactory.Image.Height * 0.8)))
																.Save(memOut);

															Utils.AddLog("Creando documento de Identificacion paso 7: " + reqid, pSerialNumber);

														}

														cicRequest.IdDocumentBack = memOut.ToArray();
													}
													catch
													{
														break;
													}
												}
											} while (cicRequest.IdDocumentBack != null && cicRequest.IdDocumentBack.Length > 750000);
										}
									}

									paso = 223;
									// Reached with images, or with nothing left. The HTML page
									// embeds whichever sides remain and is converted by CreatePDF,
									// which can fall back to the remote converter.
									if (cicRequest.IdentificationDocument == null)
									{
										if ((cicRequest.IdDocumentFront == null || cicRequest.IdDocumentFront.Length == 0) &&
											(cicRequest.IdDocumentBack == null || cicRequest.IdDocumentBack.Length == 0))
											throw new Exception("No hay imágenes de identificación para generar PDF");

										paso = 224;
										var idDocumentHtml = CreateDocumentoIdentificacion(cicRequest.IdDocumentFront, cicRequest.IdDocumentBack);
										if (string.IsNullOrWhiteSpace(idDocumentHtml))
											throw new Exception("IdDocumentHtml vacío");

										Utils.AddLog("Creando documento PDF de Identificacion paso 8: " + reqid, pSerialNumber);

										paso = 225;
										cicRequest.IdentificationDocument = CreatePDF(idDocumentHtml);

										if (cicRequest.IdentificationDocument == null || cicRequest.IdentificationDocument.Length == 0)
											throw new Exception("IdentificationDocument vacío");
									}
									else
									{
										paso = 226;
										// No iba en una imagen, pero sí era un PDF
										cicRequest.IdDocumentFront = null;
									}
								}
							}

							// Crear el PDF que corresponde al documento de Autorización
							paso = 227;
							// The authorization PDF is built only when the request has none.
							// CreateDeclaracionJuradaCIC fills the HTML template; a missing
							// signature ends the stage with an exception.
							if (cicRequest.AuthDocument == null)
							{
								Utils.AddLog("Creando documento de Autorización paso 1: " + reqid, pSerialNumber);

								var ceduloAuto = CEDULA_AUTORIZADO;
								var nameAuto = NOMBRE_AUTORIZADO;
								var tipoPersonaAuto = TIPO_AUTORIZADO;

								if (cicRequest.Signature != null && cicRequest.Signature.Length > 0)
								{
									Utils.AddLog("Creando documento de Identificacion paso 2: " + reqid, pSerialNumber);

									paso = 228;
									// Derives the user id from the serial number: dashes and "CPF"
									// are removed, then the first character is dropped. For
									// example, "CPF-01-2345-6789" becomes "0123456789" and then
									// "123456789". It drives the name lookup and is printed in the
									// template.
									var usuarioSolicitud = (pSerialNumber ?? string.Empty)
										.Replace("-", "")
										.Replace("CPF", "");

									if (usuarioSolicitud.Length > 1)
										usuarioSolicitud = usuarioSolicitud.Substring(1);

									paso = 229;
									string tipoIdentificacionNombre = string.Empty;

									try
									{
										tipoIdentificacionNombre = cicRequest.IdentificationTypeName() ?? string.Empty;
									}
									catch
									{
										tipoIdentificacionNombre = string.Empty;
									}

									if (cicRequest.Signature == null || cicRequest.Signature.Length == 0)
										throw new Exception("Signature null o vacía antes de CreateDeclaracionJuradaCIC");

									paso = 230;

									var authDocumentHtml = CreateDeclaracionJuradaCIC(
										ceduloAuto,
										tipoPersonaAuto,
										nameAuto,
										cicRequest.Identification ?? string.Empty,
										cicRequest.PersonName ?? string.Empty,
										tipoIdentificacionNombre,
										cicRequest.Signature,
										usuarioSolicitud
									);

									if (string.IsNullOrWhiteSpace(authDocumentHtml))
										throw new Exception("AuthDocumentHtml vacío");

									paso = 231;
									cicRequest.AuthDocument = CreatePDF(authDocumentHtml);

									if (cicRequest.AuthDocument == null || cicRequest.AuthDocument.Length == 0)
										throw new Exception("AuthDocument vacío");
								}
								else
								{
									throw new Exception("No hay firma para generar documento de autorización");
								}
							}

							paso = 232;
							// Saves the generated PDFs on the request before any upload step can
							// fail.
							await cicRequest.SaveAsync();

							paso = 233;

							if (cicRequest.AuthDocument != null && cicRequest.AuthDocument.Length > 0)
							{
								File.WriteAllBytes(rutaAutorizacion, cicRequest.AuthDocument);
								Utils.AddLog("Creando documento de Identificacion paso 3: " + reqid, pSerialNumber);
							}
							else
							{
								timer.Stop();

								cicRequest.Status = cicRequest.Processing < 10 ? 1 : 99;
								cicRequest.Resultado = $"ERR AUT: AuthDocument no generado - {timer.ElapsedMilliseconds} {pSerialNumber} {clientConfiguration.CICLONVersion}";

								await cicRequest.SaveAsync();
								return cicRequest;
							}

							paso = 234;

							if (cicRequest.IdentificationDocument != null && cicRequest.IdentificationDocument.Length > 0)
							{
								Utils.AddLog("Creando documento PDF de Identificacion paso 9: " + reqid, pSerialNumber);

								File.WriteAllBytes(rutaIdentificacion, cicRequest.IdentificationDocument);								

								Utils.AddLog("Creando documento de Identificacion paso 11: " + reqid, pSerialNumber);
							}
							else
							{
								timer.Stop();

								cicRequest.Status = cicRequest.Processing < 10 ? 1 : 99;
								cicRequest.Resultado = $"ERR AUT: IdentificationDocument no generado - {timer.ElapsedMilliseconds} {pSerialNumber} {clientConfiguration.CICLONVersion}";

								await cicRequest.SaveAsync();
								return cicRequest;
							}

							paso = 235;
							// The upload depends on input order: the first file input takes the
							// identification PDF and the second the authorization PDF. Fewer than
							// two inputs fails the request.
							var fileInputs = driver
								.FindElements(By.XPath("//input[@type='file']"))
								.ToList();

							if (fileInputs.Count >= 2)
							{
								var js = (IJavaScriptExecutor)driver;

								paso = 236;
								if (File.Exists(rutaIdentificacion))
								{
									fileInputs[0].SendKeys(rutaIdentificacion);
									// SendKeys sets the file; the input and change events are then
									// dispatched with bubbling, so page scripts listening for them
									// run.
									js.ExecuteScript("arguments[0].dispatchEvent(new Event('input', { bubbles: true }));", fileInputs[0]);
									js.ExecuteScript("arguments[0].dispatchEvent(new Event('change', { bubbles: true }));", fileInputs[0]);
								}
								else
								{
									timer.Stop();

									cicRequest.Status = cicRequest.Processing < 10 ? 1 : 99;
									cicRequest.Resultado = $"ERR AUT: No existe archivo ID para upload - {timer.ElapsedMilliseconds} {pSerialNumber} {clientConfiguration.CICLONVersion}";

									await cicRequest.SaveAsync();
									return cicRequest;
								}

								paso = 237;
								// Short pause for the page to react to the first upload; the
								// result of the wait is not used.
								WaitAnyVisible(driver, 3, By.Id("MensajeError"), By.XPath("//input[@type='file']"));

								paso = 238;
								if (File.Exists(rutaAutorizacion))
								{
									fileInputs[1].SendKeys(rutaAutorizacion);
									js.ExecuteScript("arguments[0].dispatchEvent(new Event('input', { bubbles: true }));", fileInputs[1]);
									js.ExecuteScript("arguments[0].dispatchEvent(new Event('change', { bubbles: true }));", fileInputs[1]);
								}
								else
								{
									timer.Stop();

									cicRequest.Status = cicRequest.Processing < 10 ? 1 : 99;
									cicRequest.Resultado = $"ERR AUT: No existe archivo AUT para upload - {timer.ElapsedMilliseconds} {pSerialNumber} {clientConfiguration.CICLONVersion}";

									await cicRequest.SaveAsync();
									return cicRequest;
								}

								paso = 239;

								// The site's 3 MB limit message is treated as final: Status 99,
								// whatever Processing is.
								var sizeError = TryGetVisibleText(driver, By.Id("MensajeError"), 8);
								if (!string.IsNullOrWhiteSpace(sizeError) &&
									sizeError.Contains("El archivo no debe exceder de 3 MB.", StringComparison.OrdinalIgnoreCase))
								{
									timer.Stop();
									cicRequest.Resultado = $"ERR AUT: Archivo demasiado grande - {timer.ElapsedMilliseconds} {pSerialNumber} {clientConfiguration.CICLONVersion}";
									cicRequest.Status = 99;

									await cicRequest.SaveAsync();
									return cicRequest;
								}

								// Botón guardar
								paso = 240;
								var btnGuardar = WaitClickable(driver, By.XPath("//button[span[contains(text(), 'Guardar Autorización')]]"), 10);

								if (btnGuardar != null)
								{
									paso = 241;
									// For CustomerId 999 the click is skipped and a message box is
									// shown instead; the flow then checks for confirmation as in
									// any other run.
									if (clientConfiguration.CustomerId != 999)
									{
										btnGuardar.Click();
									}
									else
									{
										MessageBox.Show("No se hizo clic en Guardar por ser cliente 999");
									}

									paso = 242;
									// After saving, a success message sets flujoPublicoAperturado
									// and an active-authorization error sets both flags. Any other
									// error, or no message at all, ends the request.
									WaitAnyVisible(driver, 10,
										By.Id("divIdMensajeExitoso"),
										By.Id("MensajeError"));

									paso = 243;
									var msgError = TryGetVisibleText(driver, By.Id("MensajeError"), 2);
									var msgExito = TryGetVisibleText(driver, By.Id("divIdMensajeExitoso"), 2);

									if (!string.IsNullOrWhiteSpace(msgExito))
									{
										flujoPublicoAperturado = true;
									}
									else if (!string.IsNullOrWhiteSpace(msgError))
									{
										if (msgError.Contains("ya tiene una autorización activa", StringComparison.OrdinalIgnoreCase))
										{
											flujoPublicoAperturado = true;
											falloPorAutorizacionActiva = true;
										}
										else
										{
											timer.Stop();

											cicRequest.Status = cicRequest.Processing < 10 ? 1 : 99;
											cicRequest.Resultado = $"ERR AUT: {SafeShort(msgError, 90)} - {timer.ElapsedMilliseconds} {pSerialNumber} {clientConfiguration.CICLONVersion}";

											await cicRequest.SaveAsync();
											return cicRequest;
										}
									}
									else
									{
										timer.Stop();

										cicRequest.Status = cicRequest.Processing < 10 ? 1 : 99;
										cicRequest.Resultado = $"ERR AUT: Sin confirmación de éxito al guardar autorización - {timer.ElapsedMilliseconds} {pSerialNumber} {clientConfiguration.CICLONVersion}";

										await cicRequest.SaveAsync();
										return cicRequest;
									}
								}
								else
								{
									timer.Stop();

									cicRequest.Status = cicRequest.Processing < 10 ? 1 : 99;
									cicRequest.Resultado = $"ERR AUT: No se encontró botón Guardar Autorización - {timer.ElapsedMilliseconds} {pSerialNumber} {clientConfiguration.CICLONVersion}";

									await cicRequest.SaveAsync();
									return cicRequest;
								}
							}
							else
							{
								timer.Stop();

								cicRequest.Status = cicRequest.Processing < 10 ? 1 : 99;
								cicRequest.Resultado = $"ERR AUT: No se encontraron los campos de carga de archivos - {timer.ElapsedMilliseconds} {pSerialNumber} {clientConfiguration.CICLONVersion}";

								await cicRequest.SaveAsync();
								return cicRequest;
							}

							// Limpiar temporales
							rutaAutorizacion = null;  // Limpieza de temporales
							rutaIdentificacion = null;  // Limpieza de temporales
						}

						if (!flujoPublicoAperturado && !falloPorAutorizacionActiva)
						{
							timer.Stop();

							cicRequest.Status = cicRequest.Processing < 10 ? 1 : 99;
							cicRequest.Resultado = $"ERR AUT: La autorización no quedó confirmada - {timer.ElapsedMilliseconds} {pSerialNumber} {clientConfiguration.CICLONVersion}";

							await cicRequest.SaveAsync();
							return cicRequest;
						}
					}
					catch (Exception te)
					{
						var exAut = te;
						String excMName = exAut.GetType().Name;

						// The catch builds a compact diagnostic from the exception type, message
						// and inner exception, each cut or padded by SafeShort. For example, a
						// plain Exception fills the 12-character type field with "Exception___".
						String innerExName = exAut.InnerException?.GetType().Name ?? string.Empty;
						String innerMessage = exAut.InnerException?.Message ?? string.Empty;

						cicRequest.Status = cicRequest.Processing < 10 ? 1 : 99;
						cicRequest.Resultado = $"ERR s{paso} {SafeShort(excMName, 12)} {SafeShort(exAut.Message, 80)} {SafeShort(innerExName, 16)} {SafeShort(innerMessage, 60)} - {timer.ElapsedMilliseconds} {pSerialNumber} {clientConfiguration.CICLONVersion}";
						await cicRequest.SaveAsync();

						return cicRequest;
					}
				}

				if (cicRequest.JobType == 3 ||
					cicRequest.JobType == 4 ||
					cicRequest.JobType == 6 ||
					cicRequest.JobType == 7)
				{
					driver.Navigate().GoToUrl("https://cic.sugef.fi.cr/cic_externo/InformacionCrediticia/GenerarReporte");
				}

				driver.Navigate().GoToUrl("https://cic.sugef.fi.cr/cic_externo/InformacionCrediticia/GenerarReporte");

				// All three report controls must be visible within 12 seconds. Otherwise Status
				// goes back to 1 unconditionally, unlike most failures, which depend on
				// Processing.
				bool formularioReporteDisponible = WaitAllVisible(driver, 12,
					By.Id("TiposPersona"),
					By.Id("Identificacion"),
					By.Id("btn_Generar"));

				if (!formularioReporteDisponible)
				{
					timer.Stop();

					cicRequest.Status = 1;
					cicRequest.Resultado = $"Reintentando - formulario no disponible - {timer.ElapsedMilliseconds} {pSerialNumber} {clientConfiguration.CICLONVersion}";

					await cicRequest.SaveAsync();
					return cicRequest;
				}

				try
				{
					string tipoPersonaReporte = string.Empty;

					try
					{
						tipoPersonaReporte = ((int)cicRequest.IdentificationType).ToString();
					}
					catch
					{
						tipoPersonaReporte = string.Empty;
					}

					if (!string.IsNullOrWhiteSpace(tipoPersonaReporte))
					{
						// TrySelectByValueRobust waits until the list holds more than one option
						// before selecting, and makes four attempts of up to 10 seconds each.
						if (!TrySelectByValueRobust(driver, By.Id("TiposPersona"), tipoPersonaReporte, 10, 4))
						{
							timer.Stop();

							cicRequest.Status = cicRequest.Processing < 10 ? 1 : 99;
							cicRequest.Resultado = $"ERR REP: No fue posible seleccionar TiposPersona={tipoPersonaReporte} - {timer.ElapsedMilliseconds} {pSerialNumber} {clientConfiguration.CICLONVersion}";

							await cicRequest.SaveAsync();
							return cicRequest;
						}
					}
				}
				catch (Exception selectEx)
				{
					timer.Stop();

					cicRequest.Status = cicRequest.Processing < 10 ? 1 : 99;
					cicRequest.Resultado = $"ERR REP: Falló selección TiposPersona - {SafeShort(selectEx.Message, 90)} - {timer.ElapsedMilliseconds} {pSerialNumber} {clientConfiguration.CICLONVersion}";

					await cicRequest.SaveAsync();
					return cicRequest;
				}

				// Entering the identification is best effort: a missing field or an error is
				// ignored here and only shows up if the report fails.
				try
				{
					var txtIdentificacion = WaitVisible(driver, By.Id("Identificacion"), 5);
					if (txtIdentificacion != null)
					{
						txtIdentificacion.Clear();
						if (!string.IsNullOrWhiteSpace(cicRequest.Identification))
							txtIdentificacion.SendKeys(cicRequest.Identification);
					}
				}
				catch
				{
				}

				try
				{
					paso = 320;

					string tipoReporteValue = "";

					// Report type by job: JobType 3, and JobType 7 when CustomerId is 999, use
					// "3"; JobTypes 4, 6 and other 7 runs use "2". Any other job type keeps the
					// site's default selection.
					if (cicRequest.JobType == 3 || (clientConfiguration.CustomerId == 999 && cicRequest.JobType == 7)) // 7 AutorizacionCIC+Rev es para pruebas el 999 y así el ciclon hace la revocatoria para seguir en producción con otros 2
					{
						tipoReporteValue = "3";
					}
					else if (cicRequest.JobType == 4 || cicRequest.JobType == 7) // 7 es para pruebas el 999 y así el ciclon hace la revocatoria para seguir en producción con otro 2
					{
						tipoReporteValue = "2";
					}
					else if (cicRequest.JobType == 6) // 6 es proceso masivo que solo el "Publico Comp"  o "Privado Comp"
					{
						tipoReporteValue = "2";
					}

					if (!string.IsNullOrWhiteSpace(tipoReporteValue))
					{
						paso = 321;
						if (!TrySelectByValueRobust(driver, By.Id("TiposReporte"), tipoReporteValue, 10, 4))
						{
							timer.Stop();

							cicRequest.Status = cicRequest.Processing < 10 ? 1 : 99;
							cicRequest.Resultado = $"ERR REP: No fue posible seleccionar TiposReporte={tipoReporteValue} - {timer.ElapsedMilliseconds} {pSerialNumber} {clientConfiguration.CICLONVersion}";

							await cicRequest.SaveAsync();
							return cicRequest;
						}
					}
				}
				catch (Exception selectEx)
				{
					timer.Stop();

					cicRequest.Status = cicRequest.Processing < 10 ? 1 : 99;
					cicRequest.Resultado = $"ERR REP s{paso}: {SafeShort(selectEx.Message, 90)} - {timer.ElapsedMilliseconds} {pSerialNumber} {clientConfiguration.CICLONVersion}";

					await cicRequest.SaveAsync();
					return cicRequest;
				}

				int intentoReporte = 0;

				// Three attempts at pressing Generar. The finally block increments the counter on
				// every path, including continue, so a missing button still uses up an attempt. A
				// visible contenido element ends the loop; otherwise the site's messages decide
				// the outcome.
				while (intentoReporte < 3)
				{
					try
					{
						paso = 301;

						var btnGenerar = WaitClickable(driver, By.Id("btn_Generar"), 5);
						if (btnGenerar == null)
							continue;

						paso = 302;
						btnGenerar.Click();

						paso = 303;
						bool respuestaVisible = WaitAnyVisible(driver, 10,
							By.Id("MensajeError"),
							By.ClassName("contenido"),
							By.Id("divIdMensajeExitoso"));

						// Only the third attempt (intentoReporte 2) turns a silent page into a
						// failure; earlier attempts retry.
						if (!respuestaVisible && intentoReporte == 2)
						{
							timer.Stop();

							cicRequest.Status = cicRequest.Processing < 10 ? 1 : 99;
							cicRequest.Resultado = $"ERR REP: Sin respuesta al generar reporte - {timer.ElapsedMilliseconds} {pSerialNumber} {clientConfiguration.CICLONVersion}";

							await cicRequest.SaveAsync();
							return cicRequest;
						}

						if (!respuestaVisible)
							continue;

						paso = 304;
						// A visible report body takes priority over any message. It ends the loop,
						// and the content is read again below with a longer wait.
						var resultado = WaitVisible(driver, By.ClassName("contenido"), 2);
						if (resultado != null)
							break;

						paso = 305;

						var msgError = TryGetVisibleText(driver, By.Id("MensajeError"), 2);
						var msgExito = TryGetVisibleText(driver, By.Id("divIdMensajeExitoso"), 2);

						// When both are shown, the error message is used instead of the success
						// message.
						string msgFinal = !string.IsNullOrWhiteSpace(msgError) ? msgError : msgExito;

						if (string.IsNullOrWhiteSpace(msgFinal))
						{
							if (intentoReporte == 2)
							{
								timer.Stop();

								cicRequest.Status = cicRequest.Processing < 10 ? 1 : 99;
								cicRequest.Resultado = $"ERR REP: No hubo reporte ni mensaje del sitio - {timer.ElapsedMilliseconds} {pSerialNumber} {clientConfiguration.CICLONVersion}";

								await cicRequest.SaveAsync();
								return cicRequest;
							}
						}
						else if (!string.IsNullOrWhiteSpace(msgFinal) &&
							msgFinal.Contains("no ha autorizado", StringComparison.OrdinalIgnoreCase))
						{
							// For the bulk job (JobType 6), a missing authorization falls back to
							// report type "3" with one more press of Generar. Other job types fail
							// with Status 99.
							if (cicRequest.JobType == 6)
							{
								paso = 306;
								var selectReporteDetalle = WaitVisible(driver, By.Id("TiposReporte"), 5);
								if (selectReporteDetalle == null)
								{
									timer.Stop();

									cicRequest.Status = cicRequest.Processing < 10 ? 1 : 99;
									cicRequest.Resultado = $"ERR REP: No se encontró TiposReporte para fallback público - {timer.ElapsedMilliseconds} {pSerialNumber} {clientConfiguration.CICLONVersion}";

									await cicRequest.SaveAsync();
									return cicRequest;
								}

								// Runs once: after switching to "3" and generating again, anything
								// other than a report body ends the request.
								new SelectElement(selectReporteDetalle).SelectByValue("3");

								paso = 307;
								btnGenerar = WaitClickable(driver, By.Id("btn_Generar"), 5);
								if (btnGenerar == null)
								{
									timer.Stop();

									cicRequest.Status = cicRequest.Processing < 10 ? 1 : 99;
									cicRequest.Resultado = $"ERR REP: No se encontró btn_Generar para fallback público - {timer.ElapsedMilliseconds} {pSerialNumber} {clientConfiguration.CICLONVersion}";

									await cicRequest.SaveAsync();
									return cicRequest;
								}

								btnGenerar.Click();

								paso = 308;
								bool fallbackListo = WaitAnyVisible(driver, 10,
									By.Id("MensajeError"),
									By.ClassName("contenido"),
									By.Id("divIdMensajeExitoso"));

								if (!fallbackListo)
								{
									timer.Stop();

									cicRequest.Status = cicRequest.Processing < 10 ? 1 : 99;
									cicRequest.Resultado = $"ERR REP: Sin respuesta en fallback público - {timer.ElapsedMilliseconds} {pSerialNumber} {clientConfiguration.CICLONVersion}";

									await cicRequest.SaveAsync();
									return cicRequest;
								}

								var contenidoFallback = WaitVisible(driver, By.ClassName("contenido"), 2);
								if (contenidoFallback != null)
									break;

								// The success text is used only when the error lookup returns
								// null; TryGetVisibleText returns null on timeout or blank text.
								var msgFallback =
									TryGetVisibleText(driver, By.Id("MensajeError"), 2) ??
									TryGetVisibleText(driver, By.Id("divIdMensajeExitoso"), 2);

								timer.Stop();

								cicRequest.Status = cicRequest.Processing < 10 ? 1 : 99;
								cicRequest.Resultado = $"ERR REP FB: {SafeShort(msgFallback, 90)} - {timer.ElapsedMilliseconds} {pSerialNumber} {clientConfiguration.CICLONVersion}";

								await cicRequest.SaveAsync();
								return cicRequest;
							}
							else
							{
								timer.Stop();

								cicRequest.Resultado = $"ERR: No Autorizado - {timer.ElapsedMilliseconds} {pSerialNumber} {clientConfiguration.CICLONVersion}";
								cicRequest.Status = 99;

								await cicRequest.SaveAsync();
								return cicRequest;
							}
						}
						else if (!string.IsNullOrWhiteSpace(msgFinal) &&
								 msgFinal.Contains("no existe en el padrón", StringComparison.OrdinalIgnoreCase))
						{
							timer.Stop();

							cicRequest.Resultado = $"ERR: No Existe en Padrón - {timer.ElapsedMilliseconds} {pSerialNumber} {clientConfiguration.CICLONVersion}";
							cicRequest.Status = 99;

							await cicRequest.SaveAsync();
							return cicRequest;
						}
						else if (!string.IsNullOrWhiteSpace(msgFinal) &&
								 msgFinal.Contains("Se excedió la cuota de llamadas al API", StringComparison.OrdinalIgnoreCase))
						{
							// Quota exceeded: the request goes back to Status 1 and is saved, then
							// the method waits for the number of seconds given in the message and
							// returns null. For example, a message ending "... dentro de 120
							// segundos." leaves "120" after both Replace calls, giving a wait of
							// 120000 ms. A message of any other shape fails int.Parse and returns
							// without waiting.
							timer.Stop();

							cicRequest.Resultado = $"ERR: SUGEF indica: - {msgFinal} - {timer.ElapsedMilliseconds} {pSerialNumber} {clientConfiguration.CICLONVersion}";
							cicRequest.Status = 1;

							await cicRequest.SaveAsync();

							try
							{
								await Task.Delay(int.Parse(msgFinal.Replace("Se excedió la cuota de llamadas al API. El máximo permitido es 1000 en 1h. Por favor inténtelo de nuevo dentro de ", "").Replace(" segundos.", "").Trim()) * 1000);
							}
							catch
							{
							}

							return null;
						}
						else
						{
							timer.Stop();

							cicRequest.Resultado = $"ERR REP: {SafeShort(msgFinal, 90)} - {timer.ElapsedMilliseconds} {pSerialNumber} {clientConfiguration.CICLONVersion}";
							cicRequest.Status = 99;

							await cicRequest.SaveAsync();
							return cicRequest;
						}
					}
					catch (Exception reporteEx)
					{
						// Exceptions on the first two attempts are swallowed and the loop retries;
						// on the third, they fail the request with the step number.
						if (intentoReporte == 2)
						{
							timer.Stop();

							cicRequest.Status = cicRequest.Processing < 10 ? 1 : 99;
							cicRequest.Resultado = $"ERR REP s{paso}: {SafeShort(reporteEx.Message, 90)} - {timer.ElapsedMilliseconds} {pSerialNumber} {clientConfiguration.CICLONVersion}";

							await cicRequest.SaveAsync();
							return cicRequest;
						}
					}
					finally
					{
						intentoReporte++;
					}
				}

				// Waits up to 45 seconds for the report content and stores its outer HTML as
				// reporte-{Identification}.html. It then tries to write a PDF copy, ignoring
				// errors, passes the HTML to the Reporte constructor with ParsingMethod.CIC, and
				// marks the request Status 5.
				try
				{
					var contenido = WaitVisible(driver, By.ClassName("contenido"), 45);
					if (contenido == null)
						throw new Exception("No se encontró el contenido del reporte");

					var reporteHtml = contenido.GetAttribute("outerHTML");

					// Passes the fragment through HtmlAgilityPack, so the stored and parsed HTML
					// is that library's serialization of the element.
					HtmlAgilityPack.HtmlDocument htmlDocument = new HtmlAgilityPack.HtmlDocument();
					htmlDocument.LoadHtml(reporteHtml);
					var htmlDocumentNode = htmlDocument.DocumentNode;

					var htmlReport = htmlDocumentNode.OuterHtml;

					File.WriteAllText(
						RutaEnAlmacenamiento(
							"reporte-" + cicRequest.Identification + ".html"
						),
						htmlReport,
						Encoding.UTF8
					);

					try
					{
						var reportePDF = CreatePDF(htmlReport);
						if (reportePDF != null)
							File.WriteAllBytes(RutaEnAlmacenamiento($"{cicRequest.Identification}-reporte.pdf"), reportePDF);
					}
					catch
					{
					}

					var iprov = new Reporte(htmlReport, pSerialNumber, (double)CustomerId, null, ParsingMethod.CIC, reqid);

					timer.Stop();

					cicRequest.Status = 5;
					cicRequest.Resultado = $"Exitoso - {timer.ElapsedMilliseconds} {pSerialNumber} {clientConfiguration.CICLONVersion}";

					await cicRequest.SaveAsync();
					return cicRequest;
				}
				catch
				{
					timer.Stop();

					var msgContenido =
						TryGetVisibleText(driver, By.Id("MensajeError"), 2) ??
						TryGetVisibleText(driver, By.Id("divIdMensajeExitoso"), 2);

					cicRequest.Status = cicRequest.Processing < 10 ? 1 : 99;

					if (!string.IsNullOrWhiteSpace(msgContenido))
						cicRequest.Resultado = $"ERR PARSE: {SafeShort(msgContenido, 90)} - {timer.ElapsedMilliseconds} {pSerialNumber} {clientConfiguration.CICLONVersion}";
					else
						cicRequest.Resultado = $"Reintentando - contenido no encontrado - {timer.ElapsedMilliseconds} {pSerialNumber} {clientConfiguration.CICLONVersion}";

					await cicRequest.SaveAsync();
					return cicRequest;
				}

				s++;
			}

			return cicRequest;
		}

		/// <summary>
		/// Builds a path under RutaReporteAlmacenamiento, or the working directory when that is
		/// empty, and rejects names that resolve outside it. For example, a name with enough "..\"
		/// to climb above the folder throws InvalidOperationException. The return value is the
		/// plain combination, which may be relative, not the resolved full path.
		/// </summary>
		private static string RutaEnAlmacenamiento(string nombreArchivo)
		{
			string baseDir = clientConfiguration.RutaReporteAlmacenamiento ?? string.Empty;
			string ruta = Path.Combine(baseDir, nombreArchivo ?? string.Empty);

			string baseFull = Path.GetFullPath(string.IsNullOrEmpty(baseDir) ? "." : baseDir);
			string prefijo = baseFull.EndsWith(Path.DirectorySeparatorChar.ToString()) ? baseFull : baseFull + Path.DirectorySeparatorChar;
			string rutaFull = Path.GetFullPath(Path.Combine(baseFull, nombreArchivo ?? string.Empty));

			if (!rutaFull.StartsWith(prefijo, StringComparison.OrdinalIgnoreCase))
				throw new InvalidOperationException("Nombre de archivo fuera de la carpeta de almacenamiento: " + nombreArchivo);

			return ruta;
		}

		/// <summary>
		/// Polls until the element exists and is displayed. Lookup errors count as not ready, and a
		/// timeout returns null instead of throwing.
		/// </summary>
		private static IWebElement WaitVisible(IWebDriver driver, By by, int seconds)
		{
			try
			{
				var wait = new WebDriverWait(driver, TimeSpan.FromSeconds(seconds));
				return wait.Until(d =>
				{
					try
					{
						var el = d.FindElement(by);
						return el.Displayed ? el : null;
					}
					catch
					{
						return null;
					}
				});
			}
			catch
			{
				return null;
			}
		}

		/// <summary>
		/// Same as WaitVisible, but the element must also be Enabled, so a disabled button is not
		/// returned.
		/// </summary>
		private static IWebElement WaitClickable(IWebDriver driver, By by, int seconds)
		{
			try
			{
				var wait = new WebDriverWait(driver, TimeSpan.FromSeconds(seconds));
				return wait.Until(d =>
				{
					try
					{
						var el = d.FindElement(by);
						return (el.Displayed && el.Enabled) ? el : null;
					}
					catch
					{
						return null;
					}
				});
			}
			catch
			{
				return null;
			}
		}

		/// <summary>
		/// True only when every locator finds a displayed element in the same poll; false on
		/// timeout.
		/// </summary>
		private static bool WaitAllVisible(IWebDriver driver, int seconds, params By[] bys)
		{
			try
			{
				var wait = new WebDriverWait(driver, TimeSpan.FromSeconds(seconds));
				return wait.Until(d =>
				{
					foreach (var by in bys)
					{
						try
						{
							var el = d.FindElement(by);
							if (!el.Displayed)
								return false;
						}
						catch
						{
							return false;
						}
					}
					return true;
				});
			}
			catch
			{
				return false;
			}
		}

		/// <summary>
		/// True as soon as any element matched by any locator is displayed. FindElements returns
		/// empty matches without throwing, and elements that throw on Displayed count as hidden.
		/// </summary>
		private static bool WaitAnyVisible(IWebDriver driver, int seconds, params By[] bys)
		{
			try
			{
				var wait = new WebDriverWait(driver, TimeSpan.FromSeconds(seconds));
				return wait.Until(d =>
				{
					foreach (var by in bys)
					{
						try
						{
							var items = d.FindElements(by);
							if (items.Any(e =>
							{
								try { return e.Displayed; }
								catch { return false; }
							}))
							{
								return true;
							}
						}
						catch
						{
						}
					}
					return false;
				});
			}
			catch
			{
				return false;
			}
		}

		/// <summary>
		/// Wraps WebDriverWait so that a timeout, or an exception thrown by the condition, becomes
		/// false.
		/// </summary>
		private static bool WaitUntilTrue(IWebDriver driver, Func<IWebDriver, bool> condition, int seconds)
		{
			try
			{
				var wait = new WebDriverWait(driver, TimeSpan.FromSeconds(seconds));
				return wait.Until(condition);
			}
			catch
			{
				return false;
			}
		}
		
		/// <summary>
		/// Returns the trimmed text of the first displayed element with non-blank text, or null on
		/// timeout. Callers can test the result with IsNullOrWhiteSpace or chain lookups with ??.
		/// </summary>
		private static string TryGetVisibleText(IWebDriver driver, By by, int seconds)
		{
			try
			{
				var wait = new WebDriverWait(driver, TimeSpan.FromSeconds(seconds));
				var value = wait.Until(d =>
				{
					try
					{
						var el = d.FindElements(by).FirstOrDefault(x =>
						{
							try
							{
								return x.Displayed && !string.IsNullOrWhiteSpace(x.Text);
							}
							catch
							{
								return false;
							}
						});

						return el?.Text;
					}
					catch
					{
						return null;
					}
				});

				return string.IsNullOrWhiteSpace(value) ? null : value.Trim();
			}
			catch
			{
				return null;
			}
		}

		/// <summary>
		/// Forces a value to exactly len characters for result texts: longer text is cut, and
		/// shorter or null text is padded with underscores. For example, SafeShort("Timeout", 10)
		/// gives "Timeout___" and SafeShort(null, 3) gives "___".
		/// </summary>
		private static string SafeShort(string text, int len)
		{
			if (text == null)
				text = string.Empty;

			var pad = text + new string('_', len);
			return text.Length >= len ? text.Substring(0, len) : pad.Substring(0, len);
		}
		
		/// <summary>
		/// Each attempt waits up to timeoutSeconds for an enabled select with more than one option.
		/// It then selects the value, fires change and input events, and waits until the selected
		/// option reports that value, compared case-insensitively. Any exception, including a
		/// missing value, just moves on to the next attempt; false after all attempts.
		/// </summary>
		private static bool TrySelectByValueRobust(IWebDriver driver, By by, string value, int timeoutSeconds = 10, int retries = 3)
		{
			for (int i = 1; i <= retries; i++)
			{
				try
				{
					var wait = new WebDriverWait(driver, TimeSpan.FromSeconds(timeoutSeconds));

					var element = wait.Until(d =>
					{
						try
						{
							var el = d.FindElement(by);

							if (!el.Displayed || !el.Enabled)
								return null;

							var select = new SelectElement(el);

							// Importante: esperar que ya no esté en "Cargando..."
							return select.Options.Count > 1 ? el : null;
						}
						catch
						{
							return null;
						}
					});

					var reportSelect = new SelectElement(element);
					reportSelect.SelectByValue(value);

					// Disparar eventos por si el JS quedó "filtrado"
					try
					{
						var js = (IJavaScriptExecutor)driver;
						js.ExecuteScript("arguments[0].dispatchEvent(new Event('change', { bubbles: true }));", element);
						js.ExecuteScript("arguments[0].dispatchEvent(new Event('input', { bubbles: true }));", element);
					}
					catch
					{
					}

					bool quedo = wait.Until(d =>
					{
						try
						{
							var sel = new SelectElement(d.FindElement(by));
							var current = sel.SelectedOption;
							return current != null && string.Equals(current.GetAttribute("value"), value, StringComparison.OrdinalIgnoreCase);
						}
						catch
						{
							return false;
						}
					});

					if (quedo)
						return true;
				}
				catch
				{
				}
			}

			return false;
		}

		/// <summary>
		/// Synchronous path that gets reports from CiCSUGEF.ObtenerReporte instead of driving the
		/// browser. The request comes from DataAccess and its Identification is trimmed. Bulk jobs
		/// try report type "2" and, on any message other than "Éxito", type "3"; private reports
		/// use "2" and public ones "3". Success sets Status 5 and failure 6, with the elapsed
		/// seconds in Resultado. Errors are logged and rethrown wrapped.
		/// </summary>
		public static void ProcessFinalizarCIC(string reqid, X509Certificate2 pCert, string pPinValue, string pSerialNumber, string solver)
		{
			try
			{
				DataAccess dt = new DataAccess();
				var requestsCiCOC = dt.GetCICRequestAsync(reqid).Result;

				// Controla espacios
				requestsCiCOC.Identification = requestsCiCOC.Identification.Trim();

				if ((requestsCiCOC.JobType).CompareTo((int)Utils.JobType.ProcesamientoMasivoCIC) == 0)//SUGEF20
				{
					// Iniciar cronómetro
					var timer = new Stopwatch();
					timer.Start();
					// Generar el reporte
					var cliente = new CiCSUGEF();

					var resultado = cliente.ObtenerReporte(pCert, pSerialNumber, solver, requestsCiCOC.Identification, requestsCiCOC.IdentificationType.ToString(), "2", ConfigurationClient.Instance.CustomerId, requestsCiCOC.RequestID.ToString());
					timer.Stop();
					// Obtener el tiempo transcurrido
					TimeSpan timeTaken = timer.Elapsed;
					if (resultado.Mensaje == "Éxito")
					{

						requestsCiCOC.Resultado = "Reporte Exitoso - AUT (" + timeTaken.Seconds + "s)";
						requestsCiCOC.Status = 5;
					}
					else
					{
						// Start resumes the same stopwatch, so the PUB time includes the first
						// attempt. Seconds is the seconds component of the TimeSpan, not its
						// total.
						timer.Start();
						resultado = cliente.ObtenerReporte(pCert, pSerialNumber, solver, requestsCiCOC.Identification, requestsCiCOC.IdentificationType.ToString(), "3", ConfigurationClient.Instance.CustomerId, requestsCiCOC.RequestID.ToString());
						timer.Stop();
						// Obtener el tiempo transcurrido
						timeTaken = timer.Elapsed;

						if (resultado.Mensaje == "Éxito")
						{
							requestsCiCOC.Resultado = "Reporte Exitoso - PUB (" + timeTaken.Seconds + "s)";
							requestsCiCOC.Status = 5;
						}
						else
						{
							requestsCiCOC.Resultado = "Reporte Fallido: " + resultado.Mensaje + " (" + timeTaken.Seconds + "s)";
							requestsCiCOC.Status = 6;
						}
					}
					// Actualiza status y resultado
					requestsCiCOC.SaveAsync().GetAwaiter().GetResult();
				}

				if ((requestsCiCOC.JobType).CompareTo((int)Utils.JobType.ReportePrivadoCIC) == 0)
                {
                    // Iniciar cronómetro
                    var timer = new Stopwatch();
                    timer.Start();
                    // Generar el reporte
                    var cliente = new CiCSUGEF();

					var resultado = cliente.ObtenerReporte(pCert, pSerialNumber, solver, requestsCiCOC.Identification, requestsCiCOC.IdentificationType.ToString(), "2", ConfigurationClient.Instance.CustomerId, requestsCiCOC.RequestID.ToString());
                    timer.Stop();
                    // Obtener el tiempo transcurrido
                    TimeSpan timeTaken = timer.Elapsed;

                    if (resultado.Mensaje == "Éxito")
                    {
                        requestsCiCOC.Resultado = "Reporte Exitoso - AUT (" + timeTaken.Seconds + "s)";
                        requestsCiCOC.Status = 5;
                    }
                    else
                    {
                        requestsCiCOC.Resultado = "Reporte Fallido: " + resultado.Mensaje + " (" + timeTaken.Seconds + "s)";
                        requestsCiCOC.Status = 6;
                    }
                    // Actualiza status y resultado
                    requestsCiCOC.SaveAsync().GetAwaiter().GetResult();
                }

                if ((requestsCiCOC.JobType).CompareTo((int)Utils.JobType.ReportePublicoCIC) == 0)//SUGEF20
                {
                    // Iniciar cronómetro
                    var timer = new Stopwatch();
                    timer.Start();
                    // Generar el reporte
                    var cliente = new CiCSUGEF();

					var resultado = cliente.ObtenerReporte(pCert, pSerialNumber, solver, requestsCiCOC.Identification, requestsCiCOC.IdentificationType.ToString(), "3", ConfigurationClient.Instance.CustomerId, requestsCiCOC.RequestID.ToString());
                    timer.Stop();
                    // Obtener el tiempo transcurrido
                    TimeSpan timeTaken = timer.Elapsed;

                    if (resultado.Mensaje == "Éxito")
                    {
                        requestsCiCOC.Resultado = "Reporte Exitoso - PUB (" + timeTaken.Seconds + "s)";
                        requestsCiCOC.Status = 5;
                    }
                    else
                    {
                        requestsCiCOC.Resultado = "Reporte Fallido: " + resultado.Mensaje + " (" + timeTaken.Seconds + "s)";
                        requestsCiCOC.Status = 6;
                    }
                    // Actualiza status y resultado
                    requestsCiCOC.SaveAsync().GetAwaiter().GetResult();
                }
            }
            catch (Exception ex)
            {
                AddLog("Error ProcessFinalizarCIC - Utils. " + ex.Message, "Debug");
                throw new Exception("Error ProcessFinalizarCIC - Utils.", ex);
            }
        }

		//---------------------------- Generales --------------------------/ 

		/// <summary>
		/// Obtiene el serial number del subject del certificado
		/// </summary>
		public static string GetSerialNumberFromCert(X509Certificate2 cert)
        {
            // Takes the seventh comma-separated part of the subject and strips "SERIALNUMBER=". A
            // subject with fewer than seven parts throws inside the try, and the certificate's own
            // SerialNumber is returned instead. The result depends on the attribute order in the
            // subject.
            var arreglo = cert.Subject.Split(',');

            try
            {
                return arreglo[6].Replace("SERIALNUMBER=","");
            }
            catch
            {
                return cert.SerialNumber;
            }
        }

        /// <summary>
        /// Posts the model as JSON to the ProcessReport endpoint under EndPointRoot, blocking on
        /// .Result. The Data member of the ResponseModel is serialized again and read as a Reporte,
        /// registered through GestionarBD_Externa and returned. Non-OK responses and all other
        /// errors are rethrown as a plain Exception that carries only the message.
        /// </summary>
        public static Reporte ParseDocumentApi(ReportModel model)
		{
            ResponseModel response = new ResponseModel();
            try
            {
                using (var httpClient = new HttpClient())
                {
                    StringContent stringContent = new StringContent(JsonConvert.SerializeObject(model), System.Text.Encoding.UTF8, "application/json");
                    ServicePointManager.SecurityProtocol = SecurityProtocolType.Tls12 | SecurityProtocolType.Tls11;
                    HttpResponseMessage request = httpClient.PostAsync(clientConfiguration.EndPointRoot + "/api/report/ProcessReport", stringContent).Result;

                    if (request.StatusCode == System.Net.HttpStatusCode.OK && request.IsSuccessStatusCode != false && request.Content != null)
                    {
                        var result = JsonConvert.DeserializeObject<Reporte>(JsonConvert.SerializeObject(JsonConvert.DeserializeObject<ResponseModel>(request.Content.ReadAsStringAsync().Result).Data));

                        // Registrar
                        result.GestionarBD_Externa();

                        return result;
                    }
                    else
                    {
                        throw new Exception("Error - Parse Report Ciclon");
                    }
                }
            }
            catch (Exception ex)
            {
                throw new Exception(ex.Message);
            }
        }
        

		/// <summary>
		/// Kills every process named chromedriver on the machine, not only the ones started here;
		/// an error ends the loop silently.
		/// </summary>
		public static void ResetProcesosSelenium()
        {
			clientConfiguration = ConfigurationClient.Instance;
			try
			{
				Process[] proceso = Process.GetProcesses().Where(p => p.ProcessName == "chromedriver").ToArray();
				foreach (var item in proceso)
				{
					if (!String.IsNullOrEmpty(item.ProcessName))
					{
                        Utils.AddLog("Firmador finalizado", "Debug");
						item.Kill();
                        Utils.AddLog("Iniciando firmador", "Debug");
                    }
				}
			}
			catch (Exception e)
			{
                var ex = e.InnerException;
			}
		}

		/// <summary>
		/// Kills the signer processes found by name, starts the executable from RutaFirmador and
		/// waits 5 seconds. It then returns the result of IsFirmadorRunning, which can start the
		/// executable again if it is still not found. Errors are swallowed, so the final check
		/// always runs.
		/// </summary>
		public static bool ResetFirmador()
		{
			clientConfiguration = ConfigurationClient.Instance;
            var firmadorName = "Firmador EVVELIN.exe";

			try
			{
				Utils.AddLog("Se solicitó reset de Firmador", "Debug");

				Process[] proceso = Process.GetProcesses().Where(p => p.ProcessName == "Firmador EVVELIN").ToArray();

				foreach (var item in proceso)
				{
					if (!String.IsNullOrEmpty(item.ProcessName))
					{
                        Utils.AddLog("Firmador finalizado", "Debug");
						item.Kill();
                        Utils.AddLog("Iniciando firmador", "Debug");
                    }
				}

                Process.Start(Path.Combine(clientConfiguration.RutaFirmador, firmadorName));

                Thread.Sleep(5000);
			}
			catch (Exception e)
			{
                var ex = e.InnerException;
			}
			return IsFirmadorRunning();
		}

		/// <summary>
		/// Valida que el proceso se Firmador esté Activo
		/// </summary>
		public static Boolean IsFirmadorRunning()
		{
			clientConfiguration = ConfigurationClient.Instance;

			// Up to five passes, each looking for a process whose executable path, upper-cased,
			// equals RutaFirmador plus the file name. When none matches, the executable is started
			// and the start itself counts as success, without checking again. A failed start is
			// logged and another pass begins. Errors while reading MainModule are swallowed and
			// leave that pass unsuccessful.
			int intentos = 0;
			bool success = false;
            var firmadorName = "Firmador EVVELIN.exe";

			do
			{
				try
				{
					intentos++;
					Process[] proceso = Process.GetProcesses().Where(p => p.ProcessName == "Firmador EVVELIN").ToArray();

					foreach (var item in proceso)
					{
						if (!String.IsNullOrEmpty(item.ProcessName))
						{
							//Busca el firmador y verifica que esté iniciado
							if ((Path.Combine(clientConfiguration.RutaFirmador, firmadorName).ToUpper()) == item.MainModule.FileName.ToUpper())
							{
								success = true;
								break;
							}
						}
					}
				}
				catch (Exception e)
				{
                    var ex = e.InnerException;
				}
				// Si no lo encuentra lo inicia para el siguiente proceso
				if (!success)
				{
					try
					{
						Process.Start(Path.Combine(clientConfiguration.RutaFirmador, firmadorName));
						success = true;
					}
					catch (Exception es)
					{
                        Utils.AddLog("Problemas con la aplicación del firmador: "+es.Message, "");
						success = false;
						continue;
					}
					break;
				}
			} while (intentos <= 4 && success == false);

            Utils.AddLog("Firmador encontrado", "Debug");
            return success;
		}
		
		/// <summary>
		/// Classifies data by its leading bytes, read as uppercase hex, against the standard JPEG,
		/// PNG, GIF and PDF signatures. Unmatched or too-short input, including an empty array,
		/// returns "Unknown".
		/// </summary>
		private static String IdentifyFileType(byte[] fileData)
		{
			byte[] headerBytes = new byte[Math.Min(8, fileData.Length)];
			Array.Copy(fileData, headerBytes, headerBytes.Length);

			string header = BitConverter.ToString(headerBytes).Replace("-", ""); // Convert bytes to hex string

			if (header.StartsWith("FFD8FF")) //image/jpeg
				return "JPEG";
			else if (header.StartsWith("89504E47")) //image/png
				return "PNG";
			else if (header.StartsWith("47494638")) //image/gif
				return "GIF";
			else if (header.StartsWith("25504446")) // PDF magic number: '%PDF'
				return "PDF";
			else
				return "Unknown";
		}

		//-------------------- Funcionalidades HTML y PDFs

		public static string CreateDocumentoIdentificacion(
			byte[] idFrente, byte[] idReverso)
		{
			// Documento de identificación
			if (idFrente != null || idReverso != null)
			{
				// Builds a single HTML page with today's date and each non-null side as a base64
				// JPEG data URI, 400 px high. With both sides null, an empty string is returned,
				// which the caller treats as an error.
				StringBuilder htmlCtrDeclJurada = new StringBuilder();

				htmlCtrDeclJurada.Append("<html><body>");
				htmlCtrDeclJurada.Append(DateTime.Now.ToString("dd/MM/yyyy"));
				htmlCtrDeclJurada.Append(@"<div class=""card-body"" style=""margin-top:100px;margin-bottom:100px;margin-right:150px;margin-left:80px;"">");
				if (idFrente != null)
					htmlCtrDeclJurada.Append(@"<p style=""text-align:center;""><image src=""data:image/jpeg;base64," + Convert.ToBase64String(idFrente) + @""" style=""height:400px;""></p>");
				if (idReverso != null)
					htmlCtrDeclJurada.Append(@"<p style=""text-align:center;""><image src=""data:image/jpeg;base64," + Convert.ToBase64String(idReverso) + @""" style=""height:400px;""></p>");
				htmlCtrDeclJurada.Append(@"</div>");
				htmlCtrDeclJurada.Append("</body></html>");

				return htmlCtrDeclJurada.ToString();
			}

			return "";
		}

		/// <summary>
		/// Converts HTML to PDF bytes with SelectPdf at best compression, allowing printing but
		/// denying copying, editing, annotating, form filling and assembling. A local failure is
		/// logged and retried through API_CreatePDF, blocking on its result; if that also fails,
		/// the exception is wrapped and thrown. Blank HTML throws before either attempt.
		/// </summary>
		public static byte[] CreatePDF(string html)
		{
			if (string.IsNullOrWhiteSpace(html))
				throw new Exception("CreatePDF recibió html vacío");

			try
			{
				var pdf = new SelectPdf.HtmlToPdf();

				pdf.Options.PdfCompressionLevel = PdfCompressionLevel.Best;
				pdf.Options.SecurityOptions.CanAssembleDocument = false;
				pdf.Options.SecurityOptions.CanCopyContent = false;
				pdf.Options.SecurityOptions.CanEditAnnotations = false;
				pdf.Options.SecurityOptions.CanEditContent = false;
				pdf.Options.SecurityOptions.CanFillFormFields = false;
				pdf.Options.SecurityOptions.CanPrint = true;

				var doc = pdf.ConvertHtmlString(html);
				if (doc == null)
					throw new Exception("SelectPdf devolvió PdfDocument null");
							
				System.Console.WriteLine(pdf.ConversionResult.ConsoleLog);

				byte[] documento = doc.Save();
				doc.Close();

				if (documento == null || documento.Length == 0)
					throw new Exception("SelectPdf devolvió PDF vacío");
								
				return documento;
			}
			catch (Exception e)
			{
				AddLog("Error CreatePDF Local Method. - " + e.ToString(), "Debug");
				AddLog("HTML para convertir: " + html, "DEBUG");
				try
				{
					var doc = API_CreatePDF(html).GetAwaiter().GetResult();

					if (doc == null || doc.Length == 0)
						throw new Exception("API_CreatePDF devolvió null o vacío");

					return doc;
				}
				catch (Exception ex)
				{
					AddLog("Error CreatePDF API Method. - " + ex.ToString(), "Debug");
					throw new Exception("Error CreatePDF API Method - Utils.", ex);
				}
			}
		}

		/// <summary>
		/// Sends the HTML as a JSON object with a single phtml property to the ConvertHTML2PDF
		/// endpoint under EndPointRoot, blocking on .Result. The JSON reply is read as byte[],
		/// which Json.NET decodes from a base64 string. A non-OK status or null content ends in an
		/// exception.
		/// </summary>
		public static async Task<byte[]> API_CreatePDF(string phtml)
		{
            AddLog("Convirtiendo a PDF en API : " + phtml,"DEBUG");

            string cliprod = ConfigurationClient.Instance.EndPointRoot;
            using (var httpClient = new HttpClient())
            {
                using (var request = new HttpRequestMessage(new HttpMethod("POST"), cliprod + "/api/report/ConvertHTML2PDF"))
                {
                    StringContent stringContent = new StringContent(JsonConvert.SerializeObject(new { phtml }), System.Text.Encoding.UTF8, "application/json");

                    ServicePointManager.SecurityProtocol = SecurityProtocolType.Tls12 | SecurityProtocolType.Tls11;
                    HttpResponseMessage rq = httpClient.PostAsync(clientConfiguration.EndPointRoot + "/api/report/ConvertHTML2PDF", stringContent).Result;

                    if (rq.StatusCode == System.Net.HttpStatusCode.OK && rq.IsSuccessStatusCode != false)
                    {
                        if (rq.Content != null)
                        {
                            return JsonConvert.DeserializeObject<byte[]>(rq.Content.ReadAsStringAsync().Result);
                        }
                        else
                        {
                            AddLog("Error CreatePDF API Method. Respuesta llegó nula", "Debug");
                        }
                    }

                    AddLog("Error CreatePDF API Method.", "Debug");

                    throw new Exception("Error CreatePDF API Method - Utils.");
                }
            }
        }

		/// <summary>
		/// Genera el html para cuando se busca un reporte en el CIC
		/// </summary>
		public static string CreateDeclaracionJuradaCIC(
    string idoferente,
    string tipooferente,
    string nameoferente,
    string idpersona,
    string name,
    string tipopersona,
    byte[] firma,
    string usuario)
		{
			// paso marks the step reached, and the catch wraps any error as
			// "CreateDeclaracionJuradaCIC s{paso}: ...", so a missing template reports s10. Null
			// text arguments become empty strings, but an empty firma is rejected.
			int paso = 0;

			try
			{
				paso = 1;
				idoferente = idoferente ?? string.Empty;

				paso = 2;
				tipooferente = tipooferente ?? string.Empty;

				paso = 3;
				nameoferente = nameoferente ?? string.Empty;

				paso = 4;
				idpersona = idpersona ?? string.Empty;

				paso = 5;
				name = name ?? string.Empty;

				paso = 6;
				tipopersona = tipopersona ?? string.Empty;

				paso = 7;
				if (firma == null || firma.Length == 0)
					throw new Exception("signature null o vacía");

				paso = 8;
				usuario = usuario ?? string.Empty;

				paso = 9;
				string folder = AppDomain.CurrentDomain.BaseDirectory;
				// The template is read from Templates\AutorizacionCIC-PF.html under the
				// application base directory, so it must be deployed there.
				string templatePath = Path.Combine(folder, "Templates", "AutorizacionCIC-PF.html");

				AddLog("BaseDirectory: " + folder, "Debug");
				AddLog("TemplatePath: " + templatePath, "Debug");

				paso = 10;
				if (!File.Exists(templatePath))
					throw new Exception("Plantilla no encontrada: " + templatePath);

				paso = 11;
				string definitivo = LeerPlantillaHtml(templatePath);

				paso = 12;
				if (string.IsNullOrWhiteSpace(definitivo))
					throw new Exception("Plantilla vacía: " + templatePath);

				paso = 13;
				// The person's name is looked up by identification only when none was supplied;
				// the user's name is always looked up. A failed lookup leaves empty text in the
				// template.
				if (string.IsNullOrEmpty(name))
				{
					name = GetFullNameFromCedulaAsync(idpersona).GetAwaiter().GetResult() ?? string.Empty;
				}

				paso = 14;
				string nombreUsuario = GetFullNameFromCedulaAsync(usuario).GetAwaiter().GetResult() ?? string.Empty;

				paso = 15;
				// Placeholders are replaced one at a time. "hh:mm t" gives a 12-hour time followed
				// by the first character of the current culture's AM/PM designator, for example
				// "03:45 P" under en-US.
				string html1 = definitivo.Replace("##FECHA##", DateTime.Now.ToString("dd/MM/yyyy"));

				paso = 16;
				string html2 = html1.Replace("##HORA##", DateTime.Now.ToString("hh:mm t"));

				paso = 17;
				string html3 = html2.Replace("##USUARIONOMBRE##", nombreUsuario);

				paso = 18;
				string html4 = html3.Replace("##USUARIOCEDULA##", usuario);

				paso = 19;
				string html5 = html4.Replace("##ENTIDADNOMBRE##", nameoferente);

				paso = 20;
				string html6 = html5.Replace("##ENTIDADCEDULA##", idoferente);

				paso = 21;
				string html7 = html6.Replace("##PERSONANOMBRE##", name);

				paso = 22;
				string html8 = html7.Replace("##PERSONAIDENTIFICACION##", idpersona);

				paso = 23;
				// The signature bytes are embedded as a base64 data URI labelled as JPEG, 100 px
				// high.
				string html9 = html8.Replace("##PERSONAFIRMA##", @"<image src=""data:image/jpeg;base64," + Convert.ToBase64String(firma) + @""" style=""height:100px;"">");

				paso = 24;
				return html9;
			}
			catch (Exception ex)
			{
				throw new Exception($"CreateDeclaracionJuradaCIC s{paso}: {ex.Message}", ex);
			}
		}

		/// <summary>
		/// Reads the whole template. A read error is printed and null is returned, which
		/// CreateDeclaracionJuradaCIC rejects as an empty template.
		/// </summary>
		public static string LeerPlantillaHtml(string rutaPlantilla)
		{
			try
			{
				// Leer todo el contenido del archivo
				return File.ReadAllText(rutaPlantilla);
			}
			catch (Exception ex)
			{
				// Manejar errores de lectura del archivo, si los hay
				System.Console.WriteLine("Error al leer la plantilla HTML: " + ex.Message);
				return null;
			}
		}

		/// <summary>
		/// Queries URLConsultaCedulas with the identification appended and returns the fullname of
		/// the first element of results. An error property, no results, an HTTP failure or any
		/// parse error all return null, which callers replace with an empty string.
		/// </summary>
		public static async Task<string> GetFullNameFromCedulaAsync(string numeroIdentificacion)
		{
			try
			{
				string url = $"{ConfigurationClient.Instance.URLConsultaCedulas}{numeroIdentificacion}";

				HttpResponseMessage response = await client.GetAsync(url);
				response.EnsureSuccessStatusCode();

				string responseBody = await response.Content.ReadAsStringAsync();
				var data = JObject.Parse(responseBody);

				if (data["error"] != null)
				{
					// Se encontraron errores
					return null;
				}

				var results = (JArray)data["results"];
				if (results == null || results.Count == 0)
				{
					// No se encontraron resultados
					return null;
				}

				// Asumiendo que solo queremos el primer resultado
				return (string)results[0]["fullname"];
			}
			catch (HttpRequestException e)
			{
				// Manejar errores de solicitud http
				System.Console.WriteLine("Error de solicitud HTTP: " + e.Message);
				return null;
			}
			catch (Exception e)
			{
				// Manejar errores generales
				System.Console.WriteLine("Error general: " + e.Message);
				return null;
			}
		}

		/// <summary>
		/// Starts chromedriver.exe from the current working directory with its window hidden,
		/// without waiting for or tracking the process.
		/// </summary>
		public static void LaunchChromedriverSilently()
		{
			ProcessStartInfo startInfo = new ProcessStartInfo();
			startInfo.FileName = @"chromedriver.exe"; // Ruta al ejecutable de chromedriver
			startInfo.Arguments = "--some-argument"; // Argumentos del chromedriver
			startInfo.WindowStyle = ProcessWindowStyle.Hidden; // Oculta la ventana
			startInfo.CreateNoWindow = true; // No crea ventana

			Process.Start(startInfo);
		}
	}
}
