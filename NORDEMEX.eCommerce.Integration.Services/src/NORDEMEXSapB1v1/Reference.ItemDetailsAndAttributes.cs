namespace NORDEMEX.eCommerce.Integration.Services.NORDEMEXSapB1v1 {
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Xml", "4.8.4084.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(AnonymousType=true, Namespace="http://tempuri.org/")]
    public partial class GetItemDetailsResponseTypeRow : object, System.ComponentModel.INotifyPropertyChanged {
        
        private string itemCodeField;
        
        private string itemNameField;
        
        private string foreignNameField;
        
        private string itemsGroupCodeField;
        
        private string mainSupplierField;
        
        private string supplierCatalogNoField;
        
        private string manufacturerField;
        
        private string salesUnitField;
        
        private string salesItemsPerUnitField;
        
        private string salesPackagingUnitField;
        
        private string salesQtyPerPackUnitField;
        
        private string salesUnitWeightField;
        
        private string purchaseUnitField;
        
        private string purchaseItemsPerUnitField;
        
        private string purchasePackagingUnitField;
        
        private string purchaseQtyPerPackUnitField;
        
        private string purchaseUnitWeightField;
        
        private string defaultWarehouseField;
        
        private string itemCountryOrgField;
        
        private string inventoryUOMField;
        
        private string salesVatGroupField;
        
        private string vatLiableField;
        
        private string purchaseItemField;
        
        private string salesItemField;
        
        private string inventoryItemField;
        
        private string treeTypeField;
        
        private string assetItemField;
        
        private string manageSerialNumbersField;
        
        private string manageBatchNumbersField;
        
        private string validField;
        
        private string frozenField;
        
        private string purchaseVATGroupField;
        
        private string gLMethodField;
        
        private string taxTypeField;
        
        private string manageStockByWarehouseField;
        
        private string forceSelectionOfSerialNumberField;
        
        private string manageSerialNumbersOnReleaseOnlyField;
        
        private string wTLiableField;
        
        private string costAccountingMethodField;
        
        private string indirectTaxField;
        
        private string issueMethodField;
        
        private string sRIAndBatchManageMethodField;
        
        private string isPhantomField;
        
        private string planningSystemField;
        
        private string procurementMethodField;
        
        private string itemTypeField;
        
        private string itemClassField;
        
        private string productSourceField;
        
        private string autoCreateSerialNumbersOnReleaseField;
        
        private string seriesField;
        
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
        
        [System.Xml.Serialization.XmlElementAttribute(Order=1)]
        public string ItemName {
            get {
                return this.itemNameField;
            }
            set {
                this.itemNameField = value;
                this.RaisePropertyChanged("ItemName");
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Order=2)]
        public string ForeignName {
            get {
                return this.foreignNameField;
            }
            set {
                this.foreignNameField = value;
                this.RaisePropertyChanged("ForeignName");
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Order=3)]
        public string ItemsGroupCode {
            get {
                return this.itemsGroupCodeField;
            }
            set {
                this.itemsGroupCodeField = value;
                this.RaisePropertyChanged("ItemsGroupCode");
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Order=4)]
        public string MainSupplier {
            get {
                return this.mainSupplierField;
            }
            set {
                this.mainSupplierField = value;
                this.RaisePropertyChanged("MainSupplier");
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Order=5)]
        public string SupplierCatalogNo {
            get {
                return this.supplierCatalogNoField;
            }
            set {
                this.supplierCatalogNoField = value;
                this.RaisePropertyChanged("SupplierCatalogNo");
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Order=6)]
        public string Manufacturer {
            get {
                return this.manufacturerField;
            }
            set {
                this.manufacturerField = value;
                this.RaisePropertyChanged("Manufacturer");
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Order=7)]
        public string SalesUnit {
            get {
                return this.salesUnitField;
            }
            set {
                this.salesUnitField = value;
                this.RaisePropertyChanged("SalesUnit");
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Order=8)]
        public string SalesItemsPerUnit {
            get {
                return this.salesItemsPerUnitField;
            }
            set {
                this.salesItemsPerUnitField = value;
                this.RaisePropertyChanged("SalesItemsPerUnit");
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Order=9)]
        public string SalesPackagingUnit {
            get {
                return this.salesPackagingUnitField;
            }
            set {
                this.salesPackagingUnitField = value;
                this.RaisePropertyChanged("SalesPackagingUnit");
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Order=10)]
        public string SalesQtyPerPackUnit {
            get {
                return this.salesQtyPerPackUnitField;
            }
            set {
                this.salesQtyPerPackUnitField = value;
                this.RaisePropertyChanged("SalesQtyPerPackUnit");
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Order=11)]
        public string SalesUnitWeight {
            get {
                return this.salesUnitWeightField;
            }
            set {
                this.salesUnitWeightField = value;
                this.RaisePropertyChanged("SalesUnitWeight");
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Order=12)]
        public string PurchaseUnit {
            get {
                return this.purchaseUnitField;
            }
            set {
                this.purchaseUnitField = value;
                this.RaisePropertyChanged("PurchaseUnit");
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Order=13)]
        public string PurchaseItemsPerUnit {
            get {
                return this.purchaseItemsPerUnitField;
            }
            set {
                this.purchaseItemsPerUnitField = value;
                this.RaisePropertyChanged("PurchaseItemsPerUnit");
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Order=14)]
        public string PurchasePackagingUnit {
            get {
                return this.purchasePackagingUnitField;
            }
            set {
                this.purchasePackagingUnitField = value;
                this.RaisePropertyChanged("PurchasePackagingUnit");
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Order=15)]
        public string PurchaseQtyPerPackUnit {
            get {
                return this.purchaseQtyPerPackUnitField;
            }
            set {
                this.purchaseQtyPerPackUnitField = value;
                this.RaisePropertyChanged("PurchaseQtyPerPackUnit");
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Order=16)]
        public string PurchaseUnitWeight {
            get {
                return this.purchaseUnitWeightField;
            }
            set {
                this.purchaseUnitWeightField = value;
                this.RaisePropertyChanged("PurchaseUnitWeight");
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Order=17)]
        public string DefaultWarehouse {
            get {
                return this.defaultWarehouseField;
            }
            set {
                this.defaultWarehouseField = value;
                this.RaisePropertyChanged("DefaultWarehouse");
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Order=18)]
        public string ItemCountryOrg {
            get {
                return this.itemCountryOrgField;
            }
            set {
                this.itemCountryOrgField = value;
                this.RaisePropertyChanged("ItemCountryOrg");
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Order=19)]
        public string InventoryUOM {
            get {
                return this.inventoryUOMField;
            }
            set {
                this.inventoryUOMField = value;
                this.RaisePropertyChanged("InventoryUOM");
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Order=20)]
        public string SalesVatGroup {
            get {
                return this.salesVatGroupField;
            }
            set {
                this.salesVatGroupField = value;
                this.RaisePropertyChanged("SalesVatGroup");
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Order=21)]
        public string VatLiable {
            get {
                return this.vatLiableField;
            }
            set {
                this.vatLiableField = value;
                this.RaisePropertyChanged("VatLiable");
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Order=22)]
        public string PurchaseItem {
            get {
                return this.purchaseItemField;
            }
            set {
                this.purchaseItemField = value;
                this.RaisePropertyChanged("PurchaseItem");
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Order=23)]
        public string SalesItem {
            get {
                return this.salesItemField;
            }
            set {
                this.salesItemField = value;
                this.RaisePropertyChanged("SalesItem");
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Order=24)]
        public string InventoryItem {
            get {
                return this.inventoryItemField;
            }
            set {
                this.inventoryItemField = value;
                this.RaisePropertyChanged("InventoryItem");
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Order=25)]
        public string TreeType {
            get {
                return this.treeTypeField;
            }
            set {
                this.treeTypeField = value;
                this.RaisePropertyChanged("TreeType");
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Order=26)]
        public string AssetItem {
            get {
                return this.assetItemField;
            }
            set {
                this.assetItemField = value;
                this.RaisePropertyChanged("AssetItem");
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Order=27)]
        public string ManageSerialNumbers {
            get {
                return this.manageSerialNumbersField;
            }
            set {
                this.manageSerialNumbersField = value;
                this.RaisePropertyChanged("ManageSerialNumbers");
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Order=28)]
        public string ManageBatchNumbers {
            get {
                return this.manageBatchNumbersField;
            }
            set {
                this.manageBatchNumbersField = value;
                this.RaisePropertyChanged("ManageBatchNumbers");
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Order=29)]
        public string Valid {
            get {
                return this.validField;
            }
            set {
                this.validField = value;
                this.RaisePropertyChanged("Valid");
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Order=30)]
        public string Frozen {
            get {
                return this.frozenField;
            }
            set {
                this.frozenField = value;
                this.RaisePropertyChanged("Frozen");
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Order=31)]
        public string PurchaseVATGroup {
            get {
                return this.purchaseVATGroupField;
            }
            set {
                this.purchaseVATGroupField = value;
                this.RaisePropertyChanged("PurchaseVATGroup");
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Order=32)]
        public string GLMethod {
            get {
                return this.gLMethodField;
            }
            set {
                this.gLMethodField = value;
                this.RaisePropertyChanged("GLMethod");
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Order=33)]
        public string TaxType {
            get {
                return this.taxTypeField;
            }
            set {
                this.taxTypeField = value;
                this.RaisePropertyChanged("TaxType");
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Order=34)]
        public string ManageStockByWarehouse {
            get {
                return this.manageStockByWarehouseField;
            }
            set {
                this.manageStockByWarehouseField = value;
                this.RaisePropertyChanged("ManageStockByWarehouse");
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Order=35)]
        public string ForceSelectionOfSerialNumber {
            get {
                return this.forceSelectionOfSerialNumberField;
            }
            set {
                this.forceSelectionOfSerialNumberField = value;
                this.RaisePropertyChanged("ForceSelectionOfSerialNumber");
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Order=36)]
        public string ManageSerialNumbersOnReleaseOnly {
            get {
                return this.manageSerialNumbersOnReleaseOnlyField;
            }
            set {
                this.manageSerialNumbersOnReleaseOnlyField = value;
                this.RaisePropertyChanged("ManageSerialNumbersOnReleaseOnly");
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Order=37)]
        public string WTLiable {
            get {
                return this.wTLiableField;
            }
            set {
                this.wTLiableField = value;
                this.RaisePropertyChanged("WTLiable");
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Order=38)]
        public string CostAccountingMethod {
            get {
                return this.costAccountingMethodField;
            }
            set {
                this.costAccountingMethodField = value;
                this.RaisePropertyChanged("CostAccountingMethod");
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Order=39)]
        public string IndirectTax {
            get {
                return this.indirectTaxField;
            }
            set {
                this.indirectTaxField = value;
                this.RaisePropertyChanged("IndirectTax");
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Order=40)]
        public string IssueMethod {
            get {
                return this.issueMethodField;
            }
            set {
                this.issueMethodField = value;
                this.RaisePropertyChanged("IssueMethod");
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Order=41)]
        public string SRIAndBatchManageMethod {
            get {
                return this.sRIAndBatchManageMethodField;
            }
            set {
                this.sRIAndBatchManageMethodField = value;
                this.RaisePropertyChanged("SRIAndBatchManageMethod");
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Order=42)]
        public string IsPhantom {
            get {
                return this.isPhantomField;
            }
            set {
                this.isPhantomField = value;
                this.RaisePropertyChanged("IsPhantom");
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Order=43)]
        public string PlanningSystem {
            get {
                return this.planningSystemField;
            }
            set {
                this.planningSystemField = value;
                this.RaisePropertyChanged("PlanningSystem");
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Order=44)]
        public string ProcurementMethod {
            get {
                return this.procurementMethodField;
            }
            set {
                this.procurementMethodField = value;
                this.RaisePropertyChanged("ProcurementMethod");
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Order=45)]
        public string ItemType {
            get {
                return this.itemTypeField;
            }
            set {
                this.itemTypeField = value;
                this.RaisePropertyChanged("ItemType");
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Order=46)]
        public string ItemClass {
            get {
                return this.itemClassField;
            }
            set {
                this.itemClassField = value;
                this.RaisePropertyChanged("ItemClass");
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Order=47)]
        public string ProductSource {
            get {
                return this.productSourceField;
            }
            set {
                this.productSourceField = value;
                this.RaisePropertyChanged("ProductSource");
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Order=48)]
        public string AutoCreateSerialNumbersOnRelease {
            get {
                return this.autoCreateSerialNumbersOnReleaseField;
            }
            set {
                this.autoCreateSerialNumbersOnReleaseField = value;
                this.RaisePropertyChanged("AutoCreateSerialNumbersOnRelease");
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Order=49)]
        public string Series {
            get {
                return this.seriesField;
            }
            set {
                this.seriesField = value;
                this.RaisePropertyChanged("Series");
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
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Xml", "4.8.4084.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://tempuri.org/")]
    public partial class GetItemDetailsType : object, System.ComponentModel.INotifyPropertyChanged {
        
        private string companyField;
        
        private string itemStringField;
        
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
        
        [System.Xml.Serialization.XmlElementAttribute(Order=1)]
        public string ItemString {
            get {
                return this.itemStringField;
            }
            set {
                this.itemStringField = value;
                this.RaisePropertyChanged("ItemString");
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
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Xml", "4.8.4084.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://tempuri.org/")]
    public partial class GetItemAttributesResponseType : object, System.ComponentModel.INotifyPropertyChanged {
        
        private GetItemAttributesResponseTypeRow[] getItemAttributesResultField;
        
        [System.Xml.Serialization.XmlArrayAttribute(Order=0)]
        [System.Xml.Serialization.XmlArrayItemAttribute("row", IsNullable=false)]
        public GetItemAttributesResponseTypeRow[] GetItemAttributesResult {
            get {
                return this.getItemAttributesResultField;
            }
            set {
                this.getItemAttributesResultField = value;
                this.RaisePropertyChanged("GetItemAttributesResult");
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
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Xml", "4.8.4084.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(AnonymousType=true, Namespace="http://tempuri.org/")]
    public partial class GetItemAttributesResponseTypeRow : object, System.ComponentModel.INotifyPropertyChanged {
        
        private string attributeNameField;
        
        private string attributeDescriptionField;
        
        private string ecomItemCodeField;
        
        private string modifiedDateField;
        
        [System.Xml.Serialization.XmlElementAttribute(Order=0)]
        public string AttributeName {
            get {
                return this.attributeNameField;
            }
            set {
                this.attributeNameField = value;
                this.RaisePropertyChanged("AttributeName");
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Order=1)]
        public string AttributeDescription {
            get {
                return this.attributeDescriptionField;
            }
            set {
                this.attributeDescriptionField = value;
                this.RaisePropertyChanged("AttributeDescription");
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Order=2)]
        public string EcomItemCode {
            get {
                return this.ecomItemCodeField;
            }
            set {
                this.ecomItemCodeField = value;
                this.RaisePropertyChanged("EcomItemCode");
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Order=3)]
        public string ModifiedDate {
            get {
                return this.modifiedDateField;
            }
            set {
                this.modifiedDateField = value;
                this.RaisePropertyChanged("ModifiedDate");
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
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Xml", "4.8.4084.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://tempuri.org/")]
    public partial class GetItemAttributesType : object, System.ComponentModel.INotifyPropertyChanged {
        
        private string companyField;
        
        private string updateDateField;
        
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
        
        [System.Xml.Serialization.XmlElementAttribute(Order=1)]
        public string UpdateDate {
            get {
                return this.updateDateField;
            }
            set {
                this.updateDateField = value;
                this.RaisePropertyChanged("UpdateDate");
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
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Xml", "4.8.4084.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://tempuri.org/")]
    public partial class GetInvoiceLinesResponseType : object, System.ComponentModel.INotifyPropertyChanged {
        
        private GetInvoiceLinesResponseTypeRow[] getInvoiceLinesResultField;
        
        [System.Xml.Serialization.XmlArrayAttribute(Order=0)]
        [System.Xml.Serialization.XmlArrayItemAttribute("row", IsNullable=false)]
        public GetInvoiceLinesResponseTypeRow[] GetInvoiceLinesResult {
            get {
                return this.getInvoiceLinesResultField;
            }
            set {
                this.getInvoiceLinesResultField = value;
                this.RaisePropertyChanged("GetInvoiceLinesResult");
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
