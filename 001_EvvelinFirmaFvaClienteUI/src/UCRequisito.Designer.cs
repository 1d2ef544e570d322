using System.Runtime.CompilerServices;
using Microsoft.VisualBasic;
using Microsoft.VisualBasic.CompilerServices;

namespace Evvelin.Firma.Fva.Cliente.UI
{
    [DesignerGenerated()]
    public partial class UCRequisito : System.Windows.Forms.UserControl
    {

        // UserControl reemplaza a Dispose para limpiar la lista de componentes.
        [System.Diagnostics.DebuggerNonUserCode()]
        protected override void Dispose(bool disposing)
        {
            try
            {
                if (disposing && components is not null)
                {
                    components.Dispose();
                }
            }
            finally
            {
                base.Dispose(disposing);
            }
        }

        // NOTA: el Diseñador de Windows Forms necesita el procedimiento siguiente
        // Puede modificarse utilizando el Diseñador de Windows Forms.	
        // No lo modifique con el editor de código.
        [System.Diagnostics.DebuggerStepThrough()]
        private void InitializeComponent()
        {
            PictureBox1 = new System.Windows.Forms.PictureBox();
            lblRequisito = new System.Windows.Forms.Label();
            ((System.ComponentModel.ISupportInitialize)PictureBox1).BeginInit();
            SuspendLayout();
            // 
            // PictureBox1
            // 
            PictureBox1.Image = Evvelin.Firma.Fva.Cliente.UI.My.Resources.Resources.icono_requisito_error;
            PictureBox1.Location = new System.Drawing.Point(15, 5);
            PictureBox1.Name = "PictureBox1";
            PictureBox1.Size = new System.Drawing.Size(18, 18);
            PictureBox1.TabIndex = 0;
            PictureBox1.TabStop = false;
            // 
            // lblRequisito
            // 
            lblRequisito.AutoSize = true;
            lblRequisito.Font = new System.Drawing.Font("Franklin Gothic Book", 18f, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            lblRequisito.Location = new System.Drawing.Point(36, 2);
            lblRequisito.Name = "lblRequisito";
            lblRequisito.Size = new System.Drawing.Size(0, 23);
            lblRequisito.TabIndex = 1;
            // 
            // UCRequisito
            // 
            AccessibleRole = System.Windows.Forms.AccessibleRole.StaticText;
            AutoScaleDimensions = new System.Drawing.SizeF(6f, 13f);
            AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            Controls.Add(lblRequisito);
            Controls.Add(PictureBox1);
            Name = "UCRequisito";
            Size = new System.Drawing.Size(558, 27);
            ((System.ComponentModel.ISupportInitialize)PictureBox1).EndInit();
            ResumeLayout(false);
            PerformLayout();
        }

        // Requerido por el Diseñador de Windows Forms
        private System.ComponentModel.IContainer components;

        [System.Diagnostics.DebuggerBrowsable(System.Diagnostics.DebuggerBrowsableState.Never)]
        internal virtual System.Windows.Forms.PictureBox PictureBox1
        {
            get
            {
                return withEventsField_PictureBox1;
            }

            [MethodImpl(MethodImplOptions.Synchronized)]
            set
            {
                withEventsField_PictureBox1 = value;
            }
        }

        private System.Windows.Forms.PictureBox withEventsField_PictureBox1;
        [System.Diagnostics.DebuggerBrowsable(System.Diagnostics.DebuggerBrowsableState.Never)]
        internal virtual System.Windows.Forms.Label lblRequisito
        {
            get
            {
                return withEventsField_lblRequisito;
            }

            [MethodImpl(MethodImplOptions.Synchronized)]
            set
            {
                withEventsField_lblRequisito = value;
            }
        }

        private System.Windows.Forms.Label withEventsField_lblRequisito;
    }
}
