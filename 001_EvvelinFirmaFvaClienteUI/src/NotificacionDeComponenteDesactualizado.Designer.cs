using System;
using System.Diagnostics;
using System.Drawing;
using System.Runtime.CompilerServices;
using Microsoft.VisualBasic.CompilerServices;
using System.Windows.Forms;
using Evvelin.Firma.Fva.Cliente.UI;
namespace Evvelin.Firma.Fva.Cliente.UI
{
	[global::Microsoft.VisualBasic.CompilerServices.DesignerGenerated()]

	
	
	public partial class NotificacionDeComponenteDesactualizado : FormularioBase, Comun.IFormulario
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

		
		[System.Diagnostics.DebuggerStepThrough()]
		private void InitializeComponent()
		{
			btnAceptar = new BotonRedondeado();
			rtbMensaje = new System.Windows.Forms.RichTextBox();
			lblLineaPrincipal = new System.Windows.Forms.Label();
			lblAyudaTitulo = new System.Windows.Forms.Label();
			PictureBox2 = new System.Windows.Forms.PictureBox();
			((System.ComponentModel.ISupportInitialize)PictureBox2).BeginInit();
			SuspendLayout();
			// 
			// btnAceptar
			// 
			btnAceptar.BackColor = System.Drawing.Color.FromArgb(39, 64, 99);
			btnAceptar.BackgroundColor = System.Drawing.Color.FromArgb(39, 64, 99);
			btnAceptar.BorderColor = System.Drawing.Color.PaleVioletRed;
			btnAceptar.BorderRadius = 12;
			btnAceptar.BorderSize = 0;
			btnAceptar.FlatAppearance.BorderSize = 0;
			btnAceptar.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
			btnAceptar.Font = new Font("Arial", 10.0F);
			btnAceptar.ForeColor = System.Drawing.SystemColors.Window;
			btnAceptar.Location = new System.Drawing.Point(345, 154);
			btnAceptar.Margin = new Padding(2, 3, 2, 3);
			btnAceptar.Name = "btnAceptar";
			btnAceptar.Size = new System.Drawing.Size(93, 28);
			btnAceptar.TabIndex = 3;
			btnAceptar.Text = "Continuar";
			btnAceptar.TextColor = System.Drawing.SystemColors.Window;
			btnAceptar.UseVisualStyleBackColor = false;
			// 
			// rtbMensaje
			// 
			rtbMensaje.AccessibleRole = System.Windows.Forms.AccessibleRole.StaticText;
			rtbMensaje.BackColor = System.Drawing.Color.White;
			rtbMensaje.BorderStyle = System.Windows.Forms.BorderStyle.None;
			rtbMensaje.Font = new Font("Arial", 13.0F, System.Drawing.FontStyle.Regular, GraphicsUnit.Pixel);
			rtbMensaje.ForeColor = System.Drawing.Color.FromArgb(39, 64, 99);
			rtbMensaje.Location = new System.Drawing.Point(30, 86);
			rtbMensaje.Name = "rtbMensaje";
			rtbMensaje.ReadOnly = true;
			rtbMensaje.Size = new System.Drawing.Size(408, 55);
			rtbMensaje.TabIndex = 2;
			rtbMensaje.Text = "";
			// 
			// lblLineaPrincipal
			// 
			lblLineaPrincipal.BackColor = System.Drawing.Color.FromArgb(39, 64, 99);
			lblLineaPrincipal.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
			lblLineaPrincipal.Location = new System.Drawing.Point(30, 60);
			lblLineaPrincipal.Margin = new Padding(2, 0, 2, 0);
			lblLineaPrincipal.Name = "lblLineaPrincipal";
			lblLineaPrincipal.Size = new System.Drawing.Size(408, 1);
			lblLineaPrincipal.TabIndex = 1;
			// 
			// lblAyudaTitulo
			// 
			lblAyudaTitulo.AutoSize = true;
			lblAyudaTitulo.Font = new Font("Arial", 18F);
			lblAyudaTitulo.ForeColor = System.Drawing.Color.FromArgb(39, 64, 99);
			lblAyudaTitulo.Location = new System.Drawing.Point(30, 30);
			lblAyudaTitulo.Margin = new Padding(2, 0, 2, 0);
			lblAyudaTitulo.Name = "lblAyudaTitulo";
			lblAyudaTitulo.Size = new System.Drawing.Size(221, 27);
			lblAyudaTitulo.TabIndex = 0;
			lblAyudaTitulo.Text = " Validación de firma";
			// 
			// PictureBox2
			// 
			PictureBox2.Image = (System.Drawing.Image)My.Resources.Resources.logo_firma_digital;
			PictureBox2.Location = new System.Drawing.Point(405, 20);
			PictureBox2.Name = "PictureBox2";
			PictureBox2.Size = new System.Drawing.Size(33, 33);
			PictureBox2.SizeMode = System.Windows.Forms.PictureBoxSizeMode.StretchImage;
			PictureBox2.TabIndex = 32;
			PictureBox2.TabStop = false;
			// 
			// NotificacionDeComponenteDesactualizado
			// 
			AccessibleName = "Agente GAUDI - Verificación de firma";
			AutoScaleDimensions = new System.Drawing.SizeF(6.0F, 13.0F);
			AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
			BackColor = System.Drawing.SystemColors.ControlLightLight;
			BackgroundImageLayout = System.Windows.Forms.ImageLayout.Stretch;
			ClientSize = new System.Drawing.Size(468, 194);
			Controls.Add(lblLineaPrincipal);
			Controls.Add(lblAyudaTitulo);
			Controls.Add(PictureBox2);
			Controls.Add(rtbMensaje);
			Controls.Add(btnAceptar);
			MaximumSize = new System.Drawing.Size(468, 194);
			MinimumSize = new System.Drawing.Size(468, 194);
			Name = "NotificacionDeComponenteDesactualizado";
			StartPosition = System.Windows.Forms.FormStartPosition.Manual;
			Text = "Agente GAUDI - Validación de firma";
			TopMost = true;
			((System.ComponentModel.ISupportInitialize)PictureBox2).EndInit();
			ResumeLayout(false);
			PerformLayout();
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
