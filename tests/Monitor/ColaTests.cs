/*
 * Exercises MonitorSUGEF's Form1 queue handling through reflection on its private members,
 * pointing ConfigurationClient.Instance.EndPointRoot at a different address in each test. With no
 * queue service reachable, RealizarConsultaApi yields null. With a local HttpListener answering
 * every request with job 7, ConsultarCola fails on that job, logs the error, restarts timer 0 and
 * brings the running count back to zero. A direct call to Utils.ProcessFinalizarCIC must throw.
 */
using System;
using System.Collections.Generic;
using System.Net;
using System.Reflection;
using System.Text;
using System.Threading;
using System.Threading.Tasks;
using System.Windows.Forms;
using Timer = System.Threading.Timer;
using MonitorSUGEF;
using MonitorSUGEF.classes;
using Xunit;

namespace Tests.Monitor
{
    public class ColaTests
    {
        [Fact]
        public async Task SinServicioDeColaLaConsultaTerminaSinTrabajoTrasLosReintentos()
        {
            using (var formulario = new Form1())
            {
                ConfigurationClient.Instance.EndPointRoot = "http://127.0.0.1:9";
                var consultar = typeof(Form1).GetMethod("RealizarConsultaApi", BindingFlags.NonPublic | BindingFlags.Instance);

                // Invoke returns the task as object; it is cast back to Task<string> and awaited.
                Assert.Null(await (Task<string>)consultar.Invoke(formulario, new object[] { "CPF-01-0101-0101" }));
            }
        }

        [Fact]
        public void UnTrabajoQueFallaNoDejaAlHiloDetenidoNiContadoEnEjecucion()
        {
            // The queue service hands request 7 to every tick.
            var laCola = new HttpListener();
            laCola.Prefixes.Add("http://127.0.0.1:5091/");
            laCola.Start();
            // GetContext blocks until a request arrives. Every request gets the same body, until
            // Close stops the listener.
            Task.Run(() =>
            {
                byte[] elTrabajo = Encoding.UTF8.GetBytes("{\"Data\":\"7\"}");
                while (laCola.IsListening) { var laConsulta = laCola.GetContext(); laConsulta.Response.OutputStream.Write(elTrabajo, 0, elTrabajo.Length); laConsulta.Response.Close(); }
            });
            // Its due time and period are infinite, so it never fires. It only fills slot 0 of the
            // form's timers, so the restart of timer 0 has a timer to act on.
            var elTimer = new Timer(_ => { }, null, Timeout.Infinite, Timeout.Infinite);
            try
            {
                using (var formulario = new Form1())
                {
                    ConfigurationClient.Instance.EndPointRoot = "http://127.0.0.1:5091";
                    formulario.Cert = Tests.Agente.Suplentes.Certificado("firma");
                    typeof(Form1).GetField("procesosActivos", BindingFlags.NonPublic | BindingFlags.Instance).SetValue(formulario, true);
                    ((List<Timer>)typeof(Form1).GetField("timers", BindingFlags.NonPublic | BindingFlags.Instance).GetValue(formulario)).Add(elTimer);
                    var elLog = formulario.Controls.Find("txtLogProcesamiento", true)[0];

                    // The job fails here: no SQL Server to read request 7 from.
                    typeof(Form1).GetMethod("ConsultarCola", BindingFlags.NonPublic | BindingFlags.Instance).Invoke(formulario, new object[] { null, 0 });
                    // Waits up to 300 × 100 ms = 30 s, pumping the message loop so that updates to
                    // the log box can run.
                    for (int i = 0; i < 300 && !elLog.Text.Contains("Timer 0 ha reiniciado"); i++) { Application.DoEvents(); Thread.Sleep(100); }

                    Assert.Contains("Error en ConsultarCola", elLog.Text);
                    Assert.Contains("Timer 0 ha reiniciado", elLog.Text);
                    // The count of running jobs must be back to zero after the failed job.
                    Assert.Equal(0, typeof(Form1).GetField("CantidadProcesosEnEjecucion", BindingFlags.NonPublic | BindingFlags.Instance).GetValue(formulario));
                }
            }
            finally
            {
                // Runs even when an assertion fails, so the listener releases port 5091.
                elTimer.Dispose();
                laCola.Close();
            }
        }

        [Fact]
        public void UnaSolicitudQueNoSePuedeLeerAvisaDelFallo()
        {
            // ThrowsAny accepts any exception type, including derived ones.
            Assert.ThrowsAny<Exception>(() => Utils.ProcessFinalizarCIC("7", null, "1234", "CPF-01-0101-0101", "solver"));
        }
    }
}
