using System;
using System.Collections;
using System.Linq;
using System.ServiceModel;
using System.Windows.Controls;
using BIDashboard.BIDataServiceReference;
using BIDashboard.CustomClasses;
using BIDashboard.Views;
using PluginHost;
using Telerik.Windows.Controls;
using Xunit;

namespace BIDashboard.Tests
{
    /// <summary>The dashboard's service client against BIDataService hosted over HTTP on a test database.</summary>
    [Collection("Database")]
    public class ServiceTests
    {
        static ServiceTests()
        {
            // Opened once, on a thread of its own, as in its web server: Mono's ServiceHost.Open leaves an
            // ambient transaction on its thread, and with a test's dispatcher there the service would run on it.
            var host = new ServiceHost(typeof(BIDashboard.Web.BIDataService), new Uri("http://127.0.0.1:8097/BIDataService.svc"));
            host.AddServiceEndpoint(typeof(BIDashboard.Web.BIDataService), new BasicHttpBinding(), "");
            var thread = new System.Threading.Thread(() => host.Open());
            thread.Start();
            thread.Join();
        }

        public ServiceTests()
        {
            TestDatabase.Create();
            TestDatabase.Insert("Customers", 1, "Ann", "Austin", "TX");
            TestDatabase.Insert("Customers", 2, "Bo", "Boise", "ID");
            TestDatabase.Insert("SalesPeople", 1, "Sam", "Rep", "Bikes");
            TestDatabase.Insert("SalesPeople", 2, "Pat", "Lead", "Cars");
            TestDatabase.Insert("Orders", 1, 2, 9.5, new DateTime(2024, 5, 1), 1);
            // Ann's order comes first, so Bo and order 2 first arrive nested, inside Sam's orders.
            TestDatabase.Insert("Orders", 2, 1, 4.25, new DateTime(2024, 6, 1), 1);
        }

        static void PumpUntil(Func<bool> done)
        {
            while (!done() && Plugin.Pump(TimeSpan.FromSeconds(20))) { }
        }

        [Fact]
        public void EveryOperationReturnsTheDatabaseRowsThroughWcf()
        {
            // Started in the test, not the constructor: the runner would wrap the dispatcher's context in its own,
            // count the proxy's calls, and wait for the last one on a dispatcher that nothing pumps any more.
            Plugin.Start(typeof(App).Assembly);
            var client = ((MainPage)Plugin.Root).context;
            ICollection customers = null, orders = null, salesPeople = null, withOrders = null;
            string text = null;
            client.GetCustomersCompleted += (s, e) => customers = e.Result;
            client.GetOrdersCompleted += (s, e) => orders = e.Result;
            client.GetSalesPeopleCompleted += (s, e) => salesPeople = e.Result;
            client.GetSalesPeopleWithOrdersCompleted += (s, e) => withOrders = e.Result;
            client.GetStringCompleted += (s, e) => text = e.Result;
            client.GetCustomersAsync();
            client.GetOrdersAsync();
            client.GetSalesPeopleAsync();
            client.GetSalesPeopleWithOrdersAsync();
            client.GetStringAsync();
            PumpUntil(() => customers != null && orders != null && salesPeople != null && withOrders != null && text != null);

            Assert.Equal(new[] { "Ann|Austin|TX", "Bo|Boise|ID" }, customers.Cast<Customer>().Select(c => c.Name + "|" + c.City + "|" + c.State).OrderBy(c => c));
            Assert.Equal(new[] { "1|2|9.5|2024-05-01|1", "2|1|4.25|2024-06-01|1" }, orders.Cast<Order>().Select(o => o.ID + "|" + o.CustomerID + "|" + o.Price.ToString(System.Globalization.CultureInfo.InvariantCulture) + "|" + o.ShipDate.ToString("yyyy-MM-dd") + "|" + o.SalesID).OrderBy(o => o));
            Assert.Equal(new[] { "Pat|Lead|Cars", "Sam|Rep|Bikes" }, salesPeople.Cast<SalesPeople>().Select(p => p.Name + "|" + p.Title + "|" + p.Specialty).OrderBy(p => p));
            Assert.Equal("Sam", withOrders.Cast<SalesPeople>().Single().Name);
            Assert.Equal("Bob", text);
        }

        [Theory]
        [InlineData("Customers", 2)]
        [InlineData("Orders", 2)]
        [InlineData("SalesPeople", 2)]
        public void AHeldReportAndAServiceCallBuildThePaneFromTheServiceRows(string dataName, int rows)
        {
            Plugin.Start(typeof(App).Assembly);
            Plugin.Click("xUserViewButton");
            var view = (UserViewControl)((ContentControl)Plugin.Find("xMainTransition")).Content;
            view._holderUserReport = new UserReports { myID = 7, myReport = new GridReport { DataName = dataName } };
            if (dataName == "Customers") view.context.GetCustomersAsync();
            if (dataName == "Orders") view.context.GetOrdersAsync();
            if (dataName == "SalesPeople") view.context.GetSalesPeopleAsync();
            var panes = ((RadPaneGroup)Plugin.Find("xMainPaneGroup")).Items;
            PumpUntil(() => panes.Count > 0);

            var pane = (RadPane)panes.Single();
            Assert.Equal("7 / Grid / " + dataName, pane.Title);
            Assert.Equal(rows, ((ICollection)((RadGridView)pane.Content).ItemsSource).Count);
            Assert.Null(view._holderUserReport);
        }
    }
}
