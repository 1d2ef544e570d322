/*
 * Shows a document's name, format and size, with a warning icon and multi-line text below, in a
 * 714 by 142 panel. The constructor runs InitializeComponent, which creates and styles the
 * read-only, borderless children and places them at fixed coordinates. Other code in the assembly
 * reaches the children through the internal virtual properties to set their text and image.
 */
#pragma warning disable CS1591
using Microsoft.VisualBasic.CompilerServices;
using System.Diagnostics;
using System.Drawing;
using System.Windows.Forms;

namespace Evvelin.Firma.Fva.Cliente.UI
{
    /// <summary>
    /// Datos del documento con una advertencia debajo (por ejemplo, cambios en el PDF después de firmarlo).
    /// </summary>
    [DesignerGenerated()]
    public class PanelDatosDocumentoConAdvertencia : UserControl
    {
        public PanelDatosDocumentoConAdvertencia()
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
                // base.Dispose runs in finally, so the control's own resources are released even
                // if disposing the container throws.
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
            lblTituloFormato = new TextBox();
            lblFormato = new TextBox();
            lblTituloTamano = new TextBox();
            lblTamano = new TextBox();
            rtbNombreDocumento = new RichTextBox();
            pbxAdvertencia = new PictureBox();
            lblAdvertencia = new TextBox();
            ((System.ComponentModel.ISupportInitialize)pbxAdvertencia).BeginInit();
            SuspendLayout();
            // 
            // rtbNombreDocumento
            // 
            rtbNombreDocumento.AccessibleRole = AccessibleRole.StaticText;
            rtbNombreDocumento.BackColor = Color.White;
            rtbNombreDocumento.BorderStyle = BorderStyle.None;
            rtbNombreDocumento.Font = new Font("Arial", 15F, FontStyle.Bold, GraphicsUnit.Point, 0);
            rtbNombreDocumento.ForeColor = Color.FromArgb(39, 64, 99);
            rtbNombreDocumento.Location = new Point(12, 11);
            rtbNombreDocumento.Margin = new Padding(2);
            rtbNombreDocumento.Name = "rtbNombreDocumento";
            rtbNombreDocumento.ReadOnly = true;
            rtbNombreDocumento.ScrollBars = RichTextBoxScrollBars.None;
            rtbNombreDocumento.Size = new Size(688, 30);
            rtbNombreDocumento.TabIndex = 0;
            rtbNombreDocumento.Text = "";
            // 
            // lblTituloFormato
            // 
            lblTituloFormato.AccessibleRole = AccessibleRole.None;
            lblTituloFormato.BackColor = Color.White;
            lblTituloFormato.BorderStyle = BorderStyle.None;
            lblTituloFormato.Font = new Font("Arial", 13F, FontStyle.Bold, GraphicsUnit.Point, 0);
            lblTituloFormato.ForeColor = Color.FromArgb(39, 64, 99);
            lblTituloFormato.Location = new Point(12, 50);
            lblTituloFormato.Name = "lblTituloFormato";
            lblTituloFormato.ReadOnly = true;
            lblTituloFormato.Size = new Size(80, 20);
            lblTituloFormato.TabIndex = 1;
            lblTituloFormato.Text = "Formato:";
            // 
            // lblFormato
            // 
            lblFormato.AccessibleRole = AccessibleRole.None;
            lblFormato.BackColor = Color.White;
            lblFormato.BorderStyle = BorderStyle.None;
            lblFormato.ReadOnly = true;
            lblFormato.Font = new Font("Arial", 13F, FontStyle.Regular, GraphicsUnit.Point, 0);
            lblFormato.ForeColor = Color.FromArgb(39, 64, 99);
            lblFormato.Location = new Point(100, 50);
            lblFormato.Name = "lblFormato";
            lblFormato.Size = new Size(240, 20);
            lblFormato.TabIndex = 2;
            lblFormato.Text = "Formato";
            // 
            // lblTituloTamano
            // 
            lblTituloTamano.AccessibleRole = AccessibleRole.None;
            lblTituloTamano.BackColor = Color.White;
            lblTituloTamano.BorderStyle = BorderStyle.None;
            lblTituloTamano.Font = new Font("Arial", 13F, FontStyle.Bold, GraphicsUnit.Point, 0);
            lblTituloTamano.ForeColor = Color.FromArgb(39, 64, 99);
            lblTituloTamano.Location = new Point(360, 50);
            lblTituloTamano.Name = "lblTituloTamano";
            lblTituloTamano.ReadOnly = true;
            lblTituloTamano.Size = new Size(80, 20);
            lblTituloTamano.TabIndex = 3;
            lblTituloTamano.Text = "Tamaño:";
            // 
            // lblTamano
            // 
            lblTamano.AccessibleRole = AccessibleRole.None;
            lblTamano.BackColor = Color.White;
            lblTamano.BorderStyle = BorderStyle.None;
            lblTamano.ReadOnly = true;
            lblTamano.Font = new Font("Arial", 13F, FontStyle.Regular, GraphicsUnit.Point, 0);
            lblTamano.ForeColor = Color.FromArgb(39, 64, 99);
            lblTamano.Location = new Point(445, 50);
            lblTamano.Name = "lblTamano";
            lblTamano.Size = new Size(240, 20);
            lblTamano.TabIndex = 4;
            lblTamano.Text = "Tamaño";
            // 
            // pbxAdvertencia
            // 
            pbxAdvertencia.AccessibleRole = AccessibleRole.None;
            pbxAdvertencia.Location = new Point(12, 84);
            pbxAdvertencia.Name = "pbxAdvertencia";
            pbxAdvertencia.Size = new Size(48, 48);
            pbxAdvertencia.SizeMode = PictureBoxSizeMode.AutoSize;
            pbxAdvertencia.TabIndex = 5;
            pbxAdvertencia.TabStop = false;
            // 
            // lblAdvertencia
            // 
            lblAdvertencia.AccessibleRole = AccessibleRole.None;
            lblAdvertencia.BackColor = Color.White;
            lblAdvertencia.BorderStyle = BorderStyle.None;
            lblAdvertencia.Multiline = true;
            lblAdvertencia.ReadOnly = true;
            lblAdvertencia.Font = new Font("Arial", 13F, FontStyle.Regular, GraphicsUnit.Point, 0);
            lblAdvertencia.ForeColor = Color.FromArgb(39, 64, 99);
            lblAdvertencia.Location = new Point(70, 84);
            lblAdvertencia.Name = "lblAdvertencia";
            lblAdvertencia.Size = new Size(630, 48);
            lblAdvertencia.TabIndex = 6;
            lblAdvertencia.Text = "Advertencia";
            // 
            // PanelDatosDocumentoConAdvertencia
            // 
            AccessibleName = "";
            AutoScaleDimensions = new SizeF(6F, 14F);
            AutoScaleMode = AutoScaleMode.Font;
            BackColor = Color.Transparent;
            BorderStyle = BorderStyle.FixedSingle;
            Controls.Add(lblAdvertencia);
            Controls.Add(pbxAdvertencia);
            Controls.Add(rtbNombreDocumento);
            Controls.Add(lblTamano);
            Controls.Add(lblTituloTamano);
            Controls.Add(lblFormato);
            Controls.Add(lblTituloFormato);
            Font = new Font("Arial", 8.25F, FontStyle.Regular, GraphicsUnit.Point, 0);
            ForeColor = Color.FromArgb(39, 64, 99);
            Name = "PanelDatosDocumentoConAdvertencia";
            Size = new Size(714, 142);
            ((System.ComponentModel.ISupportInitialize)pbxAdvertencia).EndInit();
            ResumeLayout(false);
            PerformLayout();
        }

        internal virtual TextBox lblTituloFormato { get; set; }
        internal virtual TextBox lblFormato { get; set; }
        internal virtual TextBox lblTituloTamano { get; set; }
        internal virtual TextBox lblTamano { get; set; }
        internal virtual RichTextBox rtbNombreDocumento { get; set; }
        /// <summary>
        /// With AutoSize the box takes the size of its assigned image. The warning text starts at x
        /// 70, which leaves 10 pixels after a 48-pixel icon placed at x 12.
        /// </summary>
        internal virtual PictureBox pbxAdvertencia { get; set; }
        internal virtual TextBox lblAdvertencia { get; set; }
    }
}
#pragma warning restore CS1591
