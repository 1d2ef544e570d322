/*
 * Runs a desktop monitor with three tabs: a request-queue worker pool, batch (lote) creation and
 * review, and a read-only view of the client configuration. Monitoring starts when a certificate,
 * picked with the typed PIN and authorized for the internal customer, enables the start button.
 * Starting asks Utils to create one driver instance per chosen worker and then creates one
 * System.Threading.Timer per worker. Each tick pauses its own timer, asks the API for the next
 * request for the certificate's serial number, then either processes that request or keeps the
 * worker's session alive, and restarts the timer. The batch tabs require a login: a spreadsheet
 * becomes CICRequest rows that are bulk-copied into SQL and registered as a lote, and a chosen
 * lote can be charted, retried, cancelled or exported as PDF, HTML, Excel and JSON files. Form
 * fields such as procesosActivos, timers and CantidadProcesosEnEjecucion are shared by UI handlers
 * and the timer callbacks that run on pool threads.
 */
using MonitorSUGEF.classes;
using MonitorSUGEF;
using System.Diagnostics;
using Newtonsoft.Json;
using System.Net;
using System.Net.Http.Headers;
using OfficeOpenXml;
using System.Data;
using static MonitorSUGEF.classes.CertificateHelper;
using System.Data.SqlClient;
using System.Windows.Forms;
using MonitorSUGEF.classes.Models;
using System.Drawing.Printing;
using System.Windows.Forms.DataVisualization.Charting;
using System.Reflection;
using System.Text.RegularExpressions;
using Timer = System.Threading.Timer;

namespace MonitorSUGEF
{
    public partial class Form1 : Form
    {
        /// <summary>
        /// Assigned from the ConfigurationClient singleton by UpdateConfiguration and
        /// CargarConfiguracion. It supplies the platform name, the endpoint root, the customer IDs
        /// and the default export folder.
        /// </summary>
        public ConfigurationClient clientConfiguration;
        /// <summary>
        /// Set true by IniciarProceso and false by DetenerProceso. ConsultarCola reads it under
        /// lockObject before querying, and Form1_FormClosing uses it to choose which close prompt
        /// to show.
        /// </summary>
        private bool procesosActivos;
        /// <summary>
        /// Counts the jobs currently inside ProcesarTrabajoAsync. When it is above zero,
        /// DetenerProceso asks for confirmation and DescargarFirma refuses to unload the
        /// certificate.
        /// </summary>
        private int CantidadProcesosEnEjecucion;
        /// <summary>
        /// Number of outer attempts RealizarConsultaApi makes. Each failed attempt sleeps 5
        /// seconds, so ten failures add about 50 seconds of sleeping before the method returns
        /// null.
        /// </summary>
        private const int ESPACIO_CONSULTA = 10;
        /// <summary>
        /// String form of the LoteID last shown by RefrescarEstado. Retry, cancel and export check
        /// that it is not empty and then turn it back into a Guid with Guid.Parse.
        /// </summary>
        private string idLoteSalida;

        /// <summary>
        /// Null means no signature is loaded. ProcesarTrabajoAsync and MantenerSesionAsync try to
        /// reload the certificate from the PIN box when they find it null.
        /// </summary>
        public System.Security.Cryptography.X509Certificates.X509Certificate2 Cert { get; set; }
        /// <summary>
        /// Filled from the client code file in CargarConfiguracion. The API and database calls
        /// below read clientConfiguration.CustomerId instead.
        /// </summary>
        public long CustomerId { get; set; }
        /// <summary>
        /// Copy of the PIN box text taken when a certificate was picked. It is passed on whenever
        /// driver instances are created or recreated.
        /// </summary>
        public string PINValue { get; set; }
        /// <summary>
        /// The SERIALNUMBER value from the certificate subject, or "N/D" when the subject has none.
        /// It is sent as pFirmaDigital when asking for queued work.
        /// </summary>
        public string SerialNumber { get; set; }
        private bool activoTabMasivo2 { get; set; }
        private bool activoTabMasivo3 { get; set; }
        /// <summary>
        /// Null while nobody is logged in to the batch tabs. tabControlMasivo_Selecting blocks tab
        /// changes in that state, and batch creation reads CorreoElectronico from it.
        /// </summary>
        private Usuario usuario { get; set; }
        /// <summary>
        /// The list loaded by the last filter. RefrescarEstado looks up the Guid of the selected
        /// tree leaf in this list, so a lote that is not in the list is never shown.
        /// </summary>
        private List<LotesModel> _lotes { get; set; }
        /// <summary>
        /// Sets both the number of driver instances and the number of timers. It stays 16 until the
        /// worker combo changes it to a value from 1 to 8.
        /// </summary>
        private int numHilos { get; set; } = 16;
        /// <summary>
        /// Position in this list equals the timerId captured by each callback. Because of that, the
        /// list must be empty when IniciarProceso starts adding timers, and DetenerProceso clears
        /// it.
        /// </summary>
        private List<Timer> timers = new List<Timer>();
        private readonly object lockObject = new object();

        public Form1()
        {
            // Copies the current culture and forces "." as the decimal separator. Decimal text
            // then parses and formats with a point on this thread; for example, "1.5" reads as one
            // and a half even when the culture's own separator is a comma.
            System.Globalization.CultureInfo ci = new System.Globalization.CultureInfo(Thread.CurrentThread.CurrentCulture.Name);
            if (ci.NumberFormat.NumberDecimalSeparator != ".")
            {
                ci.NumberFormat.NumberDecimalSeparator = ".";
                Thread.CurrentThread.CurrentCulture = ci;
            }

            // The generated controls must exist before any of the lines below set text or
            // visibility on them.
            InitializeComponent();
            // Assigns clientConfiguration synchronously, before the title line below reads
            // Plataforma from it. The API refresh it starts is not awaited.
            UpdateConfiguration();

            var _lastUpdateDate = GetClickOnceVersion();

            // The window title is the platform name, a dash, and the fixed string from
            // GetClickOnceVersion.
            this.Text = clientConfiguration.Plataforma + " - " + _lastUpdateDate;
            toolStripStatusProcesosActivos.Text = "Monitoreo Detenido";
            ToolStripStatusFirma.Text = "(Firma sin cargar)";
            // The batch progress bar is hidden until btnProcess_Click shows it.
            progressBar1.Visible = false;
        }

        /// <summary>
        /// Returns true only when the final API refresh completes. Before that, it makes sure a
        /// customer code file exists under C:\&lt;Plataforma&gt;\CLIENTE, asking the user for the
        /// code on first run, and it ends the process when the code cannot be read or saved. It
        /// also ends the process when the configuration asks for direct database use but has no
        /// connection string.
        /// </summary>
        public async Task<Boolean> CargarConfiguracion()
        {
            // All three paths depend on Plataforma; a platform named X gives C:\X, C:\X\CLIENTE
            // and C:\X\CLIENTE\Cliente.txt.
            string _baseFolderPt = @"C:\" + ConfigurationClient.Instance.Plataforma + @"";
            string _clientBaseFolderPt = @"C:\" + ConfigurationClient.Instance.Plataforma + @"\CLIENTE";
            string _clientConfigurationPt = @"C:\" + ConfigurationClient.Instance.Plataforma + @"\CLIENTE\Cliente.txt";
            try
            {
                String dialogResult = "";
                if (!System.IO.File.Exists(_clientConfigurationPt))
                {
                    // Cancel on the first box yields null instead of an input box.
                    // long.Parse(null) then throws ArgumentNullException, which the catch below
                    // turns into an exit.
                    dialogResult =
                        (MessageBox.Show("", "Código de Cliente", MessageBoxButtons.OKCancel, MessageBoxIcon.Question) == DialogResult.OK)
                        ? Microsoft.VisualBasic.Interaction.InputBox("", "Código de Cliente")
                        : null;
                    try
                    {
                        // Text that is not a whole number throws FormatException here, so only a
                        // numeric code reaches the folder and file step.
                        this.CustomerId = long.Parse(dialogResult);
                    }
                    catch (Exception ex)
                    {
                        MessageBox.Show("Error con el número de cliente proporcionado (" + CustomerId.ToString() + ")", ex.Message, MessageBoxButtons.OK, MessageBoxIcon.Error);
                        throw new Exception("Usuario proporcionó un valor incorrecto para el número de cliente.");
                    }
                    // Creates the base folder and the client folder, then stores exactly the text
                    // the user typed, so the next start takes the else branch.
                    try
                    {
                        // ----------------------------------------------
                        // Creando Folders de trabajo y el archivo de inicio.
                        // ----------------------------------------------
                        if (!System.IO.Directory.Exists(_baseFolderPt))
                        {
                            System.IO.Directory.CreateDirectory(_baseFolderPt);
                        }
                        if (!System.IO.Directory.Exists(_clientBaseFolderPt))
                        {
                            System.IO.Directory.CreateDirectory(_clientBaseFolderPt);
                        }
                        System.IO.File.WriteAllText(_clientConfigurationPt, dialogResult);
                    }
                    catch (Exception ex)
                    {
                        MessageBox.Show("Error escrbiendo la configuración del cliente proporcionado (" + CustomerId.ToString() + ")", ex.Message, MessageBoxButtons.OK, MessageBoxIcon.Error);
                        throw new Exception("No se pudo guardar el archivo con el número de cliente.");
                    }
                }
                else
                {
                    // long.Parse accepts leading and trailing white space by default, so a file
                    // holding the code followed by a line break still parses.
                    dialogResult = System.IO.File.ReadAllText(_clientConfigurationPt);
                    CustomerId = long.Parse(dialogResult);
                }
            }
            catch (Exception ex)
            {
                Utils.AddLog("Error - Creando archivo necesario " + ex.Message, "Debug");
                // Every failure in the file step, including a cancelled prompt, logs a message and
                // ends the process with exit code 0.
                Environment.Exit(0);
            }
            try
            {
                clientConfiguration = ConfigurationClient.Instance;
                bool _actualizo = false;
                int _int = 0;
                // Calls the refresh synchronously until it succeeds. Each failure increments _int,
                // and the sixth failure (_int = 6 > 5) throws into the outer catch.
                do
                {
                    try
                    {
                        clientConfiguration.UpdateConfigurationFromApiAsync().Wait();
                        _actualizo = true;
                    }
                    catch
                    {
                        _int++;
                        if (_int > 5)
                            throw new Exception("No es posible conectarse al API para obtener la configuración.  Error en red.");
                    }
                } while (_actualizo == false);
                // When the configuration asks for direct database access, a connection string is
                // required, and the process exits without one.
                if ((clientConfiguration.UseAPI == false) && (string.IsNullOrEmpty(clientConfiguration.CICLONConnectionString)))
                {
                    MessageBox.Show("Error - Está configurado el uso de base de datos directa, pero no hay configurada una cadena de conexión.", "Error", MessageBoxButtons.OK, MessageBoxIcon.Information);
                    Environment.Exit(0);
                }
                // An ID of 0 means the API did not recognize the customer code. Deleting the file
                // makes the next start prompt for the code again.
                if (clientConfiguration.ID == 0)
                {
                    MessageBox.Show("Error - Codigo Cliente Incorrecto", "Información", MessageBoxButtons.OK, MessageBoxIcon.Information);
                    Utils.AddLog("Error - Codigo cliente erroneo, no se puede extraer la configuración", "Debug");
                    System.IO.File.Delete(_clientConfigurationPt);
                    throw new Exception("Codigo de cliente erroneo");
                }
            }
            catch (Exception)
            {
            }
            bool _result = false;
            try
            {
                // Only this last awaited refresh decides the return value. Exceptions from the
                // block above do not reach the caller.
                await clientConfiguration.UpdateConfigurationFromApiAsync();
                _result = true;
            }
            catch (Exception)
            {
            }

            return _result;
        }

        /// <summary>
        /// Rebuilds the configuration grid each time the Configuración tab is selected, so it shows
        /// the singleton's values as they are at that moment.
        /// </summary>
        private void tabMain_SelectedIndexChanged(object sender, EventArgs e)
        {
            if (tabMain.SelectedTab == tabConfiguracion)
            {
                MostrarConfiguracion();
            }
        }

        private void cmbHilos_SelectedIndexChanged(object sender, EventArgs e)
        {
            // The combo is a DropDownList with items "1" to "8", so every selected item parses as
            // an int.
            var _index = cmbHilos.SelectedIndex;
            if (cmbHilos.SelectedIndex == -1)
            {
                // Assigning SelectedIndex raises this handler again with index 0, and that nested
                // call sets numHilos to 1 before the outer call parses the same item.
                cmbHilos.SelectedIndex = 0;
            }
            numHilos = int.Parse(cmbHilos.SelectedItem.ToString());
        }

        /// <summary>
        /// Sets the flag first, then waits for Utils to create numHilos driver instances, and only
        /// then creates the timers. Each timer fires at once (TimeSpan.Zero) and then every 10
        /// seconds until ConsultarCola pauses it.
        /// </summary>
        async void IniciarProceso()
        {
            procesosActivos = true;
            await Utils.CrearInstanciasDriver(this.Cert, PINValue, numHilos);
            for (int _i = 0; _i < numHilos; _i++)
            {
                // A for loop shares one variable across all iterations. This copy gives each
                // lambda its own index; without it, every callback would see the loop's final
                // value.
                int timerId = _i; // Capturamos el Id del temporizador actual

                Timer timer;
                timer = new Timer(state =>
                {
                    ConsultarCola(state, timerId); // Pasamos el Id del temporizador como argumento
                }, null, TimeSpan.Zero, TimeSpan.FromSeconds(10));

                timers.Add(timer);
            }
        }

        /// <summary>
        /// Returns false only when the user declines the prompt about running jobs. Otherwise it
        /// clears the flag, swaps the button states, disposes every timer and empties the list, so
        /// the next start rebuilds timer ids from zero.
        /// </summary>
        bool DetenerProceso()
        {
            int _iTotal = CantidadProcesosEnEjecucion;
            if (_iTotal > 0)
            {
                if (System.Windows.Forms.MessageBox.Show($"Hay {_iTotal} procesos en ejecución. ¿Estás seguro de que deseas finalizarlos?", "Advertencia", System.Windows.Forms.MessageBoxButtons.OKCancel, System.Windows.Forms.MessageBoxIcon.Warning) != System.Windows.Forms.DialogResult.OK)
                {
                    return false;
                }
            }
            toolStripStatusProcesosActivos.Text = "Deteniendo Monitoreo...";
            procesosActivos = false;
            cmdDetenerProceso.Enabled = false;
            cmdProceso.Enabled = true;
            foreach (var timer in timers)
            {
                // Disposing stops further ticks. A callback that is already running is not waited
                // for.
                timer.Dispose();
            }
            timers.Clear();
            toolStripStatusProcesosActivos.Text = "Monitoreo Detenido";
            return true;
        }

        /// <summary>
        /// Runs on a thread-pool thread for each timer tick. The timer is paused for the whole job
        /// so that a slow request cannot overlap the next tick of the same timer. It is restarted
        /// with a fresh 10-second delay only after the job or the keep-alive step finishes or fails.
        /// </summary>
        private async void ConsultarCola(object state, int timerId)
        {
            try
            {
                // The index check keeps a tick from reading past the list when it runs while the
                // list does not hold its timer.
                if (timers.Count > timerId && timers[timerId] != null)
                {
                    Timer thisTimer = timers[timerId];
                    // Pausing comes before any await, so the timer cannot start a second
                    // overlapping callback while this request is in progress.
                    PausarTemporizador(thisTimer, timerId);
                    String trabajo = "";
                    AgregarTextoLog($"Inicia consulta hilo {Thread.CurrentThread.ManagedThreadId} en el timer {timerId}");
                    lock (lockObject)
                    {
                        // A stop requested since the last tick ends the callback here. Because
                        // this skips ReiniciarTemporizador, the timer stays paused.
                        if (!procesosActivos)
                        {
                            return;
                        }
                    }
                    String jsonString = await RealizarConsultaApi(SerialNumber);
                    // A null result, which is what RealizarConsultaApi returns after all its
                    // attempts fail, becomes an empty string and is treated as "no work".
                    trabajo = jsonString != null ? $"{jsonString}" : String.Empty;
                    if (string.IsNullOrEmpty(trabajo))
                    {
                        AgregarTextoLog($"No se encontró trabajo en hilo {Thread.CurrentThread.ManagedThreadId} en el timer {timerId}");
                        // With nothing to do, the worker's session is kept alive, or its driver is
                        // recreated, before the timer restarts.
                        await MantenerSesionAsync(timerId);
                    }
                    else
                    {
                        CantidadProcesosEnEjecucion++;
                        AgregarTextoLog($"Encontrado trabajo {trabajo} en hilo {Thread.CurrentThread.ManagedThreadId} en el timer {timerId}");
                        // Times only ProcesarTrabajoAsync. If the job throws, the exception skips
                        // the "Finalizado" log and goes to the catch below.
                        Stopwatch _stopwatch = new Stopwatch();
                        _stopwatch.Start();
                        try
                        {
                            await ProcesarTrabajoAsync(trabajo, timerId);
                        }
                        finally
                        {
                            // A job that threw is no longer running either.
                            CantidadProcesosEnEjecucion--;
                        }
                        _stopwatch.Stop();
                        AgregarTextoLog($"Finalizado trabajo {trabajo} en hilo {Thread.CurrentThread.ManagedThreadId} con duración de {_stopwatch.Elapsed.TotalSeconds} segundos en el timer {timerId}");
                    }
                    ReiniciarTemporizador(thisTimer, timerId);
                }
                else
                {
                    AgregarTextoLog($"Timer no válido para el timerId {timerId}");
                }
            }
            catch (Exception ex)
            {
                AgregarTextoLog($"Error en ConsultarCola (Timer ID {timerId}): {ex.Message} - {ex.StackTrace}");
                // The error is only logged: while monitoring, the paused timer is restarted so the
                // worker takes the next request.
                if (procesosActivos && timers.Count > timerId)
                    ReiniciarTemporizador(timers[timerId], timerId);
            }
        }

        /// <summary>
        /// Change(Infinite, Infinite) disables the timer without disposing it, so
        /// ReiniciarTemporizador can start it again later.
        /// </summary>
        private void PausarTemporizador(Timer timer, int timerId)
        {
            timer.Change(Timeout.Infinite, Timeout.Infinite);
            AgregarTextoLog($"Timer {timerId} se ha pausado");
        }

        private void ReiniciarTemporizador(Timer timer, int timerId)
        {
            // Both the first delay and the period are 10 seconds, so a finished worker waits 10
            // seconds before it asks for its next request.
            timer.Change(TimeSpan.FromSeconds(10), TimeSpan.FromSeconds(10));
            AgregarTextoLog($"Timer {timerId} ha reiniciado");
        }

        /// <summary>
        /// Runs synchronously and wraps its answer in a completed Task. An outer loop of
        /// ESPACIO_CONSULTA attempts surrounds an inner loop that repeats GET calls that throw. The
        /// sixth network exception in one attempt ends that attempt, and so does any non-OK answer
        /// (through the throw after the loop). A failed attempt sleeps 5 seconds before the next
        /// one. After ten failed attempts the method returns null.
        /// </summary>
        private Task<String> RealizarConsultaApi(String pFirmaDigital)
        {
            for (int _int = 0; _int < ESPACIO_CONSULTA; _int++)
            {
                ResponseModel _responseModel = new ResponseModel();
                try
                {
                    using (HttpClient client = new HttpClient())
                    {
                        // ServicePointManager is process-wide, so this line sets TLS 1.2 or 1.1
                        // for every later connection in the application, not only for this client.
                        ServicePointManager.SecurityProtocol = SecurityProtocolType.Tls12 | SecurityProtocolType.Tls11;
                        bool _salir = false;
                        int _intdos = 0;
                        do
                        {
                            try
                            {
                                // The query carries the customer ID from the configuration and the
                                // certificate serial, which selects the next queued request for
                                // this customer and signature.
                                var response = client.GetAsync($"{clientConfiguration.EndPointRoot}/api/{ConfigurationClient.Instance.EndPointBase}/GetNextCICRequest?pCustomerID={clientConfiguration.CustomerId}&pFirmaDigital={pFirmaDigital}").Result;
                                _salir = true;
                                if ((response.StatusCode == System.Net.HttpStatusCode.OK) && (response.IsSuccessStatusCode) && (response.Content != null))
                                {
                                    var _result = Newtonsoft.Json.JsonConvert.DeserializeObject<MonitorSUGEF.classes.ResponseModel>(response.Content.ReadAsStringAsync().Result);
                                    // Re-serializing Data and reading it back as a string extracts
                                    // the JSON string the API puts in Data. If Data cannot be read
                                    // as a string, the exception is caught by the inner catch, and
                                    // the attempt then ends at the throw below the loop.
                                    var _resultFinal = Newtonsoft.Json.JsonConvert.DeserializeObject<string>(Newtonsoft.Json.JsonConvert.SerializeObject(_result.Data));
                                    return Task.FromResult(_resultFinal);
                                }
                            }
                            catch (Exception ex)
                            {
                                _intdos++;
                                if (_intdos > 5)
                                {
                                    throw new Exception("Error de red monitoreando cola de trabajos.");
                                }
                            }

                        } while (_salir == false);

                        throw new Exception("Error GetNextCICRequest - DataAccessCiclon.");
                    }
                }
                catch (Exception ex)
                {
                    System.Threading.Thread.Sleep(5000);
                }
            }
            return Task.FromResult<String>(null);
        }

        /// <summary>
        /// Reloads the certificate when none is held. If loading fails, it stops monitoring,
        /// unloads the signature and warns the user. Otherwise, when Utils reports that the
        /// keep-alive for this worker failed, it recreates that worker's driver with the current
        /// certificate and PIN.
        /// </summary>
        private async Task MantenerSesionAsync(int timerId)
        {
            if (this.Cert == null)
            {
                if (!CargarFirmaDigital())
                {
                    DetenerProceso();
                    DescargarFirma();
                    MessageBox.Show("Se intentó procesar una solicitud, pero la firma digital no está cargada.", "Advertencia", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                    return;
                }
            }
            if (!Utils.ProcessMantenerSesion(timerId))
                await Utils.RecrearDriver(this.Cert, PINValue, timerId);
        }

        /// <summary>
        /// Needs a loaded certificate, with the same reload-or-stop rule as MantenerSesionAsync. It
        /// hands the job text to Utils.ProcessFinalizarCIC_NEW for this worker. When that returns
        /// null, it rebuilds the request from the job text and saves a final status itself.
        /// </summary>
        private async Task ProcesarTrabajoAsync(string trabajo, int timerId)
        {
            if (this.Cert == null)
            {
                if (!CargarFirmaDigital())
                {
                    DetenerProceso();
                    DescargarFirma();
                    MessageBox.Show("Se intentó procesar una solicitud, pero la firma digital no está cargada.", "Advertencia", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                    return;
                }
            }
            CICRequest _request = await Utils.ProcessFinalizarCIC_NEW(trabajo, Cert, PINValue, SerialNumber, timerId);
            if (_request != null)
            {
                // A request returned in status 4 is raised as an error, and ConsultarCola's catch
                // logs it and restarts the timer.
                if (_request.Status == 4)
                { throw new Exception($"Request {_request.RequestID} se quedó en status 4"); }
            }
            else
            {
                // Requests with Processing below 4 are put back as status 1 to be retried, and the
                // rest are cancelled as status 99. For example, Processing 2 gives status 1, and
                // Processing 4 gives status 99.
                _request = new CICRequest(trabajo);
                if (_request.Processing < 4)
                {
                    _request.Resultado = "Repitiendo por error no controlado";
                    _request.Status = 1;
                }
                else
                {
                    _request.Resultado = "Cancelado por error no controlado";
                    _request.Status = 99;
                }
                await _request.SaveAsync();
            }
        }

        /// <summary>
        /// Starts monitoring only when it is not already active. IniciarProceso is not awaited, so
        /// this handler carries on while the drivers are still being created.
        /// </summary>
        private void cmdProceso_Click(object sender, EventArgs e)
        {
            toolStripStatusProcesosActivos.Text = "Iniciando Monitoreo...";

            if (!procesosActivos)
            {
                IniciarProceso();
                cmdProceso.Enabled = false;
                cmdDetenerProceso.Enabled = true;
            }
            toolStripStatusProcesosActivos.Text = $"Hilos monitoreando: {timers.Count}";
        }

        private void cmdDetenerProceso_Click(object sender, EventArgs e)
        {
            DetenerProceso();
        }

        private void cmdCargarFirma_Click(object sender, EventArgs e)
        {
            this.Cert = CertificateHelper.PickCertificate(txtPIN.Text);
            if (this.Cert != null)
            {
                this.PINValue = txtPIN.Text;
                this.SerialNumber = CertificateHelper.GetValueFromSmartcard("SERIALNUMBER", this.Cert.Subject);
                var _dataAccess = new DataAccess();
            }
        }

        /// <summary>
        /// Pool-thread callers are marshalled to the UI thread with Invoke, which blocks the caller
        /// until the text is updated. Each entry is timestamped and put at the top, so the newest
        /// line is always first.
        /// </summary>
        private void AgregarTextoLog(string texto)
        {
            if (txtLogProcesamiento.InvokeRequired)
            {
                txtLogProcesamiento.Invoke(new Action<string>(AgregarTextoLog), texto);
            }
            else
            {
                txtLogProcesamiento.Text = $"{DateTime.Now}: {texto}" + Environment.NewLine + txtLogProcesamiento.Text;
            }
        }

        private void cmdClearLog_Click(object sender, EventArgs e)
        {
            var _result = MessageBox.Show("¿Estás seguro de que deseas continuar?", "Confirmación", MessageBoxButtons.OKCancel, MessageBoxIcon.Question);
            if (_result == DialogResult.OK)
            {
                txtLogProcesamiento.Text = "";
            }
        }
        private void cmdConfiguracion_Click(object sender, EventArgs e)
        {
            UpdateConfiguration();
            MostrarConfiguracion();
        }

        /// <summary>
        /// Assigns the singleton synchronously and starts the API refresh without waiting for it,
        /// so callers continue right away with whatever values the singleton already holds.
        /// </summary>
        private async void UpdateConfiguration()
        {
            clientConfiguration = ConfigurationClient.Instance;
            clientConfiguration.UpdateConfigurationFromApiAsync();
        }

        /// <summary>
        /// Shows every public property of ConfigurationClient as a label and a text box, by
        /// reflection. Each time the tab is opened or the configuration is reloaded, the earlier
        /// controls and the row added after them are removed first, so the list is shown once.
        /// </summary>
        private void MostrarConfiguracion()
        {
            lblCargando.Visible = true;
            tableLayoutPanelConfiguration.Visible = false;
            // Las dos primeras filas del diseñador son de porcentaje y sin espacio sobrante quedan en 0 px.
            tableLayoutPanelConfiguration.RowStyles[0].SizeType = tableLayoutPanelConfiguration.RowStyles[1].SizeType = SizeType.AutoSize;
            if (tableLayoutPanelConfiguration.Controls.Count > 0) tableLayoutPanelConfiguration.RowStyles.RemoveAt(tableLayoutPanelConfiguration.RowStyles.Count - 1);
            while (tableLayoutPanelConfiguration.Controls.Count > 0) tableLayoutPanelConfiguration.Controls[0].Dispose();
            // GetProperties returns the public properties. Each property adds a label plus a text
            // box that spans two columns, which fills one 3-column row; 20 properties give 20
            // rows.
            PropertyInfo[] _properties = typeof(ConfigurationClient).GetProperties();
            foreach (PropertyInfo property in _properties)
            {
                // Create label
                Label _label = new Label();
                _label.Text = property.Name;
                _label.AutoSize = true;

                // Create textbox
                TextBox _textBox = new TextBox();
                // A property whose value is null shows an empty box because of the ?. operator.
                _textBox.Text = property.GetValue(clientConfiguration)?.ToString();
                _textBox.Dock = DockStyle.Fill;

                // Add controls to the TableLayoutPanel
                tableLayoutPanelConfiguration.Controls.Add(_label);
                tableLayoutPanelConfiguration.Controls.Add(_textBox);
                // Spanning the last two columns completes the row, so the next label starts a new
                // row instead of sharing this one.
                tableLayoutPanelConfiguration.SetColumnSpan(_textBox, 2);
            }
            lblCargando.Visible = false;
            // The last style added, a 60-pixel row after the property rows, is the one removed by
            // RemoveAt on the next rebuild.
            tableLayoutPanelConfiguration.RowStyles.Add(new System.Windows.Forms.RowStyle(SizeType.Absolute, 60F));
            tableLayoutPanelConfiguration.Visible = true;
        }

        /// <summary>
        /// The start button is enabled only when CargarFirmaDigital returns true, that is, when the
        /// certificate was picked and authorized.
        /// </summary>
        private void cmdCargarFirma_Click_1(object sender, EventArgs e)
        {
            ToolStripStatusFirma.Text = "Cargando Firma...";
            cmdProceso.Enabled = CargarFirmaDigital();
        }

        /// <summary>
        /// Picks a certificate with the PIN in the text box. It reads the serial from the
        /// certificate subject and asks the data layer whether that serial is authorized for the
        /// internal customer. A result above 0 means authorized, 0 means not authorized, and
        /// anything else means the check failed. Every outcome except success resets the signature
        /// buttons and the status text and returns false.
        /// </summary>
        public bool CargarFirmaDigital()
        {
            this.Cert = CertificateHelper.PickCertificate(txtPIN.Text);
            if (this.Cert != null)
            {
                this.PINValue = txtPIN.Text;
                if (this.Cert != null)
                {
                    // The form's own GetValueFromSmartcard is used here. Members of the class take
                    // precedence over the method brought in by the using static import.
                    this.SerialNumber = GetValueFromSmartcard("SERIALNUMBER", this.Cert.Subject);
                    var _dataAccess = new DataAccess();
                    int _resp = _dataAccess.AuthorizedTrabajador(SerialNumber, clientConfiguration.InternalCustomerId);
                    if (_resp > 0)
                    {
                        // Shows the certificate's CN in the status bar before the buttons switch
                        // to the loaded state.
                        UpdateCertificate();
                        cmdCargarFirma.Enabled = false;
                        cmdDescargarFirma.Enabled = true;
                        return true;
                    }
                    else
                    {
                        if (_resp == 0)
                        {
                            MessageBox.Show("Esta firma no está autorizada para el cliente interno " + clientConfiguration.InternalCustomerId.ToString() + ".");
                        }
                        else
                        {
                            MessageBox.Show("Hubo un error al verificar la autorización de la firma, podría haber un error temporal o permanente en la conexión.");
                        }
                    }
                }
                else
                {
                    MessageBox.Show("El certificado no fue cargado.  ¿El PIN está correcto?  Verifiquelo con cuidado pues puede bloquear la firma.");
                }
            }
            else
            {
                MessageBox.Show("La firma digital no fue cargada y es requerida para operar");
            }
            ToolStripStatusFirma.Text = "(Firma sin cargar)";
            cmdCargarFirma.Enabled = true;
            cmdDescargarFirma.Enabled = false;
            cmdProceso.Enabled = false;
            return false;
        }

        /// <summary>
        /// Unloads the signature only while no job is counted as running. Monitoring stops first,
        /// and then Cert is set to null, so later jobs and keep-alives must reload the certificate
        /// from the PIN box.
        /// </summary>
        public void DescargarFirma()
        {
            if (CantidadProcesosEnEjecucion <= 0)
            {
                if (DetenerProceso())
                {
                    cmdProceso.Enabled = false;
                    cmdDetenerProceso.Enabled = false;
                    cmdCargarFirma.Enabled = true;
                    cmdDescargarFirma.Enabled = false;
                    ToolStripStatusFirma.Text = "(Firma sin cargar)";
                    this.Cert = null;
                }
                else
                {
                    MessageBox.Show("No se pudo detener el servicio, pueden haber solicitudes en proceso.", "Error", MessageBoxButtons.OK, MessageBoxIcon.Error);
                }
            }
            else
            {
                MessageBox.Show("No se puede descargar la firma pues hay un proceso corriendo.", "Error", MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
        }

        /// <summary>
        /// Splits the subject on commas and returns the part after the first '=' of the first piece
        /// that contains fieldToGet. For example, "CN=Name, SERIALNUMBER=ABC-123" gives "ABC-123".
        /// "N/D" is returned when no piece matches.
        /// </summary>
        string GetValueFromSmartcard(string fieldToGet, string subject)
        {
            string[] components = subject.Split(',');
            foreach (string component in components)
            {
                if (component.Contains(fieldToGet))
                {
                    string res = component.Split('=')[1].Trim();
                    return res;
                }
            }

            return "N/D";
        }

        public void UpdateCertificate()
        {
            if (this.Cert != null)
            {
                string inputString = this.Cert.Subject;
                // Matches each CN= value up to the next comma. The loop leaves the status text set
                // to the last match, including its "CN=" prefix; for example, "CN=A, OU=B" shows
                // "Firma Cargada CN=A".
                Regex regex = new Regex(@"CN=([^,]*)");
                MatchCollection matches = regex.Matches(inputString);
                foreach (Match match in matches)
                {
                    ToolStripStatusFirma.Text = "Firma Cargada " + match.Value;
                }
            }
        }

        private void txtPIN_TextChanged(object sender, EventArgs e)
        {
            // The load button is enabled only while the PIN box has text, so PickCertificate is
            // never called with an empty PIN from this button.
            this.cmdCargarFirma.Enabled = (txtPIN.Text.Length > 0);
        }

        private void cmdDescargarFirma_Click(object sender, EventArgs e)
        {
            DescargarFirma();
        }

        private void Form1_FormClosing(object sender, FormClosingEventArgs e)
        {
            // The prompt changes with procesosActivos, but either "No" cancels the close before
            // anything is stopped.
            if (procesosActivos)
            {
                if (MessageBox.Show("Hay al menos un proceso en ejecución. ¿Está seguro/a de que desea cerrar la aplicación?", "Advertencia", MessageBoxButtons.YesNo, MessageBoxIcon.Warning) == DialogResult.No)
                {
                    e.Cancel = true;
                    return;
                }
            }
            else
            {
                if (MessageBox.Show("¿Está seguro/a de que desea cerrar la aplicación?", "Advertencia", MessageBoxButtons.YesNo, MessageBoxIcon.Warning) == DialogResult.No)
                {
                    e.Cancel = true;
                    return;
                }
            }
            // Confirmed either way: the timers stop and the browser drivers close with the form.
            DetenerProceso();
            DescargarFirma();
            Utils.CerrarTodosDrivers();
        }

        private void btnSelectFile_Click(object sender, EventArgs e)
        {
            // Instanciar el diálogo de selección de archivos
            OpenFileDialog openFileDialog = new OpenFileDialog();
            // Only .xlsx and .xls files can be chosen. The chosen path is stored in the text box,
            // and the file is read only when Procesar is clicked.
            openFileDialog.Filter = "Excel Files|*.xlsx;*.xls";
            openFileDialog.Title = "Seleccionar el Archivo Excel con el Lote";

            if (openFileDialog.ShowDialog() == DialogResult.OK)
            {
                txtFileName.Text = openFileDialog.FileName;
            }
        }

        /// <summary>
        /// Makes the lote name unique, reads the spreadsheet, bulk-inserts the requests with the
        /// chosen priority, and registers the lote with its request count. Errors from the
        /// uniqueness step are ignored. Errors from the later steps are shown in a message box, and
        /// the progress bar is hidden in every case.
        /// </summary>
        private async void btnProcess_Click(object sender, EventArgs e)
        {
            try
            {
                int _iCant = 0;
                int _iControl = 0;
                do
                {
                    // Each clash appends _n to the text as it now stands. If "Lote" exists the
                    // name becomes "Lote_1", and if that exists too it becomes "Lote_1_2".
                    _iCant = CantidadRegistrosNombreLote(txtNombreLote.Text);
                    if (_iCant <= 0)
                        break;
                    _iControl++;
                    txtNombreLote.Text += $"_{_iControl}";

                } while (_iCant > 0);
            }
            catch (Exception ex)
            {

            }

            try
            {
                // Stops before any reading or inserting when no file was chosen. The name has
                // already been adjusted by this point.
                if (string.IsNullOrEmpty(txtFileName.Text))
                {
                    MessageBox.Show("Debe seleccionar un archivo Excel.");
                    return;
                }

                progressBar1.Visible = true;
                progressBar1.Value = 0;
                Application.DoEvents();
                // Captured after the uniqueness loop. ReadExcelFileAsync reads the same text box,
                // so the requests and the lote record carry the same name.
                string _nombreLote = txtNombreLote.Text;
                List<CICRequest> requests = await ReadExcelFileAsync(txtFileName.Text);
                // Combo index 1 ("Media") maps to 2 and index 2 ("Alta") maps to 1. "Baja", or no
                // selection, keeps 3.
                int _p = 3;
                if (cmbPrioridad.SelectedIndex == 1)
                    _p = 2;
                if (cmbPrioridad.SelectedIndex == 2)
                    _p = 1;
                await InsertRequestsInBatches(requests, _p);
                Application.DoEvents();
                var _dataAccess = new DataAccess();
                // The lote is recorded after the requests are inserted, under the logged-in user's
                // email and with the number of rows read.
                _dataAccess.CreateLote(clientConfiguration.CustomerId, _nombreLote, usuario.CorreoElectronico, requests.Count);
                txtFileName.Text = "";
                txtNombreLote.Text = "";
                MessageBox.Show("Lote procesado y listo para ser resuelto.");
            }
            catch (Exception ex)
            {
                MessageBox.Show("Ocurrió un error: " + ex.Message);
            }
            finally
            {
                Application.DoEvents();
                progressBar1.Visible = false;
            }
        }

        /// <summary>
        /// Has no await and runs on the UI thread. It reads the first worksheet from row 2 down.
        /// Rows with an empty first column are skipped, column 2 gives the identification type (1
        /// when empty), and column 3 gives the report code. A type that is not a number throws
        /// FormatException, which btnProcess_Click reports.
        /// </summary>
        private async Task<List<CICRequest>> ReadExcelFileAsync(string filePath)
        {
            var requests = new List<CICRequest>();

            using (var package = new ExcelPackage(new FileInfo(filePath)))
            {
                var worksheet = package.Workbook.Worksheets[1]; // The first worksheet (EPPlus 4 counts from 1)
                int rowCount = worksheet.Dimension.Rows;
                // With 101 used rows the maximum is 100, and rows 2 to 101 move the bar from 1 to
                // 100.
                progressBar1.Maximum = rowCount - 1;


                // Start from row 2 to skip the header
                for (int row = 2; row <= rowCount; row++)
                {
                    var identification = worksheet.Cells[row, 1].Text; // Assuming identification is in the first column
                    var identificationType = worksheet.Cells[row, 2].Text; // Assuming identificationType is in the second column
                    var jobTypeString = worksheet.Cells[row, 3].Text; // Assuming jobType is in the third column

                    if (!string.IsNullOrEmpty(identification))
                    {
                        // Priority 3 here is only a default: InsertRequestsInBatches writes the
                        // priority chosen in the combo into the Priority column instead.
                        var request = new CICRequest
                        {
                            RequestID = Guid.NewGuid(), // Generate a unique ID for each request
                            Identification = identification,
                            IdentificationType = string.IsNullOrEmpty(identificationType) ? 1 : int.Parse(identificationType),
                            JobType = GetJobType(jobTypeString), // Include the parsed JobType
                            Priority = 3,
                            Lote = txtNombreLote.Text,
                            Status = 1, // Assuming default status is 1
                            CustomerID = ConfigurationClient.Instance.CustomerId.ToString(), // Assuming customer ID is available from the configuration
                            UserEmail = txtUsuario.Text,
                            ReceivedAt = DateTime.Now
                        };
                        requests.Add(request);
                    }
                    progressBar1.Value = row - 1;
                }
            }
            return requests;
        }


        private int GetJobType(string reporte)
        {
            // The comparison ignores case after ToUpper, so "pub" gives 3, "AUT" gives 4, and any
            // other text, including an empty cell, gives 6.
            switch (reporte.ToUpper())
            {
                case "PUB":
                    return 3; // BuroConfi
                case "AUT":
                    return 4; // BuroAut
                default:
                    return 6; // Default to Buro if unknown
            }
        }

        /// <summary>
        /// Copies the requests into a DataTable whose columns match the destination one-to-one. It
        /// sends the whole table with SqlBulkCopy in batches of 1000 rows over a connection opened
        /// from the configured connection string. 2500 requests go as batches of 1000, 1000 and
        /// 500.
        /// </summary>
        private async Task InsertRequestsInBatches(List<CICRequest> requests, int prioridad)
        {
            using (var connection = new SqlConnection(ConfigurationClient.Instance.CICLONConnectionString))
            {
                await connection.OpenAsync();

                var table = new DataTable();
                table.Columns.Add("RequestID", typeof(Guid));
                table.Columns.Add("Identification", typeof(string));
                table.Columns.Add("IdentificationType", typeof(int));
                table.Columns.Add("JobType", typeof(int));
                table.Columns.Add("Priority", typeof(int));
                table.Columns.Add("Lote", typeof(string));
                table.Columns.Add("Status", typeof(int));
                table.Columns.Add("CustomerID", typeof(string));
                table.Columns.Add("UserEmail", typeof(string));
                table.Columns.Add("ReceivedAt", typeof(DateTime));

                foreach (var request in requests)
                {
                    // The prioridad argument is written for every row in place of
                    // request.Priority.
                    table.Rows.Add(request.RequestID, request.Identification, request.IdentificationType, request.JobType, prioridad, request.Lote, request.Status, request.CustomerID, request.UserEmail, request.ReceivedAt);
                }

                // Ajustar el progreso según el número de registros a cargar
                progressBar1.Maximum = requests.Count;
                progressBar1.Value = 0;

                using (var bulkCopy = new SqlBulkCopy(connection))
                {
                    bulkCopy.DestinationTableName = "CICLON_CIC_Requests";
                    // BatchSize only splits the upload. All rows still go in the single
                    // WriteToServerAsync call below.
                    bulkCopy.BatchSize = 1000; // Define el tamaño del batch
                    bulkCopy.ColumnMappings.Add("RequestID", "RequestID");
                    bulkCopy.ColumnMappings.Add("Identification", "Identification");
                    bulkCopy.ColumnMappings.Add("IdentificationType", "IdentificationType");
                    bulkCopy.ColumnMappings.Add("JobType", "JobType");
                    bulkCopy.ColumnMappings.Add("Priority", "Priority");
                    bulkCopy.ColumnMappings.Add("Lote", "Lote");
                    bulkCopy.ColumnMappings.Add("Status", "Status");
                    bulkCopy.ColumnMappings.Add("CustomerID", "CustomerID");
                    bulkCopy.ColumnMappings.Add("UserEmail", "UserEmail");
                    bulkCopy.ColumnMappings.Add("ReceivedAt", "ReceivedAt");

                    await bulkCopy.WriteToServerAsync(table);

                    // Actualizar el progreso después de cada lote cargado
                    progressBar1.Value = requests.Count; // Asegúrate de que no exceda el máximo
                }
            }
        }


        /// <summary>
        /// Cancelling the selection keeps a logged-out user on the current tab. Whatever the
        /// outcome, an empty export path is filled with the configured storage path.
        /// </summary>
        private void tabControlMasivo_Selecting(object sender, TabControlCancelEventArgs e)
        {
            if (usuario==null)
            {
                e.Cancel = true;
                MessageBox.Show("Debe registrar un usuario para poder ingresar a esta sección.");
            }
            if (String.IsNullOrEmpty(txtRuta.Text))
            {
                txtRuta.Text = this.clientConfiguration.RutaReporteAlmacenamiento;
            }
        }

        private void cmdLogin_Click(object sender, EventArgs e)
        {
            if (usuario == null)
            {
                var _da = new DataAccess();
                string _user = txtUsuario.Text;
                string _pass = txtPassword.Text;
                // Empty user or password leaves usuario null, which leads to the same
                // "Credenciales Incorrectas" message as a rejected login.
                if (!string.IsNullOrEmpty(_user) && !string.IsNullOrEmpty(_pass))
                {
                    usuario = _da.GetUsuarioProcesoMasivo(_user, _pass);
                }
                if (usuario == null)
                {
                    System.Windows.Forms.MessageBox.Show("Credenciales Incorrectas - Valide y vuelva a intentarlo.", "Información", System.Windows.Forms.MessageBoxButtons.OK, System.Windows.Forms.MessageBoxIcon.Information);
                    return;
                }
                else
                {
                    txtPassword.Text = "";
                    txtPassword.Visible = false;
                    txtUsuario.Enabled = false;
                    lblPassword.Visible = false;
                    cmdLogin.Text = "Cerrar Sesión";
                    cmbUsuarios.Items.Clear();
                    cmbUsuarios.Items.Add("Mis Procesos");
                    // Only Rol 2 gets index 1. GetLotesbyUser treats index 1 as "all users".
                    if (usuario.Rol == 2)
                        cmbUsuarios.Items.Add("Todos los Procesos");
                    cmbUsuarios.SelectedIndex = 0;
                }
            }
            else
            {
                usuario = null;
                // Clearing _lotes together with the tree keeps RefrescarEstado from showing a lote
                // loaded for the previous user.
                _lotes = null;
                treeLotes.Nodes.Clear();
                txtLoteNombre.Text = "";
                txtLoteEstadoActual.Text = "";
                txtLoteFechaHora.Text = "";
                txtLoteDuracion.Text = "";
                if (usuario == null)
                {
                    txtUsuario.Text = "";
                    txtUsuario.Enabled = true;
                    txtPassword.Text = "";
                    txtPassword.Visible = true;
                    lblPassword.Visible = true;
                    cmdLogin.Text = "Login";
                    txtFileName.Text = "";
                }
                else
                {
                    txtUsuario.Enabled = false;
                    txtPassword.Visible = false;
                    lblPassword.Visible = false;
                    cmdLogin.Text = "Cerrar Sesión";
                    cmbUsuarios.Items.Clear();
                    cmbUsuarios.Items.Add("Mis Procesos");
                    if (usuario.Rol == 2)
                        cmbUsuarios.Items.Add("Todos los Procesos");
                    cmbUsuarios.SelectedIndex = 0;
                }
            }
        }

        private void label3_Click(object sender, EventArgs e)
        {
            
        }

        /// <summary>
        /// Reports whether the typed name is free, without changing it. btnProcess_Click does its
        /// own check and appends suffixes when the name is taken.
        /// </summary>
        private void btnValidarNombreLote_Click(object sender, EventArgs e)
        {
            if (txtNombreLote.Text != "")
            {
                if (CantidadRegistrosNombreLote(txtNombreLote.Text) > 0)
                {
                    MessageBox.Show("Ya existe un  lote igual para este usuario.", "Error", MessageBoxButtons.OK, MessageBoxIcon.Error);
                }
                else
                {
                    MessageBox.Show("El nombre está disponible.", "Información", MessageBoxButtons.OK, MessageBoxIcon.Information);
                }
            }
            else {
                MessageBox.Show("No se pueve validar, el nombre está vacío.", "Información", MessageBoxButtons.OK, MessageBoxIcon.Information);
            }
        }

        /// <summary>
        /// Returns how many lotes with this name the data layer finds for the customer and the
        /// logged-in user's email. With nobody logged in, reading CorreoElectronico throws
        /// NullReferenceException; btnProcess_Click's first try absorbs that.
        /// </summary>
        private int CantidadRegistrosNombreLote(string nombreLote)
        {
            int _int = 0;

            var _dataAccess = new DataAccess();
            _int = _dataAccess.ConsultarNombreLote(clientConfiguration.CustomerId, txtNombreLote.Text, usuario.CorreoElectronico);

            return _int;
        }

        private void cmdEstadoFiltrar_Click(object sender, EventArgs e)
        {
            // The list is kept in _lotes as well as drawn, because RefrescarEstado looks up the
            // selected leaf there.
            var lotes = GetLotesbyUser(); // Suponiendo que este es el método que trae los datos desde la BD
            _lotes = lotes;
            CargarTreeView(treeLotes, lotes);
        }

        private List<LotesModel> GetLotesbyUser()
        {
            var _dataAccess = new DataAccess();
            long _customerId = long.Parse(clientConfiguration.CustomerId.ToString());
            DateTime _fechaInicio, _fechaFin;
            // A reversed range is swapped and written back to the pickers. From day 5 to day 3
            // becomes day 3 to day 5.
            if (dateTimePickerTo.Value < dateTimePickerFrom.Value)
            {
                var _fecTemp = dateTimePickerFrom.Value;
                dateTimePickerFrom.Value = dateTimePickerTo.Value;
                dateTimePickerTo.Value = _fecTemp;
            }
            // Expands the range to whole days: from 00:00:00 on the first day to 23:59:59 on the
            // last.
            _fechaInicio = DateTime.Parse(dateTimePickerFrom.Value.ToString("yyyy/MM/dd") + " 00:00:00");
            _fechaFin = DateTime.Parse(dateTimePickerTo.Value.ToString("yyyy/MM/dd") + " 23:59:59");
            string _emailMostrar = this.txtUsuario.Text;
            if (cmbUsuarios.SelectedIndex == 1) // Todos los procesos
            {
                _emailMostrar = "";
            }
            return _dataAccess.GetLotesByUser(_customerId, _emailMostrar, _fechaInicio, _fechaFin);
        }

        /// <summary>
        /// Clears the tree and groups the lotes by year and month in ascending order. Year and
        /// month nodes are reused when they already exist. Lotes from two months of one year give
        /// one year node with two month nodes, each holding its lotes as leaves.
        /// </summary>
        public static void CargarTreeView(TreeView treeLotes, List<LotesModel> lotes)
        {
            treeLotes.Nodes.Clear();

            var lotesGrouped = lotes.GroupBy(lote => new { lote.Fecha.Year, lote.Fecha.Month })
                                    .OrderBy(grupo => grupo.Key.Year)
                                    .ThenBy(grupo => grupo.Key.Month);

            foreach (var grupo in lotesGrouped)
            {
                string yearKey = grupo.Key.Year.ToString();
                var yearNode = treeLotes.Nodes.Cast<TreeNode>().FirstOrDefault(n => n.Text == yearKey);
                if (yearNode == null)
                {
                    yearNode = new TreeNode(yearKey);
                    yearNode.ImageIndex = 0; // Índice para la carpeta de año
                    treeLotes.Nodes.Add(yearNode);
                }

                // The month name uses the current culture's "MMMM" format, and that name is also
                // the key used to find an existing month node.
                string monthName = new DateTime(grupo.Key.Year, grupo.Key.Month, 1).ToString("MMMM");
                var monthNode = yearNode.Nodes.Cast<TreeNode>().FirstOrDefault(n => n.Text == monthName);
                if (monthNode == null)
                {
                    monthNode = new TreeNode(monthName);
                    monthNode.ImageIndex = 1; // Índice para la carpeta de mes
                    yearNode.Nodes.Add(monthNode);
                }

                foreach (var lote in grupo)
                {
                    // Only leaves carry a Tag, the LoteID Guid. RefrescarEstado ignores year and
                    // month nodes because their Tag is not a Guid.
                    var loteNode = new TreeNode
                    {
                        Text = lote.Fecha.ToString("dd/MM/yyyy") + "-" + lote.Identificator,
                        Tag = lote.LoteID,
                        ImageIndex = 2 // Índice para la hoja
                    };
                    monthNode.Nodes.Add(loteNode);
                }
            }

            treeLotes.ExpandAll();
        }

        /// <summary>
        /// Set by AfterSelect. RefrescarEstado reads this property, not treeLotes.SelectedNode.
        /// </summary>
        private TreeNode selectedNode { get; set; }
        private void treeLotes_AfterSelect(object sender, TreeViewEventArgs e)
        {
            selectedNode = e.Node;
            RefrescarEstado();
        }

        /// <summary>
        /// Acts only for a leaf whose Guid is found in _lotes. It stores the id for export, retry
        /// and cancel, rebuilds the pie chart of request counts by status, and fills the detail
        /// boxes. A Guid that is not found just disables the refresh button.
        /// </summary>
        private void RefrescarEstado()
        {
            if (selectedNode != null)
            {
                var _node= selectedNode.Tag;
                if (_node is Guid)
                {
                    var selectedLoteID = (Guid)_node;

                    var lote = _lotes.FirstOrDefault(lote => lote.LoteID == selectedLoteID);
                    cmdRefrescar.Enabled = lote != null ? true : false;
                    if (lote != null)
                    {
                        this.idLoteSalida = lote.LoteID.ToString();
                        var _dataAccess = new DataAccess();
                        var loteDetail = _dataAccess.GetLoteDetail(lote.LoteID);
                        var loteEstado = _dataAccess.GetLoteEstados(lote.LoteID);

                        // Removes the generated series, area and legend, so a repeat refresh does
                        // not add a second pie.
                        chartEstadoProcesamiento.Series.Clear();
                        chartEstadoProcesamiento.ChartAreas.Clear();
                        chartEstadoProcesamiento.Legends.Clear();

                        if (loteEstado != null)
                        {
                            var legend = new Legend("Estados");
                            var series = new Series("Estados");
                            chartEstadoProcesamiento.Legends.Add(legend);
                            series.ChartType = SeriesChartType.Pie;
                            series.IsValueShownAsLabel = true;

                            foreach (var item in loteEstado)
                            {
                                string estadoLbl = "";
                                // Codes 1, 4 and 5 get their own labels, and any other code is
                                // labelled "Error". Two different other codes add two slices that
                                // are both labelled "Error".
                                switch (item.Estado.ToString()) {
                                    case "1":
                                        estadoLbl = "Creado";
                                        break;
                                    case "4":
                                        estadoLbl = "En Proceso";
                                        break;
                                    case "5":
                                        estadoLbl = "Finalizado";
                                        break;
                                    default:
                                        estadoLbl = "Error";
                                        break;
                                }
                                series.Points.AddXY(estadoLbl, item.Cantidad);
                            }

                            chartEstadoProcesamiento.Series.Add(series);
                            var chartArea = new ChartArea("Area");
                            chartEstadoProcesamiento.ChartAreas.Add(chartArea);
                            chartEstadoProcesamiento.Show();
                            chartEstadoProcesamiento.Invalidate();
                        }

                        // Export is enabled only after details are found for the selected lote.
                        if (loteDetail != null)
                        {
                            txtLoteNombre.Text = loteDetail.Identificador;
                            txtLoteEstadoActual.Text = loteDetail.Estado;
                            txtLoteFechaHora.Text = loteDetail.Fecha;
                            txtLoteDuracion.Text = loteDetail.Duracion;
                            txtLoteCantidad.Text = loteDetail.Cantidad.ToString();
                            cmdProcesarSalida.Enabled = true;
                        }
                    }
                }
            }
        }

        private void textBox1_TextChanged(object sender, EventArgs e)
        {

        }

        private void txtLoteFechaHora_TextChanged(object sender, EventArgs e)
        {

        }

        /// <summary>
        /// Writes the checked formats for the selected lote into PDF, HTML, XLSX and JSON folders
        /// under the export path. Checked items 0 to 3 follow the designer's order PDF, HTML,
        /// Excel, JSON. It needs a selected lote. A lote whose state is not "Procesado" needs a Yes
        /// (No and Cancel both stop), and more than 50000 records needs a second Yes.
        /// </summary>
        private void cmdProcesarSalida_Click(object sender, EventArgs e)
        {
            bool _procesado = (txtLoteEstadoActual.Text == "Procesado");
            bool _continua = false;
            if (!String.IsNullOrEmpty(idLoteSalida))
            {
                if (!_procesado)
                {
                    _continua = (MessageBox.Show("El lote no ha finalizado completamente.  ¿Está seguro de que desea continuar?", "Atención", MessageBoxButtons.YesNoCancel, MessageBoxIcon.Question) == DialogResult.Yes);
                }
                else
                {
                    _continua = true;
                }
            }
            int _cantidad = 0;
            try
            {
                // A count that does not parse leaves 0, so the size warning is skipped.
                _cantidad = int.Parse(this.txtLoteCantidad.Text);
            }
            catch (Exception ex) { }
            if (_continua)
            {
                if (_cantidad > 50000)
                {
                    _continua = (MessageBox.Show("El lote tiene en total " + this.txtLoteCantidad.Text + " registros, el proceso de descarga consume mucha memoria y podría colapsar durante el proceso.  Nuestro soporte le puede ayudar a descargar los archivos, si gusta.  ¿Está seguro de que desea continuar?", "Atención", MessageBoxButtons.YesNoCancel, MessageBoxIcon.Question) == DialogResult.Yes);
                }
                if (_continua)
                {
                    bool _hayErrores = false;
                    var _dataAccess = new DataAccess();
                    string _ruta = txtRuta.Text;
                    string _finalPDF = Path.Combine(_ruta, "PDF");
                    string _finalHTML = Path.Combine(_ruta, "HTML");
                    string _finalXLSX = Path.Combine(_ruta, "XLSX");
                    string _finalJSON = Path.Combine(_ruta, "JSON");
                    prgExports.Minimum = 0;
                    prgExports.Maximum = 100;
                    prgExports.Step = 0;
                    if (checkedListBoxSalidas.GetItemChecked(0))
                    {
                        if (!Directory.Exists(_finalPDF))
                        {
                            Directory.CreateDirectory(_finalPDF);
                        }
                        lblMensaje.Text = "Exportando Archivos PDF";
                        var _pdfs = _dataAccess.GetLoteReportPDF(Guid.Parse(idLoteSalida));
                        prgExports.Value = 0;
                        try
                        {
                            // Integer division sets the bar step; 40 files give a step of 2. An
                            // empty list throws DivideByZeroException, and the catch uses a step
                            // of 1.
                            prgExports.Step = 100 / _pdfs.Count;
                        }
                        catch (Exception ex)
                        {
                            prgExports.Step = 1;
                        }
                        prgExports.PerformStep();
                        lblMensaje.Text = "Archivos PDF";
                        foreach (var _item in _pdfs)
                        {
                            prgExports.PerformStep();
                            string _nombre = _item.Filename + "." + _item.Extension;
                            string _rutaArchivo = Path.Combine(_finalPDF, _nombre);
                            // PDFs are written as raw bytes. An item without content is skipped
                            // without a message, unlike the HTML and JSON items.
                            if (_item.File != null)
                            {
                                byte[] _buff = _item.File;
                                BinaryWriter _wr = new BinaryWriter(new FileStream(_rutaArchivo, FileMode.Create));
                                _wr.Write(_buff, 0, _buff.Length);
                                _wr.Close();
                            }
                        }
                        lblMensaje.Text = "";
                        prgExports.Value = 0;
                    }
                    if (checkedListBoxSalidas.GetItemChecked(1))
                    {
                        if (!Directory.Exists(_finalHTML))
                        {
                            Directory.CreateDirectory(_finalHTML);
                        }
                        var _files = _dataAccess.GetLoteReportHTML(Guid.Parse(idLoteSalida));
                        prgExports.Value = 0;
                        if (_files.Count > 0)
                        {
                            prgExports.Step = 100 / _files.Count;
                            prgExports.PerformStep();
                        }
                        lblMensaje.Text = "Archivos HTML";
                        foreach (var _item in _files)
                        {
                            prgExports.PerformStep();
                            string _nombre = _item.Filename + "." + _item.Extension;
                            string _rutaArchivo = Path.Combine(_finalHTML, _nombre);
                            // Escribe el contenido en el archivo
                            if (_item.File != null)
                            {
                                // HTML content is cast to string and written as text. An item
                                // without content produces a warning per file instead of a file.
                                File.WriteAllText(_rutaArchivo, (string)_item.File);
                            }
                            else
                            {
                                MessageBox.Show("Archivo '" + _nombre + "' no se pudo guardar. Tipo no soportado o extensión no reconocida.", "Advertencia", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                            }
                        }
                    }
                    if (checkedListBoxSalidas.GetItemChecked(2))
                    {
                        try
                        {
                            // Templates are read from a Templates folder under the current working
                            // directory, not under the output path.
                            string _templatesFolder = Directory.GetCurrentDirectory() + @"\Templates\";
                            if (!Directory.Exists(_finalXLSX))
                            {
                                Directory.CreateDirectory(_finalXLSX);
                            }
                            string _rutaArchivoPasivos = Path.Combine(_finalXLSX, "Estructura pasivos.xlsx");
                            string _rutaArchivoCPH = Path.Combine(_finalXLSX, "Resultados_CPH.xlsx");
                            string _rutaArchivoNoAutorizados = Path.Combine(_finalXLSX, "Resultados_NoAutorizados.xlsx");
                            // The robot workbook name includes today's date as yyyyMMdd, so a
                            // second export on the same day replaces the first.
                            string _rutaArchivoRobot = Path.Combine(_finalXLSX, "BURO_CIC_SUGEF_ROBOTS_" + DateTime.Now.ToString("yyyyMMdd") + ".xlsx");
                            // File.Copy without overwrite throws when the target exists, so each
                            // earlier output is deleted before its template is copied.
                            if (System.IO.File.Exists(_rutaArchivoPasivos))
                            {
                                System.IO.File.Delete(_rutaArchivoPasivos);
                            }
                            if (System.IO.File.Exists(_rutaArchivoCPH))
                            {
                                System.IO.File.Delete(_rutaArchivoCPH);
                            }
                            if (System.IO.File.Exists(_rutaArchivoNoAutorizados))
                            {
                                System.IO.File.Delete(_rutaArchivoNoAutorizados);
                            }
                            if (System.IO.File.Exists(_rutaArchivoRobot))
                            {
                                System.IO.File.Delete(_rutaArchivoRobot);
                            }
                            if (System.IO.File.Exists(_rutaArchivoRobot))
                            {
                                System.IO.File.Delete(_rutaArchivoRobot);
                            }
                            System.IO.File.Copy(_templatesFolder + "Estructura pasivos.xlsx", _rutaArchivoPasivos);
                            System.IO.File.Copy(_templatesFolder + "Resultados_CPH.xlsx", _rutaArchivoCPH);
                            System.IO.File.Copy(_templatesFolder + "Resultados_NoAutorizados.xlsx", _rutaArchivoNoAutorizados);
                            System.IO.File.Copy(_templatesFolder + "Plantilla-Robot.xlsx", _rutaArchivoRobot);
                            // Each stored procedure's tables go into a workbook starting at a
                            // given sheet index. Any failure in the Excel section marks the export
                            // as having errors and skips the rest of that section.
                            var dataTablesCPH = _dataAccess.GetDataFromStoredProcedure("REPO_XLSX_CPH", idLoteSalida);
                            SaveDataToExcel(_rutaArchivoCPH, dataTablesCPH, 1);
                            var dataTablesNoAutorizados = _dataAccess.GetDataFromStoredProcedure("REPO_XLSX_NO_AUTORIZADOS", idLoteSalida);
                            SaveDataToExcel(_rutaArchivoNoAutorizados, dataTablesNoAutorizados, 1);
                            var dataTablesNoAutorizados2 = _dataAccess.GetDataFromStoredProcedure("REPO_XLSX_NO_AUTORIZADOS_2", idLoteSalida);
                            SaveDataToExcel(_rutaArchivoNoAutorizados, dataTablesNoAutorizados2, 2);
                            var dataTablesPasivos = _dataAccess.GetDataFromStoredProcedure("REPO_XLSX_ESTRUCTURAS_PASIVAS", idLoteSalida);
                            SaveDataToExcel(_rutaArchivoPasivos, dataTablesPasivos, 1);
                            var dataTablesPasivos2 = _dataAccess.GetDataFromStoredProcedure("REPO_XLSX_ESTRUCTURAS_PASIVAS_2", idLoteSalida);
                            SaveDataToExcel(_rutaArchivoPasivos, dataTablesPasivos2, 2);
                            var dataTablesPasivos3 = _dataAccess.GetDataFromStoredProcedure("REPO_XLSX_ESTRUCTURAS_PASIVAS_3", idLoteSalida);
                            SaveDataToExcel(_rutaArchivoPasivos, dataTablesPasivos3, 3);
                            var dataTablesPasivos4 = _dataAccess.GetDataFromStoredProcedure("REPO_XLSX_ESTRUCTURAS_PASIVAS_4", idLoteSalida);
                            SaveDataToExcel(_rutaArchivoPasivos, dataTablesPasivos4, 4);
                            var dataTablesPasivos5 = _dataAccess.GetDataFromStoredProcedure("REPO_XLSX_ESTRUCTURAS_PASIVAS_5", idLoteSalida);
                            SaveDataToExcel(_rutaArchivoPasivos, dataTablesPasivos5, 5);
                            var dataTablesPasivos6 = _dataAccess.GetDataFromStoredProcedure("REPO_XLSX_ESTRUCTURAS_PASIVAS_6", idLoteSalida);
                            SaveDataToExcel(_rutaArchivoPasivos, dataTablesPasivos6, 6);
                            var dataTablesRobot = _dataAccess.GetDataFromStoredProcedure("REPO_XLSX_ROBOT_1", idLoteSalida);
                            SaveDataToExcel(_rutaArchivoRobot, dataTablesRobot, 1);
                            var dataTablesRobot2 = _dataAccess.GetDataFromStoredProcedure("REPO_XLSX_ROBOT_2", idLoteSalida);
                            SaveDataToExcel(_rutaArchivoRobot, dataTablesRobot2, 2);
                            var dataTablesRobot3 = _dataAccess.GetDataFromStoredProcedure("REPO_XLSX_ROBOT_3", idLoteSalida);
                            SaveDataToExcel(_rutaArchivoRobot, dataTablesRobot3, 3);
                        }
                        catch (Exception xEX)
                        {
                            _hayErrores = true;
                            MessageBox.Show(xEX.Message);
                        }
                    }
                    // JSON files follow the same rules as HTML: content is cast to string, and a
                    // missing item produces a warning.
                    if (checkedListBoxSalidas.GetItemChecked(3))
                    {
                        if (!Directory.Exists(_finalJSON))
                        {
                            Directory.CreateDirectory(_finalJSON);
                        }
                        var _files = _dataAccess.GetLoteReportJSON(Guid.Parse(idLoteSalida));
                        if (_files.Count > 0)
                        {
                            prgExports.Value = 0;
                            prgExports.Step = 100 / _files.Count;
                            prgExports.PerformStep();
                        }
                        lblMensaje.Text = "Archivos JSON";
                        foreach (var _item in _files)
                        {
                            prgExports.PerformStep();
                            string _nombre = _item.Filename + "." + _item.Extension;
                            string _rutaArchivo = Path.Combine(_finalJSON, _nombre);
                            // Escribe el contenido en el archivo
                            if (_item.File != null)
                            {
                                File.WriteAllText(_rutaArchivo, (string)_item.File);
                            }
                            else
                            {
                                MessageBox.Show("Archivo '"+_nombre+"' no se pudo guardar. Tipo no soportado o extensión no reconocida.", "Advertencia", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                            }
                        }
                    }
                    lblMensaje.Text = "";
                    prgExports.Value = 0;
                    // Only the Excel section sets _hayErrores, so the final message reports errors
                    // from that section.
                    if (!_hayErrores)
                    {
                        MessageBox.Show("Proceso de exportación de datos finalizado.", "Información", MessageBoxButtons.OK, MessageBoxIcon.Information);
                    }
                    else
                    {
                        MessageBox.Show("Proceso de exportación de datos finalizado con errores.  No todos los archivos pudieron haberse completado.", "Error", MessageBoxButtons.OK, MessageBoxIcon.Error);
                    }
                }
            }
        }

        /// <summary>
        /// Opens the existing workbook and writes each DataTable into consecutive sheets starting
        /// at sheetIndex, adding a "SheetN" sheet when the workbook has fewer sheets. It saves once
        /// at the end. Called with sheetIndex 2 and two tables, it fills sheets 2 and 3.
        /// </summary>
        private void SaveDataToExcel(string filePath, List<DataTable> dataTables, int sheetIndex)
        {
            using (var package = new ExcelPackage(new FileInfo(filePath)))
            {
                foreach (var dataTable in dataTables)
                {
                    ExcelWorksheet worksheet;
                    // EPPlus 4 counts worksheets from 1, so Count < sheetIndex means the requested
                    // sheet does not exist yet.
                    if (package.Workbook.Worksheets.Count < sheetIndex)
                    {
                        worksheet = package.Workbook.Worksheets.Add($"Sheet{sheetIndex}");
                    }
                    else
                    {
                        worksheet = package.Workbook.Worksheets[sheetIndex];
                    }
                    // Establecer coordenadas iniciales
                    int _row = 2;
                    int _col = 1;
                    this.prgExports.Value = 0;
                    // Establecer el valor máximo del ProgressBar
                    try
                    {
                        this.prgExports.Step = 1;
                        this.prgExports.Value = 0;
                        this.prgExports.Maximum = dataTable.Rows.Count;

                    }
                    catch { }
                    // Guardar DataTable en la hoja actual
                    for (int i = 0; i < dataTable.Rows.Count; i++)
                    {
                        this.prgExports.PerformStep();
                        for (int j = 0; j < dataTable.Columns.Count; j++)
                        {
                            // Cells are filled one value at a time from row i and column j of the
                            // DataTable, keeping the table's column order.
                            worksheet.Cells[_row + i, _col + j].Value = dataTable.Rows[i][j];
                        }
                    }
                    // Incrementar índice de hoja
                    sheetIndex++;
                }
                // Guardar archivo Excel
                package.Save();
            }
        }

        private void tabMasivo3_Click(object sender, EventArgs e)
        {

        }

        /// <summary>
        /// Repeats the lookup for the selected leaf, so the chart and details show the current
        /// state stored in the database.
        /// </summary>
        private void cmdRefrescar_Click(object sender, EventArgs e)
        {
            RefrescarEstado();
        }

        private void cmdRuta_Click(object sender, EventArgs e)
        {
            FolderBrowserDialog dialog = new FolderBrowserDialog();
            // A new dialog has an empty SelectedPath, so it always starts at the current export
            // path. Cancelling keeps that path, which leaves the text box as it was.
            if (string.IsNullOrEmpty(dialog.SelectedPath))
            {
                dialog.SelectedPath = this.txtRuta.Text;
            }
            dialog.ShowDialog();
            txtRuta.Text = dialog.SelectedPath;
        }
        /// <summary>
        /// Refreshes using the node stored by AfterSelect, so clicking the current leaf again
        /// reloads its state.
        /// </summary>
        private void treeLotes_Click(object sender, EventArgs e)
        {
            if (treeLotes.SelectedNode != null)
            {
                RefrescarEstado();
            }
        }

        /// <summary>
        /// After the data layer resets the lote's failed reports, the view is refreshed so the
        /// chart shows the new counts.
        /// </summary>
        private void cmdRetry_Click(object sender, EventArgs e)
        {
            if (!String.IsNullOrEmpty(idLoteSalida))
            {
                if (MessageBox.Show("¿Desea reintentar los reportes que dieron error en este lote?", "Consulta", MessageBoxButtons.YesNo, MessageBoxIcon.Question) == DialogResult.Yes)
                {
                    var _dataAccess = new DataAccess();
                    _dataAccess.RetryErrors(Guid.Parse(idLoteSalida));
                    RefrescarEstado();
                }
            }
            else
            {
                MessageBox.Show("No se ha seleccionado un lote.", "Información", MessageBoxButtons.OK, MessageBoxIcon.Information);
            }
        }

        /// <summary>
        /// After the data layer cancels the lote's pending reports, the view is refreshed to show
        /// the resulting counts.
        /// </summary>
        private void cmdCancelar_Click(object sender, EventArgs e)
        {
            if (!String.IsNullOrEmpty(idLoteSalida))
            {
                if (MessageBox.Show("¿Desea cancelar los reportes pendientes de este lote?", "Consulta", MessageBoxButtons.YesNo, MessageBoxIcon.Question) == DialogResult.Yes)
                {
                    var _dataAccess = new DataAccess();
                    _dataAccess.CancelLote(Guid.Parse(idLoteSalida));
                    RefrescarEstado();
                }
            }
            else
            {
                MessageBox.Show("No se ha seleccionado un lote.", "Información", MessageBoxButtons.OK, MessageBoxIcon.Information);
            }
        }

        /// <summary>
        /// Returns a fixed string; the constructor shows it in the window title after the platform
        /// name.
        /// </summary>
        string GetClickOnceVersion()
        { 
            return "3.1.0.40";
        }

        private void btnVer_MouseDown(object sender, MouseEventArgs e)
        {
            // '\0' turns masking off while the mouse button is held on "Ver PIN".
            txtPIN.PasswordChar = '\0';
        }

        private void btnVer_MouseUp(object sender, MouseEventArgs e)
        {
            // Releasing the button puts the '*' mask back on the PIN box.
            txtPIN.PasswordChar = '*';
        }

        private void btnVer_Click(object sender, EventArgs e)
        {

        }
    }
}
