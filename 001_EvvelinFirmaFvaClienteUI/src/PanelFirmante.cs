/*
 * Lists signers in a read-only DataGridView. The grid is docked to fill a 660 by 100 panel under a
 * "Firmantes:" title. The columns are added in order, so their indexes run 0 to 5: signer, signing
 * date, two image columns for the guarantees, and two hidden text columns with the same guarantee
 * headers. Rows auto-size to fit wrapped text from a template height of 44. Users can't add,
 * delete or resize rows. The selection colors equal the normal cell colors, so a selected row
 * looks the same as any other.
 */
#pragma warning disable CS1591
using Microsoft.VisualBasic.CompilerServices;
using System.Diagnostics;
using System.Drawing;
using System.Windows.Forms;

namespace Evvelin.Firma.Fva.Cliente.UI
{
    /// <summary>
    /// Lista de firmantes: una fila por firma con el firmante, la fecha, las dos garantías como
    /// iconos y las mismas dos como texto para el lector de pantalla (se muestra un par u otro).
    /// </summary>
    [DesignerGenerated()]
    public class PanelFirmante : UserControl
    {
        public PanelFirmante()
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
            DataGridViewCellStyle estiloDeEncabezado = new DataGridViewCellStyle();
            DataGridViewCellStyle estiloDeCelda = new DataGridViewCellStyle();
            lblTitulo = new TextBox();
            PanelDatosDeFirmantes = new Panel();
            ListaDeFirmantes = new DataGridView();
            Firmante = new DataGridViewTextBoxColumn();
            FechaDeFirma = new DataGridViewTextBoxColumn();
            GarantiaDeIntegridadYAutenticidad = new DataGridViewImageColumn();
            GarantiaDeValidezEnElTiempo = new DataGridViewImageColumn();
            GarantiaDeIntegridadYAutenticidad_Accesibilidad = new DataGridViewTextBoxColumn();
            GarantiaDeValidezEnElTiempo_Accesibilidad = new DataGridViewTextBoxColumn();
            PanelDatosDeFirmantes.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)ListaDeFirmantes).BeginInit();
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
            lblTitulo.Text = "Firmantes:";
            // 
            // PanelDatosDeFirmantes
            // 
            PanelDatosDeFirmantes.Controls.Add(ListaDeFirmantes);
            PanelDatosDeFirmantes.Location = new Point(12, 40);
            PanelDatosDeFirmantes.Name = "PanelDatosDeFirmantes";
            PanelDatosDeFirmantes.Size = new Size(660, 100);
            PanelDatosDeFirmantes.TabIndex = 1;
            // 
            // ListaDeFirmantes
            // 
            ListaDeFirmantes.AllowUserToAddRows = false;
            ListaDeFirmantes.AllowUserToDeleteRows = false;
            ListaDeFirmantes.AllowUserToResizeRows = false;
            ListaDeFirmantes.AutoSizeRowsMode = DataGridViewAutoSizeRowsMode.AllCells;
            ListaDeFirmantes.BackgroundColor = Color.White;
            ListaDeFirmantes.BorderStyle = BorderStyle.None;
            estiloDeEncabezado.BackColor = Color.White;
            estiloDeEncabezado.Font = new Font("Arial", 11F, FontStyle.Bold, GraphicsUnit.Point, 0);
            estiloDeEncabezado.ForeColor = Color.FromArgb(39, 64, 99);
            estiloDeEncabezado.WrapMode = DataGridViewTriState.True;
            ListaDeFirmantes.ColumnHeadersDefaultCellStyle = estiloDeEncabezado;
            ListaDeFirmantes.ColumnHeadersHeightSizeMode = DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            ListaDeFirmantes.Columns.AddRange(new DataGridViewColumn[] { Firmante, FechaDeFirma, GarantiaDeIntegridadYAutenticidad, GarantiaDeValidezEnElTiempo, GarantiaDeIntegridadYAutenticidad_Accesibilidad, GarantiaDeValidezEnElTiempo_Accesibilidad });
            estiloDeCelda.BackColor = Color.White;
            estiloDeCelda.Font = new Font("Arial", 11F, FontStyle.Regular, GraphicsUnit.Point, 0);
            estiloDeCelda.ForeColor = Color.FromArgb(39, 64, 99);
            estiloDeCelda.SelectionBackColor = Color.White;
            estiloDeCelda.SelectionForeColor = Color.FromArgb(39, 64, 99);
            estiloDeCelda.WrapMode = DataGridViewTriState.True;
            ListaDeFirmantes.DefaultCellStyle = estiloDeCelda;
            ListaDeFirmantes.Dock = DockStyle.Fill;
            ListaDeFirmantes.Location = new Point(0, 0);
            ListaDeFirmantes.Name = "ListaDeFirmantes";
            ListaDeFirmantes.ReadOnly = true;
            ListaDeFirmantes.RowHeadersVisible = false;
            ListaDeFirmantes.RowTemplate.Height = 44;
            ListaDeFirmantes.SelectionMode = DataGridViewSelectionMode.FullRowSelect;
            ListaDeFirmantes.Size = new Size(650, 100);
            ListaDeFirmantes.TabIndex = 0;
            // 
            // Firmante
            // 
            Firmante.HeaderText = "Firmante";
            Firmante.Name = "Firmante";
            Firmante.ReadOnly = true;
            // 
            // FechaDeFirma
            // 
            FechaDeFirma.HeaderText = "Fecha oficial de la firma";
            FechaDeFirma.Name = "FechaDeFirma";
            FechaDeFirma.ReadOnly = true;
            // 
            // GarantiaDeIntegridadYAutenticidad
            // 
            GarantiaDeIntegridadYAutenticidad.HeaderText = "Garantía de integridad y autenticidad";
            GarantiaDeIntegridadYAutenticidad.ImageLayout = DataGridViewImageCellLayout.Normal;
            GarantiaDeIntegridadYAutenticidad.Name = "GarantiaDeIntegridadYAutenticidad";
            GarantiaDeIntegridadYAutenticidad.ReadOnly = true;
            // 
            // GarantiaDeValidezEnElTiempo
            // 
            GarantiaDeValidezEnElTiempo.HeaderText = "Garantía de validez en el tiempo";
            GarantiaDeValidezEnElTiempo.ImageLayout = DataGridViewImageCellLayout.Normal;
            GarantiaDeValidezEnElTiempo.Name = "GarantiaDeValidezEnElTiempo";
            GarantiaDeValidezEnElTiempo.ReadOnly = true;
            // 
            // GarantiaDeIntegridadYAutenticidad_Accesibilidad
            // 
            GarantiaDeIntegridadYAutenticidad_Accesibilidad.HeaderText = "Garantía de integridad y autenticidad";
            GarantiaDeIntegridadYAutenticidad_Accesibilidad.Name = "GarantiaDeIntegridadYAutenticidad_Accesibilidad";
            GarantiaDeIntegridadYAutenticidad_Accesibilidad.ReadOnly = true;
            GarantiaDeIntegridadYAutenticidad_Accesibilidad.Visible = false;
            // 
            // GarantiaDeValidezEnElTiempo_Accesibilidad
            // 
            GarantiaDeValidezEnElTiempo_Accesibilidad.HeaderText = "Garantía de validez en el tiempo";
            GarantiaDeValidezEnElTiempo_Accesibilidad.Name = "GarantiaDeValidezEnElTiempo_Accesibilidad";
            GarantiaDeValidezEnElTiempo_Accesibilidad.ReadOnly = true;
            GarantiaDeValidezEnElTiempo_Accesibilidad.Visible = false;
            // 
            // PanelFirmante
            // 
            AccessibleName = "";
            AutoScaleDimensions = new SizeF(6F, 14F);
            AutoScaleMode = AutoScaleMode.Font;
            BackColor = Color.Transparent;
            BorderStyle = BorderStyle.FixedSingle;
            Controls.Add(PanelDatosDeFirmantes);
            Controls.Add(lblTitulo);
            Font = new Font("Arial", 8.25F, FontStyle.Regular, GraphicsUnit.Point, 0);
            ForeColor = Color.FromArgb(39, 64, 99);
            Name = "PanelFirmante";
            Size = new Size(714, 150);
            PanelDatosDeFirmantes.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)ListaDeFirmantes).EndInit();
            ResumeLayout(false);
            PerformLayout();
        }

        internal virtual TextBox lblTitulo { get; set; }
        internal virtual Panel PanelDatosDeFirmantes { get; set; }
        internal virtual DataGridView ListaDeFirmantes { get; set; }
        internal virtual DataGridViewTextBoxColumn Firmante { get; set; }
        internal virtual DataGridViewTextBoxColumn FechaDeFirma { get; set; }
        internal virtual DataGridViewImageColumn GarantiaDeIntegridadYAutenticidad { get; set; }
        internal virtual DataGridViewImageColumn GarantiaDeValidezEnElTiempo { get; set; }
        /// <summary>
        /// Both text columns start with Visible set to false. Their headers repeat those of the two
        /// image columns above, so showing either pair gives the same captions.
        /// </summary>
        internal virtual DataGridViewTextBoxColumn GarantiaDeIntegridadYAutenticidad_Accesibilidad { get; set; }
        internal virtual DataGridViewTextBoxColumn GarantiaDeValidezEnElTiempo_Accesibilidad { get; set; }
    }
}
#pragma warning restore CS1591
