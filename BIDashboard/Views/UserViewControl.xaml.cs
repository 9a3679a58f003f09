/*
 * Lets the user pick a report from a list bound to the main page's report collection and, when the
 * add button is clicked, builds a docking pane that shows the report as a grid, a chart or a
 * radial gauge, then appends it to the pane group. The click handler stores the selected report in
 * _holderUserReport and dispatches on its data name to one of three builders. Each builder fills a
 * randomly sized collection locally, reads the stored report for the pane title, layout and chart
 * title, adds the pane and resets the stored report to null. The three service completion
 * handlers, subscribed once on load, build the same kind of pane from the service result instead
 * of local data, so they too need _holderUserReport set when their event fires.
 */
using System;
using System.Collections.Generic;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Documents;
using System.Windows.Ink;
using System.Windows.Media.Animation;

using Telerik.Windows.Controls;
using Telerik.Windows.Controls.Charting;

using BIDashboard.BIDataServiceReference;
using BIDashboard.CustomClasses;
using System.Collections.ObjectModel;
using Telerik.Windows.Controls.Gauges;

namespace BIDashboard.Views
{
    public partial class UserViewControl : UserControl
    {
        /// <summary>
        /// Report chosen at click time and shared between the click handler, the builders and the
        /// completion handlers. It is non-null only between a successful selection and the end of a
        /// build; every builder and handler dereferences it without a null check.
        /// </summary>
        public UserReports _holderUserReport;
        /// <summary>
        /// Service client created lazily on the first Loaded event. Its completion events are wired
        /// there, so a client assigned from outside before loading is used as is, without these
        /// handlers attached.
        /// </summary>
        public BIDataServiceClient context;

        public UserViewControl()
        {
            InitializeComponent();
            // Setup is deferred to Loaded because the handler reads the application's root visual,
            // which the control needs in order to find the report list source.
            this.Loaded += new RoutedEventHandler(UserViewControl_Loaded);
        }

        private void UserViewControl_Loaded(object sender, RoutedEventArgs e)
        {
            // Precondition: the root visual must be a MainPage. Otherwise the as-cast yields null
            // and the ItemsSource assignment below throws a NullReferenceException.
            MainPage main = Application.Current.RootVisual as MainPage;
            // Loaded can fire more than once, for example when the control is removed from and
            // re-added to the visual tree. Creating the client only once keeps each completion
            // handler from being subscribed twice, which would add two panes per result.
            if (context == null)
            {
                context = new BIDataServiceClient();
                context.GetCustomersCompleted += context_GetCustomersCompleted;
                context.GetOrdersCompleted += context_GetOrdersCompleted;
                context.GetSalesPeopleCompleted += context_GetSalesPeopleCompleted;
            }
            // Rebinds the list to the main page's collection on every Loaded, so the list always
            // shows the main page's current report list.
            xReportList.ItemsSource = main.myReports;
        }

        #region Add Report Button

        private void xAddReportButton_Click(object sender, RoutedEventArgs e)
        {
            // The as-cast gives null both when nothing is selected and when the selected item is
            // not a UserReports; either case ends the click without building anything.
            _holderUserReport = xReportList.SelectedItem as UserReports;
            if (_holderUserReport == null)
            {
                return;
            }
            // Dispatch is an exact, case-sensitive match on the data name. Any other value falls
            // through without building a pane, and _holderUserReport keeps the selected report
            // instead of being reset.
            switch (_holderUserReport.myReport.DataName)
            {
                case "SalesPeople":
                    SalesPeopleData();
                    break;
                case "Orders":
                    OrdersData();
                    break;
                case "Customers":
                    CustomersData();
                    break;
            }
        }

        #region Build Data
        /// <summary>
        /// Builds a pane for the selected sales-people report from generated data. Precondition:
        /// _holderUserReport is non-null, as set by the click handler.
        /// </summary>
        public void SalesPeopleData()
        {
            ObservableCollection<SalesPeople> newData = MakeSalesPeopleData();

            RadPane pane = new RadPane();
            // Title joins id, display type and data name with " / ". For a report with id 3 and
            // data name SalesPeople it reads "3 / <DisplayType> / SalesPeople".
            pane.Title = _holderUserReport.myID.ToString() + " / " + _holderUserReport.myReport.DisplayType + " / " + _holderUserReport.myReport.DataName;

            // The chart and gauge show only the row count, so this list holds a single value; the
            // chart plots one point for it.
            List<int> myList = new List<int>();
            int intCount = newData.Count;
            myList.Add(intCount);

            // Exact type comparison: a subclass of GridReport or ChartReport does not match either
            // branch and is drawn as a gauge, like any other report type.
            if (_holderUserReport.myReport.GetType() == typeof(GridReport))
            {
                var grid = new Telerik.Windows.Controls.RadGridView();
                // Columns are declared by hand and bound by property name, so renaming a property
                // on the data class leaves its column empty rather than raising an error.
                // IsReadOnly blocks in-grid editing of the generated rows.
                grid.AutoGenerateColumns = false;
                grid.IsReadOnly = true;

                grid.Columns.Add(new Telerik.Windows.Controls.GridViewDataColumn() { DataMemberBinding = new System.Windows.Data.Binding("ID"), Header = "ID" });
                grid.Columns.Add(new Telerik.Windows.Controls.GridViewDataColumn() { DataMemberBinding = new System.Windows.Data.Binding("Name"), Header = "Name" });
                grid.Columns.Add(new Telerik.Windows.Controls.GridViewDataColumn() { DataMemberBinding = new System.Windows.Data.Binding("Title"), Header = "Title" });
                grid.Columns.Add(new Telerik.Windows.Controls.GridViewDataColumn() { DataMemberBinding = new System.Windows.Data.Binding("Specialty"), Header = "Specialty" });

                grid.ItemsSource = newData;
                pane.Content = grid;
            }
            else if (_holderUserReport.myReport.GetType() == typeof(ChartReport))
            {
                Telerik.Windows.Controls.RadChart chart = new Telerik.Windows.Controls.RadChart();
                chart.DefaultView.ChartTitle.Content = _holderUserReport.myReport.DashboardTitle;
                // A zero-based Y axis makes the single bar's height proportional to the count
                // instead of starting at the data minimum.
                chart.DefaultView.ChartArea.AxisY.IsZeroBased = true;
                chart.ItemsSource = myList;
                pane.Content = chart;
            }
            else
            {
                Telerik.Windows.Controls.RadGauge gauge = new Telerik.Windows.Controls.RadGauge();
                Telerik.Windows.Controls.Gauges.RadialGauge rGauge = new Telerik.Windows.Controls.Gauges.RadialGauge();

                // The scale spans 0 to twice the count and the needle sits at the count, so the
                // needle always points at mid-scale. For example, 10 rows give a 0–20 scale with
                // the needle at 10. The generator yields 4 to 24 rows here, so Max ranges from 8
                // to 48.
                RadialScale scale = new RadialScale()
                {
                    Min = 0,
                    Max = intCount * 2,
                };
                Needle needle = new Needle()
                {
                    Value = intCount,
                };
                scale.Indicators.Add(needle);
                rGauge.Items.Add(scale);
                gauge.Content = rGauge;
                pane.Content = gauge;
            }

            // The pane is added before the shared report is cleared, because every earlier step
            // reads it.
            xMainPaneGroup.Items.Add(pane);
            // Clearing the field means the next click must come with a fresh selection. Any
            // completion handler that fires after this point finds null and throws on its first
            // line.
            _holderUserReport = null;
        }

        /// <summary>
        /// Returns a new collection of 4 to 24 sales people, because Random.Next excludes its upper
        /// bound. IDs run from 0 to count minus 1, and names carry the same index.
        /// </summary>
        public ObservableCollection<SalesPeople> MakeSalesPeopleData()
        {
            ObservableCollection<SalesPeople> MySales = new ObservableCollection<SalesPeople>();

            // A new time-seeded Random is made on each call, so calls made very close together can
            // produce the same count.
            Random _rndSpin = new Random();
            int intTheNumber = _rndSpin.Next(4, 25);
            
            for (int i = 0; i < intTheNumber; i++)
            {
                SalesPeople MySalesPeople = new SalesPeople();
                MySalesPeople.ID = i;
                MySalesPeople.Name = "Sales Person " + i.ToString();
                MySalesPeople.Title = "Regional Manager";
                MySalesPeople.Specialty = "Nothing";
                MySales.Add(MySalesPeople);
            }
            return MySales;
        }
        #endregion

        #region Order Data
        /// <summary>
        /// Returns 6 to 29 orders. Each order's ID and CustomerID equal its index, SalesID is fixed
        /// at 2, and Price is uniform in [0, 1000).
        /// </summary>
        public ObservableCollection<Order> MakeOrderData()
        {
            ObservableCollection<Order> MyOrders = new ObservableCollection<Order>();
            Random _rndSpin = new Random();
            int intTheNumber = _rndSpin.Next(6, 30);
            for (int i = 0; i < intTheNumber; i++)
            {
                Order MyOrder = new Order();
                MyOrder.CustomerID = i;
                MyOrder.ID = i;
                MyOrder.SalesID = 2;
                // NextDouble returns a value in [0, 1); scaling by 1000 gives prices such as 0.42
                // × 1000 = 420.
                MyOrder.Price = _rndSpin.NextDouble() * 1000;
                // Ship dates step one day per order from today. The order with index 3 ships three
                // days after today, and the last one ships count minus 1 days out.
                MyOrder.ShipDate = DateTime.Today.AddDays(i);
                MyOrders.Add(MyOrder);
            }
            return MyOrders;
        }

        /// <summary>
        /// Same flow as SalesPeopleData, but the grid has five order columns and the gauge scale
        /// runs from 12 to 58, since the count is 6 to 29.
        /// </summary>
        public void OrdersData()
        {
            ObservableCollection<Order> newData = MakeOrderData();

            RadPane pane = new RadPane();
            pane.Title = _holderUserReport.myID.ToString() + " / " + _holderUserReport.myReport.DisplayType + " / " + _holderUserReport.myReport.DataName;

            List<int> myList = new List<int>();
            int intCount = newData.Count;
            myList.Add(intCount);

            // Same exact-type dispatch as the other builders: only GridReport and ChartReport get
            // their own layouts, and everything else is drawn as a gauge.
            if (_holderUserReport.myReport.GetType() == typeof(GridReport))
            {
                var grid = new Telerik.Windows.Controls.RadGridView();
                grid.AutoGenerateColumns = false;
                grid.IsReadOnly = true;

                grid.Columns.Add(new Telerik.Windows.Controls.GridViewDataColumn() { DataMemberBinding = new System.Windows.Data.Binding("ID"), Header = "ID" });
                grid.Columns.Add(new Telerik.Windows.Controls.GridViewDataColumn() { DataMemberBinding = new System.Windows.Data.Binding("CustomerID"), Header = "CustomerID" });
                grid.Columns.Add(new Telerik.Windows.Controls.GridViewDataColumn() { DataMemberBinding = new System.Windows.Data.Binding("Price"), Header = "Price" });
                grid.Columns.Add(new Telerik.Windows.Controls.GridViewDataColumn() { DataMemberBinding = new System.Windows.Data.Binding("ShipDate"), Header = "ShipDate" });
                grid.Columns.Add(new Telerik.Windows.Controls.GridViewDataColumn() { DataMemberBinding = new System.Windows.Data.Binding("SalesID"), Header = "SalesID" });

                grid.ItemsSource = newData;
                pane.Content = grid;
            }
            else if (_holderUserReport.myReport.GetType() == typeof(ChartReport))
            {
                Telerik.Windows.Controls.RadChart chart = new Telerik.Windows.Controls.RadChart();
                chart.DefaultView.ChartTitle.Content = _holderUserReport.myReport.DashboardTitle;
                chart.DefaultView.ChartArea.AxisY.IsZeroBased = true;
                chart.ItemsSource = myList;
                pane.Content = chart;
            }
            else
            {
                Telerik.Windows.Controls.RadGauge gauge = new Telerik.Windows.Controls.RadGauge();
                Telerik.Windows.Controls.Gauges.RadialGauge rGauge = new Telerik.Windows.Controls.Gauges.RadialGauge();

                RadialScale scale = new RadialScale()
                {
                    Min = 0,
                    Max = intCount * 2,
                };
                Needle needle = new Needle()
                {
                    Value = intCount,
                };
                scale.Indicators.Add(needle);
                rGauge.Items.Add(scale);
                gauge.Content = rGauge;
                pane.Content = gauge;
            }

            xMainPaneGroup.Items.Add(pane);
            _holderUserReport = null;
        }
        #endregion

        #region Customer Data

        /// <summary>
        /// Returns 6 to 46 customers, since the upper bound 47 is excluded. IDs and name suffixes
        /// follow the index, and every row has the same city and state.
        /// </summary>
        public ObservableCollection<Customer> GetCustomerData()
        {
            ObservableCollection<Customer> MyCustomers = new ObservableCollection<Customer>();
            Random _rndSpin = new Random();
            int intTheNumber = _rndSpin.Next(6, 47);

            for (int i = 0; i < intTheNumber; i++)
            {
                Customer MyCustomer = new Customer();
                MyCustomer.ID = i;
                MyCustomer.Name = "Customer Alpha " + i.ToString();
                MyCustomer.City = "Chicago";
                MyCustomer.State = "IL";
                MyCustomers.Add(MyCustomer);
            }
            return MyCustomers;
        }

        /// <summary>
        /// Same flow as the other builders, with four customer columns. The gauge scale runs from
        /// 12 to 92, because the count is 6 to 46.
        /// </summary>
        public void CustomersData()
        {
            ObservableCollection<Customer> newData = GetCustomerData();

            RadPane pane = new RadPane();
            pane.Title = _holderUserReport.myID.ToString() + " / " + _holderUserReport.myReport.DisplayType + " / " + _holderUserReport.myReport.DataName;

            List<int> myList = new List<int>();
            int intCount = newData.Count;
            myList.Add(intCount);

            if (_holderUserReport.myReport.GetType() == typeof(GridReport))
            {
                var grid = new Telerik.Windows.Controls.RadGridView();
                grid.AutoGenerateColumns = false;
                grid.IsReadOnly = true;

                grid.Columns.Add(new Telerik.Windows.Controls.GridViewDataColumn() { DataMemberBinding = new System.Windows.Data.Binding("ID"), Header = "ID" });
                grid.Columns.Add(new Telerik.Windows.Controls.GridViewDataColumn() { DataMemberBinding = new System.Windows.Data.Binding("Name"), Header = "Name" });
                grid.Columns.Add(new Telerik.Windows.Controls.GridViewDataColumn() { DataMemberBinding = new System.Windows.Data.Binding("City"), Header = "City" });
                grid.Columns.Add(new Telerik.Windows.Controls.GridViewDataColumn() { DataMemberBinding = new System.Windows.Data.Binding("State"), Header = "State" });

                grid.ItemsSource = newData;
                pane.Content = grid;
            }
            else if (_holderUserReport.myReport.GetType() == typeof(ChartReport))
            {
                Telerik.Windows.Controls.RadChart chart = new Telerik.Windows.Controls.RadChart();
                chart.DefaultView.ChartTitle.Content = _holderUserReport.myReport.DashboardTitle;
                chart.DefaultView.ChartArea.AxisY.IsZeroBased = true;
                chart.ItemsSource = myList;
                pane.Content = chart;
            }
            else
            {
                Telerik.Windows.Controls.RadGauge gauge = new Telerik.Windows.Controls.RadGauge();
                Telerik.Windows.Controls.Gauges.RadialGauge rGauge = new Telerik.Windows.Controls.Gauges.RadialGauge();

                RadialScale scale = new RadialScale()
                {
                    Min = 0,
                    Max = intCount * 2,
                };
                Needle needle = new Needle()
                {
                    Value = intCount,
                };
                scale.Indicators.Add(needle);
                rGauge.Items.Add(scale);
                gauge.Content = rGauge;
                pane.Content = gauge;
            }

            xMainPaneGroup.Items.Add(pane);
            _holderUserReport = null;
        }
        #endregion

        #region Service Callbacks
        /// <summary>
        /// Completion handler for the customers call. It mirrors CustomersData, but counts and
        /// binds the service result. Reading e.Result rethrows the call's error if the call failed,
        /// so a failed call raises an exception here instead of producing a pane.
        /// </summary>
        private void context_GetCustomersCompleted(object sender, GetCustomersCompletedEventArgs e)
        {
            RadPane pane = new RadPane();
            // Dereferences _holderUserReport, which must still hold the report when the completion
            // event arrives. A build or click that clears it first makes this line throw.
            pane.Title = _holderUserReport.myID.ToString() + " / " + _holderUserReport.myReport.DisplayType + " / " + _holderUserReport.myReport.DataName;

            List<int> myList = new List<int>();
            int intCount = e.Result.Count;
            myList.Add(intCount);

            if (_holderUserReport.myReport.GetType() == typeof(GridReport))
            {
                var grid = new Telerik.Windows.Controls.RadGridView();
                grid.AutoGenerateColumns = false;
                grid.IsReadOnly = true;

                grid.Columns.Add(new Telerik.Windows.Controls.GridViewDataColumn() { DataMemberBinding = new System.Windows.Data.Binding("ID"), Header = "ID" });
                grid.Columns.Add(new Telerik.Windows.Controls.GridViewDataColumn() { DataMemberBinding = new System.Windows.Data.Binding("Name"), Header = "Name" });
                grid.Columns.Add(new Telerik.Windows.Controls.GridViewDataColumn() { DataMemberBinding = new System.Windows.Data.Binding("City"), Header = "City" });
                grid.Columns.Add(new Telerik.Windows.Controls.GridViewDataColumn() { DataMemberBinding = new System.Windows.Data.Binding("State"), Header = "State" });

                // The grid binds directly to the service's result collection, while the chart and
                // gauge show only its count.
                grid.ItemsSource = e.Result;
                pane.Content = grid;
            }
            else if (_holderUserReport.myReport.GetType() == typeof(ChartReport))
            {
                Telerik.Windows.Controls.RadChart chart = new Telerik.Windows.Controls.RadChart();
                chart.DefaultView.ChartTitle.Content = _holderUserReport.myReport.DashboardTitle;
                chart.DefaultView.ChartArea.AxisY.IsZeroBased = true;
                chart.ItemsSource = myList;
                pane.Content = chart;
            }
            else
            {
                Telerik.Windows.Controls.RadGauge gauge = new Telerik.Windows.Controls.RadGauge();
                Telerik.Windows.Controls.Gauges.RadialGauge rGauge = new Telerik.Windows.Controls.Gauges.RadialGauge();

                RadialScale scale = new RadialScale()
                {
                    Min = 0,
                    Max = intCount * 2,
                };
                Needle needle = new Needle()
                {
                    Value = intCount,
                };
                scale.Indicators.Add(needle);
                rGauge.Items.Add(scale);
                gauge.Content = rGauge;
                pane.Content = gauge;
            }

            xMainPaneGroup.Items.Add(pane);
            _holderUserReport = null;
        }
        /// <summary>
        /// Completion handler for the orders call. It uses the same layout as OrdersData, with the
        /// five order columns bound to e.Result.
        /// </summary>
        private void context_GetOrdersCompleted(object sender, GetOrdersCompletedEventArgs e)
        {
            RadPane pane = new RadPane();
            pane.Title = _holderUserReport.myID.ToString() + " / " + _holderUserReport.myReport.DisplayType + " / " + _holderUserReport.myReport.DataName;

            List<int> myList = new List<int>();
            // The count comes from the service result, so the gauge range here is twice whatever
            // the service returns; an empty result gives a 0–0 scale.
            int intCount = e.Result.Count;
            myList.Add(intCount);

            if (_holderUserReport.myReport.GetType() == typeof(GridReport))
            {
                var grid = new Telerik.Windows.Controls.RadGridView();
                grid.AutoGenerateColumns = false;
                grid.IsReadOnly = true;

                grid.Columns.Add(new Telerik.Windows.Controls.GridViewDataColumn() { DataMemberBinding = new System.Windows.Data.Binding("ID"), Header = "ID" });
                grid.Columns.Add(new Telerik.Windows.Controls.GridViewDataColumn() { DataMemberBinding = new System.Windows.Data.Binding("CustomerID"), Header = "CustomerID" });
                grid.Columns.Add(new Telerik.Windows.Controls.GridViewDataColumn() { DataMemberBinding = new System.Windows.Data.Binding("Price"), Header = "Price" });
                grid.Columns.Add(new Telerik.Windows.Controls.GridViewDataColumn() { DataMemberBinding = new System.Windows.Data.Binding("ShipDate"), Header = "ShipDate" });
                grid.Columns.Add(new Telerik.Windows.Controls.GridViewDataColumn() { DataMemberBinding = new System.Windows.Data.Binding("SalesID"), Header = "SalesID" });

                grid.ItemsSource = e.Result;
                pane.Content = grid;
            }
            else if (_holderUserReport.myReport.GetType() == typeof(ChartReport))
            {
                Telerik.Windows.Controls.RadChart chart = new Telerik.Windows.Controls.RadChart();
                chart.DefaultView.ChartTitle.Content = _holderUserReport.myReport.DashboardTitle;
                chart.DefaultView.ChartArea.AxisY.IsZeroBased = true;
                chart.ItemsSource = myList;
                pane.Content = chart;
            }
            else
            {
                Telerik.Windows.Controls.RadGauge gauge = new Telerik.Windows.Controls.RadGauge();
                Telerik.Windows.Controls.Gauges.RadialGauge rGauge = new Telerik.Windows.Controls.Gauges.RadialGauge();

                RadialScale scale = new RadialScale()
                {
                    Min = 0,
                    Max = intCount * 2,
                };
                Needle needle = new Needle()
                {
                    Value = intCount,
                };
                scale.Indicators.Add(needle);
                rGauge.Items.Add(scale);
                gauge.Content = rGauge;
                pane.Content = gauge;
            }

            xMainPaneGroup.Items.Add(pane);
            _holderUserReport = null;
        }

        /// <summary>
        /// Completion handler for the sales-people call. It mirrors SalesPeopleData, with the count
        /// and the grid taken from e.Result.
        /// </summary>
        private void context_GetSalesPeopleCompleted(object sender, GetSalesPeopleCompletedEventArgs e)
        {
            RadPane pane = new RadPane();
            pane.Title = _holderUserReport.myID.ToString() + " / " + _holderUserReport.myReport.DisplayType + " / " + _holderUserReport.myReport.DataName;

            List<int> myList = new List<int>();
            int intCount = e.Result.Count;
            myList.Add(intCount);

            if (_holderUserReport.myReport.GetType() == typeof(GridReport))
            {
                var grid = new Telerik.Windows.Controls.RadGridView();
                grid.AutoGenerateColumns = false;
                grid.IsReadOnly = true;

                grid.Columns.Add(new Telerik.Windows.Controls.GridViewDataColumn() { DataMemberBinding = new System.Windows.Data.Binding("ID"), Header = "ID" });
                grid.Columns.Add(new Telerik.Windows.Controls.GridViewDataColumn() { DataMemberBinding = new System.Windows.Data.Binding("Name"), Header = "Name" });
                grid.Columns.Add(new Telerik.Windows.Controls.GridViewDataColumn() { DataMemberBinding = new System.Windows.Data.Binding("Title"), Header = "Title" });
                grid.Columns.Add(new Telerik.Windows.Controls.GridViewDataColumn() { DataMemberBinding = new System.Windows.Data.Binding("Specialty"), Header = "Specialty" });

                grid.ItemsSource = e.Result;
                pane.Content = grid;
            }
            else if (_holderUserReport.myReport.GetType() == typeof(ChartReport))
            {
                Telerik.Windows.Controls.RadChart chart = new Telerik.Windows.Controls.RadChart();
                chart.DefaultView.ChartTitle.Content = _holderUserReport.myReport.DashboardTitle;
                chart.DefaultView.ChartArea.AxisY.IsZeroBased = true;
                chart.ItemsSource = myList;
                pane.Content = chart;
            }
            else
            {
                Telerik.Windows.Controls.RadGauge gauge = new Telerik.Windows.Controls.RadGauge();
                Telerik.Windows.Controls.Gauges.RadialGauge rGauge = new Telerik.Windows.Controls.Gauges.RadialGauge();

                RadialScale scale = new RadialScale()
                {
                    Min = 0,
                    Max = intCount * 2,
                };
                Needle needle = new Needle()
                {
                    Value = intCount,
                };
                scale.Indicators.Add(needle);
                rGauge.Items.Add(scale);
                gauge.Content = rGauge;
                pane.Content = gauge;
            }

            xMainPaneGroup.Items.Add(pane);
            // Clears the shared report after this pane is added. This matches the builders, so
            // only one pending build can use a given selection.
            _holderUserReport = null;
        }
        #endregion
        #endregion
    }
}
