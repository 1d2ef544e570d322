/*
 * Collects the agent's start type, keyboard-shortcut and accessibility choices in a fixed-size,
 * topmost dialog. The caller fills the controls through the three Establezca methods before
 * showing the form. Guardar hands the start type and shortcut state to the Configurar option, then
 * closes this form and opens a modal saving form that receives the accessibility value. Any other
 * way of closing makes the console's Configurar button and the tray item's Enabled follow the
 * session's connection state.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using Evvelin.Firma.Fva.Cliente.UI.Comun;

namespace Evvelin.Firma.Fva.Cliente.UI
{
    /// <summary>
    /// The agent's settings, opened once the card authentication gave the configuration token:
    /// start (Manual or Automático) and keyboard shortcuts are kept per user through the tray's
    /// Configurar option; accessibility is saved in the service by FormularioDeConfigCargaActualizacion.
    /// </summary>
    public class FormularioDeConfiguracion : FormularioBase, IFormulario
    {
        /// <summary>
        /// Tray option that stores the chosen values; its Valor menu item is enabled or disabled
        /// when the form closes.
        /// </summary>
        private readonly Tray.Opciones.Configurar laOpcionConfigurar;
        /// <summary>
        /// Only btnGuardar_Click sets this to false, so every other close path resyncs the buttons.
        /// </summary>
        private bool debeHabilitarElBoton;

        public FormularioDeConfiguracion(Tray.Opciones.Configurar laOpcionConfigurar)
        {
            // The handler is attached before InitializeComponent and adapted to the Closing
            // signature by a cast; it never reads its arguments.
            Closing += (a0, a1) => Formulario_Closing(a0, (FormClosingEventArgs)a1);
            InitializeComponent();
            this.laOpcionConfigurar = laOpcionConfigurar;
            debeHabilitarElBoton = true;
        }

        /// <summary>
        /// Setting both radios leaves exactly one checked, so Guardar can read the start type from
        /// rbInicioAutomatico alone.
        /// </summary>
        public void EstablezcaElTipoDeInicioActual(bool esAutomatico)
        {
            rbInicioAutomatico.Checked = esAutomatico;
            rbInicioManual.Checked = !esAutomatico;
        }

        public void EstablezcaElInicioAtajosDelTecladoActual(bool estanHabilitados)
        {
            chkAtajosDelTeclado.Checked = estanHabilitados;
        }

        public void EstablezcaElTipoDeAccesbilidad(bool estaActiva)
        {
            chkAccesibilidad.Checked = estaActiva;
        }

        /// <summary>
        /// When called from a thread other than the UI thread, Close and Dispose are marshalled
        /// onto the UI thread through Invoke.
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

        private void btnGuardar_Click(object sender, EventArgs e)
        {
            laOpcionConfigurar.GuardeLaConfiguracion(rbInicioAutomatico.Checked ? TipoDeInicio.Automatico : TipoDeInicio.Manual);
            laOpcionConfigurar.GuardeLaConfiguracionAtajosDelTeclado(chkAtajosDelTeclado.Checked ? InicioAtajosDelTeclado.Habilitado : InicioAtajosDelTeclado.Deshabilitado);
            // The checkbox value is copied before Dispose, because the controls are gone by the
            // time the saving form is built.
            bool laNuevaConfiguracionAccesibilidad = chkAccesibilidad.Checked;
            // The saving form re-enables the Configuración button when it closes.
            debeHabilitarElBoton = false;
            // The flag is cleared before Close, so Formulario_Closing leaves both buttons
            // untouched on this path.
            Close();
            Dispose();
            // ShowDialog blocks this click handler until the saving form closes, even though this
            // form is already disposed.
            new FormularioDeConfigCargaActualizacion(laOpcionConfigurar, laNuevaConfiguracionAccesibilidad).ShowDialog();
        }

        private void btnCancelar_Click(object sender, EventArgs e)
        {
            // Closing here keeps debeHabilitarElBoton true, so the buttons are resynced; Escape
            // takes the same path through CancelButton.
            Close();
            Dispose();
        }

        private void Formulario_Closing(object sender, FormClosingEventArgs e)
        {
            if (debeHabilitarElBoton)
            {
                // Example: if the session has dropped to any state other than Conectado, both the
                // console button and the tray item end disabled.
                if (Sesion.Instancia.Estado == EstadoDeConexion.Conectado)
                {
                    FormularioConsola.laInstancia.HabiliteElBotonConfigurar();
                    laOpcionConfigurar.Valor.Enabled = true;
                }
                else
                {
                    FormularioConsola.laInstancia.DeshabiliteElBotonConfigurar();
                    laOpcionConfigurar.Valor.Enabled = false;
                }
            }
        }

        private IContainer components;

        /// <summary>
        /// components is never assigned in this form, so in practice only the base disposal runs.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            try
            {
                if (disposing && components != null)
                {
                    components.Dispose();
                }
            }
            finally
            {
                base.Dispose(disposing);
            }
        }

        private Label lblAyudaTitulo;
        private Label lblLineaPrincipal;
        private PictureBox PictureBox1;
        private Label lblTipoDeInicio;
        internal RadioButton rbInicioManual;
        internal RadioButton rbInicioAutomatico;
        internal CheckBox chkAtajosDelTeclado;
        internal CheckBox chkAccesibilidad;
        internal BotonRedondeado btnGuardar;
        internal BotonRedondeado btnCancelar;

        /// <summary>
        /// The minimum and maximum sizes are both 454x366, which keeps the dialog at a fixed size;
        /// Escape maps to btnCancelar.
        /// </summary>
        private void InitializeComponent()
        {
            lblAyudaTitulo = new Label();
            lblLineaPrincipal = new Label();
            PictureBox1 = new PictureBox();
            lblTipoDeInicio = new Label();
            rbInicioManual = new RadioButton();
            rbInicioAutomatico = new RadioButton();
            chkAtajosDelTeclado = new CheckBox();
            chkAccesibilidad = new CheckBox();
            btnGuardar = new BotonRedondeado();
            btnCancelar = new BotonRedondeado();
            ((ISupportInitialize)PictureBox1).BeginInit();
            SuspendLayout();
            Color elAzul = Color.FromArgb(39, 64, 99);
            Color elRojo = Color.FromArgb(231, 55, 71);
            Font laFuente = new Font("Arial", 12f);
            // 
            // lblAyudaTitulo
            // 
            lblAyudaTitulo.AutoSize = true;
            lblAyudaTitulo.Font = new Font("Arial", 18f, FontStyle.Regular, GraphicsUnit.Point, 0);
            lblAyudaTitulo.ForeColor = elAzul;
            lblAyudaTitulo.Location = new Point(30, 30);
            lblAyudaTitulo.Name = "lblAyudaTitulo";
            lblAyudaTitulo.TabIndex = 0;
            lblAyudaTitulo.Text = "Configuración";
            // 
            // lblLineaPrincipal
            // 
            lblLineaPrincipal.BackColor = elAzul;
            lblLineaPrincipal.BorderStyle = BorderStyle.Fixed3D;
            lblLineaPrincipal.Location = new Point(30, 60);
            lblLineaPrincipal.Name = "lblLineaPrincipal";
            lblLineaPrincipal.Size = new Size(395, 1);
            // 
            // PictureBox1
            // 
            PictureBox1.Image = My.Resources.Resources.logo_firma_digital;
            PictureBox1.Location = new Point(391, 20);
            PictureBox1.Name = "PictureBox1";
            PictureBox1.Size = new Size(33, 33);
            PictureBox1.SizeMode = PictureBoxSizeMode.StretchImage;
            PictureBox1.TabStop = false;
            // 
            // lblTipoDeInicio
            // 
            lblTipoDeInicio.AutoSize = true;
            lblTipoDeInicio.Font = laFuente;
            lblTipoDeInicio.ForeColor = elAzul;
            lblTipoDeInicio.Location = new Point(35, 85);
            lblTipoDeInicio.Name = "lblTipoDeInicio";
            lblTipoDeInicio.Text = "Tipo de inicio:";
            // 
            // rbInicioManual
            // 
            rbInicioManual.AutoSize = true;
            rbInicioManual.Font = laFuente;
            rbInicioManual.ForeColor = elAzul;
            rbInicioManual.Location = new Point(55, 112);
            rbInicioManual.Name = "rbInicioManual";
            rbInicioManual.TabIndex = 1;
            rbInicioManual.Text = "Manual";
            // 
            // rbInicioAutomatico
            // 
            rbInicioAutomatico.AutoSize = true;
            rbInicioAutomatico.Font = laFuente;
            rbInicioAutomatico.ForeColor = elAzul;
            rbInicioAutomatico.Location = new Point(200, 112);
            rbInicioAutomatico.Name = "rbInicioAutomatico";
            rbInicioAutomatico.TabIndex = 2;
            rbInicioAutomatico.Text = "Automático";
            // 
            // chkAtajosDelTeclado
            // 
            chkAtajosDelTeclado.AutoSize = true;
            chkAtajosDelTeclado.Font = laFuente;
            chkAtajosDelTeclado.ForeColor = elAzul;
            chkAtajosDelTeclado.Location = new Point(35, 160);
            chkAtajosDelTeclado.Name = "chkAtajosDelTeclado";
            chkAtajosDelTeclado.TabIndex = 3;
            chkAtajosDelTeclado.Text = "Atajos del teclado habilitados";
            // 
            // chkAccesibilidad
            // 
            chkAccesibilidad.AutoSize = true;
            chkAccesibilidad.Font = laFuente;
            chkAccesibilidad.ForeColor = elAzul;
            chkAccesibilidad.Location = new Point(35, 200);
            chkAccesibilidad.Name = "chkAccesibilidad";
            chkAccesibilidad.TabIndex = 4;
            chkAccesibilidad.Text = "Accesibilidad (lector de pantalla) activa";
            // 
            // btnGuardar
            // 
            btnGuardar.AccessibleName = "Botón Guardar";
            btnGuardar.BackColor = elAzul;
            btnGuardar.BackgroundColor = elAzul;
            btnGuardar.BorderRadius = 12;
            btnGuardar.BorderSize = 0;
            btnGuardar.FlatAppearance.BorderSize = 0;
            btnGuardar.FlatStyle = FlatStyle.Flat;
            btnGuardar.Font = new Font("Arial", 11f);
            btnGuardar.ForeColor = Color.White;
            btnGuardar.Location = new Point(101, 298);
            btnGuardar.Name = "btnGuardar";
            btnGuardar.Size = new Size(112, 34);
            btnGuardar.TabIndex = 5;
            btnGuardar.Text = "Guardar";
            btnGuardar.TextColor = Color.White;
            btnGuardar.UseVisualStyleBackColor = false;
            btnGuardar.Click += btnGuardar_Click;
            // 
            // btnCancelar
            // 
            btnCancelar.AccessibleName = "Botón Cancelar";
            btnCancelar.BackColor = elRojo;
            btnCancelar.BackgroundColor = elRojo;
            btnCancelar.BorderRadius = 12;
            btnCancelar.BorderSize = 0;
            btnCancelar.FlatAppearance.BorderSize = 0;
            btnCancelar.FlatStyle = FlatStyle.Flat;
            btnCancelar.Font = new Font("Arial", 11f);
            btnCancelar.ForeColor = Color.White;
            btnCancelar.Location = new Point(241, 298);
            btnCancelar.Name = "btnCancelar";
            btnCancelar.Size = new Size(112, 34);
            btnCancelar.TabIndex = 6;
            btnCancelar.Text = "Cancelar";
            btnCancelar.TextColor = Color.White;
            btnCancelar.UseVisualStyleBackColor = false;
            btnCancelar.Click += btnCancelar_Click;
            // 
            // FormularioDeConfiguracion
            // 
            AutoScaleDimensions = new SizeF(6f, 13f);
            AutoScaleMode = AutoScaleMode.Font;
            BackColor = Color.White;
            CancelButton = btnCancelar;
            ClientSize = new Size(454, 366);
            Controls.Add(lblAyudaTitulo);
            Controls.Add(lblLineaPrincipal);
            Controls.Add(PictureBox1);
            Controls.Add(lblTipoDeInicio);
            Controls.Add(rbInicioManual);
            Controls.Add(rbInicioAutomatico);
            Controls.Add(chkAtajosDelTeclado);
            Controls.Add(chkAccesibilidad);
            Controls.Add(btnGuardar);
            Controls.Add(btnCancelar);
            MaximumSize = new Size(454, 366);
            MinimumSize = new Size(454, 366);
            Name = "FormularioDeConfiguracion";
            Text = "Agente GAUDI - Configuración";
            TopMost = true;
            ((ISupportInitialize)PictureBox1).EndInit();
            ResumeLayout(false);
            PerformLayout();
        }
    }
}
