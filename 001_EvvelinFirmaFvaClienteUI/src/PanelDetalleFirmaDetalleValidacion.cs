/*
 * Builds a 699 by 55 row that pairs a 16 pixel status icon with a read-only, borderless
 * RichTextBox for validation text. InitializeComponent creates both controls through the wrapper
 * properties, starts the icon with the icono_requisito_correcto resource and adds both to
 * Controls. Other code reaches them through the internal properties.
 */
namespace Evvelin.Firma.Fva.Cliente.UI
{
	[global::Microsoft.VisualBasic.CompilerServices.DesignerGenerated()]
	public class PanelDetalleFirmaDetalleValidacion : global::System.Windows.Forms.UserControl
	{
		[global::System.Diagnostics.DebuggerBrowsable(global::System.Diagnostics.DebuggerBrowsableState.Never)]
		private global::System.Windows.Forms.PictureBox _pbxResultadoValidacion;
		[global::System.Diagnostics.DebuggerBrowsable(global::System.Diagnostics.DebuggerBrowsableState.Never)]
		private global::System.Windows.Forms.RichTextBox _rtbTextoValidacion;

		public PanelDetalleFirmaDetalleValidacion()
		{
			InitializeComponent();
		}

		//UserControl overrides dispose to clean up the component list.
		[global::System.Diagnostics.DebuggerNonUserCode()]
		protected override void Dispose(bool disposing)
		{
			try
			{
				// The container is released only on an explicit Dispose; the icon and the text box
				// are disposed by the base call because they sit in Controls.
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
			this.pbxResultadoValidacion = new global::System.Windows.Forms.PictureBox();
			this.rtbTextoValidacion = new global::System.Windows.Forms.RichTextBox();
			((System.ComponentModel.ISupportInitialize)(this.pbxResultadoValidacion)).BeginInit();
			this.SuspendLayout();
			// 
			// pbxResultadoValidacion
			// 
			this.pbxResultadoValidacion.Image = (System.Drawing.Image)Evvelin.Firma.Fva.Cliente.UI.My.Resources.Resources.icono_requisito_correcto;
			this.pbxResultadoValidacion.Location = new System.Drawing.Point((int)(15), (int)(4));
			this.pbxResultadoValidacion.Name = "pbxResultadoValidacion";
			this.pbxResultadoValidacion.Size = new System.Drawing.Size((int)(16), (int)(16));
			this.pbxResultadoValidacion.SizeMode = System.Windows.Forms.PictureBoxSizeMode.AutoSize;
			this.pbxResultadoValidacion.TabIndex = 23;
			this.pbxResultadoValidacion.TabStop = false;
			// 
			// rtbTextoValidacion
			// 
			this.rtbTextoValidacion.AccessibleRole = System.Windows.Forms.AccessibleRole.None;
			this.rtbTextoValidacion.BackColor = System.Drawing.Color.White;
			this.rtbTextoValidacion.BorderStyle = System.Windows.Forms.BorderStyle.None;
			this.rtbTextoValidacion.Location = new System.Drawing.Point((int)(46), (int)(6));
			this.rtbTextoValidacion.Margin = new System.Windows.Forms.Padding((int)(2));
			this.rtbTextoValidacion.Name = "rtbTextoValidacion";
			this.rtbTextoValidacion.ReadOnly = true;
			this.rtbTextoValidacion.Size = new System.Drawing.Size((int)(640), (int)(45));
			this.rtbTextoValidacion.TabIndex = 25;
			this.rtbTextoValidacion.Text = "";
			// 
			// PanelDetalleFirmaDetalleValidacion
			// 
			this.AccessibleName = "";
			this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 14F);
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
			this.BackColor = System.Drawing.Color.Transparent;
			this.Controls.Add(this.rtbTextoValidacion);
			this.Controls.Add(this.pbxResultadoValidacion);
			this.Font = new System.Drawing.Font("Arial", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, (byte)(0));
			this.ForeColor = System.Drawing.Color.FromArgb((int)(39), (int)(64), (int)(99));
			this.Name = "PanelDetalleFirmaDetalleValidacion";
			this.Size = new System.Drawing.Size((int)(699), (int)(55));
			((System.ComponentModel.ISupportInitialize)(this.pbxResultadoValidacion)).EndInit();
			this.ResumeLayout(false);
			this.PerformLayout();
		}
		internal virtual global::System.Windows.Forms.PictureBox pbxResultadoValidacion
		{
			get
			{
				return this._pbxResultadoValidacion;
			}
			// The setter locks on this instance; reads take no lock.
			[global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
			set
			{
				this._pbxResultadoValidacion = value;
			}
		}

		/// <summary>
		/// Text box of 640 by 45 at x 46, which leaves room on its left for the icon at x 15.
		/// </summary>
		internal virtual global::System.Windows.Forms.RichTextBox rtbTextoValidacion
		{
			get
			{
				return this._rtbTextoValidacion;
			}
			[global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
			set
			{
				this._rtbTextoValidacion = value;
			}
		}
	}
}
