/*
 * Defines the client-side data types and an asynchronous proxy for a WCF service with five
 * parameterless operations: customers, orders, salespeople (alone or with their orders) and a
 * string. Each XxxAsync method hands three delegates to the private InvokeAsync. The first starts
 * the call on BIDataServiceClientChannel, the second wraps the reply in a one-element object
 * array, and the third raises the matching XxxCompleted event with an args object built from that
 * array. InvokeAsync opens the client on first use and routes each completion through its own
 * AsyncOperation, so handlers run on the context that was current when XxxAsync was called. Each
 * event-args class checks for an error or cancellation before it casts the stored reply.
 */
namespace BIDashboard.BIDataServiceReference {
    using System;
    using System.Collections.ObjectModel;
    using System.ComponentModel;
    using System.Runtime.Serialization;
    using System.ServiceModel;
    
    
    [DataContract(Name="Customer", Namespace="http://schemas.datacontract.org/2004/07/BIDashboard.Web", IsReference=true)]
    public partial class Customer {
        /// <summary>
        /// IsReference on these contracts makes the serializer write a shared object once and refer
        /// back to it. That lets the cycles Customer→Orders→Customer and
        /// SalesPeople→Orders→SalesPeople be sent, and the client gets one instance per object
        /// rather than copies.
        /// </summary>
        [DataMember] public int ID { get; set; }
        [DataMember] public string Name { get; set; }
        [DataMember] public string City { get; set; }
        [DataMember] public string State { get; set; }
        [DataMember] public ObservableCollection<Order> Orders { get; set; }
    }
    
    [DataContract(Name="Order", Namespace="http://schemas.datacontract.org/2004/07/BIDashboard.Web", IsReference=true)]
    public partial class Order {
        [DataMember] public int ID { get; set; }
        /// <summary>
        /// CustomerID and the Customer reference below are separate members, and nothing here keeps
        /// CustomerID equal to Customer.ID; each is deserialized as sent.
        /// </summary>
        [DataMember] public int CustomerID { get; set; }
        [DataMember] public double Price { get; set; }
        /// <summary>
        /// ShipDate is not nullable, so if the member is absent from the reply it keeps
        /// default(DateTime), DateTime.MinValue.
        /// </summary>
        [DataMember] public DateTime ShipDate { get; set; }
        /// <summary>
        /// SalesID pairs with the SalesPeople reference below in the same way as CustomerID pairs
        /// with Customer, with no check that they agree.
        /// </summary>
        [DataMember] public int SalesID { get; set; }
        [DataMember] public Customer Customer { get; set; }
        [DataMember] public SalesPeople SalesPeople { get; set; }
    }
    
    [DataContract(Name="SalesPeople", Namespace="http://schemas.datacontract.org/2004/07/BIDashboard.Web", IsReference=true)]
    public partial class SalesPeople {
        [DataMember] public int ID { get; set; }
        [DataMember] public string Name { get; set; }
        [DataMember] public string Title { get; set; }
        [DataMember] public string Specialty { get; set; }
        [DataMember] public ObservableCollection<Order> Orders { get; set; }
    }
    
    public partial class GetCustomersCompletedEventArgs : AsyncCompletedEventArgs {
        /// <summary>
        /// Holds the reply as its only element, index 0, put there by the onEnd delegate in
        /// GetCustomersAsync.
        /// </summary>
        private object[] results;
        
        public GetCustomersCompletedEventArgs(object[] results, Exception exception, bool cancelled, object userState) : 
                base(exception, cancelled, userState) {
            this.results = results;
        }
        
        public ObservableCollection<Customer> Result {
            get {
                // Throws before the cast if the call failed (a TargetInvocationException wrapping
                // Error) or was cancelled (InvalidOperationException), so the cast runs only for a
                // successful call.
                base.RaiseExceptionIfNecessary();
                return ((ObservableCollection<Customer>)(this.results[0]));
            }
        }
    }
    
    public partial class GetOrdersCompletedEventArgs : AsyncCompletedEventArgs {
        /// <summary>
        /// Same layout as GetCustomersCompletedEventArgs: slot 0 holds the EndGetOrders reply.
        /// </summary>
        private object[] results;
        
        public GetOrdersCompletedEventArgs(object[] results, Exception exception, bool cancelled, object userState) : 
                base(exception, cancelled, userState) {
            this.results = results;
        }
        
        public ObservableCollection<Order> Result {
            get {
                // Checks for an error or cancellation first, as in
                // GetCustomersCompletedEventArgs.Result.
                base.RaiseExceptionIfNecessary();
                return ((ObservableCollection<Order>)(this.results[0]));
            }
        }
    }
    
    public partial class GetSalesPeopleCompletedEventArgs : AsyncCompletedEventArgs {
        private object[] results;
        
        public GetSalesPeopleCompletedEventArgs(object[] results, Exception exception, bool cancelled, object userState) : 
                base(exception, cancelled, userState) {
            this.results = results;
        }
        
        /// <summary>
        /// Same element type as GetSalesPeopleWithOrdersCompletedEventArgs.Result; the two classes
        /// differ only in which operation fills them.
        /// </summary>
        public ObservableCollection<SalesPeople> Result {
            get {
                base.RaiseExceptionIfNecessary();
                return ((ObservableCollection<SalesPeople>)(this.results[0]));
            }
        }
    }
    
    public partial class GetSalesPeopleWithOrdersCompletedEventArgs : AsyncCompletedEventArgs {
        private object[] results;
        
        public GetSalesPeopleWithOrdersCompletedEventArgs(object[] results, Exception exception, bool cancelled, object userState) : 
                base(exception, cancelled, userState) {
            this.results = results;
        }
        
        public ObservableCollection<SalesPeople> Result {
            get {
                base.RaiseExceptionIfNecessary();
                return ((ObservableCollection<SalesPeople>)(this.results[0]));
            }
        }
    }
    
    public partial class GetStringCompletedEventArgs : AsyncCompletedEventArgs {
        private object[] results;
        
        public GetStringCompletedEventArgs(object[] results, Exception exception, bool cancelled, object userState) : 
                base(exception, cancelled, userState) {
            this.results = results;
        }
        
        /// <summary>
        /// Null if the service replied with a null string, since the cast passes null through.
        /// </summary>
        public string Result {
            get {
                base.RaiseExceptionIfNecessary();
                return ((string)(this.results[0]));
            }
        }
    }
    
    /// <summary>
    /// The service proxy: each XxxAsync call raises XxxCompleted through the synchronization
    /// context of the caller. The default constructor reads the endpoint
    /// "BIDataServiceReference.BIDataService" from configuration.
    /// </summary>
    public partial class BIDataServiceClient : ClientBase<BIDataService> {
        
        /// <summary>
        /// Nothing is opened here; the first XxxAsync call opens the client inside InvokeAsync.
        /// </summary>
        public BIDataServiceClient() {
        }
        
        public event EventHandler<GetCustomersCompletedEventArgs> GetCustomersCompleted;
        
        /// <summary>
        /// Traces as follows. onBegin starts GetCustomers on the channel and ignores inValues.
        /// onEnd wraps EndGetCustomers' result as results[0]. The completion casts its state back
        /// to InvokeAsyncCompletedEventArgs and raises the event. userState is null, so e.UserState
        /// is null in every handler and overlapping calls can't be told apart.
        /// </summary>
        public void GetCustomersAsync() {
            this.InvokeAsync(
                (inValues, callback, asyncState) => base.Channel.BeginGetCustomers(callback, asyncState),
                result => new object[] { base.Channel.EndGetCustomers(result) },
                state => {
                    InvokeAsyncCompletedEventArgs e = ((InvokeAsyncCompletedEventArgs)(state));
                    // A reply that arrives while no handler is attached is dropped, its error
                    // included.
                    if ((this.GetCustomersCompleted != null)) {
                        this.GetCustomersCompleted(this, new GetCustomersCompletedEventArgs(e.Results, e.Error, e.Cancelled, e.UserState));
                    }
                }, null);
        }
        
        public event EventHandler<GetOrdersCompletedEventArgs> GetOrdersCompleted;
        
        /// <summary>
        /// Same three steps as GetCustomersAsync, for the GetOrders operation.
        /// </summary>
        public void GetOrdersAsync() {
            this.InvokeAsync(
                (inValues, callback, asyncState) => base.Channel.BeginGetOrders(callback, asyncState),
                result => new object[] { base.Channel.EndGetOrders(result) },
                state => {
                    InvokeAsyncCompletedEventArgs e = ((InvokeAsyncCompletedEventArgs)(state));
                    if ((this.GetOrdersCompleted != null)) {
                        this.GetOrdersCompleted(this, new GetOrdersCompletedEventArgs(e.Results, e.Error, e.Cancelled, e.UserState));
                    }
                }, null);
        }
        
        public event EventHandler<GetSalesPeopleCompletedEventArgs> GetSalesPeopleCompleted;
        
        /// <summary>
        /// Same three steps as GetCustomersAsync, for GetSalesPeople.
        /// </summary>
        public void GetSalesPeopleAsync() {
            this.InvokeAsync(
                (inValues, callback, asyncState) => base.Channel.BeginGetSalesPeople(callback, asyncState),
                result => new object[] { base.Channel.EndGetSalesPeople(result) },
                state => {
                    InvokeAsyncCompletedEventArgs e = ((InvokeAsyncCompletedEventArgs)(state));
                    if ((this.GetSalesPeopleCompleted != null)) {
                        this.GetSalesPeopleCompleted(this, new GetSalesPeopleCompletedEventArgs(e.Results, e.Error, e.Cancelled, e.UserState));
                    }
                }, null);
        }
        
        public event EventHandler<GetSalesPeopleWithOrdersCompletedEventArgs> GetSalesPeopleWithOrdersCompleted;
        
        /// <summary>
        /// Same steps as GetCustomersAsync. The reply has the same type as GetSalesPeople's but
        /// raises its own event, so handlers of one never see the other's results.
        /// </summary>
        public void GetSalesPeopleWithOrdersAsync() {
            this.InvokeAsync(
                (inValues, callback, asyncState) => base.Channel.BeginGetSalesPeopleWithOrders(callback, asyncState),
                result => new object[] { base.Channel.EndGetSalesPeopleWithOrders(result) },
                state => {
                    InvokeAsyncCompletedEventArgs e = ((InvokeAsyncCompletedEventArgs)(state));
                    if ((this.GetSalesPeopleWithOrdersCompleted != null)) {
                        this.GetSalesPeopleWithOrdersCompleted(this, new GetSalesPeopleWithOrdersCompletedEventArgs(e.Results, e.Error, e.Cancelled, e.UserState));
                    }
                }, null);
        }
        
        public event EventHandler<GetStringCompletedEventArgs> GetStringCompleted;
        
        /// <summary>
        /// Same steps as GetCustomersAsync; the reply is a single string.
        /// </summary>
        public void GetStringAsync() {
            this.InvokeAsync(
                (inValues, callback, asyncState) => base.Channel.BeginGetString(callback, asyncState),
                result => new object[] { base.Channel.EndGetString(result) },
                state => {
                    InvokeAsyncCompletedEventArgs e = ((InvokeAsyncCompletedEventArgs)(state));
                    if ((this.GetStringCompleted != null)) {
                        this.GetStringCompleted(this, new GetStringCompletedEventArgs(e.Results, e.Error, e.Cancelled, e.UserState));
                    }
                }, null);
        }
        
        /// <summary>
        /// Wraps ClientBase.InvokeAsync so that the completion goes through an AsyncOperation. That
        /// operation captures SynchronizationContext.Current when it is created, so XxxAsync must
        /// run on the thread whose context should receive the event. With no context set, the
        /// default one posts completions to the thread pool.
        /// </summary>
        private void InvokeAsync(BeginOperationDelegate onBegin, EndOperationDelegate onEnd, System.Threading.SendOrPostCallback onCompleted, object userState) {
            // Mono opens the channel on each call's own thread, so calls started together race to open it:
            // the first call opens it here, on the caller's thread.
            if (base.State == CommunicationState.Created) base.Open();
            // Mono's ClientBase calls back on the I/O thread: the completion is posted to the
            // caller's synchronization context, as Silverlight's does.
            AsyncOperation operation = AsyncOperationManager.CreateOperation(userState);
            // ClientBase passes its InvokeAsyncCompletedEventArgs as state, and
            // PostOperationCompleted hands it on to onCompleted. PostOperationCompleted also ends
            // the operation and may be called once per operation, which is why each call creates a
            // new one.
            base.InvokeAsync(onBegin, null, onEnd, state => operation.PostOperationCompleted(onCompleted, state), userState);
        }
        
        // A channel of its own, as Silverlight's proxies have: Mono's default channel fails when several calls are in flight at once.
        protected override BIDataService CreateChannel() {
            // ChannelBase takes the client, so this channel's BeginInvoke and EndInvoke run over
            // the client's own endpoint and binding.
            return new BIDataServiceClientChannel(this);
        }
        
        /// <summary>
        /// Maps each contract method to BeginInvoke/EndInvoke by operation name. Those strings must
        /// match the contract's operation names, and each End must pass the same name as its Begin,
        /// or the call fails at run time. The empty arrays reflect that no operation takes
        /// arguments.
        /// </summary>
        private class BIDataServiceClientChannel : ChannelBase<BIDataService>, BIDataService {
            
            public BIDataServiceClientChannel(ClientBase<BIDataService> client) : 
                    base(client) {
            }
            
            public IAsyncResult BeginGetCustomers(AsyncCallback callback, object asyncState) {
                return base.BeginInvoke("GetCustomers", new object[0], callback, asyncState);
            }
            
            public ObservableCollection<Customer> EndGetCustomers(IAsyncResult result) {
                // EndInvoke returns object; the cast assumes the reply was deserialized as the
                // contract's return type and throws InvalidCastException otherwise.
                return ((ObservableCollection<Customer>)(base.EndInvoke("GetCustomers", new object[0], result)));
            }
            
            public IAsyncResult BeginGetOrders(AsyncCallback callback, object asyncState) {
                return base.BeginInvoke("GetOrders", new object[0], callback, asyncState);
            }
            
            public ObservableCollection<Order> EndGetOrders(IAsyncResult result) {
                return ((ObservableCollection<Order>)(base.EndInvoke("GetOrders", new object[0], result)));
            }
            
            public IAsyncResult BeginGetSalesPeople(AsyncCallback callback, object asyncState) {
                return base.BeginInvoke("GetSalesPeople", new object[0], callback, asyncState);
            }
            
            public ObservableCollection<SalesPeople> EndGetSalesPeople(IAsyncResult result) {
                return ((ObservableCollection<SalesPeople>)(base.EndInvoke("GetSalesPeople", new object[0], result)));
            }
            
            public IAsyncResult BeginGetSalesPeopleWithOrders(AsyncCallback callback, object asyncState) {
                return base.BeginInvoke("GetSalesPeopleWithOrders", new object[0], callback, asyncState);
            }
            
            public ObservableCollection<SalesPeople> EndGetSalesPeopleWithOrders(IAsyncResult result) {
                return ((ObservableCollection<SalesPeople>)(base.EndInvoke("GetSalesPeopleWithOrders", new object[0], result)));
            }
            
            public IAsyncResult BeginGetString(AsyncCallback callback, object asyncState) {
                return base.BeginInvoke("GetString", new object[0], callback, asyncState);
            }
            
            public string EndGetString(IAsyncResult result) {
                return ((string)(base.EndInvoke("GetString", new object[0], result)));
            }
        }
    }
}
