/*
 * Lists the mobile devices from a listing response and lets the user pick one to unblock its
 * mobile PIN. The constructor stores the response's success flag and device list. The Load handler
 * then either writes instructions and fills the grid, or writes a red error message. A cell click
 * keeps exactly one row checked, stores that row's hidden device ID and enables the Next button.
 * Next then closes this form and opens a follow-up dialog. On close, unless Next was pressed, the
 * console's unblock button is enabled or disabled according to the session's connection state.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Diagnostics;
using System.Drawing;
using System.Runtime.CompilerServices;
using System.Windows.Forms;

namespace Evvelin.Firma.Fva.Cliente.UI
{
	[global::Microsoft.VisualBasic.CompilerServices.DesignerGenerated()]
	public class FormularioDeDesbloqMovilListar : FormularioBase, Comun.IFormulario
	{
		/// <summary>
		/// Starts true. It is cleared only by the Next button, so closing to move on leaves the
		/// console's unblock button untouched.
		/// </summary>
		private bool debeHabilitarElBoton;
		/// <summary>
		/// Chooses which branch the Load handler runs: the instruction plus device rows, or only
		/// the error text.
		/// </summary>
		private bool fueExitoso;
		private List<DesbloqueoPinMovil.RespuestaDesbloqueoPinMovil.DispositivoMovil> losDispositivosAMostrar; // Lista de dispositivos que se cargarán en el Formulario
		private int elIdDispositivoMovil; // Se guarda aqui el ID hasta que se dé click en el boton "Siguiente"
		private IContainer components;

		/// <summary>
		/// Handlers are attached before InitializeComponent, and the response is read after it, so
		/// the grid and text box exist before Load fills them.
		/// </summary>
		public FormularioDeDesbloqMovilListar(DesbloqueoPinMovil.RespuestaDesbloqueoPinMovil.RespuestaAlListar laRespuestaAlListar)
		{
			Load += new EventHandler(FormularioDeDesbloqMovilListar_Load);
			// Closing supplies CancelEventArgs, so the lambda casts it to the FormClosingEventArgs
			// type the shared closing handler expects.
			Closing += new CancelEventHandler((sender, e) => Formulario_Closing(sender, (FormClosingEventArgs)e));
			InitializeComponent();
			fueExitoso = laRespuestaAlListar.FueExitosa;
			losDispositivosAMostrar = laRespuestaAlListar.Dispositivos;

			debeHabilitarElBoton = true; // (El boton Desbloquear PIN Móvil de FormularioConsola se habilitara/deshabilitara al cerrar este formulario)
		}

		#region Eventos

		/// <summary>
		/// Esta rutina se ejecuta al cargar el formulario
		/// Invoca las funciones para cargar la instrucción junto con la información de los dispositivos disponibles
		/// </summary>
		private void FormularioDeDesbloqMovilListar_Load(object sender, EventArgs e)
		{
			if (fueExitoso)
			{
				CargueLaInstruccion();
				CargueLosDispositivosDisponibles();
			}
			else
			{
				CargueElError();
			}
		}

		/// <summary>
		/// Esta rutina da formato a la instrucción que se muestra al usuario.
		/// </summary>
		private void CargueLaInstruccion()
		{
			// The font is set in pixels (16 px), unlike the text box's designer font in points. It
			// only affects the selection and text appended after it.
			Font elFuente = new Font("Arial", 16, FontStyle.Regular, GraphicsUnit.Pixel, 0);
			rtbInformacion.SelectionAlignment = HorizontalAlignment.Left;
			rtbInformacion.SelectionFont = elFuente;
			// Two CRLF pairs leave a blank line between the heading sentence and the prompt that
			// follows.
			rtbInformacion.AppendText("Listado de dispositivos móviles disponibles para su respectivo desbloqueo de PIN." + "\r\n" + "\r\n");
			rtbInformacion.SelectionFont = elFuente;
			rtbInformacion.AppendText("Seleccione el dispositivo que desea desbloquear el PIN:");
			// This ForeColor is set on the whole control after both appends, so it recolors all of
			// the instruction text.
			rtbInformacion.ForeColor = Sesion.Instancia.ColorPrimerPlano;
		}

		/// <summary>
		/// Esta función da formato a los textos de error en caso de problemas.
		/// </summary>
		private void CargueElError()
		{
			Font elFuente = new Font("Arial", 16, FontStyle.Regular, GraphicsUnit.Pixel, 0);
			rtbInformacion.SelectionAlignment = HorizontalAlignment.Left;
			// SelectionColor applies to text appended afterwards, so only the error message comes
			// out red.
			rtbInformacion.SelectionColor = Color.Red;

			rtbInformacion.SelectionFont = elFuente;
			rtbInformacion.AppendText("No es posible mostrar los dispositivos a desbloquear el PIN, por favor intente de nuevo. Si el problema persiste, contacte al Centro de Soporte de Firma Digital al teléfono +506 5550 0100 o al siguiente enlace: https://www.ayuda.example");
			// Select gives the read-only text box focus once the message is in place.
			rtbInformacion.Select();
		}

		/// <summary>
		/// Esta función carga los dispositivos que se muestran al usuario.
		/// Ej.: Marca, modelo y nombre
		/// Se cargan en el DataGridView DgvDispositivos
		/// </summary>
		private void CargueLosDispositivosDisponibles()
		{
			// Rows are added in list order with no filtering. An empty list leaves the grid empty,
			// and Next stays disabled because no row can be clicked.
			foreach (DesbloqueoPinMovil.RespuestaDesbloqueoPinMovil.DispositivoMovil elDispositivo in losDispositivosAMostrar)
			{
				// Values follow the column order Check, Marca, Modelo, Nombre, IdDispositivo. The
				// leading false starts each row unchecked, and the ID lands in the hidden last
				// column.
				dgvDispositivos.Rows.Add(false, elDispositivo.Marca, elDispositivo.Modelo, elDispositivo.Nombre, elDispositivo.IdDispositivoMovil);
			}
		}

		/// <summary>
		/// Cierra el formulario al dar click al boton de "Cerrar"
		/// </summary>
		private void btnCerrar_Click(object sender, EventArgs e)
		{
			// Dispose runs right after Close, so the instance cannot be shown again.
			Close();
			Dispose();
		}

		/// <summary>
		/// Esta función se utiliza para cerrar o salir del Formulario por causa externas (no cliqueo)
		/// </summary>
		public void Cierrese()
		{
			// Lets another thread close the form by marshalling Close and Dispose onto the UI
			// thread and then returning. Without Invoke, the calls run directly on the current
			// thread.
			if (InvokeRequired)
			{
				Invoke(new Action(() =>
				{
					Close();
					Dispose();
				}));
				return;
			}

			Close();
			Dispose();
		}

		private void dgvDispositivos_CellClick(object sender, DataGridViewCellEventArgs e)
		{
			// Unchecks every row except the clicked one. For example, with 3 rows and a click on
			// row 1, rows 2 and 0 are cleared. A header click (RowIndex -1) clears them all and
			// selects nothing.
			for (int elIndice = dgvDispositivos.Rows.Count - 1; elIndice >= 0; elIndice--)
			{
				if (elIndice != e.RowIndex)
				{
					dgvDispositivos.Rows[elIndice].Cells[0].Value = false;
				}
			}
			// Header clicks are skipped here, so the stored ID and the button state keep their
			// previous values.
			if (e.RowIndex >= 0)
			{
				dgvDispositivos.Rows[e.RowIndex].Cells["Check"].Value = true;
				// The ID is read from the hidden IdDispositivo cell and held until Next uses it.
				// Each new click overwrites it.
				elIdDispositivoMovil = Convert.ToInt32(dgvDispositivos.Rows[e.RowIndex].Cells["IdDispositivo"].Value);
				btnSiguiente.Enabled = true;
			}
		}

		private void btnSiguiente_EnabledChanged(object sender, EventArgs e)
		{
			// Both branches use white text. Only the background changes, to a lighter fill when
			// disabled and the designer's dark fill when enabled.
			if (!btnSiguiente.Enabled)
			{
				btnSiguiente.ForeColor = Color.White;
				btnSiguiente.BackColor = Color.FromArgb(136, 136, 136);
			}
			else
			{
				btnSiguiente.ForeColor = Color.White;
				btnSiguiente.BackColor = Color.FromArgb(39, 64, 99);
			}
		}

		private void btnSiguiente_Paint(object sender, PaintEventArgs e)
		{
			Button btn = (Button)sender;
			// Emptying Text on each paint stops the base control from drawing its own caption
			// under the custom one.
			btn.Text = string.Empty; // Establezco el contenido vacio del control para que no afecte al texto que quiero poner en la sobrecarga (Ocupo el texto en la sobrecarga)
			TextFormatFlags flags = TextFormatFlags.HorizontalCenter | TextFormatFlags.VerticalCenter;
			// The caption is drawn centered in white within the clip rectangle on every paint,
			// whatever Text held before.
			TextRenderer.DrawText(e.Graphics, "Siguiente", btn.Font, e.ClipRectangle, Color.White, flags);
		}

		/// <summary>
		/// Establece lógica del boton para pasar a la siguiente pagina
		/// </summary>
		private void btnSiguiente_Click(object sender, EventArgs e)
		{
			// Cleared before Close so the closing handler does not touch the console button while
			// the next dialog takes over.
			debeHabilitarElBoton = false;
			Close();
			Dispose();
			// The branch depends on whether the unblock token is active. If it is, the stored
			// device ID goes to the document form; otherwise the authentication form opens with no
			// ID.
			if (ValidacionToken.ObtengaSiElTokenDeDesbloqueoEstaActivo())
			{
				var elFormularioCargaDeDocumento = new FormularioDeDesbloqMovilCargaDeDocumento(elIdDispositivoMovil);
				elFormularioCargaDeDocumento.ShowDialog();
			}
			else
			{
				var elFormularioDeAutenticacion = new FormularioDeDesbloqMovilCargaDeAutenticacion();
				elFormularioDeAutenticacion.ShowDialog();
			}
		}

		/// <summary>
		/// Establece lógica del boton para ingresar a la página de soporte.
		/// </summary>
		private void rtbInformacion_LinkClicked(object sender, LinkClickedEventArgs e)
		{
			NavegadorWeb.IngreseALaPaginaDeSoporte();
		}

		/// <summary>
		/// Esta función se ejecuta al querer cerrar el formulario (Solo debe habilitar el botón en la otra ventana debido)
		/// </summary>
		private void Formulario_Closing(object sender, FormClosingEventArgs e)
		{
			// Runs for any close (Cerrar, Escape via CancelButton, or Cierrese) unless Next
			// already cleared the flag.
			if (debeHabilitarElBoton)
			{
				// The console button is enabled only while the session's state is Conectado. Any
				// other state disables it.
				if (Sesion.Instancia.Estado == Comun.EstadoDeConexion.Conectado)
				{
					FormularioConsola.laInstancia.HabiliteElBotonDesbloqueoPinMovil();
				}
				else
				{
					FormularioConsola.laInstancia.DeshabiliteElBotonDesbloqueoPinMovil();
				}
			}
		}

		#endregion

		[DebuggerNonUserCode()]
		protected override void Dispose(bool disposing)
		{
			try
			{
				// Components are released only on explicit disposal and only if the container was
				// created. The base call in finally runs even if that throws.
				if (disposing && components is object)
				{
					components.Dispose();
				}
			}
			finally
			{
				base.Dispose(disposing);
			}
		}

		[System.Diagnostics.DebuggerStepThrough()]
		private void InitializeComponent()
		{
			var DataGridViewCellStyle19 = new DataGridViewCellStyle();
			var DataGridViewCellStyle20 = new DataGridViewCellStyle();
			var DataGridViewCellStyle21 = new DataGridViewCellStyle();
			var DataGridViewCellStyle22 = new DataGridViewCellStyle();
			var DataGridViewCellStyle23 = new DataGridViewCellStyle();
			var DataGridViewCellStyle24 = new DataGridViewCellStyle();
			var DataGridViewCellStyle25 = new DataGridViewCellStyle();
			btnSiguiente = new BotonRedondeado();
			PictureBox1 = new PictureBox();
			btnCerrar = new BotonRedondeado();
			rtbInformacion = new RichTextBox();
			dgvDispositivos = new DataGridView();
			lblLineaPrincipal = new Label();
			lblAyudaTitulo = new Label();
			Check = new DataGridViewCheckBoxColumn();
			Marca = new DataGridViewTextBoxColumn();
			Modelo = new DataGridViewTextBoxColumn();
			Nombre = new DataGridViewTextBoxColumn();
			IdDispositivo = new DataGridViewTextBoxColumn();
			((System.ComponentModel.ISupportInitialize)PictureBox1).BeginInit();
			((System.ComponentModel.ISupportInitialize)dgvDispositivos).BeginInit();
			SuspendLayout();
			// 
			// btnSiguiente
			// 
			btnSiguiente.BackColor = Color.FromArgb(39, 64, 99);
			btnSiguiente.BackgroundColor = Color.FromArgb(39, 64, 99);
			btnSiguiente.BorderColor = Color.PaleVioletRed;
			btnSiguiente.BorderRadius = 12;
			btnSiguiente.BorderSize = 0;
			btnSiguiente.Enabled = false;
			btnSiguiente.FlatAppearance.BorderSize = 0;
			btnSiguiente.FlatStyle = FlatStyle.Flat;
			btnSiguiente.Font = new Font("Arial", 11.0f);
			btnSiguiente.ForeColor = SystemColors.Window;
			btnSiguiente.Location = new Point(405, 487);
			btnSiguiente.Name = "btnSiguiente";
			btnSiguiente.Size = new Size(112, 34);
			btnSiguiente.TabIndex = 4;
			btnSiguiente.Text = "Siguiente";
			btnSiguiente.TextColor = SystemColors.Window;
			btnSiguiente.UseVisualStyleBackColor = false;
			// 
			// PictureBox1
			// 
			PictureBox1.Image = My.Resources.Resources.logo_firma_digital;
			PictureBox1.Location = new Point(602, 20);
			PictureBox1.Name = "PictureBox1";
			PictureBox1.Size = new Size(33, 33);
			PictureBox1.SizeMode = PictureBoxSizeMode.StretchImage;
			PictureBox1.TabIndex = 13;
			PictureBox1.TabStop = false;
			// 
			// btnCerrar
			// 
			btnCerrar.BackColor = Color.FromArgb(231, 55, 71);
			btnCerrar.BackgroundColor = Color.FromArgb(231, 55, 71);
			btnCerrar.BorderColor = Color.PaleVioletRed;
			btnCerrar.BorderRadius = 12;
			btnCerrar.BorderSize = 0;
			btnCerrar.DialogResult = DialogResult.Cancel;
			btnCerrar.FlatAppearance.BorderSize = 0;
			btnCerrar.FlatStyle = FlatStyle.Flat;
			btnCerrar.Font = new Font("Arial", 11.0f);
			btnCerrar.ForeColor = SystemColors.Window;
			btnCerrar.Location = new Point(523, 487);
			btnCerrar.Name = "btnCerrar";
			btnCerrar.Size = new Size(112, 34);
			btnCerrar.TabIndex = 5;
			btnCerrar.Text = "Cerrar";
			btnCerrar.TextColor = SystemColors.Window;
			btnCerrar.UseVisualStyleBackColor = false;
			// 
			// rtbInformacion
			// 
			rtbInformacion.AccessibleRole = AccessibleRole.StaticText;
			rtbInformacion.BackColor = Color.White;
			rtbInformacion.BorderStyle = BorderStyle.None;
			rtbInformacion.Font = new Font("Arial", 8.25f, FontStyle.Regular, GraphicsUnit.Point, 0);
			rtbInformacion.ForeColor = Color.FromArgb(39, 64, 99);
			rtbInformacion.Location = new Point(30, 82);
			rtbInformacion.Margin = new Padding(2);
			rtbInformacion.Name = "rtbInformacion";
			rtbInformacion.ReadOnly = true;
			rtbInformacion.Size = new Size(605, 78);
			rtbInformacion.TabIndex = 2;
			rtbInformacion.Text = "";
			// 
			// dgvDispositivos
			// 
			dgvDispositivos.AllowUserToAddRows = false;
			dgvDispositivos.AllowUserToDeleteRows = false;
			dgvDispositivos.AllowUserToResizeRows = false;
			dgvDispositivos.BackgroundColor = Color.White;
			dgvDispositivos.BorderStyle = BorderStyle.None;
			DataGridViewCellStyle19.Alignment = DataGridViewContentAlignment.MiddleLeft;
			DataGridViewCellStyle19.BackColor = SystemColors.Control;
			DataGridViewCellStyle19.Font = new Font("Arial", 12.25f);
			DataGridViewCellStyle19.ForeColor = Color.FromArgb(39, 64, 99);
			DataGridViewCellStyle19.SelectionBackColor = SystemColors.Highlight;
			DataGridViewCellStyle19.SelectionForeColor = SystemColors.HighlightText;
			DataGridViewCellStyle19.WrapMode = DataGridViewTriState.True;
			dgvDispositivos.ColumnHeadersDefaultCellStyle = DataGridViewCellStyle19;
			dgvDispositivos.ColumnHeadersHeightSizeMode = DataGridViewColumnHeadersHeightSizeMode.AutoSize;
			dgvDispositivos.Columns.AddRange(new DataGridViewColumn[] { Check, Marca, Modelo, Nombre, IdDispositivo });
			DataGridViewCellStyle20.Alignment = DataGridViewContentAlignment.MiddleLeft;
			DataGridViewCellStyle20.BackColor = SystemColors.Window;
			DataGridViewCellStyle20.Font = new Font("Arial", 10.25f);
			DataGridViewCellStyle20.ForeColor = Color.FromArgb(39, 64, 99);
			DataGridViewCellStyle20.SelectionBackColor = SystemColors.Highlight;
			DataGridViewCellStyle20.SelectionForeColor = SystemColors.HighlightText;
			DataGridViewCellStyle20.WrapMode = DataGridViewTriState.False;
			dgvDispositivos.DefaultCellStyle = DataGridViewCellStyle20;
			dgvDispositivos.EnableHeadersVisualStyles = false;
			dgvDispositivos.GridColor = Color.White;
			dgvDispositivos.Location = new Point(30, 164);
			dgvDispositivos.Margin = new Padding(2);
			dgvDispositivos.MultiSelect = false;
			dgvDispositivos.Name = "dgvDispositivos";
			dgvDispositivos.ReadOnly = true;
			DataGridViewCellStyle21.Alignment = DataGridViewContentAlignment.MiddleLeft;
			DataGridViewCellStyle21.BackColor = SystemColors.Control;
			DataGridViewCellStyle21.Font = new Font("Arial", 10.25f);
			DataGridViewCellStyle21.ForeColor = Color.FromArgb(39, 64, 99);
			DataGridViewCellStyle21.SelectionBackColor = SystemColors.Highlight;
			DataGridViewCellStyle21.SelectionForeColor = SystemColors.HighlightText;
			DataGridViewCellStyle21.WrapMode = DataGridViewTriState.True;
			dgvDispositivos.RowHeadersDefaultCellStyle = DataGridViewCellStyle21;
			dgvDispositivos.RowHeadersVisible = false;
			dgvDispositivos.RowHeadersWidth = 51;
			dgvDispositivos.RowHeadersWidthSizeMode = DataGridViewRowHeadersWidthSizeMode.DisableResizing;
			dgvDispositivos.RowTemplate.Height = 24;
			dgvDispositivos.SelectionMode = DataGridViewSelectionMode.CellSelect;
			dgvDispositivos.ShowCellErrors = false;
			dgvDispositivos.ShowCellToolTips = false;
			dgvDispositivos.ShowEditingIcon = false;
			dgvDispositivos.ShowRowErrors = false;
			dgvDispositivos.Size = new Size(605, 235);
			dgvDispositivos.TabIndex = 3;
			// 
			// lblLineaPrincipal
			// 
			lblLineaPrincipal.BackColor = Color.FromArgb(39, 64, 99);
			lblLineaPrincipal.BorderStyle = BorderStyle.Fixed3D;
			lblLineaPrincipal.Location = new Point(30, 60);
			lblLineaPrincipal.Margin = new Padding(2, 0, 2, 0);
			lblLineaPrincipal.Name = "lblLineaPrincipal";
			lblLineaPrincipal.Size = new Size(605, 1);
			lblLineaPrincipal.TabIndex = 1;
			// 
			// lblAyudaTitulo
			// 
			lblAyudaTitulo.AutoSize = true;
			lblAyudaTitulo.Font = new Font("Arial", 18.0f, FontStyle.Regular, GraphicsUnit.Point, 0);
			lblAyudaTitulo.ForeColor = Color.FromArgb(39, 64, 99);
			lblAyudaTitulo.Location = new Point(30, 30);
			lblAyudaTitulo.Margin = new Padding(2, 0, 2, 0);
			lblAyudaTitulo.Name = "lblAyudaTitulo";
			lblAyudaTitulo.Size = new Size(282, 27);
			lblAyudaTitulo.TabIndex = 0;
			lblAyudaTitulo.Text = "Desbloqueo de PIN Móvil";
			// 
			// Check
			// 
			Check.HeaderText = "Selección";
			Check.MinimumWidth = 6;
			Check.Name = "Check";
			Check.ReadOnly = true;
			Check.Resizable = DataGridViewTriState.False;
			Check.Width = 85;
			// 
			// Marca
			// 
			DataGridViewCellStyle22.ForeColor = Color.FromArgb(39, 64, 99);
			Marca.DefaultCellStyle = DataGridViewCellStyle22;
			Marca.HeaderText = "Marca";
			Marca.MinimumWidth = 6;
			Marca.Name = "Marca";
			Marca.ReadOnly = true;
			Marca.Width = 130;
			// 
			// Modelo
			// 
			DataGridViewCellStyle23.ForeColor = Color.FromArgb(39, 64, 99);
			Modelo.DefaultCellStyle = DataGridViewCellStyle23;
			Modelo.HeaderText = "Modelo";
			Modelo.MinimumWidth = 6;
			Modelo.Name = "Modelo";
			Modelo.ReadOnly = true;
			Modelo.Width = 200;
			// 
			// Nombre
			// 
			DataGridViewCellStyle24.ForeColor = Color.FromArgb(39, 64, 99);
			Nombre.DefaultCellStyle = DataGridViewCellStyle24;
			Nombre.HeaderText = "Nombre";
			Nombre.MinimumWidth = 6;
			Nombre.Name = "Nombre";
			Nombre.ReadOnly = true;
			Nombre.Width = 200;
			// 
			// IdDispositivo
			// 
			DataGridViewCellStyle25.ForeColor = Color.FromArgb(39, 64, 99);
			IdDispositivo.DefaultCellStyle = DataGridViewCellStyle25;
			IdDispositivo.HeaderText = "IdDispositivo";
			IdDispositivo.MinimumWidth = 6;
			IdDispositivo.Name = "IdDispositivo";
			IdDispositivo.ReadOnly = true;
			IdDispositivo.Visible = false;
			IdDispositivo.Width = 50;
			// 
			// FormularioDeDesbloqMovilListar
			// 
			AutoScaleDimensions = new SizeF(6.0f, 13.0f);
			AutoScaleMode = AutoScaleMode.Font;
			BackColor = Color.White;
			BackgroundImageLayout = ImageLayout.Stretch;
			CancelButton = btnCerrar;
			ClientSize = new Size(665, 561);
			Controls.Add(lblLineaPrincipal);
			Controls.Add(lblAyudaTitulo);
			Controls.Add(dgvDispositivos);
			Controls.Add(rtbInformacion);
			Controls.Add(PictureBox1);
			Controls.Add(btnSiguiente);
			Controls.Add(btnCerrar);
			Margin = new Padding(4);
			Name = "FormularioDeDesbloqMovilListar";
			Text = "Agente GAUDI - Desbloqueo de PIN Móvil";
			TopMost = true;
			((System.ComponentModel.ISupportInitialize)PictureBox1).EndInit();
			((System.ComponentModel.ISupportInitialize)dgvDispositivos).EndInit();
			ResumeLayout(false);
			PerformLayout();
		}

		internal virtual PictureBox PictureBox1 { get; set; }
		internal virtual RichTextBox rtbInformacion
		{
			get
			{
				return _rtbInformacion;
			}

			[MethodImpl(MethodImplOptions.Synchronized)]
			set
			{
				// The same handler is removed from the old control and added to the new one.
				// Assigning the control in InitializeComponent is what wires LinkClicked to the
				// support-page handler.
				var withEventsField__rtbInformacion_LinkClickedEventHandler = new LinkClickedEventHandler(rtbInformacion_LinkClicked);
				if (_rtbInformacion is object)
				{
					_rtbInformacion.LinkClicked -= withEventsField__rtbInformacion_LinkClickedEventHandler;
				}

				_rtbInformacion = value;
				if (_rtbInformacion is object)
				{
					_rtbInformacion.LinkClicked += withEventsField__rtbInformacion_LinkClickedEventHandler;
				}
			}
		}

		private RichTextBox _rtbInformacion;

		internal virtual DataGridView dgvDispositivos
		{
			get
			{
				return _dgvDispositivos;
			}

			[MethodImpl(MethodImplOptions.Synchronized)]
			set
			{
				var withEventsField__dgvDispositivos_CellClickEventHandler = new DataGridViewCellEventHandler(dgvDispositivos_CellClick);
				if (_dgvDispositivos is object)
				{
					_dgvDispositivos.CellClick -= withEventsField__dgvDispositivos_CellClickEventHandler;
				}

				_dgvDispositivos = value;
				if (_dgvDispositivos is object)
				{
					_dgvDispositivos.CellClick += withEventsField__dgvDispositivos_CellClickEventHandler;
				}
			}
		}

		private DataGridView _dgvDispositivos;
		internal virtual Label lblLineaPrincipal { get; set; }
		internal virtual Label lblAyudaTitulo { get; set; }

		internal virtual BotonRedondeado btnSiguiente
		{
			get
			{
				return _btnSiguiente;
			}

			[MethodImpl(MethodImplOptions.Synchronized)]
			set
			{
				// All three handlers move together with the button: EnabledChanged restyles it,
				// Paint draws its caption and Click advances to the next dialog.
				var withEventsField__btnSiguiente_PaintEventHandler = new PaintEventHandler(btnSiguiente_Paint);
				var withEventsField__btnSiguiente_ClickEventHandler = new EventHandler(btnSiguiente_Click);
				var withEventsField__btnSiguiente_EnabledChangedEventHandler = new EventHandler(btnSiguiente_EnabledChanged);
				if (_btnSiguiente is object)
				{
					_btnSiguiente.EnabledChanged -= withEventsField__btnSiguiente_EnabledChangedEventHandler;
					_btnSiguiente.Paint -= withEventsField__btnSiguiente_PaintEventHandler;
					_btnSiguiente.Click -= withEventsField__btnSiguiente_ClickEventHandler;
				}

				_btnSiguiente = value;
				if (_btnSiguiente is object)
				{
					_btnSiguiente.EnabledChanged += withEventsField__btnSiguiente_EnabledChangedEventHandler;
					_btnSiguiente.Paint += withEventsField__btnSiguiente_PaintEventHandler;
					_btnSiguiente.Click += withEventsField__btnSiguiente_ClickEventHandler;
				}
			}
		}

		private BotonRedondeado _btnSiguiente;

		internal virtual BotonRedondeado btnCerrar
		{
			get
			{
				return _btnCerrar;
			}

			[MethodImpl(MethodImplOptions.Synchronized)]
			set
			{
				var withEventsField__btnCerrar_ClickEventHandler = new EventHandler(btnCerrar_Click);
				if (_btnCerrar is object)
				{
					_btnCerrar.Click -= withEventsField__btnCerrar_ClickEventHandler;
				}

				_btnCerrar = value;
				if (_btnCerrar is object)
				{
					_btnCerrar.Click += withEventsField__btnCerrar_ClickEventHandler;
				}
			}
		}

		private BotonRedondeado _btnCerrar;
		private System.Windows.Forms.Timer _Contador;
		internal virtual DataGridViewCheckBoxColumn Check { get; set; }
		internal virtual DataGridViewTextBoxColumn Marca { get; set; }
		internal virtual DataGridViewTextBoxColumn Modelo { get; set; }
		internal virtual DataGridViewTextBoxColumn Nombre { get; set; }
		internal virtual DataGridViewTextBoxColumn IdDispositivo { get; set; }
	}
}
