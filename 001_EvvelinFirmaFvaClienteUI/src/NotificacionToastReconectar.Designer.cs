using System.Diagnostics;
using System;
using Microsoft.VisualBasic;
using Microsoft.VisualBasic.CompilerServices;
using System.CodeDom.Compiler;
using System.ComponentModel;
using System.Drawing;
using System.Runtime.CompilerServices;
using System.Windows.Forms;

namespace Evvelin.Firma.Fva.Cliente.UI
{
    [DesignerGenerated]
    public partial class NotificacionToastReconectar : FormularioBase, Comun.IFormulario
    {

        // Form overrides dispose to clean up the component list.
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
        private IContainer components;

        // NOTE: The following procedure is required by the Windows Form Designer
        // It can be modified using the Windows Form Designer.  
        // Do not modify it using the code editor.
        [DebuggerStepThrough()]
        private void InitializeComponent()
        {
            components = new Container();
            BtnCerrar = new BotonRedondeado();
            LbServicio = new Label();
            TiempoNotificacion = new Timer(components);
            RTInformacion = new Label();
            btnReconectar = new BotonRedondeado();
            SuspendLayout();
            // 
            // BtnCerrar
            // 
            BtnCerrar.AccessibleName = "Cerrar";
            BtnCerrar.Anchor = AnchorStyles.Top | AnchorStyles.Right;
            BtnCerrar.BackColor = Color.FromArgb(39, 64, 99);
            BtnCerrar.BackgroundImageLayout = ImageLayout.Center;
            BtnCerrar.FlatStyle = FlatStyle.Flat;
            BtnCerrar.Font = new Font("Arial", 8.25f, FontStyle.Bold, GraphicsUnit.Point, Convert.ToByte(0));
            BtnCerrar.ForeColor = Color.Azure;
            BtnCerrar.Location = new Point(270, 3);
            BtnCerrar.Name = "BtnCerrar";
            BtnCerrar.Size = new Size(31, 30);
            BtnCerrar.TabIndex = 0;
            BtnCerrar.Text = "X";
            BtnCerrar.UseVisualStyleBackColor = false;
            // 
            // LbServicio
            // 
            LbServicio.AutoSize = true;
            LbServicio.BackColor = SystemColors.ControlLightLight;
            LbServicio.Font = new Font("Arial", 11.25f, FontStyle.Bold, GraphicsUnit.Point, Convert.ToByte(0));
            LbServicio.ForeColor = Color.FromArgb(39, 64, 99);
            LbServicio.Location = new Point(13, 16);
            LbServicio.Name = "LbServicio";
            LbServicio.Size = new Size(55, 18);
            LbServicio.TabIndex = 1;
            LbServicio.Text = "GAUDI";
            // 
            // TiempoNotificacion
            // 
            TiempoNotificacion.Enabled = true;
            // 
            // RTInformacion
            // 
            RTInformacion.BackColor = Color.White;
            RTInformacion.Font = new Font("Arial", 9.75f);
            RTInformacion.ForeColor = Color.FromArgb(39, 64, 99);
            RTInformacion.Location = new Point(14, 36);
            RTInformacion.Name = "RTInformacion";
            RTInformacion.Size = new Size(278, 31);
            RTInformacion.TabIndex = 2;
            // 
            // btnReconectar
            // 
            btnReconectar.AccessibleDescription = "";
            btnReconectar.Anchor = AnchorStyles.Bottom | AnchorStyles.Left;
            btnReconectar.BackColor = Color.FromArgb(39, 64, 99);
            btnReconectar.FlatStyle = FlatStyle.Flat;
            btnReconectar.Font = new Font("Arial", 16.0f, FontStyle.Bold, GraphicsUnit.Pixel, Convert.ToByte(0));
            btnReconectar.ForeColor = Color.Azure;
            btnReconectar.Location = new Point(12, 66);
            btnReconectar.Name = "btnReconectar";
            btnReconectar.Size = new Size(113, 38);
            btnReconectar.TabIndex = 3;
            btnReconectar.Text = "Reconectar";
            btnReconectar.UseVisualStyleBackColor = false;
            // 
            // NotificacionToastReconectar
            // 
            AutoScaleDimensions = new SizeF(6.0f, 15.0f);
            AutoScaleMode = AutoScaleMode.Font;
            AutoScroll = true;
            BackColor = SystemColors.HighlightText;
            ClientSize = new Size(305, 115);
            Controls.Add(btnReconectar);
            Controls.Add(RTInformacion);
            Controls.Add(LbServicio);
            Controls.Add(BtnCerrar);
            Font = new Font("Franklin Gothic Demi", 8.25f, FontStyle.Regular, GraphicsUnit.Point, Convert.ToByte(0));
            ForeColor = Color.Linen;
            FormBorderStyle = FormBorderStyle.FixedSingle;
            Name = "NotificacionToastReconectar";
            StartPosition = FormStartPosition.Manual;
            TopMost = true;
            ResumeLayout(false);
            PerformLayout();
        }

        internal virtual BotonRedondeado BtnCerrar
        {
            get
            {
                return _BtnCerrar;
            }

            [MethodImpl(MethodImplOptions.Synchronized)]
            set
            {
                EventHandler val1 = new EventHandler(BtCerrar_Click);

                var withBlock = _BtnCerrar;
                if (withBlock is object)
                {
                    withBlock.Click -= val1;
                }

                _BtnCerrar = value;
                withBlock = _BtnCerrar;
                if (withBlock is object)
                {
                    withBlock.Click += val1;
                }
            }
        }

        internal virtual Label LbServicio
        {
            get
            {
                return _LbServicio;
            }

            [MethodImpl(MethodImplOptions.Synchronized)]
            set
            {
                _LbServicio = value;
            }
        }

        internal virtual Timer TiempoNotificacion
        {
            get
            {
                return _TiempoNotificacion;
            }

            [MethodImpl(MethodImplOptions.Synchronized)]
            set
            {
                EventHandler val1 = new EventHandler(HandleTimer);

                var withBlock = _TiempoNotificacion;
                if (withBlock is object)
                {
                    withBlock.Tick -= val1;
                }

                _TiempoNotificacion = value;
                withBlock = _TiempoNotificacion;
                if (withBlock is object)
                {
                    withBlock.Tick += val1;
                }
            }
        }

        internal virtual Label RTInformacion
        {
            get
            {
                return _RTInformacion;
            }

            [MethodImpl(MethodImplOptions.Synchronized)]
            set
            {
                _RTInformacion = value;
            }
        }

        internal virtual BotonRedondeado btnReconectar
        {
            get
            {
                return _btnReconectar;
            }

            [MethodImpl(MethodImplOptions.Synchronized)]
            set
            {
                EventHandler val1 = new EventHandler(btnReconectar_Click);

                var withBlock = _btnReconectar;
                if (withBlock is object)
                {
                    withBlock.Click -= val1;
                }

                _btnReconectar = value;
                withBlock = _btnReconectar;
                if (withBlock is object)
                {
                    withBlock.Click += val1;
                }
            }
        }
    }
}
