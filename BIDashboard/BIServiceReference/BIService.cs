/*
 * Declares the client-side WCF contract for a BI service in the Begin/End asynchronous pattern,
 * with four operations returning customers, orders, salespeople and a string. Each call starts
 * with a Begin method that takes a callback and caller state and returns an IAsyncResult, which
 * must then be handed to the matching End method to obtain the reply.
 */
namespace BIDashboard.BIServiceReference {
    [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    [global::System.ServiceModel.ServiceContractAttribute(Namespace="", ConfigurationName="BIServiceReference.BIService")]
    public interface BIService {
        /// <summary>
        /// The Action and ReplyAction URNs label the request and reply messages, so they must match
        /// the service's operations for calls to be dispatched.
        /// </summary>
        [global::System.ServiceModel.OperationContractAttribute(AsyncPattern=true, Action="urn:BIService/GetCustomers", ReplyAction="urn:BIService/GetCustomersResponse")]
        global::System.IAsyncResult BeginGetCustomers(global::System.AsyncCallback callback, object asyncState);
        
        /// <summary>
        /// Accepts only the IAsyncResult returned by BeginGetCustomers; a failed call surfaces as
        /// an exception here rather than in Begin.
        /// </summary>
        System.Collections.ObjectModel.ObservableCollection<BIDashboard.BIServiceReference.Customer> EndGetCustomers(global::System.IAsyncResult result);
        
        [global::System.ServiceModel.OperationContractAttribute(AsyncPattern=true, Action="urn:BIService/GetOrders", ReplyAction="urn:BIService/GetOrdersResponse")]
        global::System.IAsyncResult BeginGetOrders(global::System.AsyncCallback callback, object asyncState);
        
        System.Collections.ObjectModel.ObservableCollection<BIDashboard.BIServiceReference.Order> EndGetOrders(global::System.IAsyncResult result);
        
        [global::System.ServiceModel.OperationContractAttribute(AsyncPattern=true, Action="urn:BIService/GetSalesPeople", ReplyAction="urn:BIService/GetSalesPeopleResponse")]
        global::System.IAsyncResult BeginGetSalesPeople(global::System.AsyncCallback callback, object asyncState);
        
        System.Collections.ObjectModel.ObservableCollection<BIDashboard.BIServiceReference.SalesPeople> EndGetSalesPeople(global::System.IAsyncResult result);
        
        [global::System.ServiceModel.OperationContractAttribute(AsyncPattern=true, Action="urn:BIService/GetString", ReplyAction="urn:BIService/GetStringResponse")]
        global::System.IAsyncResult BeginGetString(global::System.AsyncCallback callback, object asyncState);
        
        string EndGetString(global::System.IAsyncResult result);
    }
}

namespace BIDashboard.BIServiceReference {
    // This older reference's data contracts are the BIDataServiceReference classes under its own names.
    public class Customer : BIDashboard.BIDataServiceReference.Customer { }
    /// <summary>
    /// These subclasses add no members, so they behave exactly like their base types.
    /// </summary>
    public class Order : BIDashboard.BIDataServiceReference.Order { }
    public class SalesPeople : BIDashboard.BIDataServiceReference.SalesPeople { }
}
