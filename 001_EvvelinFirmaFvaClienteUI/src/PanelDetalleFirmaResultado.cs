/*
 * Builds a bordered 700 by 114 result panel with three parts: a 15 point bold heading box reading
 * "Firma Digital #", a status icon below it, and a read-only RichTextBox beside the icon for the
 * result text. InitializeComponent creates the three controls through the wrapper properties and
 * wraps the PictureBox setup in BeginInit/EndInit. It lays everything out in one suspended layout
 * pass, and other code reaches the controls through the internal properties.
 */
namespace Evvelin.Firma.Fva.Cliente.UI
{
	[global::Microsoft.VisualBasic.CompilerServices.DesignerGenerated()]
	public class PanelDetalleFirmaResultado : global::System.Windows.Forms.UserControl
	{
		[global::System.Diagnostics.DebuggerBrowsable(global::System.Diagnostics.DebuggerBrowsableState.Never)]
		private global::System.Windows.Forms.PictureBox _pbxResultadoFirma;
		[global::System.Diagnostics.DebuggerBrowsable(global::System.Diagnostics.DebuggerBrowsableState.Never)]
		private global::System.Windows.Forms.TextBox _lblNumeroFirma;
		[global::System.Diagnostics.DebuggerBrowsable(global::System.Diagnostics.DebuggerBrowsableState.Never)]
		private global::System.Windows.Forms.RichTextBox _rtbResultadoFirma;

		/// <summary>
		/// The controls are null until InitializeComponent returns.
		/// </summary>
		public PanelDetalleFirmaResultado()
		{
			InitializeComponent();
		}

		//UserControl overrides dispose to clean up the component list.
		[global::System.Diagnostics.DebuggerNonUserCode()]
		protected override void Dispose(bool disposing)
		{
			try
			{
				// Only a Dispose() call releases the container; the child controls are freed by
				// the base call through Controls.
				if (disposing && this.components != null)
				{
					this.components.Dispose();
				}
			}
			finally
			{
				base.Dispose(disposing);
			}
		}
		//Required by the Windows Form Designer

		private System.ComponentModel.IContainer components;

		//NOTE: The following procedure is required by the Windows Form Designer
		//It can be modified using the Windows Form Designer.  
		//Do not modify it using the code editor.
		[global::System.Diagnostics.DebuggerStepThrough()]private void InitializeComponent()
		{
			this.pbxResultadoFirma = new global::System.Windows.Forms.PictureBox();
			this.lblNumeroFirma = new global::System.Windows.Forms.TextBox();
			this.rtbResultadoFirma = new global::System.Windows.Forms.RichTextBox();
			((System.ComponentModel.ISupportInitialize)(this.pbxResultadoFirma)).BeginInit();
			this.SuspendLayout();
			// 
			// pbxResultadoFirma
			// 
			this.pbxResultadoFirma.AccessibleRole = System.Windows.Forms.AccessibleRole.None;
			this.pbxResultadoFirma.Image = (System.Drawing.Image)Evvelin.Firma.Fva.Cliente.UI.My.Resources.Resources.icono_requisito_correcto;
			this.pbxResultadoFirma.Location = new System.Drawing.Point((int)(16), (int)(52));
			this.pbxResultadoFirma.Name = "pbxResultadoFirma";
			this.pbxResultadoFirma.Size = new System.Drawing.Size((int)(16), (int)(16));
			this.pbxResultadoFirma.SizeMode = System.Windows.Forms.PictureBoxSizeMode.AutoSize;
			this.pbxResultadoFirma.TabIndex = 1;
			this.pbxResultadoFirma.TabStop = false;
			// 
			// lblNumeroFirma
			// 
			this.lblNumeroFirma.AccessibleRole = System.Windows.Forms.AccessibleRole.None;
			this.lblNumeroFirma.BackColor = System.Drawing.Color.White;
			this.lblNumeroFirma.BorderStyle = System.Windows.Forms.BorderStyle.None;
			this.lblNumeroFirma.Font = new System.Drawing.Font("Arial", 15F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, (byte)(0));
			this.lblNumeroFirma.ForeColor = System.Drawing.Color.FromArgb((int)(39), (int)(64), (int)(99));
			this.lblNumeroFirma.Location = new System.Drawing.Point((int)(12), (int)(9));
			this.lblNumeroFirma.Name = "lblNumeroFirma";
			this.lblNumeroFirma.ReadOnly = true;
			this.lblNumeroFirma.Size = new System.Drawing.Size((int)(145), (int)(23));
			this.lblNumeroFirma.TabIndex = 4;
			this.lblNumeroFirma.Text = "Firma Digital #";
			// 
			// rtbResultadoFirma
			// 
			this.rtbResultadoFirma.AccessibleRole = System.Windows.Forms.AccessibleRole.None;
			this.rtbResultadoFirma.BackColor = System.Drawing.Color.White;
			this.rtbResultadoFirma.BorderStyle = System.Windows.Forms.BorderStyle.None;
			this.rtbResultadoFirma.Font = new System.Drawing.Font("Arial", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, (byte)(0));
			this.rtbResultadoFirma.ForeColor = System.Drawing.Color.FromArgb((int)(39), (int)(64), (int)(99));
			this.rtbResultadoFirma.Location = new System.Drawing.Point((int)(63), (int)(61));
			this.rtbResultadoFirma.Margin = new System.Windows.Forms.Padding((int)(2));
			this.rtbResultadoFirma.Name = "rtbResultadoFirma";
			this.rtbResultadoFirma.ReadOnly = true;
			this.rtbResultadoFirma.Size = new System.Drawing.Size((int)(625), (int)(45));
			this.rtbResultadoFirma.TabIndex = 26;
			this.rtbResultadoFirma.Text = "";
			// 
			// PanelDetalleFirmaResultado
			// 
			this.AccessibleName = "";
			this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 14F);
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
			this.BackColor = System.Drawing.Color.Transparent;
			this.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
			this.Controls.Add(this.rtbResultadoFirma);
			this.Controls.Add(this.lblNumeroFirma);
			this.Controls.Add(this.pbxResultadoFirma);
			this.Font = new System.Drawing.Font("Arial", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, (byte)(0));
			this.ForeColor = System.Drawing.Color.FromArgb((int)(39), (int)(64), (int)(99));
			this.Name = "PanelDetalleFirmaResultado";
			this.Size = new System.Drawing.Size((int)(700), (int)(114));
			((System.ComponentModel.ISupportInitialize)(this.pbxResultadoFirma)).EndInit();
			this.ResumeLayout(false);
			this.PerformLayout();
		}
		internal virtual global::System.Windows.Forms.PictureBox pbxResultadoFirma
		{
			get
			{
				return this._pbxResultadoFirma;
			}
			// The setter is synchronized on this instance; the getter is not.
			[global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
			set
			{
				this._pbxResultadoFirma = value;
			}
		}

		internal virtual global::System.Windows.Forms.TextBox lblNumeroFirma
		{
			get
			{
				return this._lblNumeroFirma;
			}
			[global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
			set
			{
				this._lblNumeroFirma = value;
			}
		}

		/// <summary>
		/// Result text box of 625 by 45 at (63, 61). It starts to the right of the icon at (16, 52)
		/// and ends at x 688, 12 pixels inside the panel's 700 pixel width.
		/// </summary>
		internal virtual global::System.Windows.Forms.RichTextBox rtbResultadoFirma
		{
			get
			{
				return this._rtbResultadoFirma;
			}
			[global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
			set
			{
				this._rtbResultadoFirma = value;
			}
		}
	}
}
