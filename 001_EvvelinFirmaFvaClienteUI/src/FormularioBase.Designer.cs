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

	// .NET raises Closing with a FormClosingEventArgs, which the forms' Closing handlers cast to;
	// Mono raises it with a plain CancelEventArgs, so it is handed on as the type they expect.
	protected override void OnClosing(System.ComponentModel.CancelEventArgs e)
	{
		var losArgumentos = e as FormClosingEventArgs ?? new FormClosingEventArgs(CloseReason.None, e.Cancel);
		base.OnClosing(losArgumentos);
		e.Cancel = losArgumentos.Cancel;
	}

	protected override void WndProc(ref Message elMensajeDeTeclaRapida)
	{
		if (elMensajeDeTeclaRapida.Msg == 133)
		{
			base.WndProc(ref elMensajeDeTeclaRapida);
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
		else
		{
			base.WndProc(ref elMensajeDeTeclaRapida);
		}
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

	// Mono stacks a form's child windows in the order it creates them, the last on top, where Windows keeps
	// the order of Controls, the first on top (forms such as the console lay decorations under their
	// buttons): once the children exist they are restacked as Controls has them.
	protected override void OnLoad(EventArgs e)
	{
		if (Type.GetType("Mono.Runtime") != null)
		{
			Control[] losHijos = new Control[base.Controls.Count];
			base.Controls.CopyTo(losHijos, 0);
			for (int i = losHijos.Length - 1; i >= 0; i--)
			{
				losHijos[i].BringToFront();
			}
		}
		base.OnLoad(e);
	}

	private bool laLiberacionSeDifirio;

	protected override void Dispose(bool disposing)
	{
		// The forms close and dispose themselves inside their own ShowDialog and then open the next
		// step's dialog. On Mono, destroying the window before that dialog shows closes the dialog at
		// once, so a form still in its modal loop is let go once that loop has ended (a pass of the
		// message loop inside the next dialog would be too early: the outer ShowDialog would then wait
		// for a window that no longer exists and never return).
		if (disposing && base.Modal && base.IsHandleCreated && !laLiberacionSeDifirio)
		{
			laLiberacionSeDifirio = true;
			var elReloj = new Timer { Interval = 100 };
			elReloj.Tick += (o, e) =>
			{
				if (!base.Modal)
				{
					elReloj.Dispose();
					Dispose();
				}
			};
			elReloj.Start();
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
