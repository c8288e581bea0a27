// Stand-in for Telerik's RadGauge (Telerik.Windows.Controls.Gauge, not served here): a round dial
// with a scale from Min to Max, its coloured ranges and needles at their values, with just the
// members GaugesView.xaml and SyncView.xaml use.
using System;
using System.Collections.ObjectModel;
using System.Collections.Specialized;
using System.Globalization;
using System.Windows;
using System.Windows.Markup;
using System.Windows.Media;

[assembly: XmlnsDefinition("http://schemas.telerik.com/2008/xaml/presentation", "Telerik.Windows.Controls")]
[assembly: XmlnsDefinition("http://schemas.telerik.com/2008/xaml/presentation", "Telerik.Windows.Controls.Gauges")]

namespace Telerik.Windows.Controls
{
    /// <summary>The frame of a gauge; its content is a RadialGauge.</summary>
    public class RadGauge : System.Windows.Controls.ContentControl
    {
    }
}

namespace Telerik.Windows.Controls.Gauges
{
    /// <summary>A round gauge; its content is a RadialScale.</summary>
    public class RadialGauge : System.Windows.Controls.ContentControl
    {
    }

    /// <summary>A part of a scale (range or needle); a change of it redraws its scale.</summary>
    public abstract class ScaleElement : FrameworkElement
    {
        internal RadialScale Scale;

        protected static void Redraw(DependencyObject d, DependencyPropertyChangedEventArgs e)
        {
            ((ScaleElement)d).Scale?.InvalidateVisual();
        }
    }

    /// <summary>A band of the scale from Min to Max.</summary>
    public class RadialRange : ScaleElement
    {
        public static readonly DependencyProperty MinProperty = DependencyProperty.Register("Min", typeof(double), typeof(RadialRange), new PropertyMetadata(0.0, Redraw));
        public static readonly DependencyProperty MaxProperty = DependencyProperty.Register("Max", typeof(double), typeof(RadialRange), new PropertyMetadata(0.0, Redraw));

        public double Min { get { return (double)GetValue(MinProperty); } set { SetValue(MinProperty, value); } }
        public double Max { get { return (double)GetValue(MaxProperty); } set { SetValue(MaxProperty, value); } }
    }

    /// <summary>A needle pointing at Value.</summary>
    public class Needle : ScaleElement
    {
        public static readonly DependencyProperty ValueProperty = DependencyProperty.Register("Value", typeof(double), typeof(Needle), new PropertyMetadata(0.0, Redraw));

        public double Value { get { return (double)GetValue(ValueProperty); } set { SetValue(ValueProperty, value); } }
    }

    /// <summary>
    /// The dial: a 270 degree arc from Min (lower left) to Max (lower right), labelled at both ends
    /// and the middle, with its Ranges drawn as bands and its Indicators as needles. Ranges and
    /// needles are its logical children, so they inherit its DataContext for their bindings.
    /// </summary>
    public class RadialScale : FrameworkElement
    {
        const double StartAngle = 135, Sweep = 270, DefaultSize = 150;

        public static readonly DependencyProperty MinProperty = DependencyProperty.Register("Min", typeof(double), typeof(RadialScale), new FrameworkPropertyMetadata(0.0, FrameworkPropertyMetadataOptions.AffectsRender));
        public static readonly DependencyProperty MaxProperty = DependencyProperty.Register("Max", typeof(double), typeof(RadialScale), new FrameworkPropertyMetadata(100.0, FrameworkPropertyMetadataOptions.AffectsRender));

        public RadialScale()
        {
            Ranges = new ObservableCollection<RadialRange>();
            Indicators = new ObservableCollection<Needle>();
            Ranges.CollectionChanged += OnElementsChanged;
            Indicators.CollectionChanged += OnElementsChanged;
        }

        public double Min { get { return (double)GetValue(MinProperty); } set { SetValue(MinProperty, value); } }
        public double Max { get { return (double)GetValue(MaxProperty); } set { SetValue(MaxProperty, value); } }
        public ObservableCollection<RadialRange> Ranges { get; }
        public ObservableCollection<Needle> Indicators { get; }

        void OnElementsChanged(object sender, NotifyCollectionChangedEventArgs e)
        {
            if (e.OldItems != null)
                foreach (ScaleElement element in e.OldItems)
                {
                    element.Scale = null;
                    RemoveLogicalChild(element);
                }
            if (e.NewItems != null)
                foreach (ScaleElement element in e.NewItems)
                {
                    element.Scale = this;
                    AddLogicalChild(element);
                }
            InvalidateVisual();
        }

        protected override Size MeasureOverride(Size availableSize)
        {
            double size = Math.Min(availableSize.Width, availableSize.Height);
            if (double.IsInfinity(size))
                size = Math.Min(DefaultSize, Math.Min(availableSize.Width, availableSize.Height));
            return new Size(size, size);
        }

        /// <summary>The point at a value on a circle of the given radius, clamped to the scale.</summary>
        Point PointAt(double value, double radius)
        {
            double span = Max - Min;
            double fraction = span > 0 ? Math.Max(0, Math.Min(1, (value - Min) / span)) : 0;
            double angle = (StartAngle + fraction * Sweep) * Math.PI / 180;
            return new Point(ActualWidth / 2 + radius * Math.Cos(angle), ActualHeight / 2 + radius * Math.Sin(angle));
        }

        Geometry Arc(double from, double to, double radius)
        {
            double span = Max - Min;
            double sweep = span > 0 ? Math.Max(0, Math.Min(1, (to - Min) / span)) - Math.Max(0, Math.Min(1, (from - Min) / span)) : 0;
            var figure = new PathFigure { StartPoint = PointAt(from, radius) };
            figure.Segments.Add(new ArcSegment(PointAt(to, radius), new Size(radius, radius), 0, sweep * Sweep > 180, SweepDirection.Clockwise, true));
            var geometry = new PathGeometry();
            geometry.Figures.Add(figure);
            return geometry;
        }

        void Label(DrawingContext dc, double value, double radius)
        {
            var text = new FormattedText(value.ToString("0.#", CultureInfo.CurrentCulture), CultureInfo.CurrentCulture,
                FlowDirection.LeftToRight, new Typeface("Segoe UI"), 10, Brushes.Black, 1.0);
            Point at = PointAt(value, radius);
            dc.DrawText(text, new Point(at.X - text.Width / 2, at.Y - text.Height / 2));
        }

        protected override void OnRender(DrawingContext dc)
        {
            double radius = Math.Min(ActualWidth, ActualHeight) / 2;
            if (radius < 10)
                return;
            dc.DrawEllipse(Brushes.WhiteSmoke, new Pen(Brushes.DimGray, 2), new Point(ActualWidth / 2, ActualHeight / 2), radius - 1, radius - 1);
            dc.DrawGeometry(null, new Pen(Brushes.DimGray, 1.5), Arc(Min, Max, radius - 8));
            foreach (RadialRange range in Ranges)
                if (range.Max > range.Min)
                    dc.DrawGeometry(null, new Pen(Brushes.LimeGreen, 6), Arc(range.Min, range.Max, radius - 12));
            Label(dc, Min, radius - 26);
            Label(dc, (Min + Max) / 2, radius - 26);
            Label(dc, Max, radius - 26);
            var center = new Point(ActualWidth / 2, ActualHeight / 2);
            foreach (Needle needle in Indicators)
                dc.DrawLine(new Pen(Brushes.Firebrick, 3), center, PointAt(needle.Value, radius - 14));
            dc.DrawEllipse(Brushes.DimGray, null, center, 5, 5);
        }
    }
}
