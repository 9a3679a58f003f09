// Stand-in for Telerik RadControls for Silverlight: the controls and members that the client and
// its XAML use, in Telerik's namespaces. No rendering; `show` in the plug-in host prints them.
using System;
using System.Collections;
using System.Collections.Generic;
using System.Linq;
using System.Windows;
using System.Windows.Controls;
using Telerik.Windows.Controls.Charting;
using Telerik.Windows.Controls.Gauges;

namespace Telerik.Windows.Controls
{
    public class RadTransitionControl : ContentControl
    {
        public object Transition { get; set; }
        internal override string Info() { return base.Info() + (Transition == null ? "" : " transition=" + Transition.GetType().Name); }
    }

    public static class RadWindow
    {
        /// <summary>
        /// Alert only writes the content to standard output in this stub, unlike Telerik's
        /// RadWindow.Alert, which opens a modal alert window.
        /// </summary>
        public static void Alert(object content) { Console.WriteLine("Alert: " + content); }
    }

    public class RadComboBox : ComboBox { }

    public class RadDocking : Control
    {
        object host;
        public object DocumentHost { get { return host; } set { Detach(host); host = value; Attach(value); } }
        internal override IEnumerable Kids() { if (host != null) yield return host; }
    }

    public class RadSplitContainer : ItemsControl { }
    public class RadPaneGroup : ItemsControl { }
    public class RadTileView : ItemsControl { }

    public class RadPane : ContentControl
    {
        public string Title { get; set; }
        internal override string Info() { return " \"" + Title + "\"" + base.Info(); }
    }

    public class GridViewDataColumn
    {
        public System.Windows.Data.Binding DataMemberBinding { get; set; }
        public object Header { get; set; }
    }

    public class RadGridView : Control
    {
        /// <summary>
        /// AutoGenerateColumns is stored but never read here, so only the declared Columns are
        /// printed. It also starts as false, unlike Telerik's RadGridView, where it defaults to
        /// true and builds a column per property.
        /// </summary>
        public bool AutoGenerateColumns { get; set; }
        public bool IsReadOnly { get; set; }
        public List<GridViewDataColumn> Columns { get; } = new List<GridViewDataColumn>();
        public IEnumerable ItemsSource { get; set; }
        internal override IEnumerable<string> Lines()
        {
            yield return string.Join(" | ", Columns.Select(c => Format(c.Header)));
            foreach (var row in ItemsSource ?? new object[0])
                yield return string.Join(" | ", Columns.Select(c => Format(Eval(row, c.DataMemberBinding?.Path))));
        }
    }

    public class RadChart : Control
    {
        public ChartDefaultView DefaultView { get; } = new ChartDefaultView();
        public IEnumerable ItemsSource { get; set; }
        internal override string Info()
        {
            return " title \"" + Format(DefaultView.ChartTitle.Content) + "\" values [" + string.Join(", ", (ItemsSource ?? new object[0]).Cast<object>().Select(o => Format(o))) + "]";
        }
    }

    public class RadGauge : ContentControl { }
}

namespace Telerik.Windows.Controls.Charting
{
    public class ChartDefaultView
    {
        public ChartTitle ChartTitle { get; } = new ChartTitle();
        public ChartArea ChartArea { get; } = new ChartArea();
    }
    public class ChartTitle : ContentControl { }
    public class ChartArea { public AxisY AxisY { get; } = new AxisY(); }
    public class AxisY { public bool IsZeroBased { get; set; } }
}

namespace Telerik.Windows.Controls.Gauges
{
    public class RadialGauge : ItemsControl { }

    public class RadialScale : FrameworkElement
    {
        public RadialScale() { Indicators = new ItemCollection(this); }
        public double Min { get; set; }
        public double Max { get; set; }
        public ItemCollection Indicators { get; }
        internal override IEnumerable Kids() { return Indicators; }
        internal override string Info() { return " min=" + Min + " max=" + Max; }
    }

    public class Needle : FrameworkElement
    {
        public double Value { get; set; }
        internal override string Info() { return " value=" + Value; }
    }
}

namespace Telerik.Windows.Controls.TransitionEffects
{
    public class LinearFadeTransition { }
}

// A namespace that the client names only in a using directive.
namespace Telerik.Windows.Controls.Docking { class Marker { } }
