/*
 * Lists the mobile devices from a listing response in a grid so the user can pick one and move on.
 * The constructor keeps the response's success flag and device list, and the Load handler uses
 * them to write either instructions plus one grid row per device, or a red error message. Clicking
 * a cell leaves only that row checked, stores its hidden device id and enables the next button.
 * That button closes this form and opens one of two follow-up dialogs, chosen by a token check.
 * Any other close sets the console's mobile-registration button from the session's connection
 * state.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Diagnostics;
using System.Drawing;
using System.Runtime.CompilerServices;
using System.Windows.Forms;
using Evvelin.Firma.Fva.Cliente.UI.RegistrarMovil.RespuestaRegistroMovil;
using Microsoft.VisualBasic.CompilerServices;

namespace Evvelin.Firma.Fva.Cliente.UI;

[global::Microsoft.VisualBasic.CompilerServices.DesignerGenerated]
public class FormularioDeRegMovilListar : FormularioBase, Comun.IFormulario
{
    internal virtual PictureBox PictureBox1
    {
        get => _PictureBox1;

        [MethodImpl(MethodImplOptions.Synchronized)]
        set => _PictureBox1 = value;
    }

    /// <summary>
    /// Moves the LinkClicked handler from the old box to the new one, so replacing the control
    /// never leaves the handler attached twice or on a stale box.
    /// </summary>
    internal virtual RichTextBox rtbInformacion
    {
        get => _rtbInformacion;

        [MethodImpl(MethodImplOptions.Synchronized)]
        set
        {
            LinkClickedEventHandler linkClickedEventHandler = rtbInformacion_LinkClicked;
            var softwareDescription = _rtbInformacion;
            if (softwareDescription != null) softwareDescription.LinkClicked -= linkClickedEventHandler;

            _rtbInformacion = value;

            softwareDescription = _rtbInformacion;
            if (softwareDescription != null) softwareDescription.LinkClicked += linkClickedEventHandler;
        }
    }

    /// <summary>
    /// The CellClick handler follows the grid the same way, detached from the old instance before
    /// the new one is stored.
    /// </summary>
    internal virtual DataGridView dgvDispositivos
    {
        get => _dgvDispositivos;

        [MethodImpl(MethodImplOptions.Synchronized)]
        set
        {
            DataGridViewCellEventHandler dataGridViewCellEventHandler = dgvDispositivos_CellClick;
            var dgvDispositivos1 = _dgvDispositivos;
            if (dgvDispositivos1 != null) dgvDispositivos1.CellClick -= dataGridViewCellEventHandler;

            _dgvDispositivos = value;

            dgvDispositivos1 = _dgvDispositivos;
            if (dgvDispositivos1 != null) dgvDispositivos1.CellClick += dataGridViewCellEventHandler;
        }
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

    /// <summary>
    /// All three handlers (EnabledChanged, Paint, Click) are moved together, so the assignment in
    /// InitializeComponent is what wires them up.
    /// </summary>
    internal virtual BotonRedondeado btnSiguiente
    {
        get => _btnSiguiente;

        [MethodImpl(MethodImplOptions.Synchronized)]
        set
        {
            EventHandler eventHandler = btnSiguiente_EnabledChanged;
            PaintEventHandler paintEventHandler = btnSiguiente_Paint;
            EventHandler eventHandler1 = btnSiguiente_Click;
            var btnSiguiente = _btnSiguiente;
            if (btnSiguiente != null)
            {
                btnSiguiente.EnabledChanged -= eventHandler;
                btnSiguiente.Paint -= paintEventHandler;
                btnSiguiente.Click -= eventHandler1;
            }

            _btnSiguiente = value;

            btnSiguiente = _btnSiguiente;
            if (btnSiguiente != null)
            {
                btnSiguiente.EnabledChanged += eventHandler;
                btnSiguiente.Paint += paintEventHandler;
                btnSiguiente.Click += eventHandler1;
            }
        }
    }

    /// <summary>
    /// Wiring Click here is what lets the close button, also the form's CancelButton, run
    /// btnCerrar_Click.
    /// </summary>
    internal virtual BotonRedondeado btnCerrar
    {
        get => _btnCerrar;

        [MethodImpl(MethodImplOptions.Synchronized)]
        set
        {
            EventHandler eventHandler = btnCerrar_Click;
            var ofBotonCerrar = _btnCerrar;
            if (ofBotonCerrar != null) ofBotonCerrar.Click -= eventHandler;

            _btnCerrar = value;

            ofBotonCerrar = _btnCerrar;
            if (ofBotonCerrar != null) ofBotonCerrar.Click += eventHandler;
        }
    }

    internal virtual DataGridViewCheckBoxColumn Check
    {
        get => _Check;

        [MethodImpl(MethodImplOptions.Synchronized)]
        set => _Check = value;
    }

    internal virtual DataGridViewTextBoxColumn Marca
    {
        get => _Marca;

        [MethodImpl(MethodImplOptions.Synchronized)]
        set => _Marca = value;
    }

    internal virtual DataGridViewTextBoxColumn Modelo
    {
        get => _Modelo;

        [MethodImpl(MethodImplOptions.Synchronized)]
        set => _Modelo = value;
    }

    internal virtual DataGridViewTextBoxColumn Nombre
    {
        get => _Nombre;

        [MethodImpl(MethodImplOptions.Synchronized)]
        set => _Nombre = value;
    }

    internal virtual DataGridViewTextBoxColumn Pre_registro
    {
        get => _Pre_registro;

        [MethodImpl(MethodImplOptions.Synchronized)]
        set => _Pre_registro = value;
    }

    internal virtual DataGridViewTextBoxColumn Vencimiento_de_Pre_registro
    {
        get => _Vencimiento_de_Pre_registro;

        [MethodImpl(MethodImplOptions.Synchronized)]
        set => _Vencimiento_de_Pre_registro = value;
    }

    internal virtual DataGridViewTextBoxColumn IdDispositivo
    {
        get => _IdDispositivo;

        [MethodImpl(MethodImplOptions.Synchronized)]
        set => _IdDispositivo = value;
    }

    /// <summary>
    /// Handlers are added before InitializeComponent, whose control assignments go through the
    /// setters above and hook the control events. debeHabilitarElBoton starts true, so any close
    /// other than through the next button updates the console button.
    /// </summary>
    public FormularioDeRegMovilListar(RespuestaAlListar laRespuestaAlListar)
    {
        Load += FormularioDeRegMovilListar_Load;
        // Routes the form's Closing event to Formulario_Closing.
        Closing += (a0, a1) => Formulario_Closing(RuntimeHelpers.GetObjectValue(a0), (FormClosingEventArgs)a1);

        InitializeComponent();
        fueExitoso = laRespuestaAlListar.FueExitosa;
        losDispositivosAMostrar = laRespuestaAlListar.Dispositivos;

        debeHabilitarElBoton = true;
    }

    /// <summary>
    /// The branch depends only on the success flag captured at construction; the device list is not
    /// read when it is false.
    /// </summary>
    private void FormularioDeRegMovilListar_Load(object sender, EventArgs e)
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
    /// Each AppendText takes the SelectionFont set just before it, a 16-pixel Arial. The ForeColor
    /// set at the end recolours the whole box, not just the appended text.
    /// </summary>
    private void CargueLaInstruccion()
    {
        var fontoMediano = new Font("Arial", 16, FontStyle.Regular, GraphicsUnit.Pixel, 0);

        rtbInformacion.SelectionAlignment = HorizontalAlignment.Left;

        rtbInformacion.SelectionFont = fontoMediano;
        rtbInformacion.AppendText($"Listado de dispositivos móviles disponibles para su respectivo registro.{Environment.NewLine}{Environment.NewLine}");

        rtbInformacion.SelectionFont = fontoMediano;
        rtbInformacion.AppendText("Seleccione el dispositivo que desea registrar:");
        rtbInformacion.ForeColor = Sesion.Instancia.ColorPrimerPlano;
    }

    private void CargueElError()
    {
        var fontoMediano = new Font("Arial", 16, FontStyle.Regular, GraphicsUnit.Pixel, 0);

        rtbInformacion.SelectionAlignment = HorizontalAlignment.Left;
        // SelectionColor applies only to text appended after it, so the message below is red.
        rtbInformacion.SelectionColor = Color.Red;

        rtbInformacion.SelectionFont = fontoMediano;
        rtbInformacion.AppendText(
            "No es posible mostrar los dispositivos a registrar, por favor intente de nuevo. Si el problema persiste, contacte al Centro de Soporte de Firma Digital al teléfono +000 0000 0000 o al siguiente enlace: https://www.ayuda-tecnica.example");
        rtbInformacion.Select();
    }

    private void CargueLosDispositivosDisponibles()
    {
        try
        {
            // Cell values follow the column order from InitializeComponent: unchecked box, brand,
            // model, name, the two pre-registration dates, then the id in the hidden column. An
            // exception stops adding further rows and only its message is written to the console.
            foreach (DispositivoMovil disp in losDispositivosAMostrar)
                dgvDispositivos.Rows.Add(false,
                    disp.Marca,
                    disp.Modelo,
                    disp.Nombre,
                    disp.FechaDelPreregistro,
                    disp.FechaDelPreregistroVencimiento,
                    disp.IdDispositivoMovil);
        }
        catch (Exception ex)
        {
            Console.WriteLine(ex.Message);
        }
    }

    private void btnCerrar_Click(object sender, EventArgs e)
    {
        Close();
        Dispose();
    }

    /// <summary>
    /// When called from a thread other than the one that created the form, the close runs through
    /// Invoke on the UI thread, then the method returns.
    /// </summary>
    public void Cierrese()
    {
        if (InvokeRequired)
        {
            Invoke((MethodInvoker)delegate
            {
                Close();
                Dispose();
            });
            return;
        }
        Close();
        Dispose();
    }

    /// <summary>
    /// Unchecks every row except the clicked one, so at most one row is ever checked. Example:
    /// three rows, click on row 1, rows 0 and 2 become false, row 1 true, and its hidden id is
    /// stored. A header click gives RowIndex -1, which unchecks all rows but keeps the stored id
    /// and the button state.
    /// </summary>
    private void dgvDispositivos_CellClick(object sender, DataGridViewCellEventArgs e)
    {
        var loopTo = checked(dgvDispositivos.Rows.Count - 1);
        for (var i = 0; i <= loopTo; i = checked(i + 1))
            if (i != e.RowIndex)
                dgvDispositivos.Rows[i].Cells[0].Value = false;

        if (e.RowIndex >= 0)
        {
            dgvDispositivos.Rows[e.RowIndex].Cells[0].Value = true;
            elIdDispositivoMovil = Conversions.ToInteger(dgvDispositivos.Rows[e.RowIndex].Cells["IdDispositivo"].Value);
            btnSiguiente.Enabled = true;
        }
    }

    /// <summary>
    /// InitializeComponent sets Enabled to false after the handler is attached, so this fires at
    /// startup and paints the button grey. The first row click turns it dark blue.
    /// </summary>
    private void btnSiguiente_EnabledChanged(object sender, EventArgs e)
    {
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

    /// <summary>
    /// Clears the button text and draws the label itself, centred and always white, over the
    /// rectangle being painted.
    /// </summary>
    private void btnSiguiente_Paint(object sender, PaintEventArgs e)
    {
        var btn = (Button)sender;
        btn.Text = string.Empty;

        var flags = TextFormatFlags.HorizontalCenter | TextFormatFlags.VerticalCenter;
        TextRenderer.DrawText(e.Graphics, "Siguiente", btn.Font, e.ClipRectangle, Color.White, flags);
    }

    /// <summary>
    /// The flag is cleared before Close so Formulario_Closing leaves the console button alone. With
    /// an active derivation token, the document-loading dialog gets the selected device id;
    /// otherwise the authentication dialog opens, with no id.
    /// </summary>
    private void btnSiguiente_Click(object sender, EventArgs e)
    {
        debeHabilitarElBoton = false;
        Close();
        Dispose();
        if (ValidacionToken.ObtengaSiElTokenDeDerivacionEstaActivo())
            new FormularioDeRegMovilCargaDeDocumento(elIdDispositivoMovil).ShowDialog();
        else
            new FormularioDeRegMovilCargaDeAutenticacion().ShowDialog();
    }

    /// <summary>
    /// Every link in the box opens the same support page, whatever link was clicked.
    /// </summary>
    private void rtbInformacion_LinkClicked(object sender, LinkClickedEventArgs e)
    {
        NavegadorWeb.IngreseALaPaginaDeSoporte();
    }

    /// <summary>
    /// Only acts while debeHabilitarElBoton is true. It disables the console button when the
    /// session is not Conectado and enables it otherwise.
    /// </summary>
    private void Formulario_Closing(object sender, FormClosingEventArgs e)
    {
        if (debeHabilitarElBoton)
            if (Sesion.Instancia.Estado != Comun.EstadoDeConexion.Conectado)
                FormularioConsola.laInstancia.DeshabiliteElBotonRegistroMovil();
            else
                FormularioConsola.laInstancia.HabiliteElBotonRegistroMovil();
    }

    [DebuggerNonUserCode]
    protected override void Dispose(bool disposing)
    {
        try
        {
            if (disposing && components != null) components.Dispose();
        }
        finally
        {
            base.Dispose(disposing);
        }
    }

    /// <summary>
    /// The AddRange order fixes Check as cell index 0, which CellClick and
    /// CargueLosDispositivosDisponibles rely on. Equal minimum and maximum sizes keep the form at
    /// 765x561.
    /// </summary>
    [DebuggerStepThrough]
    private void InitializeComponent()
    {
        var dataGridViewCellStyle1 = new DataGridViewCellStyle();
        var dataGridViewCellStyle2 = new DataGridViewCellStyle();
        var dataGridViewCellStyle3 = new DataGridViewCellStyle();
        var dataGridViewCellStyle4 = new DataGridViewCellStyle();
        btnSiguiente = new BotonRedondeado();
        PictureBox1 = new PictureBox();
        btnCerrar = new BotonRedondeado();
        rtbInformacion = new RichTextBox();
        dgvDispositivos = new DataGridView();
        Check = new DataGridViewCheckBoxColumn();
        Marca = new DataGridViewTextBoxColumn();
        Modelo = new DataGridViewTextBoxColumn();
        Nombre = new DataGridViewTextBoxColumn();
        Pre_registro = new DataGridViewTextBoxColumn();
        Vencimiento_de_Pre_registro = new DataGridViewTextBoxColumn();
        IdDispositivo = new DataGridViewTextBoxColumn();
        lblLineaPrincipal = new Label();
        lblAyudaTitulo = new Label();
        ((ISupportInitialize)PictureBox1).BeginInit();
        ((ISupportInitialize)dgvDispositivos).BeginInit();
        SuspendLayout();
        btnSiguiente.BackColor = Color.FromArgb(39, 64, 99);
        btnSiguiente.BackgroundColor = Color.FromArgb(39, 64, 99);
        btnSiguiente.BorderColor = Color.PaleVioletRed;
        btnSiguiente.BorderRadius = 12;
        btnSiguiente.BorderSize = 0;
        btnSiguiente.Enabled = false;
        btnSiguiente.FlatAppearance.BorderSize = 0;
        btnSiguiente.FlatStyle = FlatStyle.Flat;
        btnSiguiente.Font = new Font("Arial", 11f);
        btnSiguiente.ForeColor = SystemColors.Window;
        btnSiguiente.Location = new Point(505, 488);
        btnSiguiente.Name = "btnSiguiente";
        btnSiguiente.Size = new Size(112, 34);
        btnSiguiente.TabIndex = 4;
        btnSiguiente.Text = "Siguiente";
        btnSiguiente.TextColor = SystemColors.Window;
        btnSiguiente.UseVisualStyleBackColor = false;
        PictureBox1.Image = My.Resources.Resources.logo_firma_digital;
        PictureBox1.Location = new Point(702, 20);
        PictureBox1.Name = "PictureBox1";
        PictureBox1.Size = new Size(33, 33);
        PictureBox1.SizeMode = PictureBoxSizeMode.StretchImage;
        PictureBox1.TabIndex = 13;
        PictureBox1.TabStop = false;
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
        btnCerrar.Location = new Point(623, 488);
        btnCerrar.Name = "btnCerrar";
        btnCerrar.Size = new Size(112, 34);
        btnCerrar.TabIndex = 5;
        btnCerrar.Text = "Cerrar";
        btnCerrar.TextColor = SystemColors.Window;
        btnCerrar.UseVisualStyleBackColor = false;
        rtbInformacion.AccessibleRole = AccessibleRole.StaticText;
        rtbInformacion.BackColor = Color.White;
        rtbInformacion.BorderStyle = BorderStyle.None;
        rtbInformacion.Font = new Font("Arial", 8.25f, FontStyle.Regular, GraphicsUnit.Point, 0);
        rtbInformacion.ForeColor = Color.FromArgb(39, 64, 99);
        rtbInformacion.Location = new Point(30, 82);
        rtbInformacion.Margin = new Padding(2);
        rtbInformacion.Name = "rtbInformacion";
        rtbInformacion.ReadOnly = true;
        rtbInformacion.Size = new Size(705, 78);
        rtbInformacion.TabIndex = 2;
        rtbInformacion.Text = "";
        dgvDispositivos.AccessibleName = "Listado de dispositivos móviles";
        dgvDispositivos.AccessibleRole = AccessibleRole.None;
        dgvDispositivos.AllowUserToAddRows = false;
        dgvDispositivos.AllowUserToDeleteRows = false;
        dgvDispositivos.AllowUserToResizeRows = false;
        dgvDispositivos.BackgroundColor = SystemColors.Window;
        dgvDispositivos.BorderStyle = BorderStyle.None;
        dataGridViewCellStyle1.Alignment = DataGridViewContentAlignment.MiddleLeft;
        dataGridViewCellStyle1.BackColor = SystemColors.Control;
        dataGridViewCellStyle1.Font = new Font("Franklin Gothic Book", 12f, FontStyle.Regular, GraphicsUnit.Point, 0);
        dataGridViewCellStyle1.ForeColor = Color.FromArgb(39, 64, 99);
        dataGridViewCellStyle1.SelectionBackColor = SystemColors.Highlight;
        dataGridViewCellStyle1.SelectionForeColor = SystemColors.HighlightText;
        dataGridViewCellStyle1.WrapMode = DataGridViewTriState.True;
        dgvDispositivos.ColumnHeadersDefaultCellStyle = dataGridViewCellStyle1;
        dgvDispositivos.ColumnHeadersHeightSizeMode = DataGridViewColumnHeadersHeightSizeMode.AutoSize;
        dgvDispositivos.Columns.AddRange(Check, Marca, Modelo, Nombre, Pre_registro, Vencimiento_de_Pre_registro, IdDispositivo);
        dataGridViewCellStyle2.Alignment = DataGridViewContentAlignment.MiddleLeft;
        dataGridViewCellStyle2.BackColor = SystemColors.Window;
        dataGridViewCellStyle2.Font = new Font("Franklin Gothic Book", 12f, FontStyle.Regular, GraphicsUnit.Point, 0);
        dataGridViewCellStyle2.ForeColor = Color.FromArgb(39, 64, 99);
        dataGridViewCellStyle2.SelectionBackColor = SystemColors.Highlight;
        dataGridViewCellStyle2.SelectionForeColor = SystemColors.HighlightText;
        dataGridViewCellStyle2.WrapMode = DataGridViewTriState.False;
        dgvDispositivos.DefaultCellStyle = dataGridViewCellStyle2;
        dgvDispositivos.EnableHeadersVisualStyles = false;
        dgvDispositivos.GridColor = SystemColors.Control;
        dgvDispositivos.Location = new Point(30, 164);
        dgvDispositivos.Margin = new Padding(2);
        dgvDispositivos.MultiSelect = false;
        dgvDispositivos.Name = "dgvDispositivos";
        dgvDispositivos.ReadOnly = true;
        dataGridViewCellStyle3.Alignment = DataGridViewContentAlignment.MiddleLeft;
        dataGridViewCellStyle3.BackColor = SystemColors.Control;
        dataGridViewCellStyle3.Font = new Font("Microsoft Sans Serif", 8.25f, FontStyle.Regular, GraphicsUnit.Point, 0);
        dataGridViewCellStyle3.ForeColor = Color.FromArgb(39, 64, 99);
        dataGridViewCellStyle3.SelectionBackColor = SystemColors.Highlight;
        dataGridViewCellStyle3.SelectionForeColor = SystemColors.HighlightText;
        dataGridViewCellStyle3.WrapMode = DataGridViewTriState.True;
        dgvDispositivos.RowHeadersDefaultCellStyle = dataGridViewCellStyle3;
        dgvDispositivos.RowHeadersVisible = false;
        dgvDispositivos.RowHeadersWidth = 51;
        dgvDispositivos.RowHeadersWidthSizeMode = DataGridViewRowHeadersWidthSizeMode.DisableResizing;
        dgvDispositivos.RowTemplate.Height = 24;
        dgvDispositivos.SelectionMode = DataGridViewSelectionMode.CellSelect;
        dgvDispositivos.ShowCellErrors = false;
        dgvDispositivos.ShowCellToolTips = false;
        dgvDispositivos.ShowEditingIcon = false;
        dgvDispositivos.ShowRowErrors = false;
        dgvDispositivos.Size = new Size(705, 235);
        dgvDispositivos.TabIndex = 3;
        Check.HeaderText = "Selección";
        Check.MinimumWidth = 6;
        Check.Name = "Check";
        Check.ReadOnly = true;
        Check.Resizable = DataGridViewTriState.False;
        Check.Width = 75;
        dataGridViewCellStyle4.ForeColor = Color.FromArgb(39, 64, 99);
        Marca.DefaultCellStyle = dataGridViewCellStyle4;
        Marca.HeaderText = "Marca";
        Marca.MinimumWidth = 6;
        Marca.Name = "Marca";
        Marca.ReadOnly = true;
        Marca.Width = 130;
        Modelo.HeaderText = "Modelo";
        Modelo.MinimumWidth = 6;
        Modelo.Name = "Modelo";
        Modelo.ReadOnly = true;
        Modelo.Width = 200;
        Nombre.HeaderText = "Nombre";
        Nombre.MinimumWidth = 6;
        Nombre.Name = "Nombre";
        Nombre.ReadOnly = true;
        Nombre.Width = 200;
        Pre_registro.HeaderText = "Pre registro";
        Pre_registro.MinimumWidth = 6;
        Pre_registro.Name = "Pre_registro";
        Pre_registro.ReadOnly = true;
        Pre_registro.Width = 200;
        Vencimiento_de_Pre_registro.HeaderText = "Vencimiento de Pre registro";
        Vencimiento_de_Pre_registro.MinimumWidth = 6;
        Vencimiento_de_Pre_registro.Name = "Vencimiento_de_Pre_registro";
        Vencimiento_de_Pre_registro.ReadOnly = true;
        Vencimiento_de_Pre_registro.Width = 200;
        IdDispositivo.HeaderText = "IdDispositivo";
        IdDispositivo.MinimumWidth = 6;
        IdDispositivo.Name = "IdDispositivo";
        IdDispositivo.ReadOnly = true;
        IdDispositivo.Visible = false;
        IdDispositivo.Width = 50;
        lblLineaPrincipal.BackColor = Color.FromArgb(39, 64, 99);
        lblLineaPrincipal.BorderStyle = BorderStyle.Fixed3D;
        lblLineaPrincipal.Location = new Point(30, 60);
        lblLineaPrincipal.Margin = new Padding(2, 0, 2, 0);
        lblLineaPrincipal.Name = "lblLineaPrincipal";
        lblLineaPrincipal.Size = new Size(705, 1);
        lblLineaPrincipal.TabIndex = 1;
        lblAyudaTitulo.AutoSize = true;
        lblAyudaTitulo.Font = new Font("Arial", 18f, FontStyle.Regular, GraphicsUnit.Point, 0);
        lblAyudaTitulo.ForeColor = Color.FromArgb(39, 64, 99);
        lblAyudaTitulo.Location = new Point(30, 30);
        lblAyudaTitulo.Margin = new Padding(2, 0, 2, 0);
        lblAyudaTitulo.Name = "lblAyudaTitulo";
        lblAyudaTitulo.Size = new Size(317, 27);
        lblAyudaTitulo.TabIndex = 0;
        lblAyudaTitulo.Text = "Registro de Dispositivo Móvil";
        AutoScaleDimensions = new SizeF(6f, 13f);
        AutoScaleMode = AutoScaleMode.Font;
        BackColor = Color.White;
        BackgroundImageLayout = ImageLayout.Stretch;
        CancelButton = btnCerrar;
        ClientSize = new Size(765, 561);
        Controls.Add(lblLineaPrincipal);
        Controls.Add(lblAyudaTitulo);
        Controls.Add(dgvDispositivos);
        Controls.Add(rtbInformacion);
        Controls.Add(PictureBox1);
        Controls.Add(btnSiguiente);
        Controls.Add(btnCerrar);
        Margin = new Padding(4);
        MaximumSize = new Size(765, 561);
        MinimumSize = new Size(765, 561);
        Name = "FormularioDeRegMovilListar";
        Text = "Agente GAUDI - Registro de Dispositivo Móvil";
        TopMost = true;
        ((ISupportInitialize)PictureBox1).EndInit();
        ((ISupportInitialize)dgvDispositivos).EndInit();
        ResumeLayout(false);
        PerformLayout();
    }

    private PictureBox _PictureBox1;

    private BotonRedondeado _btnCerrar;

    private BotonRedondeado _btnSiguiente;

    private RichTextBox _rtbInformacion;

    private Label _lblLineaPrincipal;

    private Label _lblAyudaTitulo;

    private DataGridView _dgvDispositivos;

    private DataGridViewCheckBoxColumn _Check;

    private DataGridViewTextBoxColumn _Marca;

    private DataGridViewTextBoxColumn _Modelo;

    private DataGridViewTextBoxColumn _Nombre;

    private DataGridViewTextBoxColumn _Pre_registro;

    private DataGridViewTextBoxColumn _Vencimiento_de_Pre_registro;

    private DataGridViewTextBoxColumn _IdDispositivo;

    /// <summary>
    /// True until the next button is clicked; read by Formulario_Closing to decide whether to
    /// update the console button.
    /// </summary>
    private bool debeHabilitarElBoton;

    private bool fueExitoso;

    private List<DispositivoMovil> losDispositivosAMostrar;

    /// <summary>
    /// Id of the last clicked data row, converted from the hidden IdDispositivo cell. It stays 0
    /// until a row is clicked, and the next button stays disabled until then.
    /// </summary>
    private int elIdDispositivoMovil;

    private IContainer components;
}
