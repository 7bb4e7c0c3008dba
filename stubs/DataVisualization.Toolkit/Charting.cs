// Stand-in for the WPF chart toolkit (compile-only: WPF does not run here). It holds only what the
// people-count chart's XAML and code-behind use; nothing is drawn.
using System.Collections;
using System.Collections.ObjectModel;
using System.Windows.Controls;
using System.Windows.Markup;

namespace System.Windows.Controls.DataVisualization.Charting
{
    public enum AxisOrientation { X, Y }

    [ContentProperty("Series")]
    public class Chart : Control
    {
        public Collection<LinearAxis> Axes { get; } = new Collection<LinearAxis>();
        public Collection<LineSeries> Series { get; } = new Collection<LineSeries>();
    }

    public class LinearAxis : Control
    {
        public AxisOrientation Orientation { get; set; }
        public double? Minimum { get; set; }
        public double? Maximum { get; set; }
        public object Title { get; set; }
    }

    public class LineSeries : Control
    {
        public string DependentValuePath { get; set; }
        public string IndependentValuePath { get; set; }
        public IEnumerable ItemsSource { get; set; }
        public object Title { get; set; }
    }
}
