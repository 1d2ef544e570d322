/*
 * Draws a WinForms button with rounded corners and an optional outline. The rounding is applied
 * twice: AjusteLaRegion clips the control to a rounded Region whenever the size or BorderRadius
 * changes, and OnPaint strokes the outline along a smaller rounded path inside it. Both use
 * ObtengaElRadio, which caps the radius at the height, and ObtengaLaFigura, which builds the path.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Drawing.Drawing2D;
using System.Windows.Forms;

namespace Evvelin.Firma.Fva.Cliente.UI
{
    /// <summary>
    /// A flat button with rounded corners (BorderRadius) and an optional border (BorderSize,
    /// BorderColor); BackgroundColor and TextColor are its back and fore colours.
    /// </summary>
    public class BotonRedondeado : Button
    {
        private int elGrosorDelBorde;
        private int elRadioDelBorde = 20;
        private Color elColorDelBorde = Color.FromArgb(39, 64, 99);

        public BotonRedondeado()
        {
            // The built-in flat border is turned off so that only the outline drawn in OnPaint
            // shows; the back colour starts out equal to the default outline colour.
            FlatStyle = FlatStyle.Flat;
            FlatAppearance.BorderSize = 0;
            Size = new Size(150, 40);
            BackColor = Color.FromArgb(39, 64, 99);
            ForeColor = Color.White;
        }

        [Category("Apariencia")]
        public int BorderSize
        {
            get { return elGrosorDelBorde; }
            // Changing the thickness only needs a repaint, because the clipping region does not
            // depend on it.
            set { elGrosorDelBorde = value; Invalidate(); }
        }

        [Category("Apariencia")]
        public int BorderRadius
        {
            get { return elRadioDelBorde; }
            // The region is rebuilt here because its corners depend on the radius.
            set { elRadioDelBorde = value; AjusteLaRegion(); Invalidate(); }
        }

        [Category("Apariencia")]
        public Color BorderColor
        {
            get { return elColorDelBorde; }
            set { elColorDelBorde = value; Invalidate(); }
        }

        [Category("Apariencia")]
        public Color BackgroundColor
        {
            get { return BackColor; }
            set { BackColor = value; }
        }

        [Category("Apariencia")]
        public Color TextColor
        {
            get { return ForeColor; }
            set { ForeColor = value; }
        }

        protected override void OnResize(EventArgs e)
        {
            base.OnResize(e);
            // The region is built from ClientRectangle, so it has to be rebuilt after every size
            // change.
            AjusteLaRegion();
        }

        protected override void OnPaint(PaintEventArgs pevent)
        {
            base.OnPaint(pevent);
            if (elGrosorDelBorde < 1)
            {
                return;
            }
            pevent.Graphics.SmoothingMode = SmoothingMode.AntiAlias;
            using (var elLapiz = new Pen(elColorDelBorde, elGrosorDelBorde))
            {
                // The outline sits inside the client area, shrunk by its thickness on each side,
                // and its corner size shrinks by the same amount, down to at least 1; with radius
                // 20, thickness 2 and height 40, the path uses a rectangle inset by 2 and a corner
                // of 18.
                var elRectangulo = Rectangle.Inflate(ClientRectangle, -elGrosorDelBorde, -elGrosorDelBorde);
                int elRadio = ObtengaElRadio();
                if (elRadio > 2)
                {
                    using (GraphicsPath laFigura = ObtengaLaFigura(elRectangulo, Math.Max(elRadio - elGrosorDelBorde, 1)))
                    {
                        pevent.Graphics.DrawPath(elLapiz, laFigura);
                    }
                }
                else
                {
                    // At radius 2 or less the outline is a plain rectangle, drawn inset so the
                    // whole pen width stays inside the button.
                    elLapiz.Alignment = PenAlignment.Inset;
                    pevent.Graphics.DrawRectangle(elLapiz, 0, 0, Width - 1, Height - 1);
                }
            }
        }

        /// <summary>
        /// The radius can't pass the button's height.
        /// </summary>
        private int ObtengaElRadio()
        {
            // For a button 34 pixels high with BorderRadius 50, this gives 34.
            return Math.Min(elRadioDelBorde, Height);
        }

        private void AjusteLaRegion()
        {
            // A zero-sized control has nothing to clip, so the current region is kept.
            if (Width <= 0 || Height <= 0)
            {
                return;
            }
            int elRadio = ObtengaElRadio();
            if (elRadio > 2)
            {
                using (GraphicsPath laFigura = ObtengaLaFigura(ClientRectangle, elRadio))
                {
                    Region = new Region(laFigura);
                }
            }
            else
            {
                Region = new Region(ClientRectangle);
            }
        }

        private static GraphicsPath ObtengaLaFigura(Rectangle elRectangulo, int elRadio)
        {
            var laFigura = new GraphicsPath();
            float laCurva = elRadio;
            laFigura.StartFigure();
            // The radius is the width and height of each corner's arc box. The four 90-degree arcs
            // run clockwise from the top left, and CloseFigure joins them with the straight edges.
            // The caller disposes the returned path.
            laFigura.AddArc(elRectangulo.X, elRectangulo.Y, laCurva, laCurva, 180, 90);
            laFigura.AddArc(elRectangulo.Right - laCurva, elRectangulo.Y, laCurva, laCurva, 270, 90);
            laFigura.AddArc(elRectangulo.Right - laCurva, elRectangulo.Bottom - laCurva, laCurva, laCurva, 0, 90);
            laFigura.AddArc(elRectangulo.X, elRectangulo.Bottom - laCurva, laCurva, laCurva, 90, 90);
            laFigura.CloseFigure();
            return laFigura;
        }
    }
}
