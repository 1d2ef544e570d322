using Microsoft.VisualBasic.CompilerServices;
using System;
using System.ComponentModel;
using System.Diagnostics;
using System.Drawing;
using System.Runtime.CompilerServices;
using System.Windows.Forms;
using Evvelin.Firma.Fva.Cliente.UI.RegistrarMovil;
using RespuestaRegistroMovil = Evvelin.Firma.Fva.Cliente.UI.RegistrarMovil.RespuestaRegistroMovil;

namespace Evvelin.Firma.Fva.Cliente.UI
{
	[DesignerGenerated]
	public class FormularioDeRegMovilAcuerdo : FormularioBase, Comun.IFormulario
	{

		[DebuggerBrowsable(DebuggerBrowsableState.Never)]
		private Timer _Contador;

		[DebuggerBrowsable(DebuggerBrowsableState.Never)]
		private PictureBox _PictureBox1;
		private BotonRedondeado _btnFirmar;

		private BotonRedondeado _btnCerrar;

		private RichTextBox _rtbInformacion;

		[DebuggerBrowsable(DebuggerBrowsableState.Never)]
		private Label _lblLineaPrincipal;

		[DebuggerBrowsable(DebuggerBrowsableState.Never)]
		private Label _lblValidadorTitulo;

		private bool debeHabilitarElBoton;

		private RespuestaRegistroMovil.DatosParaMostrar losDatosParaMostrar;

		private IContainer components;

		internal virtual Timer Contador
		{
			get
			{
				return _Contador;
			}
			[MethodImpl(MethodImplOptions.Synchronized)]
			set
			{
				_Contador = value;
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

		internal virtual RichTextBox rtbInformacion
		{
			get
			{
				return _rtbInformacion;
			}
			[MethodImpl(MethodImplOptions.Synchronized)]
			set
			{
				LinkClickedEventHandler value2 = rtbInformacion_LinkClicked;
				RichTextBox rtbInformacion = _rtbInformacion;
				if (rtbInformacion != null)
				{
					rtbInformacion.LinkClicked -= value2;
				}
				_rtbInformacion = value;
				rtbInformacion = _rtbInformacion;
				if (rtbInformacion != null)
				{
					rtbInformacion.LinkClicked += value2;
				}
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

		internal virtual Label lblValidadorTitulo
		{
			get
			{
				return _lblValidadorTitulo;
			}
			[MethodImpl(MethodImplOptions.Synchronized)]
			set
			{
				_lblValidadorTitulo = value;
			}
		}

		internal virtual BotonRedondeado btnFirmar
		{
			get
			{
				return _btnFirmar;
			}
			[MethodImpl(MethodImplOptions.Synchronized)]
			set
			{
				EventHandler value2 = btnFirmar_Click;
				BotonRedondeado btnFirmar = _btnFirmar;
				if (btnFirmar != null)
				{
					btnFirmar.Click -= value2;
				}
				_btnFirmar = value;
				btnFirmar = _btnFirmar;
				if (btnFirmar != null)
				{
					btnFirmar.Click += value2;
				}
			}
		}

		internal virtual BotonRedondeado btnCerrar
		{
			get
			{
				return _btnCerrar;
			}
			[MethodImpl(MethodImplOptions.Synchronized)]
			set
			{
				EventHandler value2 = btnCerrar_Click;
				BotonRedondeado btnCerrar = _btnCerrar;
				if (btnCerrar != null)
				{
					btnCerrar.Click -= value2;
				}
				_btnCerrar = value;
				btnCerrar = _btnCerrar;
				if (btnCerrar != null)
				{
					btnCerrar.Click += value2;
				}
			}
		}

		public FormularioDeRegMovilAcuerdo(RespuestaRegistroMovil.DatosParaMostrar losDatosParaMostrar)
		{
			Load += new EventHandler(FormularioDeRegMovilAcuerdo_Load);
			Closing += delegate(object s, CancelEventArgs e)
			{
				Formulario_Closing(RuntimeHelpers.GetObjectValue(s), (FormClosingEventArgs)(object)e);
			};
			InitializeComponent();
			this.losDatosParaMostrar = losDatosParaMostrar;
			debeHabilitarElBoton = true;
		}

		private void FormularioDeRegMovilAcuerdo_Load(object sender, EventArgs e)
		{
			if (losDatosParaMostrar.FueExitosa)
			{
				CargueLaInstruccion();
				Tray.Opciones.Mapeador.MapeeLosDatosDelTokenDeDerivacion(losDatosParaMostrar.NuevoToken);
				return;
			}
			CargueElError();
			btnFirmar.Enabled = false;
		}

		private void CargueLaInstruccion()
		{
			Font font = new Font("Arial", 16f, FontStyle.Bold, GraphicsUnit.Pixel, 0);
			Font font2 = new Font("Arial", 16f, FontStyle.Regular, GraphicsUnit.Pixel, 0);
			rtbInformacion.SelectionAlignment = HorizontalAlignment.Left;
			rtbInformacion.SelectionFont = font2;
			rtbInformacion.AppendText("Este trámite permite activar la capacidad de Identidad y Firma Digital en un dispositivo móvil, ");
			rtbInformacion.SelectionFont = font;
			rtbInformacion.AppendText("es un proceso estrictamente personal.\r\n\r\n");
			rtbInformacion.SelectionFont = font2;
			rtbInformacion.AppendText("Antes de iniciar este proceso de activación en su dispositivo móvil, es necesario que confirme:\r\n\r\n");
			rtbInformacion.SelectionFont = font2;
			rtbInformacion.AppendText("        1. Yo, ");
			rtbInformacion.SelectionFont = font;
			rtbInformacion.AppendText($"{Sesion.Instancia.NombreDelSuscriptor}");
			rtbInformacion.SelectionFont = font2;
			rtbInformacion.AppendText(" con número de identificación ");
			rtbInformacion.SelectionFont = font;
			rtbInformacion.AppendText($"{Sesion.Instancia.IdentificacionDelSuscriptor}");
			rtbInformacion.SelectionFont = font2;
			rtbInformacion.AppendText(", declaro que tengo en mis manos en este momento el dispositivo.\r\n\r\n");
			rtbInformacion.SelectionFont = font2;
			rtbInformacion.AppendText("           • Marca ");
			rtbInformacion.SelectionFont = font;
			rtbInformacion.AppendText($"{losDatosParaMostrar.Marca}");
			rtbInformacion.SelectionFont = font2;
			rtbInformacion.AppendText(", Modelo ");
			rtbInformacion.SelectionFont = font;
			rtbInformacion.AppendText($"{losDatosParaMostrar.Modelo}");
			rtbInformacion.SelectionFont = font2;
			rtbInformacion.AppendText(", Nombre ");
			rtbInformacion.SelectionFont = font;
			rtbInformacion.AppendText($"{losDatosParaMostrar.Nombre}. {"\r\n"}{"\r\n"}");
			rtbInformacion.SelectionFont = font2;
			rtbInformacion.AppendText($"        2. El dispositivo anteriormente descrito se encuentra bajo mi posesión, control total y uso exclusivo.{"\r\n"}{"\r\n"}");
			rtbInformacion.SelectionFont = font2;
			rtbInformacion.AppendText("        3. Entiendo que este trámite asignaría a este teléfono la capacidad de realizar firmas digitales a mi nombre.");
			rtbInformacion.ForeColor = Sesion.Instancia.ColorPrimerPlano;
		}

		private void CargueElError()
		{
			Font selectionFont = new Font("Arial", 16f, FontStyle.Regular, GraphicsUnit.Pixel, 0);
			rtbInformacion.SelectionAlignment = HorizontalAlignment.Left;
			rtbInformacion.SelectionColor = Color.Red;
			rtbInformacion.SelectionFont = selectionFont;
			rtbInformacion.AppendText("No es posible mostrar el documento, por favor intente de nuevo. Si el problema persiste, contacte al Centro de Soporte de Firma Digital al teléfono +506 5555 0100 o al siguiente enlace: https://soporte.example");
			rtbInformacion.Select();
		}

		private void btnFirmar_Click(object sender, EventArgs e)
		{
			debeHabilitarElBoton = false;
			Close();
			Dispose();
			if (ValidacionToken.ObtengaSiElTokenDeDerivacionEstaActivo())
			{
				Comun.Opciones.DatosDispositivoMovil consumidorDatos = Tray.Opciones.RegistroMovil.Mapeador.MapeeLosDatosDelDispositivo(losDatosParaMostrar);
				new FormularioDeRegMovilCargaDeSolicitudFirma(consumidorDatos).ShowDialog();
			}
			else
			{
				new FormularioDeRegMovilCargaDeAutenticacion().ShowDialog();
			}
		}

		private void btnCerrar_Click(object sender, EventArgs e)
		{
			Close();
			Dispose();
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

		private void rtbInformacion_LinkClicked(object sender, LinkClickedEventArgs e)
		{
			NavegadorWeb.IngreseALaPaginaDeSoporte();
		}

		private void Formulario_Closing(object sender, FormClosingEventArgs e)
		{
			if (debeHabilitarElBoton)
			{
				if ((Sesion.Instancia.Estado != Comun.EstadoDeConexion.Conectado))
				{
					FormularioConsola.laInstancia.DeshabiliteElBotonRegistroMovil();
				}
				else
				{
					FormularioConsola.laInstancia.HabiliteElBotonRegistroMovil();
				}
			}
		}

		[DebuggerNonUserCode]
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

		[DebuggerStepThrough]
		private void InitializeComponent()
		{
			components = new Container();
			Contador = new Timer(components);
			btnFirmar = new BotonRedondeado();
			PictureBox1 = new PictureBox();
			btnCerrar = new BotonRedondeado();
			rtbInformacion = new RichTextBox();
			lblLineaPrincipal = new Label();
			lblValidadorTitulo = new Label();
			((System.ComponentModel.ISupportInitialize)(PictureBox1)).BeginInit();
			SuspendLayout();
			Contador.Interval = 1000;
			btnFirmar.BackColor = Color.FromArgb(39, 64, 99);
			btnFirmar.BackgroundColor = Color.FromArgb(39, 64, 99);
			btnFirmar.BorderColor = Color.PaleVioletRed;
			btnFirmar.BorderRadius = 12;
			btnFirmar.BorderSize = 0;
			btnFirmar.FlatAppearance.BorderSize = 0;
			btnFirmar.FlatStyle = FlatStyle.Flat;
			btnFirmar.Font = new Font("Arial", 11f);
			btnFirmar.ForeColor = SystemColors.Window;
			btnFirmar.Location = new System.Drawing.Point(350, 493);
			btnFirmar.Name = "btnFirmar";
			btnFirmar.Size = new System.Drawing.Size(112, 34);
			btnFirmar.TabIndex = 3;
			btnFirmar.Text = "Firmar";
			btnFirmar.TextColor = SystemColors.Window;
			btnFirmar.UseVisualStyleBackColor = false;
			PictureBox1.Image = My.Resources.Resources.logo_firma_digital;
			PictureBox1.Location = new System.Drawing.Point(547, 20);
			PictureBox1.Name = "PictureBox1";
			PictureBox1.Size = new System.Drawing.Size(33, 33);
			PictureBox1.SizeMode = PictureBoxSizeMode.StretchImage;
			PictureBox1.TabIndex = 13;
			PictureBox1.TabStop = false;
			btnCerrar.BackColor = Color.FromArgb(231, 55, 71);
			btnCerrar.BackgroundColor = Color.FromArgb(231, 55, 71);
			btnCerrar.BorderColor = Color.PaleVioletRed;
			btnCerrar.BorderRadius = 12;
			btnCerrar.BorderSize = 0;
			btnCerrar.DialogResult = DialogResult.Cancel;
			btnCerrar.FlatAppearance.BorderSize = 0;
			btnCerrar.FlatStyle = FlatStyle.Flat;
			btnCerrar.Font = new Font("Arial", 11f);
			btnCerrar.ForeColor = SystemColors.Window;
			btnCerrar.Location = new System.Drawing.Point(468, 493);
			btnCerrar.Name = "btnCerrar";
			btnCerrar.Size = new System.Drawing.Size(112, 34);
			btnCerrar.TabIndex = 4;
			btnCerrar.Text = "Cerrar";
			btnCerrar.TextColor = SystemColors.Window;
			btnCerrar.UseVisualStyleBackColor = false;
			rtbInformacion.AccessibleRole = AccessibleRole.StaticText;
			rtbInformacion.BackColor = Color.White;
			rtbInformacion.BorderStyle = BorderStyle.None;
			rtbInformacion.Font = new Font("Arial", 8.25f, FontStyle.Regular, GraphicsUnit.Point, 0);
			rtbInformacion.ForeColor = Color.FromArgb(39, 64, 99);
			rtbInformacion.Location = new System.Drawing.Point(30, 82);
			rtbInformacion.Margin = new Padding(2);
			rtbInformacion.Name = "rtbInformacion";
			rtbInformacion.ReadOnly = true;
			rtbInformacion.Size = new System.Drawing.Size(550, 397);
			rtbInformacion.TabIndex = 2;
			rtbInformacion.Text = "";
			lblLineaPrincipal.BackColor = Color.FromArgb(39, 64, 99);
			lblLineaPrincipal.BorderStyle = BorderStyle.Fixed3D;
			lblLineaPrincipal.Location = new System.Drawing.Point(30, 60);
			lblLineaPrincipal.Name = "lblLineaPrincipal";
			lblLineaPrincipal.Size = new System.Drawing.Size(550, 1);
			lblLineaPrincipal.TabIndex = 1;
			lblValidadorTitulo.AutoSize = true;
			lblValidadorTitulo.Font = new Font("Arial", 18f, FontStyle.Regular, GraphicsUnit.Point, 0);
			lblValidadorTitulo.ForeColor = Color.FromArgb(39, 64, 99);
			lblValidadorTitulo.Location = new System.Drawing.Point(30, 30);
			lblValidadorTitulo.Margin = new Padding(2, 0, 2, 0);
			lblValidadorTitulo.Name = "lblValidadorTitulo";
			lblValidadorTitulo.Size = new System.Drawing.Size(317, 27);
			lblValidadorTitulo.TabIndex = 0;
			lblValidadorTitulo.Text = "Registro de Dispositivo Móvil";
			AutoScaleDimensions = new System.Drawing.SizeF(6f, 13f);
			AutoScaleMode = AutoScaleMode.Font;
			BackColor = Color.White;
			BackgroundImageLayout = ImageLayout.Stretch;
			CancelButton = btnCerrar;
			ClientSize = new System.Drawing.Size(610, 540);
			Controls.Add(lblLineaPrincipal);
			Controls.Add(lblValidadorTitulo);
			Controls.Add(rtbInformacion);
			Controls.Add(PictureBox1);
			Controls.Add(btnFirmar);
			Controls.Add(btnCerrar);
			Margin = new Padding(4);
			MaximumSize = new System.Drawing.Size(610, 540);
			MinimumSize = new System.Drawing.Size(610, 540);
			Name = "FormularioDeRegMovilAcuerdo";
			Text = "Agente GAUDI - Registro de Dispositivo Móvil";
			TopMost = true;
			((System.ComponentModel.ISupportInitialize)(PictureBox1)).EndInit();
			ResumeLayout(false);
			PerformLayout();
		}
	}
}
