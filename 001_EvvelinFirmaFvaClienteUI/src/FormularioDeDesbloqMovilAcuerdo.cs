/*
 * Shows the consent step of the mobile-PIN unlock flow, or an error message when the data passed
 * in reports failure. The constructor stores the data and subscribes to Load and Closing. Load
 * fills the read-only rich text box and maps the new unlock token on success. Firmar closes this
 * form and opens either the signing-request form or the authentication form, depending on whether
 * the unlock token is active. Every other way of closing goes through Formulario_Closing, which
 * resets the console's unlock button from the connection state.
 */
using Evvelin.Firma.Fva.Cliente.UI.DesbloqueoPinMovil.RespuestaDesbloqueoPinMovil;
using Evvelin.Firma.Fva.Cliente.UI.Tray.Opciones;
using Microsoft.VisualBasic;
using System;
using System.Drawing;
using System.Windows.Forms;

namespace Evvelin.Firma.Fva.Cliente.UI
{
    public partial class FormularioDeDesbloqMovilAcuerdo : FormularioBase, Comun.IFormulario
    {
        #region CONSTRUCTORES
        /// <summary>
        /// Read by Load to choose between the two branches and to fill in device details. Read
        /// again by btnFirmar_Click after this form is disposed, which only works because it is a
        /// plain field.
        /// </summary>
        private DatosParaMostrar losDatosParaMostrar;
        public FormularioDeDesbloqMovilAcuerdo(DatosParaMostrar losDatosParaMostrar)
        {
            Load += FormularioDeDesbloqMovilAcuerdo_Load;
            InitializeComponent();
            this.losDatosParaMostrar = losDatosParaMostrar;
            // Starts true, so any close other than Firmar resets the console button.
            debeHabilitarElBoton = true;
            Closing += (a, b) => Formulario_Closing(a, (FormClosingEventArgs)b);
        }

        private void FormularioDeDesbloqMovilAcuerdo_Load(object sender, EventArgs e)
        {
            if(losDatosParaMostrar.FueExitosa)
            {
                CargueLaInstruccion();
                // The token is mapped only on success, so a failed result never reaches the token
                // mapper.
                Tray.Opciones.Mapeador.MapeeLosDatosDelTokenDeDesbloqueo(losDatosParaMostrar.NuevoToken);
            }
            else
            {
                CargueElError();
                // On failure the only way forward is Cerrar, which returns the user to the
                // console.
                btnFirmar.Enabled = false;
            }
        }

        private void CargueLaInstruccion()
        {
            Font fuenteNegrita = new Font("Arial", 16, FontStyle.Bold, GraphicsUnit.Pixel, 0);
            Font fuenteNormal = new Font("Arial", 16, FontStyle.Regular, GraphicsUnit.Pixel, 0);


            var py = rtbInformacion;
            // Each AppendText takes whatever SelectionFont was set just before it. Normal and bold
            // runs are built by switching the font before every piece, so subscriber name,
            // identification, brand, model and device name come out bold.
            py.SelectionAlignment = HorizontalAlignment.Left;
            py.SelectionFont = fuenteNormal;
            py.AppendText("Este trámite permite desbloquear el PIN en un dispositivo móvil, ");
            py.SelectionFont = fuenteNegrita;
            py.AppendText(string.Format("es un proceso estrictamente personal.{0}{1}", Constants.vbCrLf, Constants.vbCrLf));
            py.SelectionFont = fuenteNormal;
            py.AppendText(string.Format("Antes de iniciar este proceso de desbloqueo de PIN en su dispositivo móvil, es necesario que confirme:{0}{1}", Constants.vbCrLf, Constants.vbCrLf));
            py.SelectionFont = fuenteNormal;
            py.AppendText("        1. Yo, ");
            py.SelectionFont = fuenteNegrita;
            py.AppendText(string.Format("{0}", Sesion.Instancia.NombreDelSuscriptor));
            py.SelectionFont = fuenteNormal;
            py.AppendText(" con número de identificación ");
            py.SelectionFont = fuenteNegrita;
            py.AppendText(string.Format("{0}", Sesion.Instancia.IdentificacionDelSuscriptor));
            py.SelectionFont = fuenteNormal;
            py.AppendText(string.Format(", declaro que tengo en mis manos en este momento el dispositivo.{0}{1}", "\r\n", "\r\n"));
            py.SelectionFont = fuenteNormal;
            py.AppendText("           • Marca ");
            py.SelectionFont = fuenteNegrita;
            py.AppendText(string.Format("{0}", losDatosParaMostrar.Marca));
            py.SelectionFont = fuenteNormal;
            py.AppendText(", Modelo ");
            py.SelectionFont = fuenteNegrita;
            py.AppendText(string.Format("{0}", losDatosParaMostrar.Modelo));
            py.SelectionFont = fuenteNormal;
            py.AppendText(", Nombre ");
            py.SelectionFont = fuenteNegrita;
            py.AppendText(string.Format("{0}. {1}{2}", losDatosParaMostrar.Nombre, "\r\n", "\r\n"));
            py.SelectionFont = fuenteNormal;
            py.AppendText(string.Format("        2. El dispositivo anteriormente descrito se encuentra bajo mi posesión, control total y uso exclusivo.{0}{1}", "\r\n", "\r\n"));
            py.SelectionFont = fuenteNormal;
            py.AppendText("        3. Entiendo que con este trámite tendré la posibilidad de desbloquear mi PIN y posteriormente asignar uno nuevo en mi dispositivo móvil.");
            // ForeColor is set once after all appends, so every run shares the session's
            // foreground color.
            py.ForeColor = Sesion.Instancia.ColorPrimerPlano;
        }

        private void CargueElError()
        {
            Font fuenteNormal = new Font("Arial", 16, FontStyle.Regular, GraphicsUnit.Pixel, 0);

            var py = rtbInformacion;
            py.SelectionAlignment = HorizontalAlignment.Left;
            // SelectionColor is set before appending, so only this message is red. Link text in it
            // can be clicked and is routed to rtbInformacion_LinkClicked.
            py.SelectionColor = Color.Red;
            py.SelectionFont = fuenteNormal;
            py.AppendText("No es posible mostrar el documento, por favor intente de nuevo. Si el problema persiste, contacte al Centro de Soporte de Firma Digital al teléfono +506 0000 0000 o al siguiente enlace: https://soporte.example");
            py.Select();
        }

        private void btnFirmar_Click(object sender, EventArgs e)
        {

            // Cleared before Close so Formulario_Closing leaves the console button alone while the
            // next form of the flow takes over.
            debeHabilitarElBoton = false;
            Close();
            Dispose();
            // The check runs after this form is disposed. Either way, the next form is shown
            // modally from this handler, and the handler returns only once that form closes.
            if (ValidacionToken.ObtengaSiElTokenDeDesbloqueoEstaActivo())
            {
                var losDatosDelDispositivo = Tray.Opciones.DesbloqueoPinMovil.Mapeador.MapeeLosDatosDelDispositivo(losDatosParaMostrar);
                FormularioDeDesbloqMovilCargaDeSolicitudFirma frm = new FormularioDeDesbloqMovilCargaDeSolicitudFirma(losDatosDelDispositivo);
                frm.ShowDialog();
            }

            else
            {

                FormularioDeDesbloqMovilCargaDeAutenticacion frm = new FormularioDeDesbloqMovilCargaDeAutenticacion();
                frm.ShowDialog();
            }
        }

        private void btnCerrar_Click(object sender, EventArgs e)
        {
            Close();
            Dispose();
        }



        #region .:Métodos públicos:.
        /// <summary>
        /// Can be called from any thread. Off the UI thread, Close and Dispose are marshalled
        /// through Invoke, because the form must be closed on the thread that created it.
        /// </summary>
        public void Cierrese()
        {
            if (InvokeRequired)
            {
                Invoke(new Action(() =>
                {
                    Close();
                    Dispose();
                }));
            }
            else
            {
                Close();
                Dispose();
            }
        }

        #endregion

        private void rtbInformacion_LinkClicked(object sender, LinkClickedEventArgs e)
        {
            // Any clicked link opens the support page, whatever its text.
            UI.NavegadorWeb.IngreseALaPaginaDeSoporte();
        }

        private bool debeHabilitarElBoton;
        private void Formulario_Closing(object sender, System.Windows.Forms.FormClosingEventArgs e)
        {
            // True for every close except Firmar, including Cerrar, Esc (the CancelButton), the
            // window's close box and Cierrese. The console's unlock button ends up enabled only
            // when the session state is Conectado.
            if (debeHabilitarElBoton)
            {
                if (Sesion.Instancia.Estado != Evvelin.Firma.Fva.Cliente.UI.Comun.EstadoDeConexion.Conectado)
                    FormularioConsola.laInstancia.DeshabiliteElBotonDesbloqueoPinMovil();
                else
                    FormularioConsola.laInstancia.HabiliteElBotonDesbloqueoPinMovil();
            }
        }


        #endregion
    }
}
