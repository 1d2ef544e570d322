/*
 * Lays out a 714 by 156 summary panel with a "Resumen:" title. For each of two guarantees it
 * places a picture box at x 24 and a bold read-only text box at x 82, and the second pair sits 56
 * pixels below the first. Because the picture boxes use AutoSize, an assigned image replaces their
 * initial 48 by 48 size. Each text box starts 14 pixels below its icon's top, which centres the
 * 20-pixel text on the 48-pixel icon: 40 + 24 = 54 + 10 = 64.
 */
#pragma warning disable CS1591
using Microsoft.VisualBasic.CompilerServices;
using System.Diagnostics;
using System.Drawing;
using System.Windows.Forms;

namespace Evvelin.Firma.Fva.Cliente.UI
{
    /// <summary>
    /// Resumen de la validación del documento: un icono y un texto por cada garantía.
    /// </summary>
    [DesignerGenerated()]
    public class PanelResumen : UserControl
    {
        public PanelResumen()
        {
            InitializeComponent();
        }

        // UserControl overrides dispose to clean up the component list.
        [DebuggerNonUserCode()]
        protected override void Dispose(bool disposing)
        {
            try
            {
                if (disposing && components is object)
                {
                    components.Dispose();
                }
            }
            finally
            {
                base.Dispose(disposing);
            }
        }

        // Required by the Windows Form Designer
        private System.ComponentModel.IContainer components;

        // NOTE: The following procedure is required by the Windows Form Designer
        // It can be modified using the Windows Form Designer.  
        // Do not modify it using the code editor.
        [DebuggerStepThrough()]
        private void InitializeComponent()
        {
            lblTitulo = new TextBox();
            pbxGarantiaIntegridad = new PictureBox();
            lblIntegridad = new TextBox();
            pbxGarantiaValidezEnElTiempo = new PictureBox();
            lblValidezEnElTiempo = new TextBox();
            ((System.ComponentModel.ISupportInitialize)pbxGarantiaIntegridad).BeginInit();
            ((System.ComponentModel.ISupportInitialize)pbxGarantiaValidezEnElTiempo).BeginInit();
            SuspendLayout();
            // 
            // lblTitulo
            // 
            lblTitulo.AccessibleRole = AccessibleRole.None;
            lblTitulo.BackColor = Color.White;
            lblTitulo.BorderStyle = BorderStyle.None;
            lblTitulo.Font = new Font("Arial", 13F, FontStyle.Bold, GraphicsUnit.Point, 0);
            lblTitulo.ForeColor = Color.FromArgb(39, 64, 99);
            lblTitulo.Location = new Point(12, 11);
            lblTitulo.Name = "lblTitulo";
            lblTitulo.ReadOnly = true;
            lblTitulo.Size = new Size(200, 20);
            lblTitulo.TabIndex = 0;
            lblTitulo.Text = "Resumen:";
            // 
            // pbxGarantiaIntegridad
            // 
            pbxGarantiaIntegridad.AccessibleRole = AccessibleRole.None;
            pbxGarantiaIntegridad.Location = new Point(24, 40);
            pbxGarantiaIntegridad.Name = "pbxGarantiaIntegridad";
            pbxGarantiaIntegridad.Size = new Size(48, 48);
            pbxGarantiaIntegridad.SizeMode = PictureBoxSizeMode.AutoSize;
            pbxGarantiaIntegridad.TabIndex = 1;
            pbxGarantiaIntegridad.TabStop = false;
            // 
            // lblIntegridad
            // 
            lblIntegridad.AccessibleRole = AccessibleRole.None;
            lblIntegridad.BackColor = Color.White;
            lblIntegridad.BorderStyle = BorderStyle.None;
            lblIntegridad.ReadOnly = true;
            lblIntegridad.Font = new Font("Arial", 13F, FontStyle.Bold, GraphicsUnit.Point, 0);
            lblIntegridad.ForeColor = Color.FromArgb(39, 64, 99);
            lblIntegridad.Location = new Point(82, 54);
            lblIntegridad.Name = "lblIntegridad";
            lblIntegridad.Size = new Size(600, 20);
            lblIntegridad.TabIndex = 2;
            lblIntegridad.Text = "Texto integridad";
            // 
            // pbxGarantiaValidezEnElTiempo
            // 
            pbxGarantiaValidezEnElTiempo.AccessibleRole = AccessibleRole.None;
            pbxGarantiaValidezEnElTiempo.Location = new Point(24, 96);
            pbxGarantiaValidezEnElTiempo.Name = "pbxGarantiaValidezEnElTiempo";
            pbxGarantiaValidezEnElTiempo.Size = new Size(48, 48);
            pbxGarantiaValidezEnElTiempo.SizeMode = PictureBoxSizeMode.AutoSize;
            pbxGarantiaValidezEnElTiempo.TabIndex = 3;
            pbxGarantiaValidezEnElTiempo.TabStop = false;
            // 
            // lblValidezEnElTiempo
            // 
            lblValidezEnElTiempo.AccessibleRole = AccessibleRole.None;
            lblValidezEnElTiempo.BackColor = Color.White;
            lblValidezEnElTiempo.BorderStyle = BorderStyle.None;
            lblValidezEnElTiempo.ReadOnly = true;
            lblValidezEnElTiempo.Font = new Font("Arial", 13F, FontStyle.Bold, GraphicsUnit.Point, 0);
            lblValidezEnElTiempo.ForeColor = Color.FromArgb(39, 64, 99);
            lblValidezEnElTiempo.Location = new Point(82, 110);
            lblValidezEnElTiempo.Name = "lblValidezEnElTiempo";
            lblValidezEnElTiempo.Size = new Size(600, 20);
            lblValidezEnElTiempo.TabIndex = 4;
            lblValidezEnElTiempo.Text = "Texto validez";
            // 
            // PanelResumen
            // 
            AccessibleName = "";
            AutoScaleDimensions = new SizeF(6F, 14F);
            AutoScaleMode = AutoScaleMode.Font;
            BackColor = Color.Transparent;
            BorderStyle = BorderStyle.FixedSingle;
            Controls.Add(lblValidezEnElTiempo);
            Controls.Add(pbxGarantiaValidezEnElTiempo);
            Controls.Add(lblIntegridad);
            Controls.Add(pbxGarantiaIntegridad);
            Controls.Add(lblTitulo);
            Font = new Font("Arial", 8.25F, FontStyle.Regular, GraphicsUnit.Point, 0);
            ForeColor = Color.FromArgb(39, 64, 99);
            Name = "PanelResumen";
            Size = new Size(714, 156);
            ((System.ComponentModel.ISupportInitialize)pbxGarantiaIntegridad).EndInit();
            ((System.ComponentModel.ISupportInitialize)pbxGarantiaValidezEnElTiempo).EndInit();
            ResumeLayout(false);
            PerformLayout();
        }

        internal virtual TextBox lblTitulo { get; set; }
        internal virtual PictureBox pbxGarantiaIntegridad { get; set; }
        internal virtual TextBox lblIntegridad { get; set; }
        internal virtual PictureBox pbxGarantiaValidezEnElTiempo { get; set; }
        internal virtual TextBox lblValidezEnElTiempo { get; set; }
    }
}
#pragma warning restore CS1591
