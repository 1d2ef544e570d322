using System;
using System.Diagnostics;
using System.Drawing;
using System.Runtime.CompilerServices;
using Microsoft.VisualBasic.CompilerServices;
using System.Windows.Forms;
using Evvelin.Firma.Fva.Cliente.UI;
namespace Evvelin.Firma.Fva.Cliente.UI
{
	[DesignerGenerated()]
	
	
	public partial class NotificacionDeFirmaNoCompleta : FormularioBase, Comun.IFormulario
	{
		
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

		
		[DebuggerStepThrough()]
		private void InitializeComponent()
		{
			LinkLblSoporte = new LinkLabel();
			btnAceptar = new BotonRedondeado();
			rtbMensaje = new RichTextBox();
			lblLineaPrincipal = new Label();
			lblAyudaTitulo = new Label();
			PictureBox2 = new PictureBox();
			((System.ComponentModel.ISupportInitialize)PictureBox2).BeginInit();
			SuspendLayout();
			// 
			// LinkLblSoporte
			// 
			LinkLblSoporte.AccessibleRole = AccessibleRole.None;
			LinkLblSoporte.BackColor = Color.White;
			LinkLblSoporte.Font = new Font("Arial", 10.0F, FontStyle.Bold);
			LinkLblSoporte.ForeColor = Color.FromArgb(39, 64, 99);
			LinkLblSoporte.LinkColor = Color.FromArgb(39, 64, 99);
			LinkLblSoporte.Location = new Point(43, 133);
			LinkLblSoporte.Name = "LinkLblSoporte";
			LinkLblSoporte.Size = new Size(382, 27);
			LinkLblSoporte.TabIndex = 3;
			LinkLblSoporte.TabStop = true;
			LinkLblSoporte.Text = "https://www.portal-verificacion.example/verificacion";
			LinkLblSoporte.TextAlign = ContentAlignment.TopCenter;
			// 
			// btnAceptar
			// 
			btnAceptar.BackColor = Color.FromArgb(39, 64, 99);
			btnAceptar.BackgroundColor = Color.FromArgb(39, 64, 99);
			btnAceptar.BorderColor = Color.PaleVioletRed;
			btnAceptar.BorderRadius = 12;
			btnAceptar.BorderSize = 0;
			btnAceptar.FlatAppearance.BorderSize = 0;
			btnAceptar.FlatStyle = FlatStyle.Flat;
			btnAceptar.Font = new Font("Arial", 10.0F);
			btnAceptar.ForeColor = SystemColors.Window;
			btnAceptar.Location = new Point(343, 158);
			btnAceptar.Margin = new Padding(2, 3, 2, 3);
			btnAceptar.Name = "btnAceptar";
			btnAceptar.Size = new Size(93, 28);
			btnAceptar.TabIndex = 4;
			btnAceptar.Text = "Aceptar";
			btnAceptar.TextColor = SystemColors.Window;
			btnAceptar.UseVisualStyleBackColor = false;
			// 
			// rtbMensaje
			// 
			rtbMensaje.AccessibleRole = AccessibleRole.StaticText;
			rtbMensaje.BackColor = Color.White;
			rtbMensaje.BorderStyle = BorderStyle.None;
			rtbMensaje.Font = new Font("Arial", 13.0F, FontStyle.Regular, GraphicsUnit.Pixel);
			rtbMensaje.ForeColor = Color.FromArgb(39, 64, 99);
			rtbMensaje.Location = new Point(30, 80);
			rtbMensaje.Name = "rtbMensaje";
			rtbMensaje.ReadOnly = true;
			rtbMensaje.Size = new Size(408, 55);
			rtbMensaje.TabIndex = 2;
			rtbMensaje.Text = "";
			// 
			// lblLineaPrincipal
			// 
			lblLineaPrincipal.BackColor = Color.FromArgb(39, 64, 99);
			lblLineaPrincipal.BorderStyle = BorderStyle.Fixed3D;
			lblLineaPrincipal.Location = new Point(30, 60);
			lblLineaPrincipal.Margin = new Padding(2, 0, 2, 0);
			lblLineaPrincipal.Name = "lblLineaPrincipal";
			lblLineaPrincipal.Size = new Size(408, 1);
			lblLineaPrincipal.TabIndex = 1;
			// 
			// lblAyudaTitulo
			// 
			lblAyudaTitulo.AutoSize = true;
			lblAyudaTitulo.Font = new Font("Arial", 18F);
			lblAyudaTitulo.ForeColor = Color.FromArgb(39, 64, 99);
			lblAyudaTitulo.Location = new Point(30, 30);
			lblAyudaTitulo.Margin = new Padding(2, 0, 2, 0);
			lblAyudaTitulo.Name = "lblAyudaTitulo";
			lblAyudaTitulo.Size = new Size(227, 27);
			lblAyudaTitulo.TabIndex = 0;
			lblAyudaTitulo.Text = "Verificacion de firma";
			// 
			// PictureBox2
			// 
			PictureBox2.Image = (Image)My.Resources.Resources.logo_firma_digital;
			PictureBox2.Location = new Point(405, 20);
			PictureBox2.Name = "PictureBox2";
			PictureBox2.Size = new Size(33, 33);
			PictureBox2.SizeMode = PictureBoxSizeMode.StretchImage;
			PictureBox2.TabIndex = 35;
			PictureBox2.TabStop = false;
			// 
			// NotificacionDeFirmaNoCompleta
			// 
			AccessibleName = "Agente GAUDI - Verificación de firma";
			AutoScaleDimensions = new SizeF(6.0F, 13.0F);
			AutoScaleMode = AutoScaleMode.Font;
			BackColor = SystemColors.ControlLightLight;
			BackgroundImageLayout = ImageLayout.Stretch;
			ClientSize = new Size(468, 195);
			Controls.Add(lblLineaPrincipal);
			Controls.Add(lblAyudaTitulo);
			Controls.Add(PictureBox2);
			Controls.Add(rtbMensaje);
			Controls.Add(btnAceptar);
			Controls.Add(LinkLblSoporte);
			MaximumSize = new Size(468, 195);
			MinimumSize = new Size(468, 195);
			Name = "NotificacionDeFirmaNoCompleta";
			StartPosition = FormStartPosition.Manual;
			Text = "Agente GAUDI - Validación de firma";
			TopMost = true;
			((System.ComponentModel.ISupportInitialize)PictureBox2).EndInit();
			ResumeLayout(false);
			PerformLayout();
		}

		internal virtual LinkLabel LinkLblSoporte
		{
			get
			{
				return _LinkLblSoporte;
			}
			[MethodImpl(MethodImplOptions.Synchronized)]
			set
			{
				LinkLabelLinkClickedEventHandler value2 = LinkLblSoporte_LinkClicked;
				LinkLabel linkLblSoporte = _LinkLblSoporte;
				if (linkLblSoporte != null)
				{
					linkLblSoporte.LinkClicked -= value2;
				}
				_LinkLblSoporte = value;
				linkLblSoporte = _LinkLblSoporte;
				if (linkLblSoporte != null)
				{
					linkLblSoporte.LinkClicked += value2;
				}
			}
		}

		internal virtual RichTextBox rtbMensaje
		{
			get
			{
				return _rtbMensaje;
			}
			[MethodImpl(MethodImplOptions.Synchronized)]
			set
			{
				_rtbMensaje = value;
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

		internal virtual BotonRedondeado btnAceptar
		{
			get
			{
				return _btnAceptar;
			}
			[MethodImpl(MethodImplOptions.Synchronized)]
			set
			{
				EventHandler value2 = btnAceptar_Click;
				BotonRedondeado btnAceptar = _btnAceptar;
				if (btnAceptar != null)
				{
					btnAceptar.Click -= value2;
				}
				_btnAceptar = value;
				btnAceptar = _btnAceptar;
				if (btnAceptar != null)
				{
					btnAceptar.Click += value2;
				}
			}
		}

		private BotonRedondeado _btnAceptar;

		private LinkLabel _LinkLblSoporte;

		[DebuggerBrowsable(DebuggerBrowsableState.Never)]
		
		
		private RichTextBox _rtbMensaje;

		[DebuggerBrowsable(DebuggerBrowsableState.Never)]
		
		
		private Label _lblLineaPrincipal;

		[DebuggerBrowsable(DebuggerBrowsableState.Never)]
		
		
		private Label _lblAyudaTitulo;

		[DebuggerBrowsable(DebuggerBrowsableState.Never)]
		
		
		private PictureBox _PictureBox2;

		private System.ComponentModel.IContainer components;
	}
}
