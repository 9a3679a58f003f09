namespace BIDashboard.BIDataServiceReference {
    using System;
    using System.Windows;
    using System.ServiceModel;
    using System.Collections.ObjectModel;

    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    [System.ServiceModel.ServiceContractAttribute(Namespace="", ConfigurationName="BIDataServiceReference.BIDataService")]
    public interface BIDataService {
        
        [System.ServiceModel.OperationContractAttribute(AsyncPattern=true, Action="urn:BIDataService/GetCustomers", ReplyAction="urn:BIDataService/GetCustomersResponse")]
        System.IAsyncResult BeginGetCustomers(System.AsyncCallback callback, object asyncState);
        
        System.Collections.ObjectModel.ObservableCollection<Customer> EndGetCustomers(System.IAsyncResult result);
        
        [System.ServiceModel.OperationContractAttribute(AsyncPattern=true, Action="urn:BIDataService/GetOrders", ReplyAction="urn:BIDataService/GetOrdersResponse")]
        System.IAsyncResult BeginGetOrders(System.AsyncCallback callback, object asyncState);
        
        System.Collections.ObjectModel.ObservableCollection<Order> EndGetOrders(System.IAsyncResult result);
        
        [System.ServiceModel.OperationContractAttribute(AsyncPattern=true, Action="urn:BIDataService/GetSalesPeople", ReplyAction="urn:BIDataService/GetSalesPeopleResponse")]
        System.IAsyncResult BeginGetSalesPeople(System.AsyncCallback callback, object asyncState);
        
        System.Collections.ObjectModel.ObservableCollection<SalesPeople> EndGetSalesPeople(System.IAsyncResult result);
        
        [System.ServiceModel.OperationContractAttribute(AsyncPattern=true, Action="urn:BIDataService/GetSalesPeopleWithOrders", ReplyAction="urn:BIDataService/GetSalesPeopleWithOrdersResponse")]
        System.IAsyncResult BeginGetSalesPeopleWithOrders(System.AsyncCallback callback, object asyncState);
        
        System.Collections.ObjectModel.ObservableCollection<SalesPeople> EndGetSalesPeopleWithOrders(System.IAsyncResult result);
        
        [System.ServiceModel.OperationContractAttribute(AsyncPattern=true, Action="urn:BIDataService/GetString", ReplyAction="urn:BIDataService/GetStringResponse")]
        System.IAsyncResult BeginGetString(System.AsyncCallback callback, object asyncState);
        
        string EndGetString(System.IAsyncResult result);
    }
}
