namespace NORDEMEX.eCommerce.Integration.Services.Sage1000v2 {
    
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Xml", "4.6.1586.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(AnonymousType=true, Namespace="http://fusion.com/sagedatav1/")]
    public class ArrayOfGetSalesOrderHeadersResponseTypeRowRow : object, System.ComponentModel.INotifyPropertyChanged {
        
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
        
        [System.Xml.Serialization.XmlElementAttribute(Order=0)]
        public string OrderDate {
            get {
                return this.orderDateField;
            }
            set {
                this.orderDateField = value;
                this.RaisePropertyChanged("OrderDate");
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Order=1)]
        public string OrderType {
            get {
                return this.orderTypeField;
            }
            set {
                this.orderTypeField = value;
                this.RaisePropertyChanged("OrderType");
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Order=2)]
        public string OrderNumber {
            get {
                return this.orderNumberField;
            }
            set {
                this.orderNumberField = value;
                this.RaisePropertyChanged("OrderNumber");
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Order=3)]
        public string CustomerCode {
            get {
                return this.customerCodeField;
            }
            set {
                this.customerCodeField = value;
                this.RaisePropertyChanged("CustomerCode");
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Order=4)]
        public string UserCode {
            get {
                return this.userCodeField;
            }
            set {
                this.userCodeField = value;
                this.RaisePropertyChanged("UserCode");
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Order=5)]
        public string OrderStatus {
            get {
                return this.orderStatusField;
            }
            set {
                this.orderStatusField = value;
                this.RaisePropertyChanged("OrderStatus");
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Order=6)]
        public string StatusDescription {
            get {
                return this.statusDescriptionField;
            }
            set {
                this.statusDescriptionField = value;
                this.RaisePropertyChanged("StatusDescription");
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Order=7)]
        public string OrderTotal {
            get {
                return this.orderTotalField;
            }
            set {
                this.orderTotalField = value;
                this.RaisePropertyChanged("OrderTotal");
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Order=8)]
        public string DespatchDate {
            get {
                return this.despatchDateField;
            }
            set {
                this.despatchDateField = value;
                this.RaisePropertyChanged("DespatchDate");
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Order=9)]
        public string InvoiceDate {
            get {
                return this.invoiceDateField;
            }
            set {
                this.invoiceDateField = value;
                this.RaisePropertyChanged("InvoiceDate");
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Order=10)]
        public string Shipper {
            get {
                return this.shipperField;
            }
            set {
                this.shipperField = value;
                this.RaisePropertyChanged("Shipper");
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Order=11)]
        public string ShipRef {
            get {
                return this.shipRefField;
            }
            set {
                this.shipRefField = value;
                this.RaisePropertyChanged("ShipRef");
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Order=12)]
        public string CustomerOrderRef {
            get {
                return this.customerOrderRefField;
            }
            set {
                this.customerOrderRefField = value;
                this.RaisePropertyChanged("CustomerOrderRef");
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Order=13)]
        public string EstoreId {
            get {
                return this.estoreIdField;
            }
            set {
                this.estoreIdField = value;
                this.RaisePropertyChanged("EstoreId");
            }
        }
        
        public event System.ComponentModel.PropertyChangedEventHandler PropertyChanged;
        
        protected void RaisePropertyChanged(string propertyName) {
            System.ComponentModel.PropertyChangedEventHandler propertyChanged = this.PropertyChanged;
            if ((propertyChanged != null)) {
                propertyChanged(this, new System.ComponentModel.PropertyChangedEventArgs(propertyName));
            }
        }
    }

    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Xml", "4.6.1586.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://fusion.com/sagedatav1/")]
    public class GetSalesOrderHeadersType : object, System.ComponentModel.INotifyPropertyChanged {
        
        private string customerAccountField;

        private string monthsOfHistoryField;

        private string contactCodeField;

        [System.Xml.Serialization.XmlElementAttribute(Order=0)]
        public string CustomerAccount {
            get {
                return this.customerAccountField;
            }
            set {
                this.customerAccountField = value;
                this.RaisePropertyChanged("CustomerAccount");
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Order=1)]
        public string MonthsOfHistory {
            get {
                return this.monthsOfHistoryField;
            }
            set {
                this.monthsOfHistoryField = value;
                this.RaisePropertyChanged("MonthsOfHistory");
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Order=2)]
        public string ContactCode {
            get {
                return this.contactCodeField;
            }
            set {
                this.contactCodeField = value;
                this.RaisePropertyChanged("ContactCode");
            }
        }
        
        public event System.ComponentModel.PropertyChangedEventHandler PropertyChanged;
        
        protected void RaisePropertyChanged(string propertyName) {
            System.ComponentModel.PropertyChangedEventHandler propertyChanged = this.PropertyChanged;
            if ((propertyChanged != null)) {
                propertyChanged(this, new System.ComponentModel.PropertyChangedEventArgs(propertyName));
            }
        }
    }

    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Xml", "4.6.1586.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://fusion.com/sagedatav1/")]
    public class GetProductsResponseType : object, System.ComponentModel.INotifyPropertyChanged {
        
        private ArrayOfGetProductsResponseTypeRowRow[] getProductsResultField;

        [System.Xml.Serialization.XmlArrayAttribute(Order=0)]
        [System.Xml.Serialization.XmlArrayItemAttribute("row", IsNullable=false)]
        public ArrayOfGetProductsResponseTypeRowRow[] GetProductsResult {
            get {
                return this.getProductsResultField;
            }
            set {
                this.getProductsResultField = value;
                this.RaisePropertyChanged("GetProductsResult");
            }
        }
        
        public event System.ComponentModel.PropertyChangedEventHandler PropertyChanged;
        
        protected void RaisePropertyChanged(string propertyName) {
            System.ComponentModel.PropertyChangedEventHandler propertyChanged = this.PropertyChanged;
            if ((propertyChanged != null)) {
                propertyChanged(this, new System.ComponentModel.PropertyChangedEventArgs(propertyName));
            }
        }
    }
}
