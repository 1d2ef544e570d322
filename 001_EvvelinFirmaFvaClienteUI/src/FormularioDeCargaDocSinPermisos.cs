/*
 * Shows a topmost notice that the current user lacks the permissions to open the document at the
 * chosen path, and asks for another one. Its layout and behaviour match the in-use notice: the
 * Load handler fills the read-only rich text box, and Cierrese or the close button close and then
 * dispose the form. Unlike that notice, equal minimum and maximum sizes keep this window from
 * being resized.
 */
using System;
using System.Diagnostics;
using System.Drawing;
using System.Runtime.CompilerServices;
using System.Windows.Forms;
using Evvelin.Firma.Fva.Cliente.UI.My;
using Microsoft.VisualBasic.CompilerServices;

namespace Evvelin.Firma.Fva.Cliente.UI;

[DesignerGenerated()]
public class FormularioDeCargaDocSinPermisos : FormularioBase, Comun.IFormulario
{
    private BotonRedondeado _btnCerrar;
    [DebuggerBrowsable(DebuggerBrowsableState.Never)]
    private RichTextBox _rtbInformacion;
    [DebuggerBrowsable(DebuggerBrowsableState.Never)]
    private PictureBox _PictureBox1;
    [DebuggerBrowsable(DebuggerBrowsableState.Never)]
    private Label _lblLineaPrincipal;
    [DebuggerBrowsable(DebuggerBrowsableState.Never)]
    private Label _lblAyudaTitulo;
    [DebuggerBrowsable(DebuggerBrowsableState.Never)]
    private PictureBox _PictureBox2;
    private System.ComponentModel.IContainer components;

    internal virtual RichTextBox rtbInformacion
    {
        get => _rtbInformacion;
        [MethodImpl(MethodImplOptions.Synchronized)]
        set => _rtbInformacion = value;
    }

    internal virtual PictureBox PictureBox1
    {
        get => _PictureBox1;
        [MethodImpl(MethodImplOptions.Synchronized)]
        set => _PictureBox1 = value;
    }

    internal virtual Label lblLineaPrincipal
    {
        get => _lblLineaPrincipal;
        [MethodImpl(MethodImplOptions.Synchronized)]
        set => _lblLineaPrincipal = value;
    }

    internal virtual Label lblAyudaTitulo
    {
        get => _lblAyudaTitulo;
        [MethodImpl(MethodImplOptions.Synchronized)]
        set => _lblAyudaTitulo = value;
    }

    internal virtual PictureBox PictureBox2
    {
        get => _PictureBox2;
        [MethodImpl(MethodImplOptions.Synchronized)]
        set => _PictureBox2 = value;
    }

    /// <summary>
    /// Because the click subscription lives in this setter, it is InitializeComponent's assignment
    /// of a new button that wires up btnCerrar_Click, and swapping the button later moves the
    /// handler with it.
    /// </summary>
    internal virtual BotonRedondeado btnCerrar
    {
        get => _btnCerrar;
        [MethodImpl(MethodImplOptions.Synchronized)]
        set
        {
            EventHandler handler = btnCerrar_Click;
            if (_btnCerrar != null)
                _btnCerrar.Click -= handler;
            _btnCerrar = value;
            if (_btnCerrar != null)
                _btnCerrar.Click += handler;
        }
    }

    public FormularioDeCargaDocSinPermisos()
    {
        Load += FormularioDeCargaDocSinPermisos_Load;
        InitializeComponent();
    }

    /// <summary>
    /// When called off the UI thread, InvokeRequired sends the close and dispose through Invoke,
    /// which blocks the caller until the form's own thread has run them.
    /// </summary>
    public void Cierrese()
    {
        if (InvokeRequired)
            Invoke(new Action(() =>
            {
                Close();
                base.Dispose();
            }));
        else
        {
            Close();
            base.Dispose();
        }
    }

    private void FormularioDeCargaDocSinPermisos_Load(object sender, EventArgs e)
    {
        CargueLosTextosEnLosLabels();
    }

    void CargueLosTextosEnLosLabels()
    {
        var lc_Font = new Font("Arial", 16, FontStyle.Regular, GraphicsUnit.Pixel);

        // Setting SelectionFont on the empty box before AppendText makes the message render at 16
        // pixels rather than the designer's 8.25 points.
        rtbInformacion.SelectionFont = lc_Font;
        rtbInformacion.SelectionAlignment = HorizontalAlignment.Left;
        rtbInformacion.AppendText(
            "El usuario no cuenta con los permisos suficientes para abrir el documento en la ruta definida. Por favor seleccione otro documento.");

        rtbInformacion.ForeColor = Sesion.Instancia.ColorPrimerPlano;
    }

    private void btnCerrar_Click(object sender, EventArgs e)
    {
        Close();
        base.Dispose();
    }

    /// <summary>
    /// components is disposed only when disposing is true, and the finally block runs base disposal
    /// even if that call throws.
    /// </summary>
    [DebuggerNonUserCode]
    protected override void Dispose(bool disposing)
    {
        try
        {
            if (disposing && components != null)
                components.Dispose();
        }
        finally
        {
            base.Dispose(disposing);
        }
    }

    [DebuggerStepThrough]
    private void InitializeComponent()
    {
        rtbInformacion = new RichTextBox();
        PictureBox1 = new PictureBox();
        btnCerrar = new BotonRedondeado();
        lblLineaPrincipal = new Label();
        lblAyudaTitulo = new Label();
        PictureBox2 = new PictureBox();
        ((System.ComponentModel.ISupportInitialize)PictureBox1).BeginInit();
        ((System.ComponentModel.ISupportInitialize)PictureBox2).BeginInit();
        SuspendLayout();
        //
        // rtbInformacion
        //
        rtbInformacion.AccessibleRole = AccessibleRole.StaticText;
        rtbInformacion.BackColor = Color.White;
        rtbInformacion.BorderStyle = BorderStyle.None;
        rtbInformacion.Cursor = Cursors.IBeam;
        rtbInformacion.Font = new Font("Arial", 8.25f, FontStyle.Regular, GraphicsUnit.Point, 0);
        rtbInformacion.ForeColor = Color.FromArgb(39, 64, 99);
        rtbInformacion.ImeMode = ImeMode.NoControl;
        rtbInformacion.Location = new Point(30, 162);
        rtbInformacion.Name = "rtbInformacion";
        rtbInformacion.ReadOnly = true;
        rtbInformacion.Size = new Size(392, 89);
        rtbInformacion.TabIndex = 2;
        rtbInformacion.Text = "";
        //
        // PictureBox1
        //
        PictureBox1.Image = My.Resources.Resources.Icono_alerta_error;
        PictureBox1.Location = new Point(191, 76);
        PictureBox1.Name = "PictureBox1";
        PictureBox1.Size = new Size(70, 66);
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
        btnCerrar.Font = new Font("Arial", 11f);
        btnCerrar.ForeColor = SystemColors.Window;
        btnCerrar.Location = new Point(176, 283);
        btnCerrar.Name = "btnCerrar";
        btnCerrar.Size = new Size(112, 34);
        btnCerrar.TabIndex = 3;
        btnCerrar.Text = "Cerrar";
        btnCerrar.TextColor = SystemColors.Window;
        btnCerrar.UseVisualStyleBackColor = false;
        //
        // lblLineaPrincipal
        //
        lblLineaPrincipal.BackColor = Color.FromArgb(39, 64, 99);
        lblLineaPrincipal.BorderStyle = BorderStyle.Fixed3D;
        lblLineaPrincipal.Location = new Point(30, 60);
        lblLineaPrincipal.Margin = new Padding(2, 0, 2, 0);
        lblLineaPrincipal.Name = "lblLineaPrincipal";
        lblLineaPrincipal.Size = new Size(392, 1);
        lblLineaPrincipal.TabIndex = 1;
        //
        // lblAyudaTitulo
        //
        lblAyudaTitulo.AutoSize = true;
        lblAyudaTitulo.Font = new Font("Arial", 18f, FontStyle.Regular, GraphicsUnit.Point, 0);
        lblAyudaTitulo.ForeColor = Color.FromArgb(39, 64, 99);
        lblAyudaTitulo.Location = new Point(30, 30);
        lblAyudaTitulo.Margin = new Padding(2, 0, 2, 0);
        lblAyudaTitulo.Name = "lblAyudaTitulo";
        lblAyudaTitulo.Size = new Size(277, 27);
        lblAyudaTitulo.TabIndex = 0;
        lblAyudaTitulo.Text = "Documento sin permisos";
        //
        // PictureBox2
        //
        PictureBox2.Image = My.Resources.Resources.logo_firma_digital;
        PictureBox2.Location = new Point(389, 20);
        PictureBox2.Name = "PictureBox2";
        PictureBox2.Size = new Size(33, 33);
        PictureBox2.SizeMode = PictureBoxSizeMode.StretchImage;
        PictureBox2.TabIndex = 21;
        PictureBox2.TabStop = false;
        //
        // FormularioDeCargaDocSinPermisos
        //
        AutoScaleDimensions = new SizeF(6f, 13f);
        AutoScaleMode = AutoScaleMode.Font;
        BackColor = Color.White;
        BackgroundImageLayout = ImageLayout.Stretch;
        CancelButton = btnCerrar;
        ClientSize = new Size(452, 330);
        Controls.Add(lblLineaPrincipal);
        Controls.Add(lblAyudaTitulo);
        Controls.Add(PictureBox2);
        Controls.Add(btnCerrar);
        Controls.Add(PictureBox1);
        Controls.Add(rtbInformacion);
        Margin = new Padding(2);
        MaximumSize = new Size(452, 330);
        MinimumSize = new Size(452, 330);
        Name = "FormularioDeCargaDocSinPermisos";
        Text = "Agente GAUDI - Documento sin permisos";
        TopMost = true;
        ((System.ComponentModel.ISupportInitialize)PictureBox1).EndInit();
        ((System.ComponentModel.ISupportInitialize)PictureBox2).EndInit();
        ResumeLayout(false);
        PerformLayout();
    }
}
