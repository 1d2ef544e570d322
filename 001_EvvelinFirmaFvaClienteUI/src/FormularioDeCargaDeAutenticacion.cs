/*
 * Shows a loading form while an authentication request for the given identification runs on a
 * background worker, then hands the result to an authentication form. The constructor wires the
 * Load and Closing handlers and creates the worker. Load writes the loading message and starts the
 * worker. When the worker finishes and the form is still visible, this form closes and disposes
 * itself, then shows the result form modally. Closing before any result arrives re-enables the
 * console's buttons and resets the selected authentication option.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using ResultadoAlSolicitarAutenticacionAgenteGaudi = Evvelin.Firma.Fva.Cliente.UI.Autenticacion.RespuestaAutenticacion.ResultadoAlSolicitarAutenticacionAgenteGaudi;

namespace Evvelin.Firma.Fva.Cliente.UI {
    internal partial class FormularioDeCargaDeAutenticacion {

        private BackgroundWorker _elProcesoDeSolicitud;

        /// <summary>
        /// True until a result arrives. Formulario_Closing reads it to decide whether to restore
        /// the console's buttons and option.
        /// </summary>
        private bool debeHabilitarElBoton;

        private string laIdentificacion;
        private Autenticacion.Coordinador elCoordinador;

        public FormularioDeCargaDeAutenticacion(string laIdentificacion) {
            Load += FormularioDeCargaDeAutenticacion_Load;
            Closing += (sender, e) => Formulario_Closing(sender, (FormClosingEventArgs)e);
            // Assigning through the property hooks InicieLaValidacion and FinaliceLaValidacion
            // before Load can start the worker.
            elProcesoDeSolicitud = new BackgroundWorker();
            InitializeComponent();
            elCoordinador = new Autenticacion.Coordinador();
            debeHabilitarElBoton = true;
            this.laIdentificacion = laIdentificacion;
        }

        private void FormularioDeCargaDeAutenticacion_Load(object sender, EventArgs e) {
            CargueLosTextosEnLosLabels();
            elProcesoDeSolicitud.RunWorkerAsync();
        }

        private void CargueLosTextosEnLosLabels() {
            Font UnaFuente = new Font("Arial", 16f, FontStyle.Regular, GraphicsUnit.Pixel, 0);
            rtbInformacion.SelectionFont = UnaFuente;
            rtbInformacion.SelectionAlignment = HorizontalAlignment.Center;
            rtbInformacion.AppendText("Cargando la solicitud de autenticación");
            rtbInformacion.ForeColor = Sesion.Instancia.ColorPrimerPlano;
            rtbInformacion.Select();
        }

        private void MuestreElResultadoObtenido(ResultadoAlSolicitarAutenticacionAgenteGaudi laRespuestaDeLaSolicitud) {
            // Cleared before Close so that Formulario_Closing leaves the console buttons disabled
            // while the result form is open.
            debeHabilitarElBoton = false;
            Close();
            Dispose();
            new FormularioDeAutenticacion(laRespuestaDeLaSolicitud, laIdentificacion).ShowDialog();
        }

        private void InicieLaValidacion(object sender, DoWorkEventArgs e) {
            // Runs on the worker thread, so no controls should be touched here; the result goes
            // back through e.Result.
            ResultadoAlSolicitarAutenticacionAgenteGaudi LaRespuestaDeLaSolicitud = elCoordinador.SoliciteLaAutenticacion(laIdentificacion);
            e.Result = LaRespuestaDeLaSolicitud;
        }

        private void FinaliceLaValidacion(object sender, RunWorkerCompletedEventArgs e) {
            // Drops the result if the form was closed or disposed while the request ran, for
            // example through Cierrese.
            if (IsDisposed || !Visible) {
                return;
            }
            ResultadoAlSolicitarAutenticacionAgenteGaudi LaRespuestaDeLaSolicitud = (ResultadoAlSolicitarAutenticacionAgenteGaudi)e.Result;
            MuestreElResultadoObtenido(LaRespuestaDeLaSolicitud);
        }

        public void Cierrese() {
            // Callers on other threads get Close and Dispose marshalled onto the form's UI thread.
            if (InvokeRequired) {
                Invoke(new Action(() => {
                    Close();
                    Dispose();
                }));
            } else {
                Close();
                Dispose();
            }
        }

        private void Formulario_Closing(object sender, FormClosingEventArgs e) {
            if (debeHabilitarElBoton) {
                FormularioConsola.laInstancia.HabiliteElBotonValidarDocumento();
                FormularioConsola.laInstancia.HabiliteElBotonFirmaDocumento();
                Sesion.Instancia.OpcionSeleccionadaAutenticacion = Comun.Opciones.Opcion.Ninguna;
            }
        }
    }
}
