using System;
using System.ComponentModel;
using System.Diagnostics;
using System.Drawing;
using System.Runtime.InteropServices;
using System.Windows.Forms;
using Microsoft.VisualBasic.CompilerServices;

namespace Evvelin.Firma.Fva.Cliente.UI;

[DesignerGenerated]
public class FormularioBase : Form
{
	private bool creoElBorde;

	private bool seCierraPorElUsuario;

	private bool seDesechaAlTerminarElDialogo;

	private IContainer components;

	[Flags]
	public enum RedrawWindowFlags : uint
	{
		Invalidate = 1u,
		InternalPaint = 2u,
		Erase = 4u,
		Validate = 8u,
		NoInternalPaint = 0x10u,
		NoErase = 0x20u,
		NoChildren = 0x40u,
		AllChildren = 0x80u,
		UpdateNow = 0x100u,
		EraseNow = 0x200u,
		Frame = 0x400u,
		NoFrame = 0x800u
	}

	protected override CreateParams CreateParams
	{
		get
		{
			if (base.DesignMode)
			{
				return base.CreateParams;
			}
			CreateParams createParams = base.CreateParams;
			createParams.ExStyle &= -513;
			createParams.Style |= 8388608;
			return createParams;
		}
	}

	[DllImport("user32.dll", EntryPoint = "RedrawWindow")]
	public static extern bool RedrawWindow(IntPtr hWnd, IntPtr lprcUpdate, IntPtr hrgnUpdate, RedrawWindowFlags flags);

	public FormularioBase()
	{
		base.Load += FormularioBAse_Load;
		InitializeComponent();
	}

	private void FormularioBAse_Load(object sender, EventArgs e)
	{
	}

	protected override void OnResize(EventArgs e)
	{
		base.OnResize(e);
		if (base.DesignMode)
		{
			RecreateHandle();
		}
	}

	protected override void WndProc(ref Message elMensajeDeTeclaRapida)
	{
		if (elMensajeDeTeclaRapida.Msg == 133)
		{
			WmNcPaint(ref elMensajeDeTeclaRapida);
		}
		else if (elMensajeDeTeclaRapida.Msg == 132)
		{
			base.WndProc(ref elMensajeDeTeclaRapida);
			if ((int)elMensajeDeTeclaRapida.Result == 1)
			{
				elMensajeDeTeclaRapida.Result = (IntPtr)2;
			}
		}
		else if (elMensajeDeTeclaRapida.Msg == 16)
		{
			seCierraPorElUsuario = true;
			try
			{
				base.WndProc(ref elMensajeDeTeclaRapida);
			}
			finally
			{
				seCierraPorElUsuario = false;
			}
		}
		else
		{
			base.WndProc(ref elMensajeDeTeclaRapida);
		}
	}

	/// <summary>
	/// Windows hands the Closing handlers a FormClosingEventArgs, and the forms cast their argument
	/// to it; Mono hands them a plain CancelEventArgs, so they get the one Windows gives: a user
	/// close while WM_CLOSE (Close(), the title-bar X, Alt+F4) is handled.
	/// </summary>
	protected override void OnClosing(CancelEventArgs e)
	{
		if (e is FormClosingEventArgs)
		{
			base.OnClosing(e);
			return;
		}
		var elCierre = new FormClosingEventArgs(seCierraPorElUsuario ? CloseReason.UserClosing : CloseReason.None, e.Cancel);
		base.OnClosing(elCierre);
		e.Cancel = elCierre.Cancel;
	}

	private void WmNcPaint(ref Message m)
	{
		Color color = Color.FromArgb(39, 64, 99);
		IntPtr windowDC = NativeMethods.GetWindowDC(m.HWnd);
		using (Graphics graphics = Graphics.FromHdc(windowDC))
		{
			graphics.DrawRectangle(new Pen(color), checked(new Rectangle(0, 0, base.Width - 1, base.Height - 1)));
		}
		NativeMethods.ReleaseDC(m.HWnd, windowDC);
	}

	/// <summary>
	/// The forms close and dispose a dialog inside its own modal loop, then open the next one. Windows
	/// allows it; Mono then ends the loop that runs (the next dialog's) and never ends the first. So
	/// on Mono such a dialog is disposed once its loop is over (Mono destroys its handle then).
	/// </summary>
	protected override void Dispose(bool disposing)
	{
		if (disposing && base.Modal && base.IsHandleCreated && Type.GetType("Mono.Runtime") != null)
		{
			if (!seDesechaAlTerminarElDialogo)
			{
				seDesechaAlTerminarElDialogo = true;
				base.HandleDestroyed += delegate
				{
					EventHandler alQuedarLibre = null;
					alQuedarLibre = delegate
					{
						Application.Idle -= alQuedarLibre;
						components?.Dispose();
						base.Dispose(disposing: true);
					};
					Application.Idle += alQuedarLibre;
				};
			}
			return;
		}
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
		SuspendLayout();
		base.AutoScaleDimensions = new System.Drawing.SizeF(6f, 13f);
		base.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
		base.ClientSize = new System.Drawing.Size(284, 261);
		base.ControlBox = false;
		DoubleBuffered = true;
		base.FormBorderStyle = System.Windows.Forms.FormBorderStyle.None;
		base.Icon = Evvelin.Firma.Fva.Cliente.UI.My.Resources.Resources.firma_digital_logo;
		base.MaximizeBox = false;
		base.MinimizeBox = false;
		base.Name = "FormularioBase";
		base.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
		ResumeLayout(false);
	}
}
