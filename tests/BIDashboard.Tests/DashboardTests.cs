/*
 * Drives the dashboard through the plug-in host the way a user would, by clicking, selecting and
 * typing into named controls. It then checks the transition content, the editor, the saved report
 * list and the pane group. Design saves a report of a chosen type and data name, and AddReport
 * turns the last saved report into a pane, so tests that chain them see reports numbered from 1.
 * Console output is captured to check alerts and error text. Parallel runs are turned off for the
 * assembly because every test works through the one Application.Current and the process-wide
 * console.
 */
using System;
using System.Collections;
using System.IO;
using System.Linq;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Controls.Primitives;
using BIDashboard.CustomClasses;
using BIDashboard.Views;
using PluginHost;
using Telerik.Windows.Controls;
using Telerik.Windows.Controls.Gauges;
using Telerik.Windows.Controls.TransitionEffects;
using Xunit;

[assembly: CollectionBehavior(DisableTestParallelization = true)]

namespace BIDashboard.Tests
{
    /// <summary>The dashboard as the plug-in host starts it: App, MainPage as RootVisual, Loaded raised.</summary>
    public class DashboardTests
    {
        /// <summary>
        /// xUnit builds a new instance for each test, so the app starts again before each one.
        /// Tests rely on this: they assume no saved reports and the design view showing.
        /// </summary>
        public DashboardTests()
        {
            Plugin.Start(typeof(App).Assembly);
        }

        /// <summary>
        /// Throws InvalidCastException if the host's root is not a MainPage.
        /// </summary>
        static MainPage Main { get { return (MainPage)Plugin.Root; } }
        /// <summary>
        /// Gives null once the editor has been emptied by Save or Cancel.
        /// </summary>
        static object Content(string name) { return ((ContentControl)Plugin.Find(name)).Content; }

        static string CaptureOut(Action action)
        {
            var old = Console.Out;
            var text = new StringWriter();
            Console.SetOut(text);
            // The finally block restores the old writer even when the action throws, so later
            // tests still print to the real console.
            try { action(); } finally { Console.SetOut(old); }
            return text.ToString();
        }

        // Designs a report of the menu's type through the editor and saves it.
        static void Design(string type, string dataName)
        {
            // Going to the user view and back gives a new DesignViewControl, as the view-switch
            // test shows, so the editor always starts empty.
            Plugin.Click("xUserViewButton");
            Plugin.Click("xDesignViewButton");
            var menu = (ListBox)Plugin.Find("xMenuList");
            // Finds the menu entry whose DisplayType matches. An unknown type gives -1.
            Plugin.Select("xMenuList", menu.ItemsSource.Cast<IDashboardReport>().ToList().FindIndex(r => r.DisplayType == type));
            // The list's order is SalesPeople, Orders, Customers. For example, index 2 selects
            // "Customers", as the fresh-report test confirms.
            Plugin.Select("xDataNameList", new[] { "SalesPeople", "Orders", "Customers" }.ToList().IndexOf(dataName));
            Plugin.Click("xSaveButton");
        }

        [Fact]
        public void StartShowsTheDesignViewWithAFadeAndAServiceClient()
        {
            // At start, MainPage is the RootVisual, its service client exists, the main transition
            // fades and it shows the design view.
            Assert.Same(Main, Application.Current.RootVisual);
            Assert.NotNull(Main.context);
            Assert.IsType<LinearFadeTransition>(((RadTransitionControl)Plugin.Find("xMainTransition")).Transition);
            Assert.IsType<DesignViewControl>(Content("xMainTransition"));
        }

        [Fact]
        public void ViewButtonsSwitchTheContentOnlyWhenSwitching()
        {
            // Pressing the button of the view already shown keeps the same instance. Switching
            // away and back builds a new one.
            var design = Content("xMainTransition");
            Plugin.Click("xDesignViewButton");
            Assert.Same(design, Content("xMainTransition"));
            Plugin.Click("xUserViewButton");
            var user = Assert.IsType<UserViewControl>(Content("xMainTransition"));
            Plugin.Click("xUserViewButton");
            Assert.Same(user, Content("xMainTransition"));
            Plugin.Click("xDesignViewButton");
            Assert.IsType<DesignViewControl>(Content("xMainTransition"));
            Assert.NotSame(design, Content("xMainTransition"));
        }

        [Fact]
        public void PickingATypeOpensTheEditorOnAFreshReport()
        {
            var menu = ((ListBox)Plugin.Find("xMenuList")).ItemsSource.Cast<IDashboardReport>().ToList();
            Assert.Equal(new[] { "Chart", "Gauge", "Grid" }, menu.Select(r => r.DisplayType).OrderBy(t => t));

            // Choosing a type puts a new report of that type into the editor, not the menu's own
            // item. Its time range runs from yesterday to today.
            Plugin.Select("xMenuList", menu.FindIndex(r => r is GridReport));
            var editor = Assert.IsType<MakeReportItemView>(Content("xMainContentControl"));
            var report = Assert.IsType<GridReport>(editor.DataContext);
            Assert.DoesNotContain(report, menu);
            Assert.Equal(DateTime.Today.AddDays(-1), report.StartTime);
            Assert.Equal(DateTime.Today, report.EndTime);

            // The title box and data-name list write straight into the editor's report.
            Plugin.Text("xTitleText", "Top customers");
            Plugin.Select("xDataNameList", 2);
            Assert.Equal("Top customers", report.DashboardTitle);
            Assert.Equal("Customers", report.DataName);
        }

        [Fact]
        public void SaveNumbersTheReportsEmptiesTheEditorAndAlerts()
        {
            // Saving writes its alert to Console.Out and clears the editor.
            var alert = CaptureOut(() => Design("Chart", "Orders"));
            Assert.Contains("Report Saved Successfully!", alert);
            Assert.Null(Content("xMainContentControl"));
            Design("Gauge", "Customers");
            // The first two saves get IDs 1 and 2, in save order.
            Assert.Equal(new[] { 1, 2 }, Main.myReports.Select(r => r.myID));
            Assert.Equal("Orders", Main.myReports[0].myReport.DataName);

            // With IDs 1, 2 and a hand-added 5, the next save gets 6, one past 5, and not the
            // count plus one, which would be 4.
            Main.myReports.Add(new UserReports { myID = 5, myReport = new GridReport() });
            Design("Grid", "Orders");
            Assert.Equal(6, Main.myReports.Last().myID);
        }

        [Fact]
        public void CancelEmptiesTheEditorAndTheSameTypeOpensAgain()
        {
            Plugin.Select("xMenuList", 0);
            Assert.NotNull(Content("xMainContentControl"));
            // Cancel clears the editor without adding anything to the saved reports.
            Plugin.Click("xCancelButton");
            Assert.Null(Content("xMainContentControl"));
            Assert.Empty(Main.myReports);
            Plugin.Select("xMenuList", 0);
            Assert.IsType<MakeReportItemView>(Content("xMainContentControl"));
        }

        // Builds a pane through the user view: select the saved report, Add Report.
        static RadPane AddReport()
        {
            Plugin.Click("xUserViewButton");
            // Picks the newest saved report.
            Plugin.Select("xReportList", Main.myReports.Count - 1);
            Plugin.Click("xAddReportButton");
            // Gives null when Add Report made no pane.
            return ((RadPaneGroup)Plugin.Find("xMainPaneGroup")).Items.Cast<RadPane>().LastOrDefault();
        }

        [Theory]
        [InlineData("SalesPeople", "ID,Name,Title,Specialty", 4, 24)]
        [InlineData("Orders", "ID,CustomerID,Price,ShipDate,SalesID", 6, 29)]
        [InlineData("Customers", "ID,Name,City,State", 6, 46)]
        public void AddReportBuildsAPaneOfEachTypeOverTheGeneratedData(string dataName, string columns, int min, int max)
        {
            Design("Grid", dataName);
            var pane = AddReport();
            // Pane titles take the form "ID / type / data name", and the IDs follow save order.
            Assert.Equal("1 / Grid / " + dataName, pane.Title);
            var grid = (RadGridView)pane.Content;
            Assert.Equal(columns, string.Join(",", grid.Columns.Select(c => c.Header)));
            // The ranges bound the row count for each data name. The chart's single value and the
            // gauge needle are checked against the same bounds.
            Assert.InRange(((ICollection)grid.ItemsSource).Count, min, max);

            Design("Chart", dataName);
            pane = AddReport();
            Assert.Equal("2 / Chart / " + dataName, pane.Title);
            var chart = (RadChart)pane.Content;
            Assert.Equal("Chart Dashboard Item", chart.DefaultView.ChartTitle.Content);
            Assert.InRange(chart.ItemsSource.Cast<int>().Single(), min, max);

            Design("Gauge", dataName);
            pane = AddReport();
            Assert.Equal("3 / Gauge / " + dataName, pane.Title);
            var scale = (RadialScale)((RadialGauge)((RadGauge)pane.Content).Content).Items.Single();
            var needle = (Needle)scale.Indicators.Single();
            Assert.Equal(0, scale.Min);
            // The gauge scale runs from 0 to twice the needle's value, so the needle always sits
            // at mid-scale.
            Assert.Equal(2 * needle.Value, scale.Max);
            Assert.InRange(needle.Value, min, max);
        }

        [Fact]
        public void AddReportWithNothingSelectedOrAnUnknownDataNameAddsNoPane()
        {
            Plugin.Click("xUserViewButton");
            // The first click has nothing selected. The second uses a ChartReport whose DataName
            // keeps its "No data" default, which matches no data set.
            Plugin.Click("xAddReportButton");
            Main.myReports.Add(new UserReports { myID = 1, myReport = new ChartReport() });
            Plugin.Select("xReportList", 0);
            Plugin.Click("xAddReportButton");
            Assert.Empty(((RadPaneGroup)Plugin.Find("xMainPaneGroup")).Items);
        }

        [Fact]
        public void AHandlersExceptionIsHandledAndReportedToThePageEscaped()
        {
            ApplicationUnhandledExceptionEventArgs seen = null;
            // Records the event args so the test can check that the app's handler marked the
            // exception as handled.
            Application.Current.UnhandledException += (s, e) => seen = e;
            var old = Console.Error;
            var page = new StringWriter();
            Console.SetError(page);
            try
            {
                Deployment.Current.Dispatcher.BeginInvoke(() => { throw new InvalidOperationException("C:\\dir \"x\"\r\na\nb\rc"); });
                // Runs the queued action, so its exception reaches Application.UnhandledException.
                Plugin.Pump();
            }
            finally { Console.SetError(old); }
            Assert.True(seen.Handled);
            // The handler writes a JavaScript throw line to Console.Error. Backslashes are
            // doubled, double quotes become single quotes, and CRLF, LF and CR each become a
            // literal \n, so the line never breaks.
            Assert.StartsWith("throw new Error(\"Unhandled Error in Silverlight Application C:\\\\dir 'x'\\na\\nb\\nc", page.ToString());
            Assert.DoesNotContain("\n", page.ToString().TrimEnd());
        }
    }
}
