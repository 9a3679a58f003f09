/*
 * Calls BIDataService and the entity context in-process, not over WCF, on a database rebuilt
 * before each test. The class shares the "Database" collection with ServiceTests, so the two never
 * rebuild the database at the same time.
 */
using System;
using System.Linq;
using BIDashboard.Web;
using Xunit;

namespace BIDashboard.Tests
{
    [Collection("Database")]
    public class WebServiceTests
    {
        public WebServiceTests()
        {
            // Seeds one customer, two sales people and one order. That order belongs to Sam
            // (SalesID 1), so Pat has none.
            TestDatabase.Create();
            TestDatabase.Insert("Customers", 1, "Ann", "Austin", "TX");
            TestDatabase.Insert("SalesPeople", 1, "Sam", "Rep", "Bikes");
            TestDatabase.Insert("SalesPeople", 2, "Pat", "Lead", "Cars");
            TestDatabase.Insert("Orders", 1, 1, 9.5, new DateTime(2024, 5, 1), 1);
        }

        [Fact]
        public void ListsReturnEveryRow()
        {
            var service = new BIDataService();
            Assert.Equal("Ann", service.GetCustomers().Single().Name);
            Assert.Equal(new[] { "Pat", "Sam" }, service.GetSalesPeople().Select(s => s.Name).OrderBy(n => n));
            var order = service.GetOrders().Single();
            // Columns are checked in schema order: CustomerID, Price, ShipDate, SalesID.
            Assert.Equal(new object[] { 1, 9.5, new DateTime(2024, 5, 1), 1 }, new object[] { order.CustomerID, order.Price, order.ShipDate, order.SalesID });
        }

        [Fact]
        public void SalesPeopleWithOrdersLeavesOutThoseWithout()
        {
            // Pat has no order, so only Sam is left.
            Assert.Equal("Sam", new BIDataService().GetSalesPeopleWithOrders().Single().Name);
        }

        [Fact]
        public void GetStringAnswersBob()
        {
            Assert.Equal("Bob", new BIDataService().GetString());
        }

        [Fact]
        public void AddToSetsAndSaveChangesStoreRows()
        {
            var ctx = new CompanyInfoEntities1();
            ctx.AddToCustomers(Customer.CreateCustomer(2, "Bo", "Boise", "ID"));
            ctx.AddToSalesPeoples(SalesPeople.CreateSalesPeople(3, "Lee", "Rep", "Vans"));
            ctx.AddToOrders(Order.CreateOrder(2, 2, 20, new DateTime(2024, 6, 1), 3));
            // SaveChanges writes the new rows, and a fresh service then reads them. Lee's order
            // makes IDs 1 and 3 the sales people with orders.
            ctx.SaveChanges();
            var service = new BIDataService();
            Assert.Equal(2, service.GetCustomers().Count);
            Assert.Equal(3, service.GetSalesPeople().Count);
            Assert.Equal(new DateTime(2024, 6, 1), service.GetOrders().Single(o => o.ID == 2).ShipDate);
            Assert.Equal(new[] { 1, 3 }, service.GetSalesPeopleWithOrders().Select(s => s.ID).OrderBy(i => i));
        }
    }
}
