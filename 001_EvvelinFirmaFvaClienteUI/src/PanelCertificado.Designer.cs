using System;
using System.ComponentModel;
using System.Drawing;
using System.Runtime.CompilerServices;
using System.Windows.Forms;
using Microsoft.VisualBasic.CompilerServices;

namespace Evvelin.Firma.Fva.Cliente.UI;

[DesignerGenerated]
public partial class PanelCertificado : UserControl
{
    private IContainer components;

    // UserControl overrides dispose to clean up the component list.
    [global::System.Diagnostics.DebuggerNonUserCode]
    protected override void Dispose(bool disposing)
    {
        try
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
        }
        finally
        {
            base.Dispose(disposing);
        }
    }

    [global::System.Diagnostics.DebuggerStepThrough()]
    private void InitializeComponent()
    {
        ImagenCertificado = new PictureBox();
        lblValido = new Label();
        lblEmisor = new Label();
        lblNombre = new Label();
        ((ISupportInitialize)ImagenCertificado).BeginInit();
        SuspendLayout();
        // 
        // ImagenCertificado
        // 
        ImagenCertificado.Image = My.Resources.Resources.icono_de_certificado;
        ImagenCertificado.Location = new Point(13, 13);
        ImagenCertificado.Name = "ImagenCertificado";
        ImagenCertificado.Size = new Size(61, 51);
        ImagenCertificado.SizeMode = PictureBoxSizeMode.AutoSize;
        ImagenCertificado.TabIndex = 1;
        ImagenCertificado.TabStop = false;
        // 
        // lblValido
        // 
        lblValido.AutoSize = true;
        lblValido.BackColor = Color.White;
        lblValido.Font = new Font("Franklin Gothic Book", 9.75F, FontStyle.Regular, GraphicsUnit.Point, 0);
        lblValido.Location = new Point(94, 52);
        lblValido.Name = "lblValido";
        lblValido.Size = new Size(48, 17);
        lblValido.TabIndex = 6;
        lblValido.Text = "Validez";
        // 
        // lblEmisor
        // 
        lblEmisor.AutoSize = true;
        lblEmisor.BackColor = Color.White;
        lblEmisor.Font = new Font("Franklin Gothic Book", 9.75F, FontStyle.Regular, GraphicsUnit.Point, 0);
        lblEmisor.Location = new Point(94, 30);
        lblEmisor.Name = "lblEmisor";
        lblEmisor.Size = new Size(46, 17);
        lblEmisor.TabIndex = 5;
        lblEmisor.Text = "Emisor";
        // 
        // lblNombre
        // 
        lblNombre.AutoSize = true;
        lblNombre.BackColor = Color.White;
        lblNombre.Font = new Font("Franklin Gothic Medium", 12.0F, FontStyle.Regular, GraphicsUnit.Point, 0);
        lblNombre.Location = new Point(94, 8);
        lblNombre.Name = "lblNombre";
        lblNombre.Size = new Size(64, 21);
        lblNombre.TabIndex = 4;
        lblNombre.Text = "Nombre";
        // 
        // PanelCertificado
        // 
        AccessibleName = "Certificado seleccionado para iniciar sesión.";
        AutoScaleDimensions = new SizeF(6.0F, 13.0F);
        AutoScaleMode = AutoScaleMode.Font;
        BackColor = Color.Transparent;
        BorderStyle = BorderStyle.FixedSingle;
        Controls.Add(lblValido);
        Controls.Add(lblEmisor);
        Controls.Add(lblNombre);
        Controls.Add(ImagenCertificado);
        ForeColor = SystemColors.ControlText;
        Name = "PanelCertificado";
        Size = new Size(516, 76);
        ((ISupportInitialize)ImagenCertificado).EndInit();
        ResumeLayout(false);
        PerformLayout();
    }

    private PictureBox _ImagenCertificado;

    internal virtual PictureBox ImagenCertificado
    {
        get => _ImagenCertificado;

        [MethodImpl(MethodImplOptions.Synchronized)]
        set
        {
            EventHandler eventHandler = this.PanelCertificado_Click;
            var imagenCertificado = _ImagenCertificado;

            if (imagenCertificado != null)
            {
                imagenCertificado.Click -= eventHandler;
            }

            _ImagenCertificado = value;
            imagenCertificado = _ImagenCertificado;
            if (imagenCertificado != null)
            {
                imagenCertificado.Click += eventHandler;
            }
        }
    }

    private Label _lblValido;

    internal virtual Label lblValido
    {
        get => _lblValido;

        [MethodImpl(MethodImplOptions.Synchronized)]
        set
        {
            EventHandler eventHandler = this.PanelCertificado_Click;
            var lblValido = _lblValido;

            if (lblValido != null)
            {
                lblValido.Click -= eventHandler;
            }

            _lblValido = value;
            lblValido = _lblValido;
            if (lblValido != null)
            {
                lblValido.Click += eventHandler;
            }
        }
    }

    private Label _lblEmisor;

    internal virtual Label lblEmisor
    {
        get => _lblEmisor;

        [MethodImpl(MethodImplOptions.Synchronized)]
        set
        {
            EventHandler eventHandler = this.PanelCertificado_Click;
            var lblEmisor = _lblEmisor;

            if (lblEmisor != null)
            {
                lblEmisor.Click -= eventHandler;
            }

            _lblEmisor = value;
            lblEmisor = _lblEmisor;
            if (lblEmisor != null)
            {
                lblEmisor.Click += eventHandler;
            }
        }
    }

    private Label _lblNombre;

    internal virtual Label lblNombre
    {
        get => _lblNombre;

        [MethodImpl(MethodImplOptions.Synchronized)]
        set
        {
            EventHandler eventHandler = this.PanelCertificado_Click;
            var lblNombre = _lblNombre;

            if (lblNombre != null)
            {
                lblNombre.Click -= eventHandler;
            }

            _lblNombre = value;
            lblNombre = _lblNombre;
            if (lblNombre != null)
            {
                lblNombre.Click += eventHandler;
            }
        }
    }
}
