// Stand-in for System.Windows.Forms.DataVisualization (Mono's cannot be used, see Chart.cs): the chart's
// collections; any change redraws the chart that holds them.
using System.Collections.ObjectModel;
using System.Globalization;

namespace System.Windows.Forms.DataVisualization.Charting
{
    public class ElementoDelGraficoCollection<T> : Collection<T>
    {
        private readonly Action alCambiar;

        internal ElementoDelGraficoCollection(Action alCambiar)
        {
            this.alCambiar = alCambiar;
        }

        /// <summary>
        /// The real chart collections reject an element whose name is already in use; this stub
        /// accepts duplicate names and only calls the redraw action after any insert, replace,
        /// remove or clear.
        /// </summary>
        protected override void InsertItem(int index, T item) { base.InsertItem(index, item); alCambiar(); }
        protected override void SetItem(int index, T item) { base.SetItem(index, item); alCambiar(); }
        protected override void RemoveItem(int index) { base.RemoveItem(index); alCambiar(); }
        protected override void ClearItems() { base.ClearItems(); alCambiar(); }
    }

    public class ChartAreaCollection : ElementoDelGraficoCollection<ChartArea>
    {
        internal ChartAreaCollection(Action alCambiar) : base(alCambiar) { }
    }

    public class LegendCollection : ElementoDelGraficoCollection<Legend>
    {
        internal LegendCollection(Action alCambiar) : base(alCambiar) { }
    }

    public class SeriesCollection : ElementoDelGraficoCollection<Series>
    {
        private readonly Chart grafico;

        internal SeriesCollection(Chart grafico, Action alCambiar) : base(alCambiar)
        {
            this.grafico = grafico;
        }

        protected override void InsertItem(int index, Series item)
        {
            item.Grafico = grafico;
            base.InsertItem(index, item);
        }
    }

    public class DataPointCollection : Collection<DataPoint>
    {
        private readonly Series serie;

        internal DataPointCollection(Series serie)
        {
            this.serie = serie;
        }

        /// <summary>Adds a point: X is the text it is shown under, the first Y its value. Gives its index.</summary>
        public int AddXY(object xValue, params object[] yValue)
        {
            if (yValue == null || yValue.Length == 0)
                throw new ArgumentException("Falta el valor Y del punto.", nameof(yValue));
            // The real AddXY keeps every Y value given; this stub keeps only the first and ignores
            // the rest.
            double valor = Convert.ToDouble(yValue[0], CultureInfo.InvariantCulture);
            string etiqueta = Convert.ToString(xValue, CultureInfo.CurrentCulture) ?? "";
            Add(new DataPoint(etiqueta, valor));
            return Count - 1;
        }

        protected override void InsertItem(int index, DataPoint item) { base.InsertItem(index, item); serie.Grafico?.Invalidate(); }
        protected override void ClearItems() { base.ClearItems(); serie.Grafico?.Invalidate(); }
    }
}
