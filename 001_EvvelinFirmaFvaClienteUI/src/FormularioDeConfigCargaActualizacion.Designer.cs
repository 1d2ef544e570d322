using System.ComponentModel;
using System;
using System.Diagnostics;
using System.Runtime.CompilerServices;
using System.Windows.Forms;
using System.Drawing;

namespace Evvelin.Firma.Fva.Cliente.UI
{
	[global::Microsoft.VisualBasic.CompilerServices.DesignerGenerated()]
	public class FormularioDeConfigCargaActualizacion : FormularioBase, Evvelin.Firma.Fva.Cliente.UI.Comun.IFormulario
	{
		public FormularioDeConfigCargaActualizacion(Evvelin.Firma.Fva.Cliente.UI.Tray.Opciones.Configurar laOpcionConfigurar, bool laNuevaConfiguracionAccesibilidad)
		{

			Load += FormularioDeConfigCargaDeAutenticacion_Load;
			Closing += (a0, a1) => Formulario_Closing(a0, (FormClosingEventArgs)a1);
			elProcesoDeAutenticacion = new BackgroundWorker();
			InitializeComponent();
			elCoordinador = new Configuracion.Accesibilidad.Coordinador();
			debeHabilitarElBoton = true;
			this.laOpcionConfigurar = laOpcionConfigurar;
			this.laNuevaConfiguracionAccesibilidad = laNuevaConfiguracionAccesibilidad;
			//Add any initialization after the InitializeComponent() call
		}

		public void Cierrese()
		{
			if (this.InvokeRequired)
			{
				this.Invoke(new System.Action(() =>
				{
					this.Close();
					this.Dispose();
				}));
			}
			else
			{
				this.Close();
				this.Dispose();
			}
		}

		private void FormularioDeConfigCargaDeAutenticacion_Load(object sender, EventArgs e)
		{
			CargueLaInstruccion();
			elProcesoDeAutenticacion.RunWorkerAsync();
		}

		private bool ActualiceLaConfiguracion()
		{
			bool resultado = elCoordinador.ActualiceLaConfiguracion(laNuevaConfiguracionAccesibilidad);
			if (resultado)
			{
				Sesion.Instancia.AccesibilidadActiva = laNuevaConfiguracionAccesibilidad;
				AgregueElAtajoDelTecladoDesdeConfiguracionParaAccesibilidad();
			}
			return resultado;
		}
		private void AgregueElAtajoDelTecladoDesdeConfiguracionParaAccesibilidad()
		{
			if (laNuevaConfiguracionAccesibilidad)
			{
				FormularioConsola.laInstancia.DeshabiliteAtajosDeTecladoDeAccesibilidad();
			}
			else
			{
				FormularioConsola.laInstancia.HabiliteAtajosDeTecladoDeAccesibilidad();
			}
		}
		private void CargueLaInstruccion()
		{
			var fuente = new Font("Arial", 16, FontStyle.Regular, GraphicsUnit.Pixel, 0);
			rtbInstruccion.Text = "";
			rtbInstruccion.SelectionFont = fuente;
			rtbInstruccion.SelectionAlignment = HorizontalAlignment.Center;
			rtbInstruccion.AppendText("Guardando la configuración");
			rtbInstruccion.ForeColor = Sesion.Instancia.ColorPrimerPlano;
		}

		private void MuestreElResultadoObtenido(bool laRespuesta)
		{
			if (laRespuesta)
			{
				debeHabilitarElBoton = true;
				Close();
				Dispose();
			}
			else
			{
				CargueElError();
			}
		}

		private void CargueElError()
		{
			var fuente = new Font("Arial", 16, FontStyle.Regular, GraphicsUnit.Pixel, 0);
			rtbInstruccion.Text = "";
			rtbInstruccion.SelectionAlignment = HorizontalAlignment.Center;
			rtbInstruccion.SelectionColor = Color.Red;
			rtbInstruccion.SelectionFont = fuente;
			rtbInstruccion.AppendText("No es posible modificar la configuración, por favor intente de nuevo. Si el problema persiste, contacte al Centro de Soporte de Firma Digital al teléfono +506 5550 0100 o al siguiente enlace: https://www.helpdesk.example");
			rtbInstruccion.Select();
			PictureBox2.Visible = false;
			btnCerrar.Visible = true;
			btnCerrar.Enabled = true;
		}

		private System.ComponentModel.BackgroundWorker _elProcesoDeAutenticacion;
		protected virtual System.ComponentModel.BackgroundWorker elProcesoDeAutenticacion
		{
			get
			{
				return _elProcesoDeAutenticacion;
			}

			[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
			set
			{
				DoWorkEventHandler obj1 = this.InicieLaValidacion;
				System.ComponentModel.RunWorkerCompletedEventHandler obj2 = this.FinaliceLaValidacion;
				var argelProcesoDeAutenticacion1 = _elProcesoDeAutenticacion;
				if ((argelProcesoDeAutenticacion1 != null))
				{
					argelProcesoDeAutenticacion1.DoWork -= obj1;
					argelProcesoDeAutenticacion1.RunWorkerCompleted -= obj2;
				}

				_elProcesoDeAutenticacion = value;
				var argelProcesoDeAutenticacion = _elProcesoDeAutenticacion;
				if ((argelProcesoDeAutenticacion != null))
				{
					argelProcesoDeAutenticacion.DoWork += obj1;
					argelProcesoDeAutenticacion.RunWorkerCompleted += obj2;
				}
			}
		}
		private BotonRedondeado _btnCerrar;

		internal virtual BotonRedondeado btnCerrar
		{
			get
			{
				return _btnCerrar;
			}

			[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
			set
			{
				System.EventHandler obj = this.btnCerrar_Click;
				var argbtnCerrar1 = _btnCerrar;
				if ((argbtnCerrar1 != null))
				{
					argbtnCerrar1.Click -= obj;
				}

				_btnCerrar = value;
				var argbtnCerrar = _btnCerrar;
				if ((argbtnCerrar != null))
				{
					argbtnCerrar.Click += obj;
				}
			}
		}

		private bool debeHabilitarElBoton;
		private Configuracion.Accesibilidad.Coordinador elCoordinador;
		private Tray.Opciones.Configurar laOpcionConfigurar;
		private bool laNuevaConfiguracionAccesibilidad;


		private void InicieLaValidacion(object sender, DoWorkEventArgs e)
		{
			bool Resultado;
			Resultado = ActualiceLaConfiguracion();
			e.Result = Resultado;
		}
		private void FinaliceLaValidacion(object sender, RunWorkerCompletedEventArgs e)
		{
			if (IsDisposed || !Visible)
			{
				return;
			}
			object RespuestaEvento;
			RespuestaEvento = e.Error == null ? e.Result : false;
			MuestreElResultadoObtenido(Convert.ToBoolean(RespuestaEvento));
		}

		private void Formulario_Closing(object sender, FormClosingEventArgs e)
		{
			if (debeHabilitarElBoton)
			{
				if (Sesion.Instancia.Estado == UI.Comun.EstadoDeConexion.Conectado)
				{
					FormularioConsola.laInstancia.HabiliteElBotonConfigurar();
					this.laOpcionConfigurar.Valor.Enabled = true;
				}
				else
				{
					FormularioConsola.laInstancia.DeshabiliteElBotonConfigurar();
					this.laOpcionConfigurar.Valor.Enabled = false;
				}
			}
		}

		private void btnCerrar_Click(object sender, EventArgs e)
		{
			Close();
			Dispose();
		}

		//Form overrides dispose to clean up the component list.
		[DebuggerNonUserCode()]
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


		internal virtual RichTextBox rtbInstruccion
		{
			get
			{
				return _rtbInstruccion;
			}

			[MethodImpl(MethodImplOptions.Synchronized)]
			set
			{

				_rtbInstruccion = value;
			}
		}

		internal virtual PictureBox PictureBox1
		{
			get
			{
				return _PictureBox1;
			}

			[MethodImpl(MethodImplOptions.Synchronized)]
			set
			{

				_PictureBox1 = value;
			}
		}

		internal virtual PictureBox PictureBox2
		{
			get
			{
				return _PictureBox2;
			}

			[MethodImpl(MethodImplOptions.Synchronized)]
			set
			{

				_PictureBox2 = value;
			}
		}

		internal virtual Label lblLineaPrincipal
		{
			get
			{
				return _lblLineaPrincipal;
			}

			[MethodImpl(MethodImplOptions.Synchronized)]
			set
			{

				_lblLineaPrincipal = value;
			}
		}

		internal virtual Label lblAyudaTitulo
		{
			get
			{
				return _lblAyudaTitulo;
			}

			[MethodImpl(MethodImplOptions.Synchronized)]
			set
			{

				_lblAyudaTitulo = value;
			}
		}

		//NOTE: The following procedure is required by the Windows Form Designer
		//It can be modified using the Windows Form Designer.  
		//Do not modify it using the code editor.
		[DebuggerStepThrough()]
		private void InitializeComponent()
		{
			rtbInstruccion = new RichTextBox();
			PictureBox1 = new PictureBox();
			PictureBox2 = new PictureBox();
			lblLineaPrincipal = new Label();
			lblAyudaTitulo = new Label();
			btnCerrar = new BotonRedondeado();
			((ISupportInitialize)PictureBox1).BeginInit();
			((ISupportInitialize)PictureBox2).BeginInit();
			SuspendLayout();
			// 
			// rtbInstruccion
			// 
			rtbInstruccion.AccessibleRole = AccessibleRole.StaticText;
			rtbInstruccion.BackColor = Color.White;
			rtbInstruccion.BorderStyle = BorderStyle.None;
			rtbInstruccion.Cursor = Cursors.IBeam;
			rtbInstruccion.ImeMode = ImeMode.NoControl;
			rtbInstruccion.Location = new Point(35, 99);
			rtbInstruccion.Name = "rtbInstruccion";
			rtbInstruccion.ReadOnly = true;
			rtbInstruccion.Size = new Size(389, 102);
			rtbInstruccion.TabIndex = 0;
			rtbInstruccion.Text = "";
			// 
			// PictureBox1
			// 
			PictureBox1.Image = global::Evvelin.Firma.Fva.Cliente.UI.My.Resources.Resources.logo_firma_digital;
			PictureBox1.Location = new Point(391, 20);
			PictureBox1.Name = "PictureBox1";
			PictureBox1.Size = new Size(33, 33);
			PictureBox1.SizeMode = PictureBoxSizeMode.StretchImage;
			PictureBox1.TabIndex = 13;
			PictureBox1.TabStop = false;
			// 
			// PictureBox2
			// 
			PictureBox2.Image = global::Evvelin.Firma.Fva.Cliente.UI.My.Resources.Resources.Cargando;
			PictureBox2.Location = new Point(192, 215);
			PictureBox2.Name = "PictureBox2";
			PictureBox2.Size = new Size(70, 66);
			PictureBox2.SizeMode = PictureBoxSizeMode.StretchImage;
			PictureBox2.TabIndex = 15;
			PictureBox2.TabStop = false;
			// 
			// lblLineaPrincipal
			// 
			lblLineaPrincipal.BackColor = Color.FromArgb(39, 64, 99);
			lblLineaPrincipal.BorderStyle = BorderStyle.Fixed3D;
			lblLineaPrincipal.Location = new Point(30, 60);
			lblLineaPrincipal.Margin = new Padding(2, 0, 2, 0);
			lblLineaPrincipal.Name = "lblLineaPrincipal";
			lblLineaPrincipal.Size = new Size(395, 1);
			lblLineaPrincipal.TabIndex = 26;
			// 
			// lblAyudaTitulo
			// 
			lblAyudaTitulo.AutoSize = true;
			lblAyudaTitulo.Font = new Font("Arial", 18f, FontStyle.Regular, GraphicsUnit.Point, 0);
			lblAyudaTitulo.ForeColor = Color.FromArgb(39, 64, 99);
			lblAyudaTitulo.Location = new Point(30, 30);
			lblAyudaTitulo.Margin = new Padding(2, 0, 2, 0);
			lblAyudaTitulo.Name = "lblAyudaTitulo";
			lblAyudaTitulo.Size = new Size(161, 27);
			lblAyudaTitulo.TabIndex = 27;
			lblAyudaTitulo.Text = "Configuración";
			// 
			// btnCerrar
			// 
			btnCerrar.Anchor = AnchorStyles.Bottom | AnchorStyles.Left | AnchorStyles.Right;
			btnCerrar.BackColor = Color.FromArgb(231, 55, 71);
			btnCerrar.BackgroundColor = Color.FromArgb(231, 55, 71);
			btnCerrar.BorderColor = Color.Green;
			btnCerrar.BorderRadius = 12;
			btnCerrar.BorderSize = 0;
			btnCerrar.DialogResult = DialogResult.Cancel;
			btnCerrar.FlatAppearance.BorderSize = 0;
			btnCerrar.FlatStyle = FlatStyle.Flat;
			btnCerrar.Font = new Font("Arial", 11f);
			btnCerrar.ForeColor = Color.White;
			btnCerrar.ImageAlign = ContentAlignment.MiddleLeft;
			btnCerrar.Location = new Point(171, 298);
			btnCerrar.Margin = new Padding(2);
			btnCerrar.Name = "btnCerrar";
			btnCerrar.Size = new Size(112, 34);
			btnCerrar.TabIndex = 28;
			btnCerrar.Text = "Cerrar";
			btnCerrar.TextColor = Color.White;
			btnCerrar.TextImageRelation = TextImageRelation.ImageBeforeText;
			btnCerrar.UseVisualStyleBackColor = false;
			// 
			// FormularioDeConfigCargaActualizacion
			// 
			AutoScaleDimensions = new SizeF(6f, 13f);
			AutoScaleMode = AutoScaleMode.Font;
			BackColor = Color.White;
			BackgroundImageLayout = ImageLayout.Stretch;
			CancelButton = btnCerrar;
			ClientSize = new Size(454, 366);
			Controls.Add(btnCerrar);
			Controls.Add(lblLineaPrincipal);
			Controls.Add(lblAyudaTitulo);
			Controls.Add(PictureBox2);
			Controls.Add(PictureBox1);
			Controls.Add(rtbInstruccion);
			Margin = new Padding(2);
			MaximumSize = new Size(454, 366);
			MinimumSize = new Size(454, 366);
			Name = "FormularioDeConfigCargaActualizacion";
			Text = "Agente GAUDI - Configuración";
			TopMost = true;
			((ISupportInitialize)PictureBox1).EndInit();
			((ISupportInitialize)PictureBox2).EndInit();
			ResumeLayout(false);
			PerformLayout();
		}

		// Required by the Windows Form Designer
		private System.ComponentModel.IContainer components;

		private RichTextBox _rtbInstruccion;
		private PictureBox _PictureBox1;
		private PictureBox _PictureBox2;
		private Label _lblLineaPrincipal;
		private Label _lblAyudaTitulo;
	}
}
