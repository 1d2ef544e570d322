#pragma warning disable CS1591
using Microsoft.VisualBasic.CompilerServices;
using System.Diagnostics;
using System.Drawing;
using System.Windows.Forms;

namespace Evvelin.Firma.Fva.Cliente.UI
{
    /// <summary>
    /// Contenedor del detalle de una firma. Su alto inicial es el del título; el mapeador le agrega una fila por cada verificación que se evalúa.
    /// </summary>
    [DesignerGenerated()]
    public class PanelDetalleFirmaDetalle : UserControl
    {
        public PanelDetalleFirmaDetalle()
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
            lblTitulo.Size = new Size(400, 20);
            lblTitulo.TabIndex = 0;
            lblTitulo.Text = "Detalle:";
            // 
            // PanelDetalleFirmaDetalle
            // 
            AccessibleName = "";
            AutoScaleDimensions = new SizeF(6F, 14F);
            AutoScaleMode = AutoScaleMode.Font;
            BackColor = Color.Transparent;
            BorderStyle = BorderStyle.FixedSingle;
            Controls.Add(lblTitulo);
            Font = new Font("Arial", 8.25F, FontStyle.Regular, GraphicsUnit.Point, 0);
            ForeColor = Color.FromArgb(39, 64, 99);
            Name = "PanelDetalleFirmaDetalle";
            Size = new Size(700, 36);
            ResumeLayout(false);
            PerformLayout();
        }

        internal virtual TextBox lblTitulo { get; set; }
    }
}
#pragma warning restore CS1591
