namespace BIDashboard.Web {

    public class CompanyInfoEntities1 : global::System.Data.Objects.ObjectContext {
        private global::System.Data.Objects.ObjectSet<Customer> _Customers;
        private global::System.Data.Objects.ObjectSet<Order> _Orders;
        private global::System.Data.Objects.ObjectSet<SalesPeople> _SalesPeoples;

        /// <summary>
        /// Initializes a new CompanyInfoEntities instance using the connection string found in the 'CompanyInfoEntities1' section of the application configuration file.
        /// </summary>
        public CompanyInfoEntities1() : 
                base("name=CompanyInfoEntities1", "CompanyInfoEntities1") {
            this.ContextOptions.LazyLoadingEnabled = true;
        }

        /// <summary>
        /// Initialize a new CompanyInfoEntities object.
        /// </summary>
        public CompanyInfoEntities1(string connectionString) : 
                base(connectionString, "CompanyInfoEntities1") {
            this.ContextOptions.LazyLoadingEnabled = true;
        }

        /// <summary>
        /// Initialize a new CompanyInfoEntities object.
        /// </summary>
        public CompanyInfoEntities1(global::System.Data.EntityClient.EntityConnection connection) : 
                base(connection, "CompanyInfoEntities1") {
            this.ContextOptions.LazyLoadingEnabled = true;
        }

        public global::System.Data.Objects.ObjectSet<Customer> Customers {
            get {
                if ((_Customers == null)) {
                    _Customers = base.CreateObjectSet<Customer>("Customers");
                }
                return _Customers;
            }
        }

        public global::System.Data.Objects.ObjectSet<Order> Orders {
            get {
                if ((_Orders == null)) {
                    _Orders = base.CreateObjectSet<Order>("Orders");
                }
                return _Orders;
            }
        }

        public global::System.Data.Objects.ObjectSet<SalesPeople> SalesPeoples {
            get {
                if ((_SalesPeoples == null)) {
                    _SalesPeoples = base.CreateObjectSet<SalesPeople>("SalesPeoples");
                }
                return _SalesPeoples;
            }
        }

        /// <summary>
        /// Method for adding a new object to the Customers EntitySet.
        /// </summary>
        public void AddToCustomers(Customer customer) {
            base.AddObject("Customers", customer);
        }

        /// <summary>
        /// Method for adding a new object to the Orders EntitySet.
        /// </summary>
        public void AddToOrders(Order order) {
            base.AddObject("Orders", order);
        }

        /// <summary>
        /// Method for adding a new object to the SalesPeoples EntitySet.
        /// </summary>
        public void AddToSalesPeoples(SalesPeople salesPeople) {
            base.AddObject("SalesPeoples", salesPeople);
        }
    }

    /// <KeyProperties>
    /// ID
    /// </KeyProperties>

    [global::System.Data.Objects.DataClasses.EdmEntityTypeAttribute(NamespaceName="CompanyInfoModel", Name="Customer")]
    [global::System.Runtime.Serialization.DataContractAttribute(IsReference=true)]
    [global::System.Serializable()]
    public class Customer : global::System.Data.Objects.DataClasses.EntityObject 
    {
        #region Factory Method

        /// <summary>
        /// Create a new Customer object.
        /// </summary>
        /// <param name="id">Initial value of the ID property.</param>
        /// <param name="name">Initial value of the Name property.</param>
        /// <param name="city">Initial value of the City property.</param>
        /// <param name="state">Initial value of the State property.</param>
        public static Customer CreateCustomer(int id, global::System.String name, global::System.String city, global::System.String state)
        {
            Customer customer = new Customer();
            customer.ID = id;
            customer.Name = name;
            customer.City = city;
            customer.State = state;
            return customer;
        }

        #endregion

        #region Primitive Properties

        [global::System.Runtime.Serialization.DataMemberAttribute()]
        [global::System.Data.Objects.DataClasses.EdmScalarPropertyAttribute(EntityKeyProperty=true, IsNullable=false)]
        public int ID
        {
            get
            {
                return _ID;
            }
            set
            {
                if (_ID != value)
                {
                    ReportPropertyChanging("ID");
                    _ID = global::System.Data.Objects.DataClasses.StructuralObject.SetValidValue(value);
                    ReportPropertyChanged("ID");
                }
            }
        }
        private int _ID;

        [global::System.Runtime.Serialization.DataMemberAttribute()]
        [global::System.Data.Objects.DataClasses.EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=false)]
        public global::System.String Name
        {
            get
            {
                return _Name;
            }
            set
            {
                ReportPropertyChanging("Name");
                _Name = global::System.Data.Objects.DataClasses.StructuralObject.SetValidValue(value, false);
                ReportPropertyChanged("Name");
            }
        }
        private global::System.String _Name;

        [global::System.Runtime.Serialization.DataMemberAttribute()]
        [global::System.Data.Objects.DataClasses.EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=false)]
        public global::System.String City
        {
            get
            {
                return _City;
            }
            set
            {
                ReportPropertyChanging("City");
                _City = global::System.Data.Objects.DataClasses.StructuralObject.SetValidValue(value, false);
                ReportPropertyChanged("City");
            }
        }
        private global::System.String _City;

        [global::System.Runtime.Serialization.DataMemberAttribute()]
        [global::System.Data.Objects.DataClasses.EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=false)]
        public global::System.String State
        {
            get
            {
                return _State;
            }
            set
            {
                ReportPropertyChanging("State");
                _State = global::System.Data.Objects.DataClasses.StructuralObject.SetValidValue(value, false);
                ReportPropertyChanged("State");
            }
        }
        private global::System.String _State;

        #endregion

        #region Navigation Properties

        [global::System.Runtime.Serialization.DataMemberAttribute()]
        [global::System.Xml.Serialization.XmlIgnoreAttribute()]
        [global::System.Xml.Serialization.SoapIgnoreAttribute()]
        [global::System.Data.Objects.DataClasses.EdmRelationshipNavigationPropertyAttribute("CompanyInfoModel", "FK_Orders_Customers", "Orders")]
        public global::System.Data.Objects.DataClasses.EntityCollection<Order> Orders
        {
            get
            {
                return ((global::System.Data.Objects.DataClasses.IEntityWithRelationships)this).RelationshipManager.GetRelatedCollection<Order>("CompanyInfoModel.FK_Orders_Customers", "Orders");
            }
            set
            {
                if ((value != null))
                {
                    ((global::System.Data.Objects.DataClasses.IEntityWithRelationships)this).RelationshipManager.InitializeRelatedCollection<Order>("CompanyInfoModel.FK_Orders_Customers", "Orders", value);
                }
            }
        }
    
        #endregion

    }

    /// <KeyProperties>
    /// ID
    /// </KeyProperties>

    [global::System.Data.Objects.DataClasses.EdmEntityTypeAttribute(NamespaceName="CompanyInfoModel", Name="Order")]
    [global::System.Runtime.Serialization.DataContractAttribute(IsReference=true)]
    [global::System.Serializable()]
    public class Order : global::System.Data.Objects.DataClasses.EntityObject 
    {
        #region Factory Method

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

        #endregion

        #region Primitive Properties

        [global::System.Data.Objects.DataClasses.EdmScalarPropertyAttribute(EntityKeyProperty=true, IsNullable=false)]
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public int ID
        {
            get
            {
                return _ID;
            }
            set
            {
                if (_ID != value)
                {
                    ReportPropertyChanging("ID");
                    _ID = global::System.Data.Objects.DataClasses.StructuralObject.SetValidValue(value);
                    ReportPropertyChanged("ID");
                }
            }
        }
        private int _ID;

        [global::System.Runtime.Serialization.DataMemberAttribute()]
        [global::System.Data.Objects.DataClasses.EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=false)]
        public int CustomerID
        {
            get
            {
                return _CustomerID;
            }
            set
            {
                ReportPropertyChanging("CustomerID");
                _CustomerID = global::System.Data.Objects.DataClasses.StructuralObject.SetValidValue(value);
                ReportPropertyChanged("CustomerID");
            }
        }
        private int _CustomerID;

        [global::System.Runtime.Serialization.DataMemberAttribute()]
        [global::System.Data.Objects.DataClasses.EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=false)]
        public double Price
        {
            get
            {
                return _Price;
            }
            set
            {
                ReportPropertyChanging("Price");
                _Price = global::System.Data.Objects.DataClasses.StructuralObject.SetValidValue(value);
                ReportPropertyChanged("Price");
            }
        }
        private double _Price;

        [global::System.Runtime.Serialization.DataMemberAttribute()]
        [global::System.Data.Objects.DataClasses.EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=false)]
        public global::System.DateTime ShipDate
        {
            get
            {
                return _ShipDate;
            }
            set
            {
                ReportPropertyChanging("ShipDate");
                _ShipDate = global::System.Data.Objects.DataClasses.StructuralObject.SetValidValue(value);
                ReportPropertyChanged("ShipDate");
            }
        }
        private global::System.DateTime _ShipDate;

        [global::System.Runtime.Serialization.DataMemberAttribute()]
        [global::System.Data.Objects.DataClasses.EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=false)]
        public int SalesID
        {
            get
            {
                return _SalesID;
            }
            set
            {
                ReportPropertyChanging("SalesID");
                _SalesID = global::System.Data.Objects.DataClasses.StructuralObject.SetValidValue(value);
                ReportPropertyChanged("SalesID");
            }
        }
        private int _SalesID;

        #endregion

        #region Navigation Properties

        [global::System.Runtime.Serialization.DataMemberAttribute()]
        [global::System.Xml.Serialization.XmlIgnoreAttribute()]
        [global::System.Xml.Serialization.SoapIgnoreAttribute()]
        [global::System.Data.Objects.DataClasses.EdmRelationshipNavigationPropertyAttribute("CompanyInfoModel", "FK_Orders_Customers", "Customers")]
        public Customer Customer
        {
            get
            {
                return ((global::System.Data.Objects.DataClasses.IEntityWithRelationships)this).RelationshipManager.GetRelatedReference<Customer>("CompanyInfoModel.FK_Orders_Customers", "Customers").Value;
            }
            set
            {
                ((global::System.Data.Objects.DataClasses.IEntityWithRelationships)this).RelationshipManager.GetRelatedReference<Customer>("CompanyInfoModel.FK_Orders_Customers", "Customers").Value = value;
            }
        }

        [global::System.Runtime.Serialization.DataMemberAttribute()]
        [global::System.ComponentModel.Browsable(false)]
        public global::System.Data.Objects.DataClasses.EntityReference<Customer> CustomerReference
        {
            get
            {
                return ((global::System.Data.Objects.DataClasses.IEntityWithRelationships)this).RelationshipManager.GetRelatedReference<Customer>("CompanyInfoModel.FK_Orders_Customers", "Customers");
            }
            set
            {
                if ((value != null))
                {
                    ((global::System.Data.Objects.DataClasses.IEntityWithRelationships)this).RelationshipManager.InitializeRelatedReference<Customer>("CompanyInfoModel.FK_Orders_Customers", "Customers", value);
                }
            }
        }

        [global::System.Runtime.Serialization.DataMemberAttribute()]
        [global::System.Xml.Serialization.XmlIgnoreAttribute()]
        [global::System.Xml.Serialization.SoapIgnoreAttribute()]
        [global::System.Data.Objects.DataClasses.EdmRelationshipNavigationPropertyAttribute("CompanyInfoModel", "FK_Orders_SalesPeople", "SalesPeople")]
        public SalesPeople SalesPeople
        {
            get
            {
                return ((global::System.Data.Objects.DataClasses.IEntityWithRelationships)this).RelationshipManager.GetRelatedReference<SalesPeople>("CompanyInfoModel.FK_Orders_SalesPeople", "SalesPeople").Value;
            }
            set
            {
                ((global::System.Data.Objects.DataClasses.IEntityWithRelationships)this).RelationshipManager.GetRelatedReference<SalesPeople>("CompanyInfoModel.FK_Orders_SalesPeople", "SalesPeople").Value = value;
            }
        }

        [global::System.Runtime.Serialization.DataMemberAttribute()]
        [global::System.ComponentModel.Browsable(false)]
        public global::System.Data.Objects.DataClasses.EntityReference<SalesPeople> SalesPeopleReference
        {
            get
            {
                return ((global::System.Data.Objects.DataClasses.IEntityWithRelationships)this).RelationshipManager.GetRelatedReference<SalesPeople>("CompanyInfoModel.FK_Orders_SalesPeople", "SalesPeople");
            }
            set
            {
                if ((value != null))
                {
                    ((global::System.Data.Objects.DataClasses.IEntityWithRelationships)this).RelationshipManager.InitializeRelatedReference<SalesPeople>("CompanyInfoModel.FK_Orders_SalesPeople", "SalesPeople", value);
                }
            }
        }

        #endregion

    }

    /// <KeyProperties>
    /// ID
    /// </KeyProperties>

    [global::System.Data.Objects.DataClasses.EdmEntityTypeAttribute(NamespaceName="CompanyInfoModel", Name="SalesPeople")]
    [global::System.Runtime.Serialization.DataContractAttribute(IsReference=true)]
    [global::System.Serializable()]
    public class SalesPeople : global::System.Data.Objects.DataClasses.EntityObject 
    {
        #region Factory Method

        /// <summary>
        /// Create a new SalesPeople object.
        /// </summary>
        /// <param name="id">Initial value of the ID property.</param>
        /// <param name="name">Initial value of the Name property.</param>
        /// <param name="title">Initial value of the Title property.</param>
        /// <param name="specialty">Initial value of the Specialty property.</param>
        public static SalesPeople CreateSalesPeople(int id, global::System.String name, global::System.String title, global::System.String specialty)
        {
            SalesPeople salesPeople = new SalesPeople();
            salesPeople.ID = id;
            salesPeople.Name = name;
            salesPeople.Title = title;
            salesPeople.Specialty = specialty;
            return salesPeople;
        }

        #endregion

        #region Primitive Properties

        [global::System.Runtime.Serialization.DataMemberAttribute()]
        [global::System.Data.Objects.DataClasses.EdmScalarPropertyAttribute(EntityKeyProperty=true, IsNullable=false)]
        public int ID
        {
            get
            {
                return _ID;
            }
            set
            {
                if (_ID != value)
                {
                    ReportPropertyChanging("ID");
                    _ID = global::System.Data.Objects.DataClasses.StructuralObject.SetValidValue(value);
                    ReportPropertyChanged("ID");
                }
            }
        }
        private int _ID;

        [global::System.Runtime.Serialization.DataMemberAttribute()]
        [global::System.Data.Objects.DataClasses.EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=false)]
        public global::System.String Name
        {
            get
            {
                return _Name;
            }
            set
            {
                ReportPropertyChanging("Name");
                _Name = global::System.Data.Objects.DataClasses.StructuralObject.SetValidValue(value, false);
                ReportPropertyChanged("Name");
            }
        }
        private global::System.String _Name;

        [global::System.Runtime.Serialization.DataMemberAttribute()]
        [global::System.Data.Objects.DataClasses.EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=false)]
        public global::System.String Title
        {
            get
            {
                return _Title;
            }
            set
            {
                ReportPropertyChanging("Title");
                _Title = global::System.Data.Objects.DataClasses.StructuralObject.SetValidValue(value, false);
                ReportPropertyChanged("Title");
            }
        }
        private global::System.String _Title;

        [global::System.Runtime.Serialization.DataMemberAttribute()]
        [global::System.Data.Objects.DataClasses.EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=false)]
        public global::System.String Specialty
        {
            get
            {
                return _Specialty;
            }
            set
            {
                ReportPropertyChanging("Specialty");
                _Specialty = global::System.Data.Objects.DataClasses.StructuralObject.SetValidValue(value, false);
                ReportPropertyChanged("Specialty");
            }
        }
        private global::System.String _Specialty;

        #endregion

        #region Navigation Properties

        [global::System.Runtime.Serialization.DataMemberAttribute()]
        [global::System.Xml.Serialization.XmlIgnoreAttribute()]
        [global::System.Xml.Serialization.SoapIgnoreAttribute()]
        [global::System.Data.Objects.DataClasses.EdmRelationshipNavigationPropertyAttribute("CompanyInfoModel", "FK_Orders_SalesPeople", "Orders")]
        public global::System.Data.Objects.DataClasses.EntityCollection<Order> Orders
        {
            get
            {
                return ((global::System.Data.Objects.DataClasses.IEntityWithRelationships)this).RelationshipManager.GetRelatedCollection<Order>("CompanyInfoModel.FK_Orders_SalesPeople", "Orders");
            }
            set
            {
                if ((value != null))
                {
                    ((global::System.Data.Objects.DataClasses.IEntityWithRelationships)this).RelationshipManager.InitializeRelatedCollection<Order>("CompanyInfoModel.FK_Orders_SalesPeople", "Orders", value);
                }
            }
        }
    
        #endregion

    }
}
