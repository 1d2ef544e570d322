/*
 * Builds a bordered 700 by 112 panel that shows a bold heading and two caption/value rows, one for
 * the name and one for the identification. Every piece is a borderless white TextBox in the same
 * dark blue. The constructor runs InitializeComponent, which creates the boxes through the wrapper
 * properties, positions them and adds them to Controls. Other code reaches the boxes through those
 * internal properties.
 */
namespace Evvelin.Firma.Fva.Cliente.UI
{
	[global::Microsoft.VisualBasic.CompilerServices.DesignerGenerated()]
	public class PanelDetalleFirmaAutoria : global::System.Windows.Forms.UserControl
	{
		/// <summary>
		/// Backing field for lblAutoria, hidden from the debugger so that the property shows in its
		/// place.
		/// </summary>
		[global::System.Diagnostics.DebuggerBrowsable(global::System.Diagnostics.DebuggerBrowsableState.Never)]
		private global::System.Windows.Forms.TextBox _lblAutoria;
		[global::System.Diagnostics.DebuggerBrowsable(global::System.Diagnostics.DebuggerBrowsableState.Never)]
		private global::System.Windows.Forms.TextBox _lblNombre;
		[global::System.Diagnostics.DebuggerBrowsable(global::System.Diagnostics.DebuggerBrowsableState.Never)]
		private global::System.Windows.Forms.TextBox _lblIdentificacion;
		[global::System.Diagnostics.DebuggerBrowsable(global::System.Diagnostics.DebuggerBrowsableState.Never)]
		private global::System.Windows.Forms.TextBox _lblTextoIdentificacion;
		[global::System.Diagnostics.DebuggerBrowsable(global::System.Diagnostics.DebuggerBrowsableState.Never)]
		private global::System.Windows.Forms.TextBox _lblTextoNombre;

		/// <summary>
		/// The child controls stay null until InitializeComponent has run, so nothing may use the
		/// properties before this call returns.
		/// </summary>
		public PanelDetalleFirmaAutoria()
		{
			InitializeComponent();
		}

		//UserControl overrides dispose to clean up the component list.
		[global::System.Diagnostics.DebuggerNonUserCode()]
		protected override void Dispose(bool disposing)
		{
			try
			{
				// The component container is released only on an explicit Dispose() call, where
				// disposing is true; the child TextBoxes sit in Controls, so the base call
				// disposes them.
				if (disposing && this.components != null)
				{
					this.components.Dispose();
				}
			}
			finally
			{
				// Placed in finally so that the base control is still torn down if releasing the
				// container throws.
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
			this.lblAutoria = new global::System.Windows.Forms.TextBox();
			this.lblNombre = new global::System.Windows.Forms.TextBox();
			this.lblIdentificacion = new global::System.Windows.Forms.TextBox();
			this.lblTextoIdentificacion = new global::System.Windows.Forms.TextBox();
			this.lblTextoNombre = new global::System.Windows.Forms.TextBox();
			this.SuspendLayout();
			// 
			// lblAutoria
			// 
			this.lblAutoria.AccessibleRole = System.Windows.Forms.AccessibleRole.None;
			this.lblAutoria.BackColor = System.Drawing.Color.White;
			this.lblAutoria.BorderStyle = System.Windows.Forms.BorderStyle.None;
			this.lblAutoria.Font = new System.Drawing.Font("Arial", 13F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, (byte)(0));
			this.lblAutoria.ForeColor = System.Drawing.Color.FromArgb((int)(39), (int)(64), (int)(99));
			this.lblAutoria.Location = new System.Drawing.Point((int)(12), (int)(11));
			this.lblAutoria.Name = "lblAutoria";
			this.lblAutoria.Size = new System.Drawing.Size((int)(288), (int)(20));
			this.lblAutoria.TabIndex = 18;
			this.lblAutoria.Text = "Autoría del firmante garantizada";
			// 
			// lblNombre
			// 
			this.lblNombre.AccessibleRole = System.Windows.Forms.AccessibleRole.None;
			this.lblNombre.BackColor = System.Drawing.Color.White;
			this.lblNombre.BorderStyle = System.Windows.Forms.BorderStyle.None;
			this.lblNombre.Font = new System.Drawing.Font("Arial", 13F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, (byte)(0));
			this.lblNombre.ForeColor = System.Drawing.Color.FromArgb((int)(39), (int)(64), (int)(99));
			this.lblNombre.Location = new System.Drawing.Point((int)(46), (int)(50));
			this.lblNombre.Name = "lblNombre";
			this.lblNombre.ReadOnly = true;
			this.lblNombre.Size = new System.Drawing.Size((int)(78), (int)(20));
			this.lblNombre.TabIndex = 19;
			this.lblNombre.Text = "Nombre:";
			// 
			// lblIdentificacion
			// 
			this.lblIdentificacion.AccessibleRole = System.Windows.Forms.AccessibleRole.None;
			this.lblIdentificacion.BackColor = System.Drawing.Color.White;
			this.lblIdentificacion.BorderStyle = System.Windows.Forms.BorderStyle.None;
			this.lblIdentificacion.Font = new System.Drawing.Font("Arial", 13F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, (byte)(0));
			this.lblIdentificacion.ForeColor = System.Drawing.Color.FromArgb((int)(39), (int)(64), (int)(99));
			this.lblIdentificacion.Location = new System.Drawing.Point((int)(46), (int)(78));
			this.lblIdentificacion.Name = "lblIdentificacion";
			this.lblIdentificacion.ReadOnly = true;
			this.lblIdentificacion.Size = new System.Drawing.Size((int)(119), (int)(20));
			this.lblIdentificacion.TabIndex = 21;
			this.lblIdentificacion.Text = "Identificación:";
			// 
			// lblTextoIdentificacion
			// 
			this.lblTextoIdentificacion.AccessibleRole = System.Windows.Forms.AccessibleRole.None;
			this.lblTextoIdentificacion.BackColor = System.Drawing.Color.White;
			this.lblTextoIdentificacion.BorderStyle = System.Windows.Forms.BorderStyle.None;
			this.lblTextoIdentificacion.Font = new System.Drawing.Font("Arial", 13F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, (byte)(0));
			this.lblTextoIdentificacion.ForeColor = System.Drawing.Color.FromArgb((int)(39), (int)(64), (int)(99));
			this.lblTextoIdentificacion.Location = new System.Drawing.Point((int)(189), (int)(78));
			this.lblTextoIdentificacion.Name = "lblTextoIdentificacion";
			this.lblTextoIdentificacion.ReadOnly = true;
			this.lblTextoIdentificacion.Size = new System.Drawing.Size((int)(381), (int)(20));
			this.lblTextoIdentificacion.TabIndex = 22;
			this.lblTextoIdentificacion.Text = "Identificacion";
			// 
			// lblTextoNombre
			// 
			this.lblTextoNombre.AccessibleRole = System.Windows.Forms.AccessibleRole.None;
			this.lblTextoNombre.BackColor = System.Drawing.Color.White;
			this.lblTextoNombre.BorderStyle = System.Windows.Forms.BorderStyle.None;
			this.lblTextoNombre.Font = new System.Drawing.Font("Arial", 13F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, (byte)(0));
			this.lblTextoNombre.ForeColor = System.Drawing.Color.FromArgb((int)(39), (int)(64), (int)(99));
			this.lblTextoNombre.Location = new System.Drawing.Point((int)(189), (int)(50));
			this.lblTextoNombre.Name = "lblTextoNombre";
			this.lblTextoNombre.ReadOnly = true;
			this.lblTextoNombre.Size = new System.Drawing.Size((int)(381), (int)(20));
			this.lblTextoNombre.TabIndex = 20;
			this.lblTextoNombre.Text = "Nombre";
			// 
			// PanelDetalleFirmaAutoria
			// 
			this.AccessibleName = "";
			this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 14F);
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
			this.BackColor = System.Drawing.Color.Transparent;
			this.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
			this.Controls.Add(this.lblTextoNombre);
			this.Controls.Add(this.lblTextoIdentificacion);
			this.Controls.Add(this.lblIdentificacion);
			this.Controls.Add(this.lblNombre);
			this.Controls.Add(this.lblAutoria);
			this.Font = new System.Drawing.Font("Arial", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, (byte)(0));
			this.ForeColor = System.Drawing.Color.FromArgb((int)(39), (int)(64), (int)(99));
			this.Margin = new System.Windows.Forms.Padding((int)(3), (int)(4), (int)(3), (int)(4));
			this.Name = "PanelDetalleFirmaAutoria";
			this.Size = new System.Drawing.Size((int)(700), (int)(112));
			this.ResumeLayout(false);
			this.PerformLayout();
		}
		/// <summary>
		/// Wrappers over the backing fields; InitializeComponent assigns each new TextBox through
		/// these setters.
		/// </summary>
		internal virtual global::System.Windows.Forms.TextBox lblAutoria
		{
			get
			{
				return this._lblAutoria;
			}
			// Synchronized makes the setter take a lock on this instance, so concurrent
			// assignments run one after another; the getter takes no lock.
			[global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
			set
			{
				this._lblAutoria = value;
			}
		}

		internal virtual global::System.Windows.Forms.TextBox lblNombre
		{
			get
			{
				return this._lblNombre;
			}
			[global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
			set
			{
				this._lblNombre = value;
			}
		}

		internal virtual global::System.Windows.Forms.TextBox lblIdentificacion
		{
			get
			{
				return this._lblIdentificacion;
			}
			[global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
			set
			{
				this._lblIdentificacion = value;
			}
		}

		/// <summary>
		/// Value column for the identification row, at x 189 and 381 wide, on the same y of 78 as
		/// its caption at x 46.
		/// </summary>
		internal virtual global::System.Windows.Forms.TextBox lblTextoIdentificacion
		{
			get
			{
				return this._lblTextoIdentificacion;
			}
			[global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
			set
			{
				this._lblTextoIdentificacion = value;
			}
		}

		internal virtual global::System.Windows.Forms.TextBox lblTextoNombre
		{
			get
			{
				return this._lblTextoNombre;
			}
			[global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
			set
			{
				this._lblTextoNombre = value;
			}
		}
	}
}
