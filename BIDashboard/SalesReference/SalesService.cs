/*
 * Declares the asynchronous client contract for a sales service that returns customers, orders and
 * sales people, with each operation split into a Begin/End pair. A caller starts a request with
 * Begin, passing a callback and state, and calls the matching End with the returned IAsyncResult
 * to get an ObservableCollection. The result types at the end add no members to the
 * BIDataServiceReference classes they derive from.
 */
#pragma warning disable 1591

namespace BIDashboard.SalesReference {
    
    [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    [global::System.ServiceModel.ServiceContractAttribute(Namespace="", ConfigurationName="SalesReference.SalesService")]
    public interface SalesService {
        
        /// <summary>
        /// With AsyncPattern=true, each Begin/End pair counts as a single operation, and the Action
        /// and ReplyAction URNs are what request and reply messages are matched on.
        /// </summary>
        [global::System.ServiceModel.OperationContractAttribute(AsyncPattern=true, Action="urn:SalesService/GetCustomers", ReplyAction="urn:SalesService/GetCustomersResponse")]
        System.IAsyncResult BeginGetCustomers(System.AsyncCallback callback, object asyncState);
        
        /// <summary>
        /// Call this once per Begin result, typically inside the callback.
        /// </summary>
        global::System.Collections.ObjectModel.ObservableCollection<BIDashboard.SalesReference.Customer> EndGetCustomers(System.IAsyncResult result);
        
        [global::System.ServiceModel.OperationContractAttribute(AsyncPattern=true, Action="urn:SalesService/GetOrders", ReplyAction="urn:SalesService/GetOrdersResponse")]
        System.IAsyncResult BeginGetOrders(System.AsyncCallback callback, object asyncState);
        
        global::System.Collections.ObjectModel.ObservableCollection<BIDashboard.SalesReference.Order> EndGetOrders(System.IAsyncResult result);
        
        [global::System.ServiceModel.OperationContractAttribute(AsyncPattern=true, Action="urn:SalesService/GetSalesPeople", ReplyAction="urn:SalesService/GetSalesPeopleResponse")]
        System.IAsyncResult BeginGetSalesPeople(System.AsyncCallback callback, object asyncState);
        
        global::System.Collections.ObjectModel.ObservableCollection<BIDashboard.SalesReference.SalesPeople> EndGetSalesPeople(System.IAsyncResult result);
        
        /// <summary>
        /// Returns the same SalesPeople element type as GetSalesPeople; only the action URN tells
        /// the two calls apart.
        /// </summary>
        [global::System.ServiceModel.OperationContractAttribute(AsyncPattern=true, Action="urn:SalesService/GetSalesPeopleWithOrders", ReplyAction="urn:SalesService/GetSalesPeopleWithOrdersResponse")]
        System.IAsyncResult BeginGetSalesPeopleWithOrders(System.AsyncCallback callback, object asyncState);
        
        global::System.Collections.ObjectModel.ObservableCollection<BIDashboard.SalesReference.SalesPeople> EndGetSalesPeopleWithOrders(System.IAsyncResult result);
    }
}

#pragma warning restore 1591

namespace BIDashboard.SalesReference {
    // This older reference's data contracts are the BIDataServiceReference classes under its own names.
    public class Customer : BIDashboard.BIDataServiceReference.Customer { }
    /// <summary>
    /// Being subclasses, these can be passed wherever the base data-contract type is expected.
    /// </summary>
    public class Order : BIDashboard.BIDataServiceReference.Order { }
    public class SalesPeople : BIDashboard.BIDataServiceReference.SalesPeople { }
}
