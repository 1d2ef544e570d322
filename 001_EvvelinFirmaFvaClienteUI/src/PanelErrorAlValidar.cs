/*
 * Shows a bordered 714x114 panel holding one bold, read-only, borderless TextBox whose text
 * defaults to "Error". The constructor builds it through InitializeComponent, and Dispose releases
 * the components container before disposing the base control.
 */
#pragma warning disable CS1591
using Microsoft.VisualBasic.CompilerServices;
using System.ComponentModel;
using System.Diagnostics;
using System.Drawing;
using System.Runtime.CompilerServices;
using System.Windows.Forms;

namespace Evvelin.Firma.Fva.Cliente.UI
{
    [DesignerGenerated()]
    public class PanelErrorAlValidar : UserControl
    {
        public PanelErrorAlValidar()
        {
            InitializeComponent();
        }

        // UserControl overrides dispose to clean up the component list.
        [DebuggerNonUserCode()]
        protected override void Dispose(bool disposing)
        {
            try
            {
                // InitializeComponent never assigns components, so it stays null and this branch
                // is skipped.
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
            lblError = new System.Windows.Forms.TextBox();
            SuspendLayout();
            // 
            // lblError
            // 
            lblError.AccessibleRole = System.Windows.Forms.AccessibleRole.None;
            lblError.BackColor = System.Drawing.Color.White;
            lblError.BorderStyle = System.Windows.Forms.BorderStyle.None;
            lblError.Font = new System.Drawing.Font("Arial", 15F, System.Drawing.FontStyle.Bold);
            lblError.ForeColor = System.Drawing.Color.FromArgb(39, 64, 99);
            lblError.Location = new System.Drawing.Point(12, 13);
            lblError.Margin = new System.Windows.Forms.Padding(2, 0, 2, 0);
            lblError.Name = "lblError";
            lblError.ReadOnly = true;
            lblError.Size = new System.Drawing.Size(689, 23);
            lblError.TabIndex = 0;
            lblError.Text = "Error";
            // 
            // panelErrorAlValidar
            // 
            AccessibleName = "";
            AutoScaleDimensions = new System.Drawing.SizeF(6F, 14F);
            AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            BackColor = System.Drawing.Color.Transparent;
            BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            Controls.Add(lblError);
            Font = new System.Drawing.Font("Arial", 8.25F);
            ForeColor = System.Drawing.Color.FromArgb(39, 64, 99);
            Name = "PanelErrorAlValidar";
            Size = new System.Drawing.Size(714, 114);
            ResumeLayout(false);
            PerformLayout();
        }

        /// <summary>
        /// Internal so other code in the assembly can replace the message text after construction.
        /// </summary>
        internal virtual TextBox lblError { get; set; }
    }
}
#pragma warning restore CS1591
