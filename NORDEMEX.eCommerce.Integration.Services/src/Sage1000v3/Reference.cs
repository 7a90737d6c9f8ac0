namespace NORDEMEX.eCommerce.Integration.Services.Sage1000v3
{
    [System.Serializable]
    [System.CodeDom.Compiler.GeneratedCode("System.Xml", "4.6.1586.0")]
    [System.Diagnostics.DebuggerStepThrough]
    [System.ComponentModel.DesignerCategory("code")]
    [System.Xml.Serialization.XmlType(Namespace = "http://fusion.com/sagedatav1/")]
    public class GetSalesOrderLinesType : System.ComponentModel.INotifyPropertyChanged
    {
        private string docEntryField;
        private string customerAccountField;
        private string updateDateField;

        [System.Xml.Serialization.XmlElement(Order = 0)]
        public string DocEntry
        {
            get { return this.docEntryField; }
            set
            {
                this.docEntryField = value;
                this.RaisePropertyChanged("DocEntry");
            }
        }

        [System.Xml.Serialization.XmlElement(Order = 1)]
        public string CustomerAccount
        {
            get { return this.customerAccountField; }
            set
            {
                this.customerAccountField = value;
                this.RaisePropertyChanged("CustomerAccount");
            }
        }

        [System.Xml.Serialization.XmlElement(Order = 2)]
        public string UpdateDate
        {
            get { return this.updateDateField; }
            set
            {
                this.updateDateField = value;
                this.RaisePropertyChanged("UpdateDate");
            }
        }

        public event System.ComponentModel.PropertyChangedEventHandler PropertyChanged;

        protected void RaisePropertyChanged(string propertyName)
        {
            System.ComponentModel.PropertyChangedEventHandler handler = this.PropertyChanged;
            if (handler != null)
            {
                handler(this, new System.ComponentModel.PropertyChangedEventArgs(propertyName));
            }
        }
    }

    [System.Serializable]
    [System.CodeDom.Compiler.GeneratedCode("System.Xml", "4.6.1586.0")]
    [System.Diagnostics.DebuggerStepThrough]
    [System.ComponentModel.DesignerCategory("code")]
    [System.Xml.Serialization.XmlType(Namespace = "http://fusion.com/sagedatav1/")]
    public class GetSalesOrderHeadersResponseType : System.ComponentModel.INotifyPropertyChanged
    {
        private ArrayOfGetSalesOrderHeadersResponseTypeRowRow[] getSalesOrderHeadersResultField;

        [System.Xml.Serialization.XmlArray(Order = 0)]
        [System.Xml.Serialization.XmlArrayItem("row", IsNullable = false)]
        public ArrayOfGetSalesOrderHeadersResponseTypeRowRow[] GetSalesOrderHeadersResult
        {
            get { return this.getSalesOrderHeadersResultField; }
            set
            {
                this.getSalesOrderHeadersResultField = value;
                this.RaisePropertyChanged("GetSalesOrderHeadersResult");
            }
        }

        public event System.ComponentModel.PropertyChangedEventHandler PropertyChanged;

        protected void RaisePropertyChanged(string propertyName)
        {
            System.ComponentModel.PropertyChangedEventHandler handler = this.PropertyChanged;
            if (handler != null)
            {
                handler(this, new System.ComponentModel.PropertyChangedEventArgs(propertyName));
            }
        }
    }

    [System.Serializable]
    [System.CodeDom.Compiler.GeneratedCode("System.Xml", "4.6.1586.0")]
    [System.Diagnostics.DebuggerStepThrough]
    [System.ComponentModel.DesignerCategory("code")]
    [System.Xml.Serialization.XmlType(AnonymousType = true, Namespace = "http://fusion.com/sagedatav1/")]
    public class ArrayOfGetSalesOrderHeadersResponseTypeRowRow : System.ComponentModel.INotifyPropertyChanged
    {
        private string orderDateField;
        private string orderTypeField;
        private string orderNumberField;
        private string customerCodeField;
        private string userCodeField;
        private string orderStatusField;
        private string statusDescriptionField;
        private string orderTotalField;
        private string despatchDateField;
        private string invoiceDateField;
        private string shipperField;
        private string shipRefField;
        private string customerOrderRefField;
        private string estoreIdField;

        [System.Xml.Serialization.XmlElement(Order = 0)]
        public string OrderDate
        {
            get { return this.orderDateField; }
            set
            {
                this.orderDateField = value;
                this.RaisePropertyChanged("OrderDate");
            }
        }

        [System.Xml.Serialization.XmlElement(Order = 1)]
        public string OrderType
        {
            get { return this.orderTypeField; }
            set
            {
                this.orderTypeField = value;
                this.RaisePropertyChanged("OrderType");
            }
        }

        [System.Xml.Serialization.XmlElement(Order = 2)]
        public string OrderNumber
        {
            get { return this.orderNumberField; }
            set
            {
                this.orderNumberField = value;
                this.RaisePropertyChanged("OrderNumber");
            }
        }

        [System.Xml.Serialization.XmlElement(Order = 3)]
        public string CustomerCode
        {
            get { return this.customerCodeField; }
            set
            {
                this.customerCodeField = value;
                this.RaisePropertyChanged("CustomerCode");
            }
        }

        [System.Xml.Serialization.XmlElement(Order = 4)]
        public string UserCode
        {
            get { return this.userCodeField; }
            set
            {
                this.userCodeField = value;
                this.RaisePropertyChanged("UserCode");
            }
        }

        [System.Xml.Serialization.XmlElement(Order = 5)]
        public string OrderStatus
        {
            get { return this.orderStatusField; }
            set
            {
                this.orderStatusField = value;
                this.RaisePropertyChanged("OrderStatus");
            }
        }

        [System.Xml.Serialization.XmlElement(Order = 6)]
        public string StatusDescription
        {
            get { return this.statusDescriptionField; }
            set
            {
                this.statusDescriptionField = value;
                this.RaisePropertyChanged("StatusDescription");
            }
        }

        [System.Xml.Serialization.XmlElement(Order = 7)]
        public string OrderTotal
        {
            get { return this.orderTotalField; }
            set
            {
                this.orderTotalField = value;
                this.RaisePropertyChanged("OrderTotal");
            }
        }

        [System.Xml.Serialization.XmlElement(Order = 8)]
        public string DespatchDate
        {
            get { return this.despatchDateField; }
            set
            {
                this.despatchDateField = value;
                this.RaisePropertyChanged("DespatchDate");
            }
        }

        [System.Xml.Serialization.XmlElement(Order = 9)]
        public string InvoiceDate
        {
            get { return this.invoiceDateField; }
            set
            {
                this.invoiceDateField = value;
                this.RaisePropertyChanged("InvoiceDate");
            }
        }

        [System.Xml.Serialization.XmlElement(Order = 10)]
        public string Shipper
        {
            get { return this.shipperField; }
            set
            {
                this.shipperField = value;
                this.RaisePropertyChanged("Shipper");
            }
        }

        [System.Xml.Serialization.XmlElement(Order = 11)]
        public string ShipRef
        {
            get { return this.shipRefField; }
            set
            {
                this.shipRefField = value;
                this.RaisePropertyChanged("ShipRef");
            }
        }

        [System.Xml.Serialization.XmlElement(Order = 12)]
        public string CustomerOrderRef
        {
            get { return this.customerOrderRefField; }
            set
            {
                this.customerOrderRefField = value;
                this.RaisePropertyChanged("CustomerOrderRef");
            }
        }

        [System.Xml.Serialization.XmlElement(Order = 13)]
        public string EstoreId
        {
            get { return this.estoreIdField; }
            set
            {
                this.estoreIdField = value;
                this.RaisePropertyChanged("EstoreId");
            }
        }

        public event System.ComponentModel.PropertyChangedEventHandler PropertyChanged;

        protected void RaisePropertyChanged(string propertyName)
        {
            System.ComponentModel.PropertyChangedEventHandler handler = this.PropertyChanged;
            if (handler != null)
            {
                handler(this, new System.ComponentModel.PropertyChangedEventArgs(propertyName));
            }
        }
    }

    [System.Serializable]
    [System.CodeDom.Compiler.GeneratedCode("System.Xml", "4.6.1586.0")]
    [System.Diagnostics.DebuggerStepThrough]
    [System.ComponentModel.DesignerCategory("code")]
    [System.Xml.Serialization.XmlType(Namespace = "http://fusion.com/sagedatav1/")]
    public class GetSalesOrderHeadersType : System.ComponentModel.INotifyPropertyChanged
    {
        private string customerAccountField;
        private string monthsOfHistoryField;
        private string contactCodeField;

        [System.Xml.Serialization.XmlElement(Order = 0)]
        public string CustomerAccount
        {
            get { return this.customerAccountField; }
            set
            {
                this.customerAccountField = value;
                this.RaisePropertyChanged("CustomerAccount");
            }
        }

        [System.Xml.Serialization.XmlElement(Order = 1)]
        public string MonthsOfHistory
        {
            get { return this.monthsOfHistoryField; }
            set
            {
                this.monthsOfHistoryField = value;
                this.RaisePropertyChanged("MonthsOfHistory");
            }
        }

        [System.Xml.Serialization.XmlElement(Order = 2)]
        public string ContactCode
        {
            get { return this.contactCodeField; }
            set
            {
                this.contactCodeField = value;
                this.RaisePropertyChanged("ContactCode");
            }
        }

        public event System.ComponentModel.PropertyChangedEventHandler PropertyChanged;

        protected void RaisePropertyChanged(string propertyName)
        {
            System.ComponentModel.PropertyChangedEventHandler handler = this.PropertyChanged;
            if (handler != null)
            {
                handler(this, new System.ComponentModel.PropertyChangedEventArgs(propertyName));
            }
        }
    }

    [System.Serializable]
    [System.CodeDom.Compiler.GeneratedCode("System.Xml", "4.6.1586.0")]
    [System.Diagnostics.DebuggerStepThrough]
    [System.ComponentModel.DesignerCategory("code")]
    [System.Xml.Serialization.XmlType(Namespace = "http://fusion.com/sagedatav1/")]
    public class GetProductsResponseType : System.ComponentModel.INotifyPropertyChanged
    {
        private ArrayOfGetProductsResponseTypeRowRow[] getProductsResultField;

        [System.Xml.Serialization.XmlArray(Order = 0)]
        [System.Xml.Serialization.XmlArrayItem("row", IsNullable = false)]
        public ArrayOfGetProductsResponseTypeRowRow[] GetProductsResult
        {
            get { return this.getProductsResultField; }
            set
            {
                this.getProductsResultField = value;
                this.RaisePropertyChanged("GetProductsResult");
            }
        }

        public event System.ComponentModel.PropertyChangedEventHandler PropertyChanged;

        protected void RaisePropertyChanged(string propertyName)
        {
            System.ComponentModel.PropertyChangedEventHandler handler = this.PropertyChanged;
            if (handler != null)
            {
                handler(this, new System.ComponentModel.PropertyChangedEventArgs(propertyName));
            }
        }
    }
}
