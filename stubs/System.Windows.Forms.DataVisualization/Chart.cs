// Stand-in for System.Windows.Forms.DataVisualization: Mono's assembly throws in Chart.BeginInit/EndInit,
// leaves Chart.Legends null, lacks DataPointCollection.AddXY and draws nothing. This Chart is a plain
// Control with the members the monitor's Form1 and its designer call; it draws each area's pie series
// (a slice per point, its value on the slice when IsValueShownAsLabel) and the legend (a colour per point).
// Other chart types are listed in the legend but not drawn: the monitor draws pies only.
using System.ComponentModel;
using System.Drawing;
using System.Drawing.Drawing2D;
using System.Globalization;
using System.Linq;

namespace System.Windows.Forms.DataVisualization.Charting
{
    public class Chart : Control, ISupportInitialize
    {
        /// <summary>
        /// Each pie slice and legend entry takes its colour from this fixed table by index modulo
        /// nine, so a tenth point repeats the first colour. This Chart has no Palette property,
        /// unlike the library's Chart, whose Palette property picks one of several named palettes.
        /// </summary>
        private static readonly Color[] Paleta =
        {
            Color.FromArgb(70, 130, 200), Color.FromArgb(240, 170, 60), Color.FromArgb(200, 70, 60),
            Color.FromArgb(90, 170, 90), Color.FromArgb(150, 110, 190), Color.FromArgb(120, 120, 120),
            Color.FromArgb(60, 180, 190), Color.FromArgb(220, 120, 170), Color.FromArgb(170, 150, 80)
        };

        private bool iniciando;

        public Chart()
        {
            SetStyle(ControlStyles.AllPaintingInWmPaint | ControlStyles.UserPaint | ControlStyles.OptimizedDoubleBuffer
                | ControlStyles.ResizeRedraw, true);
            ChartAreas = new ChartAreaCollection(Redibujar);
            Legends = new LegendCollection(Redibujar);
            Series = new SeriesCollection(this, Redibujar);
            BackColor = Color.White;
        }

        public ChartAreaCollection ChartAreas { get; }
        public LegendCollection Legends { get; }
        public SeriesCollection Series { get; }

        public void BeginInit() { iniciando = true; }

        public void EndInit()
        {
            iniciando = false;
            Invalidate();
        }

        private void Redibujar()
        {
            if (!iniciando)
                Invalidate();
        }

        protected override void OnPaint(PaintEventArgs e)
        {
            base.OnPaint(e);
            Graphics g = e.Graphics;
            g.SmoothingMode = SmoothingMode.AntiAlias;
            g.Clear(BackColor);
            Rectangle libre = Rectangle.Inflate(ClientRectangle, -6, -6);
            if (ChartAreas.Count == 0 || libre.Width <= 0 || libre.Height <= 0)
                return;

            // The legends stand on the right, the areas share what is left, one above the other.
            foreach (Legend leyenda in Legends)
            {
                var entradas = EntradasDe(leyenda);
                if (entradas.Count == 0)
                    continue;
                Size tamano = MedirLeyenda(g, entradas);
                var marco = new Rectangle(libre.Right - tamano.Width, libre.Top + (libre.Height - tamano.Height) / 2,
                    tamano.Width, Math.Min(tamano.Height, libre.Height));
                DibujarLeyenda(g, leyenda, marco, entradas);
                libre.Width = Math.Max(0, libre.Width - tamano.Width - 6);
            }

            // Areas are stacked here in equal horizontal bands, and no area's position is read. In
            // the library's Chart, areas can instead be placed through ChartArea.Position.
            int alto = libre.Height / ChartAreas.Count;
            for (int i = 0; i < ChartAreas.Count; i++)
            {
                ChartArea area = ChartAreas[i];
                var marco = new Rectangle(libre.Left, libre.Top + i * alto, libre.Width, alto);
                if (!area.BackColor.IsEmpty)
                    using (var fondo = new SolidBrush(area.BackColor))
                        g.FillRectangle(fondo, marco);
                Series pastel = Series.FirstOrDefault(s => s.ChartType == SeriesChartType.Pie && AreaDe(s) == area);
                if (pastel != null)
                    DibujarPastel(g, pastel, marco);
            }
        }

        private ChartArea AreaDe(Series serie)
        {
            return ChartAreas.FirstOrDefault(a => a.Name == serie.ChartArea) ?? ChartAreas.FirstOrDefault();
        }

        private Legend LeyendaDe(Series serie)
        {
            return Legends.FirstOrDefault(l => l.Name == serie.Legend) ?? Legends.FirstOrDefault();
        }

        /// <summary>What a legend lists: each point of a pie series, each other series by its name.</summary>
        private System.Collections.Generic.List<Tuple<string, Color>> EntradasDe(Legend leyenda)
        {
            var entradas = new System.Collections.Generic.List<Tuple<string, Color>>();
            for (int s = 0; s < Series.Count; s++)
            {
                Series serie = Series[s];
                if (LeyendaDe(serie) != leyenda)
                    continue;
                if (serie.ChartType == SeriesChartType.Pie)
                    for (int p = 0; p < serie.Points.Count; p++)
                        entradas.Add(Tuple.Create(serie.Points[p].Etiqueta, Paleta[p % Paleta.Length]));
                else
                    entradas.Add(Tuple.Create(serie.Name, Paleta[s % Paleta.Length]));
            }
            return entradas;
        }

        private Size MedirLeyenda(Graphics g, System.Collections.Generic.List<Tuple<string, Color>> entradas)
        {
            int ancho = 0;
            foreach (var entrada in entradas)
                ancho = Math.Max(ancho, (int)Math.Ceiling(g.MeasureString(entrada.Item1, Font).Width));
            int linea = Font.Height + 4;
            return new Size(ancho + linea + 14, entradas.Count * linea + 8);
        }

        private void DibujarLeyenda(Graphics g, Legend leyenda, Rectangle marco,
            System.Collections.Generic.List<Tuple<string, Color>> entradas)
        {
            if (!leyenda.BackColor.IsEmpty)
                using (var fondo = new SolidBrush(leyenda.BackColor))
                    g.FillRectangle(fondo, marco);
            int linea = Font.Height + 4;
            using (var texto = new SolidBrush(ForeColor))
                for (int i = 0; i < entradas.Count; i++)
                {
                    int y = marco.Top + 4 + i * linea;
                    var muestra = new Rectangle(marco.Left + 4, y + 2, linea - 6, linea - 6);
                    using (var color = new SolidBrush(entradas[i].Item2))
                        g.FillRectangle(color, muestra);
                    g.DrawRectangle(Pens.Gray, muestra);
                    g.DrawString(entradas[i].Item1, Font, texto, muestra.Right + 6, y);
                }
        }

        private void DibujarPastel(Graphics g, Series serie, Rectangle marco)
        {
            double total = serie.Points.Where(p => p.Valor > 0).Sum(p => p.Valor);
            int lado = Math.Min(marco.Width, marco.Height) - 12;
            if (total <= 0 || lado <= 0)
                return;
            var circulo = new Rectangle(marco.Left + (marco.Width - lado) / 2, marco.Top + (marco.Height - lado) / 2, lado, lado);

            float inicio = -90f;
            var etiquetas = new System.Collections.Generic.List<Tuple<string, PointF>>();
            for (int p = 0; p < serie.Points.Count; p++)
            {
                DataPoint punto = serie.Points[p];
                if (punto.Valor <= 0)
                    continue;
                float barrido = (float)(punto.Valor / total * 360.0);
                using (var color = new SolidBrush(Paleta[p % Paleta.Length]))
                {
                    if (barrido >= 360f)
                        g.FillEllipse(color, circulo);
                    else
                        g.FillPie(color, circulo, inicio, barrido);
                }
                if (serie.IsValueShownAsLabel)
                {
                    double medio = (inicio + barrido / 2) * Math.PI / 180.0;
                    double radio = barrido >= 360f ? 0 : lado * 0.32;
                    etiquetas.Add(Tuple.Create(punto.Valor.ToString(CultureInfo.CurrentCulture),
                        new PointF((float)(circulo.Left + lado / 2.0 + radio * Math.Cos(medio)),
                                   (float)(circulo.Top + lado / 2.0 + radio * Math.Sin(medio)))));
                }
                inicio += barrido;
            }
            g.DrawEllipse(Pens.White, circulo);
            using (var texto = new SolidBrush(ForeColor))
                foreach (var etiqueta in etiquetas)
                {
                    SizeF medida = g.MeasureString(etiqueta.Item1, Font);
                    g.DrawString(etiqueta.Item1, Font, texto, etiqueta.Item2.X - medida.Width / 2, etiqueta.Item2.Y - medida.Height / 2);
                }
        }
    }
}
