using System;
using System.Drawing;
using System.Runtime.CompilerServices;
using System.Windows.Forms;
using Evvelin.Firma.Fva.Cliente.UI.Comun;
using Evvelin.Firma.Fva.Cliente.UI.Sesiones.Inicio;
using Microsoft.VisualBasic;
using Microsoft.VisualBasic.CompilerServices;
using Opcion = Evvelin.Firma.Fva.Cliente.UI.Comun.Opciones.Opcion;

namespace Evvelin.Firma.Fva.Cliente.UI
{
    public partial class FormularioDeIngresoOpciones
    {
        public FormularioDeIngresoOpciones()
        {
            Load += FormularioDeIngresoOpciones_Load;
            Closing += (a0, a1) => Formulario_Closing(RuntimeHelpers.GetObjectValue(a0), (FormClosingEventArgs)a1);
            InitializeComponent();
            InicialiceElToolTip();
            // This starts true so that closing by Cerrar, Escape or the window frame gives the
            // console buttons back.
            debeHabilitarElBoton = true;
            estaBorrando = false;
        }

        private void InicialiceElToolTip()
        {
            laAyuda = new ToolTip();
            laAyuda.UseFading = true;
            laAyuda.UseAnimation = true;
            laAyuda.IsBalloon = true;
            laAyuda.ShowAlways = true;
        }

        public void Cierrese()
        {
            if (InvokeRequired)
            {
                Invoke(new Action(delegate
                {
                    Close();
                    Dispose();
                }));
                return;
            }

            Close();
            Dispose();
        }

        private void FormularioDeIngresoOpciones_Load(object sender, EventArgs e)
        {
            // Checking Nacional raises its CheckedChanged handler, which clears the field and
            // focuses it. Focus then moves to rtbInformacion because that call runs last.
            rdbNacional.Checked = true;
            CargueLosTextosEnLosLabels();
            rtbInformacion.Select();
        }

        private void CargueLosTextosEnLosLabels()
        {
            // Font and alignment are set on the selection before AppendText, so the appended text
            // takes them.
            var fuenteTitulo = new Font("Arial", 16, FontStyle.Bold, GraphicsUnit.Pixel, 0);
            rtbInformacion.SelectionFont = fuenteTitulo;
            rtbInformacion.SelectionAlignment = HorizontalAlignment.Center;
            rtbInformacion.AppendText("Para autenticarse en GAUDI puede utilizar uno de los siguientes métodos");
            rtbInformacion.ForeColor = Sesion.Instancia.ColorPrimerPlano;

            tbcIngreso.Font = new Font("Arial", 16, FontStyle.Bold, GraphicsUnit.Pixel, 0);
            rtbTextoIngresoTarjeta.SelectionFont = fuenteTitulo;
            rtbTextoIngresoTarjeta.SelectionAlignment = HorizontalAlignment.Center;
            rtbTextoIngresoTarjeta.AppendText("Inserte su tarjeta en el lector");
            rtbTextoIngresoTarjeta.ForeColor = Sesion.Instancia.ColorPrimerPlano;

            rtbTextoIngresoMovil.SelectionFont = fuenteTitulo;
            rtbTextoIngresoMovil.SelectionAlignment = HorizontalAlignment.Center;
            rtbTextoIngresoMovil.AppendText("Ingrese su número de identificación:");
            rtbTextoIngresoMovil.ForeColor = Sesion.Instancia.ColorPrimerPlano;
        }

        private void btnCerrar_Click(object sender, EventArgs e)
        {
            Close();
            Dispose();
        }

        private void rdbNacional_CheckedChanged(object sender, EventArgs e)
        {
            if (rdbNacional.Checked)
            {
                rdbExtranjero.Checked = false;
                // Switching type clears the field because the Nacional and Foreign formats differ.
                txtIdentificacion.Text = "";
                txtIdentificacion.AccessibleName = "Digite su número de Identificación Nacional";
                txtIdentificacion.Select();
            }
        }

        private void rdbExtranjero_CheckedChanged(object sender, EventArgs e)
        {
            if (rdbExtranjero.Checked)
            {
                rdbNacional.Checked = false;
                txtIdentificacion.Text = "";
                txtIdentificacion.AccessibleName = "Digite su número de Identificación Extranjero";
                txtIdentificacion.Select();
            }
        }

        private void pbxInformacion_MouseEnter(object sender, EventArgs e)
        {
            laAyuda.ToolTipTitle = "Formato de la identificación";
            laAyuda.SetToolTip(pbxInformacion, "Nacional:  00-0000-0000" + Constants.vbCrLf
                                               + "DIDI:          500000000000" + Constants.vbCrLf + "DIMEX:      100000000000");
        }

        private void pbxInformacion_MouseLeave(object sender, EventArgs e)
        {
            // The tooltip is removed on leave and set again on enter, so it shows on each hover.
            laAyuda.RemoveAll();
        }

        private void txtIdentificacion_KeyPress(object sender, KeyPressEventArgs e)
        {
            /* Valida si los caracteres que ingresa el usuario son numéros, excepto
                 * Si está borrando con el botón BackSpace
                 */
            if (!Versioned.IsNumeric(e.KeyChar) & Operators.CompareString(Conversions.ToString(e.KeyChar), "\b", false) != 0)
                e.Handled = true;

            /* Cambia la variable global estaBorrando si el usuario presiona el botón de borrar */
            if (Operators.CompareString(Conversions.ToString(e.KeyChar), "\b", false) == 0)
                estaBorrando = true;
            else
                estaBorrando = false;

            /* Autentica si el usuario presiona la tecla enter */
            if (Operators.CompareString(Conversions.ToString(e.KeyChar), "\r", false) == 0 & btnAutenticar.Enabled)
            {
                // The flag is cleared before Close so Formulario_Closing leaves the console
                // buttons and the selected option alone while authentication continues. The text
                // is read first because Dispose destroys the text box.
                debeHabilitarElBoton = false;
                string identificacionNacional = txtIdentificacion.Text;
                Close();
                Dispose();
                new FormularioDeCargaDeAutenticacion(identificacionNacional).ShowDialog();
            }

            /* Agrega un cero (0) al texto si el usuario se autentica como nacional */
            if (rdbNacional.Checked & e.KeyChar != '0' & txtIdentificacion.Text.Length == 0)
            {
                // KeyPress runs before the typed character is inserted, so a Nacional entry not
                // starting with '0' gets the leading zero. Typing 1,2,3,4,5,6,7,8,9 gives
                // "01-2345-6789", which is 12 characters.
                txtIdentificacion.Text = "0";
                txtIdentificacion.Select(txtIdentificacion.Text.Length, 0);
            }

            AgregueElGuionEnCasoDeSerNacionalYNoEsteBorrando();
        }

        private void txtIdentificacion_TextChanged(object sender, EventArgs e)
        {
            /* Valida si lo que escribe el usuario es inferior a "12" y que solamente 
                 * puede ingresar un número de identificación de 12 dígitos
                 */
            ValideEnCasoDeSerExtranjero();
            // Assigning Text re-raises TextChanged once. The second pass sees exactly 12
            // characters and changes nothing.
            if (txtIdentificacion.Text.Length > 12)
            {
                txtIdentificacion.Text = txtIdentificacion.Text.Substring(0, 12);
                txtIdentificacion.Select(txtIdentificacion.Text.Length, 0);
            }

            /* Activa el botón de Autenticar contraseña basado en la cantidad de dígitos escritos. Es necesarios 12 (doce)
                 * dígitos exactos*/
            HabiliteElBotonDeAutenticacion();
        }

        private void btnAutenticar_EnabledChanged(object sender, EventArgs e)
        {
            if (!btnAutenticar.Enabled)
            {
                /* Si no está habilitado el botón de Autenticar, pinta el botón de gris */
                btnAutenticar.ForeColor = Color.White;
                btnAutenticar.BackColor = Color.FromArgb(136, 136, 136);
            }
            else
            {
                /* Si está habilitado el botón de Autenticar, pinta el botón de blanco con azul */
                btnAutenticar.ForeColor = Color.White;
                btnAutenticar.BackColor = Color.FromArgb(39, 64, 99);
            }
        }

        private void AgregueElGuionEnCasoDeSerNacionalYNoEsteBorrando()
        {
            /* Agrega automáticamente el guión (-) dependiendo de la cantidad de dígitos agregados por el usuario, si es nacional y no 
                * si está borrando */
            if (rdbNacional.Checked)
            {
                // Dashes are appended at lengths 2 and 7, before the next digit lands, producing
                // the 00-0000-0000 layout. The flag from Backspace stops a dash from coming back
                // when deleting down to these lengths.
                if (txtIdentificacion.Text.Length == 2 & !estaBorrando)
                {
                    txtIdentificacion.Text = txtIdentificacion.Text + "-";
                    txtIdentificacion.Select(txtIdentificacion.Text.Length, 0);
                }
                else if (txtIdentificacion.Text.Length == 7 & !estaBorrando)
                {
                    txtIdentificacion.Text = txtIdentificacion.Text + "-";
                    txtIdentificacion.Select(txtIdentificacion.Text.Length, 0);
                }
            }
        }

        private void btnAutenticar_Click(object sender, EventArgs e)
        {
            /* Verifica el índice del panel principal para saber si la autenticación es con tarjeta o con dispositivo móvil */
            if (tbcIngreso.SelectedIndex == 0)
            {
                /* En caso de ser el índice 0 (Cero), la autenticación es con tarjeta: desbloquea el inicio
                 * e inicia la sesión */
                Sesion.Instancia.EstaBloqueadoElInicio = false;
                var vista = ActualizadorDeTray.laInstancia.laVista;
                var coordinador = new Coordinador(vista);
                coordinador.InicieSesionThread(true, true);
            }
            else
            {
                /* En caso de ingrese con dispositivo móvil, debe validar lo siguiente y realizar la acción correspondiente */
                debeHabilitarElBoton = false;
                string identificacionNacional = txtIdentificacion.Text;
                Close();
                Dispose();
                new FormularioDeCargaDeAutenticacion(identificacionNacional).ShowDialog();
            }
        }

        private void tbcIngreso_SelectedIndexChanged(object sender, EventArgs e)
        {
            // The card tab needs no typed input, so the button is always enabled there. The mobile
            // tab rechecks the length.
            if (tbcIngreso.SelectedIndex == 0)
            {
                /* Habilita el botón de autenticación con tarjeta */
                btnAutenticar.Enabled = true;
            }
            else
                HabiliteElBotonDeAutenticacion();
        }

        /// <summary>
        /// Exactly 12 characters are required. For Nacional this counts the two dashes, so it means
        /// 10 digits.
        /// </summary>
        private void HabiliteElBotonDeAutenticacion()
        {
            if (txtIdentificacion.Text.Length == 12)
            {
                btnAutenticar.Enabled = true;
            }
            else
                btnAutenticar.Enabled = false;
        }

        private void ValideEnCasoDeSerExtranjero()
        {
            // A Foreign number must start with 1 or 5, matching the DIMEX and DIDI formats in the
            // tooltip. Any other first character clears the field.
            if (rdbExtranjero.Checked & Operators.CompareString(txtIdentificacion.Text, "1", false) != 0 & Operators.CompareString(txtIdentificacion.Text, "5", false) != 0 & txtIdentificacion.Text.Length == 1)
                txtIdentificacion.Text = "";
        }

        private void Formulario_Closing(object sender, FormClosingEventArgs e)
        {
            if (debeHabilitarElBoton)
            {
                FormularioConsola.laInstancia.HabiliteElBotonValidarDocumento();
                FormularioConsola.laInstancia.HabiliteElBotonFirmaDocumento();
                // States after Conectando other than Conectado reset the chosen authentication
                // option. This relies on the declared order of EstadoDeConexion.
                if (Sesion.Instancia.Estado != EstadoDeConexion.Conectado && Sesion.Instancia.Estado > EstadoDeConexion.Conectando)
                {
                    Sesion.Instancia.OpcionSeleccionadaAutenticacion = Opcion.Ninguna;
                }
            }
        }
    }
}
