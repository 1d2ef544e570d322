using System.ComponentModel;
using System;
using System.Diagnostics;
using System.Runtime.CompilerServices;
using System.Windows.Forms;
using System.Drawing;

namespace Evvelin.Firma.Fva.Cliente.UI
{
	[global::Microsoft.VisualBasic.CompilerServices.DesignerGenerated()]
	public class FormularioDeConfigCargaDeAutenticacion : FormularioBase, Evvelin.Firma.Fva.Cliente.UI.Comun.IFormulario
	{
		public FormularioDeConfigCargaDeAutenticacion(Evvelin.Firma.Fva.Cliente.UI.Tray.Opciones.Configurar laOpcionConfigurar)
		{

			Load += FormularioDeConfigCargaDeAutenticacion_Load;
			Closing += (a0, a1) => Formulario_Closing(a0, (FormClosingEventArgs)a1);
			elProcesoDeAutenticacion = new BackgroundWorker();
			InitializeComponent();
			elCoordinador = new Configuracion.Accesibilidad.Coordinador();
			debeHabilitarElBoton = true;
			this.laOpcionConfigurar = laOpcionConfigurar;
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

		private Configuracion.Accesibilidad.Respuesta.RespuestaAlSolicitar SoliciteLaAutenticacion()
		{
			return elCoordinador.SoliciteLaAutenticacion();
		}
		private void CargueLaInstruccion()
		{
			var fuente = new Font("Arial", 16, FontStyle.Regular, GraphicsUnit.Pixel, 0);
			rtbInstruccion.Text = "";
			rtbInstruccion.SelectionFont = fuente;
			rtbInstruccion.SelectionAlignment = HorizontalAlignment.Center;
			rtbInstruccion.AppendText("Cargando la configuración");
			rtbInstruccion.ForeColor = Sesion.Instancia.ColorPrimerPlano;
		}

		private void MuestreElResultadoObtenido(Configuracion.Accesibilidad.Respuesta.RespuestaAlSolicitar laRespuestaAlSolicitar)
		{
			debeHabilitarElBoton = false;
			Close();
			Dispose();
			if (laRespuestaAlSolicitar.FueExitosa)
			{
				new FormularioDeConfigAutenticacion(laRespuestaAlSolicitar, laOpcionConfigurar).ShowDialog();
			}
			else
			{
				new FormularioDeConfigAutenticacion(laOpcionConfigurar).ShowDialog();
			}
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
		private bool debeHabilitarElBoton;
		private Configuracion.Accesibilidad.Coordinador elCoordinador;
		private Tray.Opciones.Configurar laOpcionConfigurar;


		private void InicieLaValidacion(object sender, DoWorkEventArgs e)
		{
			Configuracion.Accesibilidad.Respuesta.RespuestaAlSolicitar Resultado;
			Resultado = SoliciteLaAutenticacion();
			e.Result = Resultado;
		}
		private void FinaliceLaValidacion(object sender, RunWorkerCompletedEventArgs e)
		{
			if (IsDisposed || !Visible)
			{
				return;
			}
			object RespuestaEvento;
			RespuestaEvento = e.Result;
			MuestreElResultadoObtenido((Evvelin.Firma.Fva.Cliente.UI.Configuracion.Accesibilidad.Respuesta.RespuestaAlSolicitar)RespuestaEvento);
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
			rtbInstruccion = new System.Windows.Forms.RichTextBox();
			PictureBox1 = new System.Windows.Forms.PictureBox();
			PictureBox2 = new System.Windows.Forms.PictureBox();
			lblLineaPrincipal = new System.Windows.Forms.Label();
			lblAyudaTitulo = new System.Windows.Forms.Label();
			((System.ComponentModel.ISupportInitialize)PictureBox1).BeginInit();
			((System.ComponentModel.ISupportInitialize)PictureBox2).BeginInit();
			SuspendLayout();
			// 
			// rtbInstruccion
			// 
			rtbInstruccion.AccessibleRole = System.Windows.Forms.AccessibleRole.StaticText;
			rtbInstruccion.BackColor = System.Drawing.Color.White;
			rtbInstruccion.BorderStyle = System.Windows.Forms.BorderStyle.None;
			rtbInstruccion.Cursor = System.Windows.Forms.Cursors.IBeam;
			rtbInstruccion.ImeMode = System.Windows.Forms.ImeMode.NoControl;
			rtbInstruccion.Location = new System.Drawing.Point(35, 99);
			rtbInstruccion.Name = "rtbInstruccion";
			rtbInstruccion.ReadOnly = true;
			rtbInstruccion.Size = new System.Drawing.Size(389, 54);
			rtbInstruccion.TabIndex = 0;
			rtbInstruccion.Text = "";
			// 
			// PictureBox1
			// 
			PictureBox1.Image = Evvelin.Firma.Fva.Cliente.UI.My.Resources.Resources.logo_firma_digital;
			PictureBox1.Location = new System.Drawing.Point(391, 20);
			PictureBox1.Name = "PictureBox1";
			PictureBox1.Size = new System.Drawing.Size(33, 33);
			PictureBox1.SizeMode = System.Windows.Forms.PictureBoxSizeMode.StretchImage;
			PictureBox1.TabIndex = 13;
			PictureBox1.TabStop = false;
			// 
			// PictureBox2
			// 
			PictureBox2.Image = Evvelin.Firma.Fva.Cliente.UI.My.Resources.Resources.Cargando;
			PictureBox2.Location = new System.Drawing.Point(181, 184);
			PictureBox2.Name = "PictureBox2";
			PictureBox2.Size = new System.Drawing.Size(70, 66);
			PictureBox2.SizeMode = System.Windows.Forms.PictureBoxSizeMode.StretchImage;
			PictureBox2.TabIndex = 15;
			PictureBox2.TabStop = false;
			// 
			// lblLineaPrincipal
			// 
			lblLineaPrincipal.BackColor = System.Drawing.Color.FromArgb(39, 64, 99);
			lblLineaPrincipal.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
			lblLineaPrincipal.Location = new System.Drawing.Point(30, 60);
			lblLineaPrincipal.Margin = new System.Windows.Forms.Padding(2, 0, 2, 0);
			lblLineaPrincipal.Name = "lblLineaPrincipal";
			lblLineaPrincipal.Size = new System.Drawing.Size(395, 1);
			lblLineaPrincipal.TabIndex = 24;
			// 
			// lblAyudaTitulo
			// 
			lblAyudaTitulo.AutoSize = true;
			lblAyudaTitulo.Font = new System.Drawing.Font("Arial", 18F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			lblAyudaTitulo.ForeColor = System.Drawing.Color.FromArgb(39, 64, 99);
			lblAyudaTitulo.Location = new System.Drawing.Point(30, 30);
			lblAyudaTitulo.Margin = new System.Windows.Forms.Padding(2, 0, 2, 0);
			lblAyudaTitulo.Name = "lblAyudaTitulo";
			lblAyudaTitulo.Size = new System.Drawing.Size(161, 27);
			lblAyudaTitulo.TabIndex = 25;
			lblAyudaTitulo.Text = "Configuración";
			// 
			// FormularioDeConfigCargaDeAutenticacion
			// 
			AutoScaleDimensions = new System.Drawing.SizeF(6.0F, 13.0F);
			AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
			BackColor = System.Drawing.Color.White;
			BackgroundImageLayout = System.Windows.Forms.ImageLayout.Stretch;
			ClientSize = new System.Drawing.Size(454, 366);
			Controls.Add(lblLineaPrincipal);
			Controls.Add(lblAyudaTitulo);
			Controls.Add(PictureBox2);
			Controls.Add(PictureBox1);
			Controls.Add(rtbInstruccion);
			Margin = new System.Windows.Forms.Padding(2);
			MaximumSize = new System.Drawing.Size(454, 366);
			MinimumSize = new System.Drawing.Size(454, 366);
			Name = "FormularioDeConfigCargaDeAutenticacion";
			Text = "Agente GAUDI - Solicitud de autenticación";
			TopMost = true;
			((System.ComponentModel.ISupportInitialize)PictureBox1).EndInit();
			((System.ComponentModel.ISupportInitialize)PictureBox2).EndInit();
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
