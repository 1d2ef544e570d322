/*
 * Shows a bordered 700x136 summary panel with a bold heading and two rows, each pairing an icon
 * with read-only text: a TextBox for the integridad row and a RichTextBox for the validez en el
 * tiempo row. The constructor builds and places these controls through InitializeComponent, and
 * Dispose releases the components container.
 */
#pragma warning disable CS1591
using Microsoft.VisualBasic.CompilerServices;
using System.ComponentModel;
using System.Diagnostics;
using System.Drawing;
using System.Runtime.CompilerServices;
using System.Windows.Forms;
using Evvelin.Firma.Fva.Cliente.UI.My.Resources;

namespace Evvelin.Firma.Fva.Cliente.UI
{
    [DesignerGenerated()]
    public class PanelDetalleFirmaResumen : UserControl
    {
        public PanelDetalleFirmaResumen()
        {
            InitializeComponent();
        }

        // UserControl overrides dispose to clean up the component list.
        [DebuggerNonUserCode()]
        protected override void Dispose(bool disposing)
        {
            try
            {
                // InitializeComponent never assigns components, so it stays null here and this
                // check skips the call.
                if (disposing && components is object)
                {
                    components.Dispose();
                }
            }
            finally
            {
                // Runs in finally so the base control is disposed even if disposing the container
                // throws.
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
            pbxGarantiaIntegridad = new System.Windows.Forms.PictureBox();
            Label1 = new System.Windows.Forms.TextBox();
            lblGarantiaIntegridad = new System.Windows.Forms.TextBox();
            pbxGarantiaValidezEnElTiempo = new System.Windows.Forms.PictureBox();
            rtbGarantiaValidezEnElTiempo = new System.Windows.Forms.RichTextBox();
            ((System.ComponentModel.ISupportInitialize)pbxGarantiaIntegridad).BeginInit();
            ((System.ComponentModel.ISupportInitialize)pbxGarantiaValidezEnElTiempo).BeginInit();
            SuspendLayout();
            // 
            // pbxGarantiaIntegridad
            // 
            pbxGarantiaIntegridad.AccessibleRole = System.Windows.Forms.AccessibleRole.None;
            pbxGarantiaIntegridad.Image = Resources.icono_requisito_correcto;
            pbxGarantiaIntegridad.Location = new System.Drawing.Point(24, 43);
            pbxGarantiaIntegridad.Name = "pbxGarantiaIntegridad";
            pbxGarantiaIntegridad.Size = new System.Drawing.Size(16, 16);
            pbxGarantiaIntegridad.SizeMode = System.Windows.Forms.PictureBoxSizeMode.AutoSize;
            pbxGarantiaIntegridad.TabIndex = 12;
            pbxGarantiaIntegridad.TabStop = false;
            // 
            // Label1
            // 
            Label1.AccessibleRole = System.Windows.Forms.AccessibleRole.None;
            Label1.BackColor = System.Drawing.Color.White;
            Label1.BorderStyle = System.Windows.Forms.BorderStyle.None;
            Label1.Font = new System.Drawing.Font("Arial", 13F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, 0);
            Label1.ForeColor = System.Drawing.Color.FromArgb(39, 64, 99);
            Label1.Location = new System.Drawing.Point(12, 11);
            Label1.Name = "Label1";
            Label1.ReadOnly = true;
            Label1.Size = new System.Drawing.Size(101, 20);
            Label1.TabIndex = 0;
            Label1.Text = "Resumen:";
            // 
            // lblGarantiaIntegridad
            // 
            lblGarantiaIntegridad.AccessibleRole = System.Windows.Forms.AccessibleRole.None;
            lblGarantiaIntegridad.BackColor = System.Drawing.Color.White;
            lblGarantiaIntegridad.BorderStyle = System.Windows.Forms.BorderStyle.None;
            lblGarantiaIntegridad.Font = new System.Drawing.Font("Arial", 13F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, 0);
            lblGarantiaIntegridad.ForeColor = System.Drawing.Color.FromArgb(39, 64, 99);
            lblGarantiaIntegridad.Location = new System.Drawing.Point(50, 45);
            lblGarantiaIntegridad.Name = "lblGarantiaIntegridad";
            lblGarantiaIntegridad.ReadOnly = true;
            lblGarantiaIntegridad.Size = new System.Drawing.Size(416, 20);
            lblGarantiaIntegridad.TabIndex = 1;
            lblGarantiaIntegridad.Text = "Texto integridad";
            // 
            // pbxGarantiaValidezEnElTiempo
            // 
            pbxGarantiaValidezEnElTiempo.AccessibleRole = System.Windows.Forms.AccessibleRole.None;
            pbxGarantiaValidezEnElTiempo.Image = Resources.icono_requisito_correcto;
            pbxGarantiaValidezEnElTiempo.Location = new System.Drawing.Point(24, 81);
            pbxGarantiaValidezEnElTiempo.Name = "pbxGarantiaValidezEnElTiempo";
            pbxGarantiaValidezEnElTiempo.Size = new System.Drawing.Size(16, 16);
            pbxGarantiaValidezEnElTiempo.SizeMode = System.Windows.Forms.PictureBoxSizeMode.AutoSize;
            pbxGarantiaValidezEnElTiempo.TabIndex = 15;
            pbxGarantiaValidezEnElTiempo.TabStop = false;
            // 
            // rtbGarantiaValidezEnElTiempo
            // 
            rtbGarantiaValidezEnElTiempo.AccessibleRole = System.Windows.Forms.AccessibleRole.None;
            rtbGarantiaValidezEnElTiempo.BackColor = System.Drawing.Color.White;
            rtbGarantiaValidezEnElTiempo.BorderStyle = System.Windows.Forms.BorderStyle.None;
            rtbGarantiaValidezEnElTiempo.ForeColor = System.Drawing.Color.FromArgb(39, 64, 99);
            rtbGarantiaValidezEnElTiempo.Location = new System.Drawing.Point(52, 83);
            rtbGarantiaValidezEnElTiempo.Margin = new System.Windows.Forms.Padding(2);
            rtbGarantiaValidezEnElTiempo.Name = "rtbGarantiaValidezEnElTiempo";
            rtbGarantiaValidezEnElTiempo.ReadOnly = true;
            rtbGarantiaValidezEnElTiempo.Size = new System.Drawing.Size(640, 45);
            rtbGarantiaValidezEnElTiempo.TabIndex = 2;
            rtbGarantiaValidezEnElTiempo.Text = "";
            // 
            // PanelDetalleFirmaResumen
            // 
            AccessibleName = "";
            AutoScaleDimensions = new System.Drawing.SizeF(6F, 14F);
            AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            BackColor = System.Drawing.Color.Transparent;
            BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            Controls.Add(rtbGarantiaValidezEnElTiempo);
            Controls.Add(pbxGarantiaValidezEnElTiempo);
            Controls.Add(lblGarantiaIntegridad);
            Controls.Add(Label1);
            Controls.Add(pbxGarantiaIntegridad);
            Font = new System.Drawing.Font("Arial", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, 0);
            ForeColor = System.Drawing.Color.FromArgb(39, 64, 99);
            Name = "PanelDetalleFirmaResumen";
            Size = new System.Drawing.Size(700, 136);
            ((System.ComponentModel.ISupportInitialize)pbxGarantiaIntegridad).EndInit();
            ((System.ComponentModel.ISupportInitialize)pbxGarantiaValidezEnElTiempo).EndInit();
            ResumeLayout(false);
            PerformLayout();
        }

        /// <summary>
        /// Both icons start with the same resource image, and other code in the assembly can reach
        /// these controls through the internal properties to change their text or images.
        /// </summary>
        internal virtual PictureBox pbxGarantiaIntegridad { get; set; }
        internal virtual TextBox Label1 { get; set; }
        internal virtual TextBox lblGarantiaIntegridad { get; set; }
        internal virtual PictureBox pbxGarantiaValidezEnElTiempo { get; set; }
        internal virtual RichTextBox rtbGarantiaValidezEnElTiempo { get; set; }
    }
}
#pragma warning restore CS1591
