namespace NORDEMEX.eCommerce.Integration.Services.NORDEMEXSapB1v1 {
    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Xml", "4.8.4084.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(AnonymousType=true, Namespace="http://tempuri.org/")]
    public partial class GetInvoiceLinesResponseTypeRow : object, System.ComponentModel.INotifyPropertyChanged {
        
        private string invoiceNumberField;
        
        private string invoiceTypeField;
        
        private string invoiceDateField;
        
        private string purchaseOrderNumberField;
        
        private string billToAccountNameField;
        
        private string billToAccountNumberField;
        
        private string billToAttentionToField;
        
        private string billToAddress1Field;
        
        private string billToAddress2Field;
        
        private string billToAddress3Field;
        
        private string billToCityField;
        
        private string billToRegionField;
        
        private string billToPostalCodeField;
        
        private string billToCountryField;
        
        private string billToPhoneField;
        
        private string shipToAccountNameField;
        
        private string shipToAccountNumberField;
        
        private string shipToAttentionToField;
        
        private string shipToAddress1Field;
        
        private string shipToAddress2Field;
        
        private string shipToAddress3Field;
        
        private string shipToCityField;
        
        private string shipToRegionField;
        
        private string shipToPostalCodeField;
        
        private string shipToCountryField;
        
        private string shipToPhoneField;
        
        private string customerOrderReferenceField;
        
        private string paymentDueDateField;
        
        private string currencyField;
        
        private string fobField;
        
        private string invoiceAmountField;
        
        private string salesAmountField;
        
        private string shippingAmountField;
        
        private string handlingAmountField;
        
        private string advancePaymentAmountField;
        
        private string associatedDocumentField;
        
        private string productIDField;
        
        private string partIdField;
        
        private string chargeIDField;
        
        private string orderedQuantityField;
        
        private string invoiceQuantityField;
        
        private string quantityUOMField;
        
        private string lineDescriptionField;
        
        private string unitPriceField;
        
        private string extendedPriceField;
        
        private string salesOrderNumberField;
        
        private string taxTypeField;
        
        private string taxJurisdictionField;
        
        private string taxAmountField;
        
        private string emailField;
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Order=0)]
        public string InvoiceNumber {
            get {
                return this.invoiceNumberField;
            }
            set {
                this.invoiceNumberField = value;
                this.RaisePropertyChanged("InvoiceNumber");
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Order=1)]
        public string InvoiceType {
            get {
                return this.invoiceTypeField;
            }
            set {
                this.invoiceTypeField = value;
                this.RaisePropertyChanged("InvoiceType");
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Order=2)]
        public string InvoiceDate {
            get {
                return this.invoiceDateField;
            }
            set {
                this.invoiceDateField = value;
                this.RaisePropertyChanged("InvoiceDate");
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Order=3)]
        public string PurchaseOrderNumber {
            get {
                return this.purchaseOrderNumberField;
            }
            set {
                this.purchaseOrderNumberField = value;
                this.RaisePropertyChanged("PurchaseOrderNumber");
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Order=4)]
        public string BillToAccountName {
            get {
                return this.billToAccountNameField;
            }
            set {
                this.billToAccountNameField = value;
                this.RaisePropertyChanged("BillToAccountName");
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Order=5)]
        public string BillToAccountNumber {
            get {
                return this.billToAccountNumberField;
            }
            set {
                this.billToAccountNumberField = value;
                this.RaisePropertyChanged("BillToAccountNumber");
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Order=6)]
        public string BillToAttentionTo {
            get {
                return this.billToAttentionToField;
            }
            set {
                this.billToAttentionToField = value;
                this.RaisePropertyChanged("BillToAttentionTo");
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Order=7)]
        public string BillToAddress1 {
            get {
                return this.billToAddress1Field;
            }
            set {
                this.billToAddress1Field = value;
                this.RaisePropertyChanged("BillToAddress1");
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Order=8)]
        public string BillToAddress2 {
            get {
                return this.billToAddress2Field;
            }
            set {
                this.billToAddress2Field = value;
                this.RaisePropertyChanged("BillToAddress2");
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Order=9)]
        public string BillToAddress3 {
            get {
                return this.billToAddress3Field;
            }
            set {
                this.billToAddress3Field = value;
                this.RaisePropertyChanged("BillToAddress3");
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Order=10)]
        public string BillToCity {
            get {
                return this.billToCityField;
            }
            set {
                this.billToCityField = value;
                this.RaisePropertyChanged("BillToCity");
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Order=11)]
        public string BillToRegion {
            get {
                return this.billToRegionField;
            }
            set {
                this.billToRegionField = value;
                this.RaisePropertyChanged("BillToRegion");
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Order=12)]
        public string BillToPostalCode {
            get {
                return this.billToPostalCodeField;
            }
            set {
                this.billToPostalCodeField = value;
                this.RaisePropertyChanged("BillToPostalCode");
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Order=13)]
        public string BillToCountry {
            get {
                return this.billToCountryField;
            }
            set {
                this.billToCountryField = value;
                this.RaisePropertyChanged("BillToCountry");
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Order=14)]
        public string BillToPhone {
            get {
                return this.billToPhoneField;
            }
            set {
                this.billToPhoneField = value;
                this.RaisePropertyChanged("BillToPhone");
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Order=15)]
        public string ShipToAccountName {
            get {
                return this.shipToAccountNameField;
            }
            set {
                this.shipToAccountNameField = value;
                this.RaisePropertyChanged("ShipToAccountName");
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Order=16)]
        public string ShipToAccountNumber {
            get {
                return this.shipToAccountNumberField;
            }
            set {
                this.shipToAccountNumberField = value;
                this.RaisePropertyChanged("ShipToAccountNumber");
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Order=17)]
        public string ShipToAttentionTo {
            get {
                return this.shipToAttentionToField;
            }
            set {
                this.shipToAttentionToField = value;
                this.RaisePropertyChanged("ShipToAttentionTo");
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Order=18)]
        public string ShipToAddress1 {
            get {
                return this.shipToAddress1Field;
            }
            set {
                this.shipToAddress1Field = value;
                this.RaisePropertyChanged("ShipToAddress1");
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Order=19)]
        public string ShipToAddress2 {
            get {
                return this.shipToAddress2Field;
            }
            set {
                this.shipToAddress2Field = value;
                this.RaisePropertyChanged("ShipToAddress2");
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Order=20)]
        public string ShipToAddress3 {
            get {
                return this.shipToAddress3Field;
            }
            set {
                this.shipToAddress3Field = value;
                this.RaisePropertyChanged("ShipToAddress3");
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Order=21)]
        public string ShipToCity {
            get {
                return this.shipToCityField;
            }
            set {
                this.shipToCityField = value;
                this.RaisePropertyChanged("ShipToCity");
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Order=22)]
        public string ShipToRegion {
            get {
                return this.shipToRegionField;
            }
            set {
                this.shipToRegionField = value;
                this.RaisePropertyChanged("ShipToRegion");
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Order=23)]
        public string ShipToPostalCode {
            get {
                return this.shipToPostalCodeField;
            }
            set {
                this.shipToPostalCodeField = value;
                this.RaisePropertyChanged("ShipToPostalCode");
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Order=24)]
        public string ShipToCountry {
            get {
                return this.shipToCountryField;
            }
            set {
                this.shipToCountryField = value;
                this.RaisePropertyChanged("ShipToCountry");
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Order=25)]
        public string ShipToPhone {
            get {
                return this.shipToPhoneField;
            }
            set {
                this.shipToPhoneField = value;
                this.RaisePropertyChanged("ShipToPhone");
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Order=26)]
        public string CustomerOrderReference {
            get {
                return this.customerOrderReferenceField;
            }
            set {
                this.customerOrderReferenceField = value;
                this.RaisePropertyChanged("CustomerOrderReference");
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Order=27)]
        public string PaymentDueDate {
            get {
                return this.paymentDueDateField;
            }
            set {
                this.paymentDueDateField = value;
                this.RaisePropertyChanged("PaymentDueDate");
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Order=28)]
        public string Currency {
            get {
                return this.currencyField;
            }
            set {
                this.currencyField = value;
                this.RaisePropertyChanged("Currency");
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Order=29)]
        public string Fob {
            get {
                return this.fobField;
            }
            set {
                this.fobField = value;
                this.RaisePropertyChanged("Fob");
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Order=30)]
        public string InvoiceAmount {
            get {
                return this.invoiceAmountField;
            }
            set {
                this.invoiceAmountField = value;
                this.RaisePropertyChanged("InvoiceAmount");
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Order=31)]
        public string SalesAmount {
            get {
                return this.salesAmountField;
            }
            set {
                this.salesAmountField = value;
                this.RaisePropertyChanged("SalesAmount");
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Order=32)]
        public string ShippingAmount {
            get {
                return this.shippingAmountField;
            }
            set {
                this.shippingAmountField = value;
                this.RaisePropertyChanged("ShippingAmount");
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Order=33)]
        public string HandlingAmount {
            get {
                return this.handlingAmountField;
            }
            set {
                this.handlingAmountField = value;
                this.RaisePropertyChanged("HandlingAmount");
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Order=34)]
        public string AdvancePaymentAmount {
            get {
                return this.advancePaymentAmountField;
            }
            set {
                this.advancePaymentAmountField = value;
                this.RaisePropertyChanged("AdvancePaymentAmount");
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Order=35)]
        public string AssociatedDocument {
            get {
                return this.associatedDocumentField;
            }
            set {
                this.associatedDocumentField = value;
                this.RaisePropertyChanged("AssociatedDocument");
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Order=36)]
        public string ProductID {
            get {
                return this.productIDField;
            }
            set {
                this.productIDField = value;
                this.RaisePropertyChanged("ProductID");
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Order=37)]
        public string PartId {
            get {
                return this.partIdField;
            }
            set {
                this.partIdField = value;
                this.RaisePropertyChanged("PartId");
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Order=38)]
        public string ChargeID {
            get {
                return this.chargeIDField;
            }
            set {
                this.chargeIDField = value;
                this.RaisePropertyChanged("ChargeID");
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Order=39)]
        public string OrderedQuantity {
            get {
                return this.orderedQuantityField;
            }
            set {
                this.orderedQuantityField = value;
                this.RaisePropertyChanged("OrderedQuantity");
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Order=40)]
        public string InvoiceQuantity {
            get {
                return this.invoiceQuantityField;
            }
            set {
                this.invoiceQuantityField = value;
                this.RaisePropertyChanged("InvoiceQuantity");
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Order=41)]
        public string QuantityUOM {
            get {
                return this.quantityUOMField;
            }
            set {
                this.quantityUOMField = value;
                this.RaisePropertyChanged("QuantityUOM");
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Order=42)]
        public string LineDescription {
            get {
                return this.lineDescriptionField;
            }
            set {
                this.lineDescriptionField = value;
                this.RaisePropertyChanged("LineDescription");
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Order=43)]
        public string UnitPrice {
            get {
                return this.unitPriceField;
            }
            set {
                this.unitPriceField = value;
                this.RaisePropertyChanged("UnitPrice");
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Order=44)]
        public string ExtendedPrice {
            get {
                return this.extendedPriceField;
            }
            set {
                this.extendedPriceField = value;
                this.RaisePropertyChanged("ExtendedPrice");
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Order=45)]
        public string SalesOrderNumber {
            get {
                return this.salesOrderNumberField;
            }
            set {
                this.salesOrderNumberField = value;
                this.RaisePropertyChanged("SalesOrderNumber");
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Order=46)]
        public string TaxType {
            get {
                return this.taxTypeField;
            }
            set {
                this.taxTypeField = value;
                this.RaisePropertyChanged("TaxType");
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Order=47)]
        public string TaxJurisdiction {
            get {
                return this.taxJurisdictionField;
            }
            set {
                this.taxJurisdictionField = value;
                this.RaisePropertyChanged("TaxJurisdiction");
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Order=48)]
        public string TaxAmount {
            get {
                return this.taxAmountField;
            }
            set {
                this.taxAmountField = value;
                this.RaisePropertyChanged("TaxAmount");
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Order=49)]
        public string Email {
            get {
                return this.emailField;
            }
            set {
                this.emailField = value;
                this.RaisePropertyChanged("Email");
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
    
    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Xml", "4.8.4084.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://tempuri.org/")]
    public partial class GetInvoiceLinesType : object, System.ComponentModel.INotifyPropertyChanged {
        
        private string companyField;
        
        private string customerAccountField;
        
        private string customerOrderReferenceField;
        
        private string monthsOfHistoryField;
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Order=0)]
        public string Company {
            get {
                return this.companyField;
            }
            set {
                this.companyField = value;
                this.RaisePropertyChanged("Company");
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(DataType="integer", Order=1)]
        public string CustomerAccount {
            get {
                return this.customerAccountField;
            }
            set {
                this.customerAccountField = value;
                this.RaisePropertyChanged("CustomerAccount");
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Order=2)]
        public string CustomerOrderReference {
            get {
                return this.customerOrderReferenceField;
            }
            set {
                this.customerOrderReferenceField = value;
                this.RaisePropertyChanged("CustomerOrderReference");
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Order=3)]
        public string MonthsOfHistory {
            get {
                return this.monthsOfHistoryField;
            }
            set {
                this.monthsOfHistoryField = value;
                this.RaisePropertyChanged("MonthsOfHistory");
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
    
    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Xml", "4.8.4084.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://tempuri.org/")]
    public partial class GetInStockFlagResponseType : object, System.ComponentModel.INotifyPropertyChanged {
        
        private GetInStockFlagResponseTypeRow[] getInStockFlagResultField;
        
        /// <remarks/>
        [System.Xml.Serialization.XmlArrayAttribute(Order=0)]
        [System.Xml.Serialization.XmlArrayItemAttribute("row", IsNullable=false)]
        public GetInStockFlagResponseTypeRow[] GetInStockFlagResult {
            get {
                return this.getInStockFlagResultField;
            }
            set {
                this.getInStockFlagResultField = value;
                this.RaisePropertyChanged("GetInStockFlagResult");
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
    
    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Xml", "4.8.4084.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(AnonymousType=true, Namespace="http://tempuri.org/")]
    public partial class GetInStockFlagResponseTypeRow : object, System.ComponentModel.INotifyPropertyChanged {
        
        private string itemCodeField;
        
        private string inStockField;
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Order=0)]
        public string ItemCode {
            get {
                return this.itemCodeField;
            }
            set {
                this.itemCodeField = value;
                this.RaisePropertyChanged("ItemCode");
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Order=1)]
        public string InStock {
            get {
                return this.inStockField;
            }
            set {
                this.inStockField = value;
                this.RaisePropertyChanged("InStock");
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
    
    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Xml", "4.8.4084.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://tempuri.org/")]
    public partial class GetInStockFlagType : object, System.ComponentModel.INotifyPropertyChanged {
        
        private string companyField;
        
        private string whsCodeField;
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Order=0)]
        public string Company {
            get {
                return this.companyField;
            }
            set {
                this.companyField = value;
                this.RaisePropertyChanged("Company");
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Order=1)]
        public string WhsCode {
            get {
                return this.whsCodeField;
            }
            set {
                this.whsCodeField = value;
                this.RaisePropertyChanged("WhsCode");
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
    
    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Xml", "4.8.4084.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://tempuri.org/")]
    public partial class GetFreeStockResponseType : object, System.ComponentModel.INotifyPropertyChanged {
        
        private GetFreeStockResponseTypeRow[] getFreeStockResultField;
        
        /// <remarks/>
        [System.Xml.Serialization.XmlArrayAttribute(Order=0)]
        [System.Xml.Serialization.XmlArrayItemAttribute("row", IsNullable=false)]
        public GetFreeStockResponseTypeRow[] GetFreeStockResult {
            get {
                return this.getFreeStockResultField;
            }
            set {
                this.getFreeStockResultField = value;
                this.RaisePropertyChanged("GetFreeStockResult");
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
    
    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Xml", "4.8.4084.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(AnonymousType=true, Namespace="http://tempuri.org/")]
    public partial class GetFreeStockResponseTypeRow : object, System.ComponentModel.INotifyPropertyChanged {
        
        private string freeStockQuantityField;
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Order=0)]
        public string FreeStockQuantity {
            get {
                return this.freeStockQuantityField;
            }
            set {
                this.freeStockQuantityField = value;
                this.RaisePropertyChanged("FreeStockQuantity");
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
    
    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Xml", "4.8.4084.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://tempuri.org/")]
    public partial class GetFreeStockType : object, System.ComponentModel.INotifyPropertyChanged {
        
        private string companyField;
        
        private string itemCodeField;
        
        private string whsCodeField;
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Order=0)]
        public string Company {
            get {
                return this.companyField;
            }
            set {
                this.companyField = value;
                this.RaisePropertyChanged("Company");
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Order=1)]
        public string ItemCode {
            get {
                return this.itemCodeField;
            }
            set {
                this.itemCodeField = value;
                this.RaisePropertyChanged("ItemCode");
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Order=2)]
        public string WhsCode {
            get {
                return this.whsCodeField;
            }
            set {
                this.whsCodeField = value;
                this.RaisePropertyChanged("WhsCode");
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
    
    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Xml", "4.8.4084.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://tempuri.org/")]
    public partial class GetFinancialDataResponseType : object, System.ComponentModel.INotifyPropertyChanged {
        
        private GetFinancialDataResponseTypeRow[] getFinancialDataResultField;
        
        /// <remarks/>
        [System.Xml.Serialization.XmlArrayAttribute(Order=0)]
        [System.Xml.Serialization.XmlArrayItemAttribute("row", IsNullable=false)]
        public GetFinancialDataResponseTypeRow[] GetFinancialDataResult {
            get {
                return this.getFinancialDataResultField;
            }
            set {
                this.getFinancialDataResultField = value;
                this.RaisePropertyChanged("GetFinancialDataResult");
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
    
    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Xml", "4.8.4084.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(AnonymousType=true, Namespace="http://tempuri.org/")]
    public partial class GetFinancialDataResponseTypeRow : object, System.ComponentModel.INotifyPropertyChanged {
        
        private string bPCodeField;
        
        private string balanceField;
        
        private string overdueField;
        
        private string paymentTermsField;
        
        private string lastInvoiceReferenceField;
        
        private string lastInvoiceTotalField;
        
        private string lastInvoiceDateField;
        
        private string lastOrderReferenceField;
        
        private string lastOrderTotalField;
        
        private string lastOrderDateField;
        
        private string lastPaymentReferenceField;
        
        private string lastPaymentTotalField;
        
        private string lastPaymentDateField;
        
        private string yTDSalesField;
        
        private string lastYTDSalesField;
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(DataType="integer", Order=0)]
        public string BPCode {
            get {
                return this.bPCodeField;
            }
            set {
                this.bPCodeField = value;
                this.RaisePropertyChanged("BPCode");
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Order=1)]
        public string Balance {
            get {
                return this.balanceField;
            }
            set {
                this.balanceField = value;
                this.RaisePropertyChanged("Balance");
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Order=2)]
        public string Overdue {
            get {
                return this.overdueField;
            }
            set {
                this.overdueField = value;
                this.RaisePropertyChanged("Overdue");
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Order=3)]
        public string PaymentTerms {
            get {
                return this.paymentTermsField;
            }
            set {
                this.paymentTermsField = value;
                this.RaisePropertyChanged("PaymentTerms");
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Order=4)]
        public string LastInvoiceReference {
            get {
                return this.lastInvoiceReferenceField;
            }
            set {
                this.lastInvoiceReferenceField = value;
                this.RaisePropertyChanged("LastInvoiceReference");
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Order=5)]
        public string LastInvoiceTotal {
            get {
                return this.lastInvoiceTotalField;
            }
            set {
                this.lastInvoiceTotalField = value;
                this.RaisePropertyChanged("LastInvoiceTotal");
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Order=6)]
        public string LastInvoiceDate {
            get {
                return this.lastInvoiceDateField;
            }
            set {
                this.lastInvoiceDateField = value;
                this.RaisePropertyChanged("LastInvoiceDate");
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Order=7)]
        public string LastOrderReference {
            get {
                return this.lastOrderReferenceField;
            }
            set {
                this.lastOrderReferenceField = value;
                this.RaisePropertyChanged("LastOrderReference");
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Order=8)]
        public string LastOrderTotal {
            get {
                return this.lastOrderTotalField;
            }
            set {
                this.lastOrderTotalField = value;
                this.RaisePropertyChanged("LastOrderTotal");
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Order=9)]
        public string LastOrderDate {
            get {
                return this.lastOrderDateField;
            }
            set {
                this.lastOrderDateField = value;
                this.RaisePropertyChanged("LastOrderDate");
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Order=10)]
        public string LastPaymentReference {
            get {
                return this.lastPaymentReferenceField;
            }
            set {
                this.lastPaymentReferenceField = value;
                this.RaisePropertyChanged("LastPaymentReference");
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Order=11)]
        public string LastPaymentTotal {
            get {
                return this.lastPaymentTotalField;
            }
            set {
                this.lastPaymentTotalField = value;
                this.RaisePropertyChanged("LastPaymentTotal");
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Order=12)]
        public string LastPaymentDate {
            get {
                return this.lastPaymentDateField;
            }
            set {
                this.lastPaymentDateField = value;
                this.RaisePropertyChanged("LastPaymentDate");
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Order=13)]
        public string YTDSales {
            get {
                return this.yTDSalesField;
            }
            set {
                this.yTDSalesField = value;
                this.RaisePropertyChanged("YTDSales");
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Order=14)]
        public string LastYTDSales {
            get {
                return this.lastYTDSalesField;
            }
            set {
                this.lastYTDSalesField = value;
                this.RaisePropertyChanged("LastYTDSales");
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
