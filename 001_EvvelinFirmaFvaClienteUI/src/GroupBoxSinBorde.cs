/*
 * A GroupBox that paints its own one-pixel border in BorderColorFuncion (black by default), then
 * paints the caption over the border line.
 */
using System;
using System.Windows.Forms;
using System.Drawing;

namespace Evvelin.Firma.Fva.Cliente.UI
{
    public class GroupBoxSinBorde : System.Windows.Forms.GroupBox
    {
        private Color borderColor;

        public GroupBoxSinBorde() : base()
        {
            this.borderColor = Color.Black;
        }

        public Color BorderColorFuncion
        {
            get { return this.borderColor; }
            set { this.borderColor = value; }
        }

        protected override void OnPaint(PaintEventArgs e)
        {
            Size tSize = TextRenderer.MeasureText(this.Text, this.Font);
            Rectangle borderRect = this.ClientRectangle;
            // The top edge moves down by half the caption height, so the line runs through the
            // text's middle. With a caption 15 pixels high, Y goes from 0 to Math.Round(7.5) = 8.
            // checked makes an overflow throw.
            borderRect.Y = checked((int)Math.Round(borderRect.Y + (tSize.Height / 2d)));
            borderRect.Height = checked((int)Math.Round(borderRect.Height - (tSize.Height / 2d)));
            ControlPaint.DrawBorder(e.Graphics, borderRect, this.borderColor, ButtonBorderStyle.Solid);
            Rectangle textRect = this.ClientRectangle;
            textRect.X = checked(textRect.X + 6);
            textRect.Width = tSize.Width;
            textRect.Height = tSize.Height;
            // Filling the caption box with BackColor, 6 pixels in from the left, hides the border
            // line behind the text.
            e.Graphics.FillRectangle(new SolidBrush(this.BackColor), textRect);
            e.Graphics.DrawString(this.Text, this.Font, new SolidBrush(this.ForeColor), textRect);
        }
    }
}
