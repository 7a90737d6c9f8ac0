#pragma warning disable 1591

namespace NORDEMEX.eCommerce.Integration.Services.NORDEMEXSapB1v1 {
    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Xml", "4.8.4084.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(AnonymousType=true, Namespace = "http://tempuri.org/")]
    public class TestItemExistsResponseTypeRow : object, System.ComponentModel.INotifyPropertyChanged {

        private string itemCodeField;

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
    [System.Xml.Serialization.XmlTypeAttribute(Namespace = "http://tempuri.org/")]
    public class TestItemExistsType : object, System.ComponentModel.INotifyPropertyChanged {

        private string companyField;

        private string itemStringField;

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

    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Xml", "4.8.4084.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace = "http://tempuri.org/")]
    public class GetUsers3ResponseType : object, System.ComponentModel.INotifyPropertyChanged {

        private GetUsers3ResponseTypeRow[] getUsers3ResultField;

        /// <remarks/>
        [System.Xml.Serialization.XmlArrayAttribute(Order=0)]
        [System.Xml.Serialization.XmlArrayItemAttribute("row", IsNullable=false)]
        public GetUsers3ResponseTypeRow[] GetUsers3Result {
            get {
                return this.getUsers3ResultField;
            }
            set {
                this.getUsers3ResultField = value;
                this.RaisePropertyChanged("GetUsers3Result");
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
    [System.Xml.Serialization.XmlTypeAttribute(AnonymousType=true, Namespace = "http://tempuri.org/")]
    public class GetUsers3ResponseTypeRow : object, System.ComponentModel.INotifyPropertyChanged {

        private string cntctCodeField;

        private string nameField;

        private string firstNameField;

        private string lastNameField;

        private string revFixSumField;

        private string expnsNameField;

        private string e_MailLField;

        private string cardNameField;

        private string passwordField;

        private string groupNumField;

        private string paymentGroupCodeField;

        private string currencyField;

        private string listNameField;

        private string residCntryField;

        private string cmpPrivateField;

        private string tel1Field;

        private string activeField;

        private string groupCodeField;

        private string cardCodeField;

        private string billToStreetField;

        private string billToBlockField;

        private string billToBuildingField;

        private string billToCityField;

        private string billToCountyField;

        private string billToZipCodeField;

        private string billToCountryField;

        private string shipToStreetField;

        private string shipToBlockField;

        private string shipToBuildingField;

        private string shipToCityField;

        private string shipToCountyField;

        private string shipToZipCodeField;

        private string shipToCountryField;

        private string u_ecomVisibilityField;

        private string modifiedDateField;

        private string repCodeField;

        private string repNameField;

        private string billToAddIdField;

        private string shipToAddIdField;

        private string shipToCompanyField;

        private string shipToContactField;

        private string shipToTelephoneField;

        private string billToCompanyField;

        private string groupNameField;

        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Order=0)]
        public string CntctCode {
            get {
                return this.cntctCodeField;
            }
            set {
                this.cntctCodeField = value;
                this.RaisePropertyChanged("CntctCode");
            }
        }

        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Order=1)]
        public string Name {
            get {
                return this.nameField;
            }
            set {
                this.nameField = value;
                this.RaisePropertyChanged("Name");
            }
        }

        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Order=2)]
        public string FirstName {
            get {
                return this.firstNameField;
            }
            set {
                this.firstNameField = value;
                this.RaisePropertyChanged("FirstName");
            }
        }

        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Order=3)]
        public string LastName {
            get {
                return this.lastNameField;
            }
            set {
                this.lastNameField = value;
                this.RaisePropertyChanged("LastName");
            }
        }

        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Order=4)]
        public string RevFixSum {
            get {
                return this.revFixSumField;
            }
            set {
                this.revFixSumField = value;
                this.RaisePropertyChanged("RevFixSum");
            }
        }

        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Order=5)]
        public string ExpnsName {
            get {
                return this.expnsNameField;
            }
            set {
                this.expnsNameField = value;
                this.RaisePropertyChanged("ExpnsName");
            }
        }

        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Order=6)]
        public string E_MailL {
            get {
                return this.e_MailLField;
            }
            set {
                this.e_MailLField = value;
                this.RaisePropertyChanged("E_MailL");
            }
        }

        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Order=7)]
        public string CardName {
            get {
                return this.cardNameField;
            }
            set {
                this.cardNameField = value;
                this.RaisePropertyChanged("CardName");
            }
        }

        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Order=8)]
        public string Password {
            get {
                return this.passwordField;
            }
            set {
                this.passwordField = value;
                this.RaisePropertyChanged("Password");
            }
        }

        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Order=9)]
        public string GroupNum {
            get {
                return this.groupNumField;
            }
            set {
                this.groupNumField = value;
                this.RaisePropertyChanged("GroupNum");
            }
        }

        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Order=10)]
        public string PaymentGroupCode {
            get {
                return this.paymentGroupCodeField;
            }
            set {
                this.paymentGroupCodeField = value;
                this.RaisePropertyChanged("PaymentGroupCode");
            }
        }

        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Order=11)]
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
        [System.Xml.Serialization.XmlElementAttribute(Order=12)]
        public string ListName {
            get {
                return this.listNameField;
            }
            set {
                this.listNameField = value;
                this.RaisePropertyChanged("ListName");
            }
        }

        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Order=13)]
        public string ResidCntry {
            get {
                return this.residCntryField;
            }
            set {
                this.residCntryField = value;
                this.RaisePropertyChanged("ResidCntry");
            }
        }

        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Order=14)]
        public string CmpPrivate {
            get {
                return this.cmpPrivateField;
            }
            set {
                this.cmpPrivateField = value;
                this.RaisePropertyChanged("CmpPrivate");
            }
        }

        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Order=15)]
        public string Tel1 {
            get {
                return this.tel1Field;
            }
            set {
                this.tel1Field = value;
                this.RaisePropertyChanged("Tel1");
            }
        }

        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Order=16)]
        public string Active {
            get {
                return this.activeField;
            }
            set {
                this.activeField = value;
                this.RaisePropertyChanged("Active");
            }
        }

        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Order=17)]
        public string GroupCode {
            get {
                return this.groupCodeField;
            }
            set {
                this.groupCodeField = value;
                this.RaisePropertyChanged("GroupCode");
            }
        }

        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Order=18)]
        public string CardCode {
            get {
                return this.cardCodeField;
            }
            set {
                this.cardCodeField = value;
                this.RaisePropertyChanged("CardCode");
            }
        }

        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Order=19)]
        public string BillToStreet {
            get {
                return this.billToStreetField;
            }
            set {
                this.billToStreetField = value;
                this.RaisePropertyChanged("BillToStreet");
            }
        }

        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Order=20)]
        public string BillToBlock {
            get {
                return this.billToBlockField;
            }
            set {
                this.billToBlockField = value;
                this.RaisePropertyChanged("BillToBlock");
            }
        }

        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Order=21)]
        public string BillToBuilding {
            get {
                return this.billToBuildingField;
            }
            set {
                this.billToBuildingField = value;
                this.RaisePropertyChanged("BillToBuilding");
            }
        }

        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Order=22)]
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
        [System.Xml.Serialization.XmlElementAttribute(Order=23)]
        public string BillToCounty {
            get {
                return this.billToCountyField;
            }
            set {
                this.billToCountyField = value;
                this.RaisePropertyChanged("BillToCounty");
            }
        }

        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Order=24)]
        public string BillToZipCode {
            get {
                return this.billToZipCodeField;
            }
            set {
                this.billToZipCodeField = value;
                this.RaisePropertyChanged("BillToZipCode");
            }
        }

        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Order=25)]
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
        [System.Xml.Serialization.XmlElementAttribute(Order=26)]
        public string ShipToStreet {
            get {
                return this.shipToStreetField;
            }
            set {
                this.shipToStreetField = value;
                this.RaisePropertyChanged("ShipToStreet");
            }
        }

        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Order=27)]
        public string ShipToBlock {
            get {
                return this.shipToBlockField;
            }
            set {
                this.shipToBlockField = value;
                this.RaisePropertyChanged("ShipToBlock");
            }
        }

        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Order=28)]
        public string ShipToBuilding {
            get {
                return this.shipToBuildingField;
            }
            set {
                this.shipToBuildingField = value;
                this.RaisePropertyChanged("ShipToBuilding");
            }
        }

        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Order=29)]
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
        [System.Xml.Serialization.XmlElementAttribute(Order=30)]
        public string ShipToCounty {
            get {
                return this.shipToCountyField;
            }
            set {
                this.shipToCountyField = value;
                this.RaisePropertyChanged("ShipToCounty");
            }
        }

        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Order=31)]
        public string ShipToZipCode {
            get {
                return this.shipToZipCodeField;
            }
            set {
                this.shipToZipCodeField = value;
                this.RaisePropertyChanged("ShipToZipCode");
            }
        }

        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Order=32)]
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
        [System.Xml.Serialization.XmlElementAttribute(Order=33)]
        public string U_ecomVisibility {
            get {
                return this.u_ecomVisibilityField;
            }
            set {
                this.u_ecomVisibilityField = value;
                this.RaisePropertyChanged("U_ecomVisibility");
            }
        }

        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Order=34)]
        public string ModifiedDate {
            get {
                return this.modifiedDateField;
            }
            set {
                this.modifiedDateField = value;
                this.RaisePropertyChanged("ModifiedDate");
            }
        }

        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Order=35)]
        public string RepCode {
            get {
                return this.repCodeField;
            }
            set {
                this.repCodeField = value;
                this.RaisePropertyChanged("RepCode");
            }
        }

        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Order=36)]
        public string RepName {
            get {
                return this.repNameField;
            }
            set {
                this.repNameField = value;
                this.RaisePropertyChanged("RepName");
            }
        }

        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Order=37)]
        public string BillToAddId {
            get {
                return this.billToAddIdField;
            }
            set {
                this.billToAddIdField = value;
                this.RaisePropertyChanged("BillToAddId");
            }
        }

        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Order=38)]
        public string ShipToAddId {
            get {
                return this.shipToAddIdField;
            }
            set {
                this.shipToAddIdField = value;
                this.RaisePropertyChanged("ShipToAddId");
            }
        }

        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Order=39)]
        public string ShipToCompany {
            get {
                return this.shipToCompanyField;
            }
            set {
                this.shipToCompanyField = value;
                this.RaisePropertyChanged("ShipToCompany");
            }
        }

        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Order=40)]
        public string ShipToContact {
            get {
                return this.shipToContactField;
            }
            set {
                this.shipToContactField = value;
                this.RaisePropertyChanged("ShipToContact");
            }
        }

        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Order=41)]
        public string ShipToTelephone {
            get {
                return this.shipToTelephoneField;
            }
            set {
                this.shipToTelephoneField = value;
                this.RaisePropertyChanged("ShipToTelephone");
            }
        }

        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Order=42)]
        public string BillToCompany {
            get {
                return this.billToCompanyField;
            }
            set {
                this.billToCompanyField = value;
                this.RaisePropertyChanged("BillToCompany");
            }
        }

        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Order=43)]
        public string GroupName {
            get {
                return this.groupNameField;
            }
            set {
                this.groupNameField = value;
                this.RaisePropertyChanged("GroupName");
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
    [System.Xml.Serialization.XmlTypeAttribute(Namespace = "http://tempuri.org/")]
    public class GetUsers3Type : object, System.ComponentModel.INotifyPropertyChanged {

        private string companyField;

        private string updateDateField;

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

    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Xml", "4.8.4084.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(TypeName="GetUsers.IS.ESResponseType", Namespace = "http://tempuri.org/")]
    public class GetUsersISESResponseType : object, System.ComponentModel.INotifyPropertyChanged {

        private GetUsersISESResponseTypeRow[] getUsersISESResultField;

        /// <remarks/>
        [System.Xml.Serialization.XmlArrayAttribute("GetUsers.IS.ESResult", Order=0)]
        [System.Xml.Serialization.XmlArrayItemAttribute("row", IsNullable=false)]
        public GetUsersISESResponseTypeRow[] GetUsersISESResult {
            get {
                return this.getUsersISESResultField;
            }
            set {
                this.getUsersISESResultField = value;
                this.RaisePropertyChanged("GetUsersISESResult");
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
    [System.Xml.Serialization.XmlTypeAttribute(AnonymousType=true, Namespace = "http://tempuri.org/")]
    public class GetUsersISESResponseTypeRow : object, System.ComponentModel.INotifyPropertyChanged {

        private string cntctCodeField;

        private string nameField;

        private string firstNameField;

        private string lastNameField;

        private string revFixSumField;

        private string expnsNameField;

        private string e_MailLField;

        private string cardNameField;

        private string passwordField;

        private string groupNumField;

        private string paymentGroupCodeField;

        private string currencyField;

        private string listNameField;

        private string residCntryField;

        private string cmpPrivateField;

        private string tel1Field;

        private string activeField;

        private string groupCodeField;

        private string cardCodeField;

        private string billToStreetField;

        private string billToBlockField;

        private string billToBuildingField;

        private string billToCityField;

        private string billToCountyField;

        private string billToZipCodeField;

        private string billToCountryField;

        private string shipToStreetField;

        private string shipToBlockField;

        private string shipToBuildingField;

        private string shipToCityField;

        private string shipToCountyField;

        private string shipToZipCodeField;

        private string shipToCountryField;

        private string u_ecomVisibilityField;

        private string modifiedDateField;

        private string repCodeField;

        private string repNameField;

        private string billToAddIdField;

        private string shipToAddIdField;

        private string shipToCompanyField;

        private string shipToContactField;

        private string shipToTelephoneField;

        private string billToCompanyField;

        private string groupNameField;

        private string billToContactField;

        private string shipToEmailAddressField;

        private string billToEmailAddressField;

        private string billToTelephoneField;

        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Order=0)]
        public string CntctCode {
            get {
                return this.cntctCodeField;
            }
            set {
                this.cntctCodeField = value;
                this.RaisePropertyChanged("CntctCode");
            }
        }

        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Order=1)]
        public string Name {
            get {
                return this.nameField;
            }
            set {
                this.nameField = value;
                this.RaisePropertyChanged("Name");
            }
        }

        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Order=2)]
        public string FirstName {
            get {
                return this.firstNameField;
            }
            set {
                this.firstNameField = value;
                this.RaisePropertyChanged("FirstName");
            }
        }

        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Order=3)]
        public string LastName {
            get {
                return this.lastNameField;
            }
            set {
                this.lastNameField = value;
                this.RaisePropertyChanged("LastName");
            }
        }

        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Order=4)]
        public string RevFixSum {
            get {
                return this.revFixSumField;
            }
            set {
                this.revFixSumField = value;
                this.RaisePropertyChanged("RevFixSum");
            }
        }

        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Order=5)]
        public string ExpnsName {
            get {
                return this.expnsNameField;
            }
            set {
                this.expnsNameField = value;
                this.RaisePropertyChanged("ExpnsName");
            }
        }

        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Order=6)]
        public string E_MailL {
            get {
                return this.e_MailLField;
            }
            set {
                this.e_MailLField = value;
                this.RaisePropertyChanged("E_MailL");
            }
        }

        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Order=7)]
        public string CardName {
            get {
                return this.cardNameField;
            }
            set {
                this.cardNameField = value;
                this.RaisePropertyChanged("CardName");
            }
        }

        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Order=8)]
        public string Password {
            get {
                return this.passwordField;
            }
            set {
                this.passwordField = value;
                this.RaisePropertyChanged("Password");
            }
        }

        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Order=9)]
        public string GroupNum {
            get {
                return this.groupNumField;
            }
            set {
                this.groupNumField = value;
                this.RaisePropertyChanged("GroupNum");
            }
        }

        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Order=10)]
        public string PaymentGroupCode {
            get {
                return this.paymentGroupCodeField;
            }
            set {
                this.paymentGroupCodeField = value;
                this.RaisePropertyChanged("PaymentGroupCode");
            }
        }

        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Order=11)]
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
        [System.Xml.Serialization.XmlElementAttribute(Order=12)]
        public string ListName {
            get {
                return this.listNameField;
            }
            set {
                this.listNameField = value;
                this.RaisePropertyChanged("ListName");
            }
        }

        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Order=13)]
        public string ResidCntry {
            get {
                return this.residCntryField;
            }
            set {
                this.residCntryField = value;
                this.RaisePropertyChanged("ResidCntry");
            }
        }

        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Order=14)]
        public string CmpPrivate {
            get {
                return this.cmpPrivateField;
            }
            set {
                this.cmpPrivateField = value;
                this.RaisePropertyChanged("CmpPrivate");
            }
        }

        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Order=15)]
        public string Tel1 {
            get {
                return this.tel1Field;
            }
            set {
                this.tel1Field = value;
                this.RaisePropertyChanged("Tel1");
            }
        }

        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Order=16)]
        public string Active {
            get {
                return this.activeField;
            }
            set {
                this.activeField = value;
                this.RaisePropertyChanged("Active");
            }
        }

        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Order=17)]
        public string GroupCode {
            get {
                return this.groupCodeField;
            }
            set {
                this.groupCodeField = value;
                this.RaisePropertyChanged("GroupCode");
            }
        }

        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Order=18)]
        public string CardCode {
            get {
                return this.cardCodeField;
            }
            set {
                this.cardCodeField = value;
                this.RaisePropertyChanged("CardCode");
            }
        }

        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Order=19)]
        public string BillToStreet {
            get {
                return this.billToStreetField;
            }
            set {
                this.billToStreetField = value;
                this.RaisePropertyChanged("BillToStreet");
            }
        }

        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Order=20)]
        public string BillToBlock {
            get {
                return this.billToBlockField;
            }
            set {
                this.billToBlockField = value;
                this.RaisePropertyChanged("BillToBlock");
            }
        }

        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Order=21)]
        public string BillToBuilding {
            get {
                return this.billToBuildingField;
            }
            set {
                this.billToBuildingField = value;
                this.RaisePropertyChanged("BillToBuilding");
            }
        }

        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Order=22)]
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
        [System.Xml.Serialization.XmlElementAttribute(Order=23)]
        public string BillToCounty {
            get {
                return this.billToCountyField;
            }
            set {
                this.billToCountyField = value;
                this.RaisePropertyChanged("BillToCounty");
            }
        }

        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Order=24)]
        public string BillToZipCode {
            get {
                return this.billToZipCodeField;
            }
            set {
                this.billToZipCodeField = value;
                this.RaisePropertyChanged("BillToZipCode");
            }
        }

        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Order=25)]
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
        [System.Xml.Serialization.XmlElementAttribute(Order=26)]
        public string ShipToStreet {
            get {
                return this.shipToStreetField;
            }
            set {
                this.shipToStreetField = value;
                this.RaisePropertyChanged("ShipToStreet");
            }
        }

        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Order=27)]
        public string ShipToBlock {
            get {
                return this.shipToBlockField;
            }
            set {
                this.shipToBlockField = value;
                this.RaisePropertyChanged("ShipToBlock");
            }
        }

        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Order=28)]
        public string ShipToBuilding {
            get {
                return this.shipToBuildingField;
            }
            set {
                this.shipToBuildingField = value;
                this.RaisePropertyChanged("ShipToBuilding");
            }
        }

        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Order=29)]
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
        [System.Xml.Serialization.XmlElementAttribute(Order=30)]
        public string ShipToCounty {
            get {
                return this.shipToCountyField;
            }
            set {
                this.shipToCountyField = value;
                this.RaisePropertyChanged("ShipToCounty");
            }
        }

        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Order=31)]
        public string ShipToZipCode {
            get {
                return this.shipToZipCodeField;
            }
            set {
                this.shipToZipCodeField = value;
                this.RaisePropertyChanged("ShipToZipCode");
            }
        }

        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Order=32)]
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
        [System.Xml.Serialization.XmlElementAttribute(Order=33)]
        public string U_ecomVisibility {
            get {
                return this.u_ecomVisibilityField;
            }
            set {
                this.u_ecomVisibilityField = value;
                this.RaisePropertyChanged("U_ecomVisibility");
            }
        }

        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Order=34)]
        public string ModifiedDate {
            get {
                return this.modifiedDateField;
            }
            set {
                this.modifiedDateField = value;
                this.RaisePropertyChanged("ModifiedDate");
            }
        }

        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Order=35)]
        public string RepCode {
            get {
                return this.repCodeField;
            }
            set {
                this.repCodeField = value;
                this.RaisePropertyChanged("RepCode");
            }
        }

        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Order=36)]
        public string RepName {
            get {
                return this.repNameField;
            }
            set {
                this.repNameField = value;
                this.RaisePropertyChanged("RepName");
            }
        }

        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Order=37)]
        public string BillToAddId {
            get {
                return this.billToAddIdField;
            }
            set {
                this.billToAddIdField = value;
                this.RaisePropertyChanged("BillToAddId");
            }
        }

        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Order=38)]
        public string ShipToAddId {
            get {
                return this.shipToAddIdField;
            }
            set {
                this.shipToAddIdField = value;
                this.RaisePropertyChanged("ShipToAddId");
            }
        }

        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Order=39)]
        public string ShipToCompany {
            get {
                return this.shipToCompanyField;
            }
            set {
                this.shipToCompanyField = value;
                this.RaisePropertyChanged("ShipToCompany");
            }
        }

        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Order=40)]
        public string ShipToContact {
            get {
                return this.shipToContactField;
            }
            set {
                this.shipToContactField = value;
                this.RaisePropertyChanged("ShipToContact");
            }
        }

        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Order=41)]
        public string ShipToTelephone {
            get {
                return this.shipToTelephoneField;
            }
            set {
                this.shipToTelephoneField = value;
                this.RaisePropertyChanged("ShipToTelephone");
            }
        }

        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Order=42)]
        public string BillToCompany {
            get {
                return this.billToCompanyField;
            }
            set {
                this.billToCompanyField = value;
                this.RaisePropertyChanged("BillToCompany");
            }
        }

        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Order=43)]
        public string GroupName {
            get {
                return this.groupNameField;
            }
            set {
                this.groupNameField = value;
                this.RaisePropertyChanged("GroupName");
            }
        }

        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Order=44)]
        public string BillToContact {
            get {
                return this.billToContactField;
            }
            set {
                this.billToContactField = value;
                this.RaisePropertyChanged("BillToContact");
            }
        }

        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Order=45)]
        public string ShipToEmailAddress {
            get {
                return this.shipToEmailAddressField;
            }
            set {
                this.shipToEmailAddressField = value;
                this.RaisePropertyChanged("ShipToEmailAddress");
            }
        }

        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Order=46)]
        public string BillToEmailAddress {
            get {
                return this.billToEmailAddressField;
            }
            set {
                this.billToEmailAddressField = value;
                this.RaisePropertyChanged("BillToEmailAddress");
            }
        }

        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Order=47)]
        public string BillToTelephone {
            get {
                return this.billToTelephoneField;
            }
            set {
                this.billToTelephoneField = value;
                this.RaisePropertyChanged("BillToTelephone");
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

#pragma warning restore 1591
