/*
 * Shows a topmost notice that the chosen file is open in another application, with an alert icon,
 * a title, a logo and a close button. The constructor subscribes the Load handler before building
 * the controls, and the message is written into the read-only rich text box only when the form
 * loads. The form closes either through its button or through Cierrese, and both paths close the
 * window and then dispose it.
 */
using System;
using System.Diagnostics;
using System.Drawing;
using System.Runtime.CompilerServices;
using System.Windows.Forms;

namespace Evvelin.Firma.Fva.Cliente.UI;

public class FormularioDeCargaDocEnUso : FormularioBase, Comun.IFormulario
{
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
    private BotonRedondeado _btnCerrar;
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
    /// Detaches btnCerrar_Click from the old button before storing the new one and attaches it
    /// afterwards, so replacing the button leaves no handler on the old instance; assigning null
    /// only removes it.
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

    public FormularioDeCargaDocEnUso()
    {
        Load += FormularioDeCargaDocEnUso_Load;
        InitializeComponent();
    }

    /// <summary>
    /// May be called from any thread: when InvokeRequired is true, the close runs through Invoke on
    /// the thread that owns the window, and the caller waits until it finishes.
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

    private void FormularioDeCargaDocEnUso_Load(object sender, EventArgs e)
    {
        CargueLosTextosEnLosLabels();
    }

    void CargueLosTextosEnLosLabels()
    {
        // Font and alignment are set on the empty selection before AppendText, so the appended
        // message takes this 16-pixel font instead of the 8.25-point font from
        // InitializeComponent.
        var lc_Font = new Font("Arial", 16, FontStyle.Regular, GraphicsUnit.Pixel);

        rtbInformacion.SelectionFont = lc_Font;
        rtbInformacion.SelectionAlignment = HorizontalAlignment.Left;
        rtbInformacion.AppendText(
            "El archivo se encuentra en uso por otra aplicación. Favor cerrar dicho documento.");

        // Replaces the designer colour with the session's foreground colour for the whole box.
        rtbInformacion.ForeColor = Sesion.Instancia.ColorPrimerPlano;
    }

    private void btnCerrar_Click(object sender, EventArgs e)
    {
        Close();
        base.Dispose();
    }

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
        rtbInformacion.Font = new Font("Arial", 8.25f);
        rtbInformacion.ForeColor = Color.FromArgb(39, 64, 99);
        rtbInformacion.ImeMode = ImeMode.NoControl;
        rtbInformacion.Location = new Point(31, 170);
        rtbInformacion.Name = "rtbInformacion";
        rtbInformacion.ReadOnly = true;
        rtbInformacion.Size = new Size(392, 89);
        rtbInformacion.TabIndex = 0;
        rtbInformacion.Text = "";
        //
        // PictureBox1
        //
        PictureBox1.Image = My.Resources.Resources.Icono_alerta_error;
        PictureBox1.Location = new Point(192, 86);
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
        btnCerrar.Font = new Font("Franklin Gothic Book", 18f, FontStyle.Regular, GraphicsUnit.Pixel, 0);
        btnCerrar.ForeColor = SystemColors.Window;
        btnCerrar.Location = new Point(171, 276);
        btnCerrar.Name = "btnCerrar";
        btnCerrar.Size = new Size(112, 34);
        btnCerrar.TabIndex = 1;
        btnCerrar.Text = "Cerrar";
        btnCerrar.TextColor = SystemColors.Window;
        btnCerrar.UseVisualStyleBackColor = false;
        //
        // lblLineaPrincipal
        //
        lblLineaPrincipal.BackColor = Color.FromArgb(39, 64, 99);
        lblLineaPrincipal.BorderStyle = BorderStyle.Fixed3D;
        lblLineaPrincipal.Location = new Point(31, 66);
        lblLineaPrincipal.Margin = new Padding(2, 0, 2, 0);
        lblLineaPrincipal.Name = "lblLineaPrincipal";
        lblLineaPrincipal.Size = new Size(392, 1);
        lblLineaPrincipal.TabIndex = 23;
        //
        // lblAyudaTitulo
        //
        lblAyudaTitulo.AutoSize = true;
        lblAyudaTitulo.Font = new Font("Arial", 18f, FontStyle.Regular, GraphicsUnit.Point, 0);
        lblAyudaTitulo.ForeColor = Color.FromArgb(39, 64, 99);
        lblAyudaTitulo.Location = new Point(31, 36);
        lblAyudaTitulo.Margin = new Padding(2, 0, 2, 0);
        lblAyudaTitulo.Name = "lblAyudaTitulo";
        lblAyudaTitulo.Size = new Size(215, 27);
        lblAyudaTitulo.TabIndex = 22;
        lblAyudaTitulo.Text = "Documento en uso";
        //
        // PictureBox2
        //
        PictureBox2.Image = My.Resources.Resources.logo_firma_digital;
        PictureBox2.Location = new Point(390, 26);
        PictureBox2.Name = "PictureBox2";
        PictureBox2.Size = new Size(33, 33);
        PictureBox2.SizeMode = PictureBoxSizeMode.StretchImage;
        PictureBox2.TabIndex = 24;
        PictureBox2.TabStop = false;
        //
        // FormularioDeCargaDocEnUso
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
        Name = "FormularioDeCargaDocEnUso";
        Text = "Agente GAUDI - Documento en uso";
        TopMost = true;
        ((System.ComponentModel.ISupportInitialize)PictureBox1).EndInit();
        ((System.ComponentModel.ISupportInitialize)PictureBox2).EndInit();
        ResumeLayout(false);
        PerformLayout();
    }
}
