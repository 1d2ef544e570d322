// Stand-in for System.Windows.Forms.DataVisualization (Mono's cannot be used, see Chart.cs): the chart's
// parts as the monitor's Form1 and its designer build them.
using System.Drawing;

namespace System.Windows.Forms.DataVisualization.Charting
{
    public enum SeriesChartType
    {
        Column = 0,
        Pie = 1
    }

    /// <summary>Where a series is drawn.</summary>
    public class ChartArea
    {
        public ChartArea() { }
        public ChartArea(string name) { Name = name; }

        public string Name { get; set; } = "";
        public Color BackColor { get; set; } = Color.Empty;
    }

    /// <summary>The list of what each slice stands for.</summary>
    public class Legend
    {
        public Legend() { }
        public Legend(string name) { Name = name; }

        public string Name { get; set; } = "";
        public Color BackColor { get; set; } = Color.Empty;
    }

    /// <summary>One value of a series, with the text it is shown under.</summary>
    public class DataPoint
    {
        internal DataPoint(string etiqueta, double valor)
        {
            Etiqueta = etiqueta;
            Valor = valor;
        }

        internal string Etiqueta { get; }
        internal double Valor { get; }
    }

    public class Series
    {
        public Series() { Points = new DataPointCollection(this); }
        public Series(string name) : this() { Name = name; }

        public string Name { get; set; } = "";
        /// <summary>Name of the area it is drawn in; empty: the first area.</summary>
        public string ChartArea { get; set; } = "";
        /// <summary>Name of the legend it is listed in; empty: the first legend.</summary>
        public string Legend { get; set; } = "";
        public SeriesChartType ChartType { get; set; } = SeriesChartType.Column;
        public bool IsValueShownAsLabel { get; set; }
        public DataPointCollection Points { get; }

        internal Chart Grafico { get; set; }
    }
}
