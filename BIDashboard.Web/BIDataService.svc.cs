namespace BIDashboard.Web
{
    using System;
    using System.Collections.Generic;
    using System.ComponentModel;
    using System.Data.EntityClient;
    using System.Data.Objects;
    using System.Data.Objects.DataClasses;
    using System.Linq;
    using System.Runtime.Serialization;
    using System.ServiceModel;
    using System.ServiceModel.Activation;
    using System.Xml.Serialization;

    /// <summary>
    /// There are no comments for CompanyInfoEntities in the schema.
    /// </summary>
    public class CompanyInfoEntities1 : ObjectContext
    {
        /// <summary>
        /// Initializes a new CompanyInfoEntities object using the connection string found in the 'CompanyInfoEntities1' section of the application configuration file.
        /// </summary>
        public CompanyInfoEntities1() : 
                base("name=CompanyInfoEntities1", "CompanyInfoEntities1")
        {
            // Lazy loading makes navigation properties such as Customer.Orders query the database
            // the first time they are read. Queries therefore hit the database only while this
            // context is alive and its connection is usable.
            this.ContextOptions.LazyLoadingEnabled = true;
        }

        /// <summary>
        /// Initializes a new CompanyInfoEntities object using the connection string found in the 'CompanyInfoEntities1' section of the application configuration file.
        /// </summary>
        public CompanyInfoEntities1(string connectionString) : 
                base(connectionString, "CompanyInfoEntities1")
        {
            // Same lazy loading rule as the parameterless constructor; the string must be a full
            // entity connection string or a "name=" reference to a configuration entry.
            this.ContextOptions.LazyLoadingEnabled = true;
        }

        /// <summary>
        /// Initialize a new CompanyInfoEntities object.
        /// </summary>
        public CompanyInfoEntities1(EntityConnection connection) : 
                base(connection, "CompanyInfoEntities1")
        {
            // The caller owns the EntityConnection passed in; lazy loading is turned on here as it
            // is in the other constructors.
            this.ContextOptions.LazyLoadingEnabled = true;
        }

        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        public System.Data.Objects.ObjectSet<Customer> Customers
        {
            get
            {
                // Each ObjectSet is created once per context and reused, so repeated reads of this
                // property return the same instance. This check is not thread safe, but a context
                // is meant for one thread.
                if ((this._Customers == null))
                {
                    // The string must match the entity set name in the model; a mismatch throws
                    // when the set is created, not at compile time.
                    this._Customers = base.CreateObjectSet<Customer>("Customers");
                }
                return _Customers;
            }
        }
        private System.Data.Objects.ObjectSet<Customer> _Customers;

        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        public System.Data.Objects.ObjectSet<Order> Orders
        {
            get
            {
                if ((this._Orders == null))
                {
                    this._Orders = base.CreateObjectSet<Order>("Orders");
                }
                return _Orders;
            }
        }
        private System.Data.Objects.ObjectSet<Order> _Orders;

        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        public System.Data.Objects.ObjectSet<SalesPeople> SalesPeoples
        {
            get
            {
                if ((this._SalesPeoples == null))
                {
                    this._SalesPeoples = base.CreateObjectSet<SalesPeople>("SalesPeoples");
                }
                return _SalesPeoples;
            }
        }
        private System.Data.Objects.ObjectSet<SalesPeople> _SalesPeoples;

        /// <summary>
        /// Deprecated Method for adding a new object to the Customers EntitySet. Consider using the .Add method of the associated ObjectSet&lt;T&gt; property instead.
        /// </summary>
        public void AddToCustomers(Customer customer)
        {
            base.AddObject("Customers", customer);
        }

        /// <summary>
        /// Deprecated Method for adding a new object to the Orders EntitySet. Consider using the .Add method of the associated ObjectSet&lt;T&gt; property instead.
        /// </summary>
        public void AddToOrders(Order order)
        {
            base.AddObject("Orders", order);
        }

        /// <summary>
        /// Deprecated Method for adding a new object to the SalesPeoples EntitySet. Consider using the .Add method of the associated ObjectSet&lt;T&gt; property instead.
        /// </summary>
        public void AddToSalesPeoples(SalesPeople salesPeople)
        {
            base.AddObject("SalesPeoples", salesPeople);
        }
    }
    
    /// <summary>
    /// No Metadata Documentation available.
    /// </summary>
    [EdmEntityTypeAttribute(NamespaceName="CompanyInfoModel", Name="Customer")]
    [Serializable()]
    [DataContractAttribute(IsReference=true)]
    public class Customer : EntityObject
    {
        /// <summary>
        /// Create a new Customer object.
        /// </summary>
        /// <param name="id">Initial value of the ID property.</param>
        /// <param name="name">Initial value of the Name property.</param>
        /// <param name="city">Initial value of the City property.</param>
        /// <param name="state">Initial value of the State property.</param>
        public static Customer CreateCustomer(int id, string name, string city, string state)
        {
            Customer customer = new Customer();
            customer.ID = id;
            customer.Name = name;
            customer.City = city;
            customer.State = state;
            return customer;
        }
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [EdmScalarPropertyAttribute(EntityKeyProperty=true, IsNullable=false)]
        [DataMemberAttribute()]
        public int ID
        {
            get
            {
                return this._ID;
            }
            set
            {
                // The key is only reported as changing when the value really differs. Changing the
                // key of an entity that is already attached throws, so assigning the same value
                // again stays harmless.
                if ((this._ID != value))
                {
                    this.ReportPropertyChanging("ID");
                    this._ID = StructuralObject.SetValidValue(value);
                    this.ReportPropertyChanged("ID");
                }
            }
        }
        private int _ID;
    
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=false)]
        [DataMemberAttribute()]
        public string Name
        {
            get
            {
                return this._Name;
            }
            set
            {
                this.ReportPropertyChanging("Name");
                // The false argument marks the column as not nullable, so assigning null throws
                // instead of being saved as NULL.
                this._Name = StructuralObject.SetValidValue(value, false);
                this.ReportPropertyChanged("Name");
            }
        }
        private string _Name;
    
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=false)]
        [DataMemberAttribute()]
        public string City
        {
            get
            {
                return this._City;
            }
            set
            {
                this.ReportPropertyChanging("City");
                this._City = StructuralObject.SetValidValue(value, false);
                this.ReportPropertyChanged("City");
            }
        }
        private string _City;
    
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=false)]
        [DataMemberAttribute()]
        public string State
        {
            get
            {
                return this._State;
            }
            set
            {
                this.ReportPropertyChanging("State");
                this._State = StructuralObject.SetValidValue(value, false);
                this.ReportPropertyChanged("State");
            }
        }
        private string _State;
    
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [XmlIgnoreAttribute()]
        [SoapIgnoreAttribute()]
        [DataMemberAttribute()]
        [EdmRelationshipNavigationPropertyAttribute("CompanyInfoModel", "FK_Orders_Customers", "Orders")]
        public EntityCollection<Order> Orders
        {
            get
            {
                // Returns the related orders through the FK_Orders_Customers association. With
                // lazy loading on, the first read loads them; on a detached entity the collection
                // can be empty even when orders exist.
                return ((IEntityWithRelationships)(this)).RelationshipManager.GetRelatedCollection<Order>("CompanyInfoModel.FK_Orders_Customers", "Orders");
            }
            set
            {
                // Null is ignored, so the setter can never clear the collection. A non-null value
                // is only accepted by Entity Framework while the collection is not yet tied to a
                // context, for example during deserialization.
                if ((value != null))
                {
                    ((IEntityWithRelationships)(this)).RelationshipManager.InitializeRelatedCollection<Order>("CompanyInfoModel.FK_Orders_Customers", "Orders", value);
                }
            }
        }
    }
    
    /// <summary>
    /// No Metadata Documentation available.
    /// </summary>
    [EdmEntityTypeAttribute(NamespaceName="CompanyInfoModel", Name="Order")]
    [Serializable()]
    [DataContractAttribute(IsReference=true)]
    public class Order : EntityObject
    {
        /// <summary>
        /// Create a new Order object.
        /// </summary>
        /// <param name="id">Initial value of the ID property.</param>
        /// <param name="customerID">Initial value of the CustomerID property.</param>
        /// <param name="price">Initial value of the Price property.</param>
        /// <param name="shipDate">Initial value of the ShipDate property.</param>
        /// <param name="salesID">Initial value of the SalesID property.</param>
        public static Order CreateOrder(int id, int customerID, double price, global::System.DateTime shipDate, int salesID)
        {
            Order order = new Order();
            order.ID = id;
            order.CustomerID = customerID;
            order.Price = price;
            order.ShipDate = shipDate;
            order.SalesID = salesID;
            return order;
        }
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [EdmScalarPropertyAttribute(EntityKeyProperty=true, IsNullable=false)]
        [DataMemberAttribute()]
        public int ID
        {
            get
            {
                return this._ID;
            }
            set
            {
                if ((this._ID != value))
                {
                    this.ReportPropertyChanging("ID");
                    this._ID = StructuralObject.SetValidValue(value);
                    this.ReportPropertyChanged("ID");
                }
            }
        }
        private int _ID;
    
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=false)]
        [DataMemberAttribute()]
        public int CustomerID
        {
            get
            {
                return this._CustomerID;
            }
            set
            {
                // Unlike ID, CustomerID has no equality check, so setting the same value still
                // raises change events and can mark the entity as modified.
                this.ReportPropertyChanging("CustomerID");
                this._CustomerID = StructuralObject.SetValidValue(value);
                this.ReportPropertyChanged("CustomerID");
            }
        }
        private int _CustomerID;
    
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=false)]
        [DataMemberAttribute()]
        public double Price
        {
            get
            {
                return this._Price;
            }
            set
            {
                this.ReportPropertyChanging("Price");
                // Price is a double, so amounts are stored in binary floating point; sums across
                // many orders can show small rounding differences.
                this._Price = StructuralObject.SetValidValue(value);
                this.ReportPropertyChanged("Price");
            }
        }
        private double _Price;
    
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=false)]
        [DataMemberAttribute()]
        public global::System.DateTime ShipDate
        {
            get
            {
                return this._ShipDate;
            }
            set
            {
                this.ReportPropertyChanging("ShipDate");
                this._ShipDate = StructuralObject.SetValidValue(value);
                this.ReportPropertyChanged("ShipDate");
            }
        }
        private global::System.DateTime _ShipDate;
    
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=false)]
        [DataMemberAttribute()]
        public int SalesID
        {
            get
            {
                return this._SalesID;
            }
            set
            {
                this.ReportPropertyChanging("SalesID");
                this._SalesID = StructuralObject.SetValidValue(value);
                this.ReportPropertyChanged("SalesID");
            }
        }
        private int _SalesID;
    
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [XmlIgnoreAttribute()]
        [SoapIgnoreAttribute()]
        [DataMemberAttribute()]
        [EdmRelationshipNavigationPropertyAttribute("CompanyInfoModel", "FK_Orders_Customers", "Customers")]
        public Customer Customer
        {
            get
            {
                // Reading Value returns null when no customer is loaded and lazy loading is not
                // possible, for example after the context is gone.
                return ((IEntityWithRelationships)(this)).RelationshipManager.GetRelatedReference<Customer>("CompanyInfoModel.FK_Orders_Customers", "Customers").Value;
            }
            set
            {
                ((IEntityWithRelationships)(this)).RelationshipManager.GetRelatedReference<Customer>("CompanyInfoModel.FK_Orders_Customers", "Customers").Value = value;
            }
        }
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [BrowsableAttribute(false)]
        [DataMemberAttribute()]
        public EntityReference<Customer> CustomerReference
        {
            get
            {
                return ((IEntityWithRelationships)(this)).RelationshipManager.GetRelatedReference<Customer>("CompanyInfoModel.FK_Orders_Customers", "Customers");
            }
            set
            {
                // Null is ignored, as with the Orders collection; this setter exists so a
                // deserialized reference can be attached to a new entity.
                if ((value != null))
                {
                    ((IEntityWithRelationships)(this)).RelationshipManager.InitializeRelatedReference<Customer>("CompanyInfoModel.FK_Orders_Customers", "Customers", value);
                }
            }
        }
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [SoapIgnoreAttribute()]
        [XmlIgnoreAttribute()]
        [DataMemberAttribute()]
        [EdmRelationshipNavigationPropertyAttribute("CompanyInfoModel", "FK_Orders_SalesPeople", "SalesPeople")]
        public SalesPeople SalesPeople
        {
            get
            {
                return ((IEntityWithRelationships)(this)).RelationshipManager.GetRelatedReference<SalesPeople>("CompanyInfoModel.FK_Orders_SalesPeople", "SalesPeople").Value;
            }
            set
            {
                ((IEntityWithRelationships)(this)).RelationshipManager.GetRelatedReference<SalesPeople>("CompanyInfoModel.FK_Orders_SalesPeople", "SalesPeople").Value = value;
            }
        }
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [BrowsableAttribute(false)]
        [DataMemberAttribute()]
        public EntityReference<SalesPeople> SalesPeopleReference
        {
            get
            {
                return ((IEntityWithRelationships)(this)).RelationshipManager.GetRelatedReference<SalesPeople>("CompanyInfoModel.FK_Orders_SalesPeople", "SalesPeople");
            }
            set
            {
                if ((value != null))
                {
                    ((IEntityWithRelationships)(this)).RelationshipManager.InitializeRelatedReference<SalesPeople>("CompanyInfoModel.FK_Orders_SalesPeople", "SalesPeople", value);
                }
            }
        }
    }
    
    /// <summary>
    /// No Metadata Documentation available.
    /// </summary>
    [EdmEntityTypeAttribute(NamespaceName="CompanyInfoModel", Name="SalesPeople")]
    [Serializable()]
    [DataContractAttribute(IsReference=true)]
    public class SalesPeople : EntityObject
    {
        /// <summary>
        /// Create a new SalesPeople object.
        /// </summary>
        /// <param name="id">Initial value of the ID property.</param>
        /// <param name="name">Initial value of the Name property.</param>
        /// <param name="title">Initial value of the Title property.</param>
        /// <param name="specialty">Initial value of the Specialty property.</param>
        public static SalesPeople CreateSalesPeople(int id, string name, string title, string specialty)
        {
            SalesPeople salesPeople = new SalesPeople();
            salesPeople.ID = id;
            salesPeople.Name = name;
            salesPeople.Title = title;
            salesPeople.Specialty = specialty;
            return salesPeople;
        }
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [EdmScalarPropertyAttribute(EntityKeyProperty=true, IsNullable=false)]
        [DataMemberAttribute()]
        public int ID
        {
            get
            {
                return this._ID;
            }
            set
            {
                if ((this._ID != value))
                {
                    this.ReportPropertyChanging("ID");
                    this._ID = StructuralObject.SetValidValue(value);
                    this.ReportPropertyChanged("ID");
                }
            }
        }
        private int _ID;
    
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=false)]
        [DataMemberAttribute()]
        public string Name
        {
            get
            {
                return this._Name;
            }
            set
            {
                this.ReportPropertyChanging("Name");
                this._Name = StructuralObject.SetValidValue(value, false);
                this.ReportPropertyChanged("Name");
            }
        }
        private string _Name;
    
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=false)]
        [DataMemberAttribute()]
        public string Title
        {
            get
            {
                return this._Title;
            }
            set
            {
                this.ReportPropertyChanging("Title");
                this._Title = StructuralObject.SetValidValue(value, false);
                this.ReportPropertyChanged("Title");
            }
        }
        private string _Title;
    
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=false)]
        [DataMemberAttribute()]
        public string Specialty
        {
            get
            {
                return this._Specialty;
            }
            set
            {
                this.ReportPropertyChanging("Specialty");
                this._Specialty = StructuralObject.SetValidValue(value, false);
                this.ReportPropertyChanged("Specialty");
            }
        }
        private string _Specialty;
    
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [XmlIgnoreAttribute()]
        [SoapIgnoreAttribute()]
        [DataMemberAttribute()]
        [EdmRelationshipNavigationPropertyAttribute("CompanyInfoModel", "FK_Orders_SalesPeople", "Orders")]
        public EntityCollection<Order> Orders
        {
            get
            {
                // Follows the FK_Orders_SalesPeople association from the salesperson side; the
                // same association is reached from Order.SalesPeople.
                return ((IEntityWithRelationships)(this)).RelationshipManager.GetRelatedCollection<Order>("CompanyInfoModel.FK_Orders_SalesPeople", "Orders");
            }
            set
            {
                if ((value != null))
                {
                    ((IEntityWithRelationships)(this)).RelationshipManager.InitializeRelatedCollection<Order>("CompanyInfoModel.FK_Orders_SalesPeople", "Orders", value);
                }
            }
        }
    }

    /// <summary>
    /// Allowed lets the service run with or without ASP.NET compatibility mode; changing it to
    /// Required makes hosting fail unless the configuration turns that mode on.
    /// </summary>
    [AspNetCompatibilityRequirements(RequirementsMode=AspNetCompatibilityRequirementsMode.Allowed)]
    [ServiceContract(Namespace="")]  // no namespace, see http://msdn.microsoft.com/en-us/library/ms731573.aspx
    public class BIDataService
    {
        [OperationContract]
        public List<Customer> GetCustomers()
        {
            // Each call builds its own context and does not dispose it. With lazy loading on,
            // touching Customer.Orders during serialization may try to load related rows through
            // this context after the query has finished.
            CompanyInfoEntities1 ctx = new CompanyInfoEntities1();
            // ToList runs the query before the method returns, so the list is filled while the
            // context is still usable. Returning the ObjectSet itself would defer the query until
            // WCF serializes the result.
            return ctx.Customers.ToList();
        }

        [OperationContract]
        public List<Order> GetOrders()
        {
            CompanyInfoEntities1 ctx = new CompanyInfoEntities1();
            // Each Order carries navigation properties marked DataMember. With lazy loading on,
            // serializing them can pull in the related Customer and SalesPeople, and through them
            // their Orders; IsReference on the data contracts keeps such cycles from recursing
            // forever.
            return ctx.Orders.ToList();                       
        }

        [OperationContract]
        public List<SalesPeople> GetSalesPeople()
        {
            CompanyInfoEntities1 ctx = new CompanyInfoEntities1();
            // Returns every salesperson, including those with no orders; use
            // GetSalesPeopleWithOrders for the filtered set.
            return ctx.SalesPeoples.ToList();
        }

        [OperationContract]
        public List<SalesPeople> GetSalesPeopleWithOrders()
        {
            CompanyInfoEntities1 ctx = new CompanyInfoEntities1();
            // The lambda is translated by Entity Framework into SQL, so Orders.Count becomes a
            // count of Order rows per salesperson run in the database; no Order objects are loaded
            // to test it. A salesperson with zero orders is left out, and an empty Orders table
            // gives an empty list, not null.
            return ctx.SalesPeoples.Where(x => x.Orders.Count > 0).ToList();
        }

        [OperationContract]
        public String GetString()
        {
            // Returns the same fixed value on every call and never touches the database, so it can
            // check that the service answers without needing a working connection string.
            return "Bob";
        }
    }
}
