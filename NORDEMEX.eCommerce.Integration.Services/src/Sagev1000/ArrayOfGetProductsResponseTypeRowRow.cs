using System;
using System.ComponentModel;
using System.Diagnostics;
using System.Xml.Serialization;

namespace NORDEMEX.eCommerce.Integration.Services.Sagev1000
{
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Xml", "4.6.1586.0")]
    [System.SerializableAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(AnonymousType=true, Namespace="http://fusion.com/sagedatav1/")]
    public class ArrayOfGetProductsResponseTypeRowRow : object, System.ComponentModel.INotifyPropertyChanged {
        
        private string ecommerceProductCodeField;
        
        private string productCodeField;
        
        private string productGroupField;
        
        private string genericProductField;
        
        private string genericYesNoField;
        
        private string canBeSoldField;
        
        private string productActiveField;
        
        private string designerValuePackCodeField;
        
        private string productNameField;
        
        private string webDescriptionField;
        
        private string inStockField;
        
        private string vendorURLField;
        
        private string brandField;
        
        private string typeOfGoodsField;
        
        private string ecommerceProductGroupField;
        
        private string subGroupField;
        
        private string productColourField;
        
        private string sizeField;
        
        private string productConfigField;
        
        private string taxRateField;
        
        private string priceField;
        
        private string mainImageField;
        
        private string imageOption1Field;
        
        private string imageOption2Field;
        
        private string imageOption3Field;
        
        private string productSpecificationFileField;
        
        private string productManualFileField;
        
        private string otherDocFileField;
        
        private string associatedProductCode1Field;
        
        private string associatedProductCode2Field;
        
        private string associatedProductCode3Field;
        
        private string filterType1Field;
        
        private string filter1ValueField;
        
        private string filterType2Field;
        
        private string filter2ValueField;
        
        private string filterType3Field;
        
        private string filter3ValueField;
        
        private string filterType4Field;
        
        private string filter4ValueField;
        
        private string filterType5Field;
        
        private string filter5ValueField;
        
        private string filterType6Field;
        
        private string filter6ValueField;
        
        private string filterType7Field;
        
        private string filter7ValueField;
        
        private string filterType8Field;
        
        private string filter8ValueField;
        
        private string filterType9Field;
        
        private string filter9ValueField;
        
        private string filterType10Field;
        
        private string filter10ValueField;
        
        private string filterType11Field;
        
        private string filter11ValueField;
        
        private string filterType12Field;
        
        private string filter12ValueField;
        
        private string modifiedDateField;
        
        private bool sendToEcommField;
        
        private string webDescription2Field;
        
        private string textField1Field;
        
        private string textField2Field;
        
        private string textField3Field;
        
        private string textField4Field;
        
        private string textField5Field;
        
        private System.Nullable<int> intField1Field;
        
        private System.Nullable<int> intField2Field;
        
        private System.Nullable<int> intField3Field;
        
        private System.Nullable<int> intField4Field;
        
        private System.Nullable<int> intField5Field;
        
        private System.Nullable<float> floatField1Field;
        
        private System.Nullable<float> floatField2Field;
        
        private System.Nullable<float> floatField3Field;
        
        private System.Nullable<float> floatField4Field;
        
        private System.Nullable<float> floatField5Field;
        
        private System.Nullable<System.DateTime> dateTime1Field;
        
        private System.Nullable<System.DateTime> dateTime2Field;
        
        private System.Nullable<System.DateTime> dateTime3Field;
        
        private System.Nullable<System.DateTime> dateTime4Field;
        
        private System.Nullable<System.DateTime> dateTime5Field;
        
        private string saleUnitField;
        
        private string saleQtyField;
        
        private string salePackField;
        
        private string salePackQtyField;
        
        private string weightField;
        
        private string weightUOMField;
        
        private string volumeField;
        
        private string volumeUOMField;
        
        private string heightField;
        
        private string heightUOMField;
        
        private string widthField;
        
        private string widthUOMField;
        
        private string lengthField;
        
        private string lengthUOMField;
        
        private string productVisibility1Field;
        
        private string productVisibility2Field;
        
        private string productVisibility3Field;
        
        private string productVisibility4Field;
        
        private string productVisibility5Field;
        
        private string metaTitleField;
        
        private string metaDescriptionField;
        
        private string metaKeywordsField;
        
        private string bitField1Field;
        
        private string bitField2Field;
        
        private string bitField3Field;
        
        private string bitField4Field;
        
        private string bitField5Field;
        
        private string genericNameField;
        
        private string genericDescriptionField;
        
        private string ecomAdGroup1Field;
        
        private string ecomAdGroup2Field;
        
        private string ecomAdGroup3Field;
        
        private string ecomAType1Field;
        
        private string ecomAType2Field;
        
        private string ecomAType3Field;
        
        private string gtinNumberField;
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Order=0)]
        public string EcommerceProductCode {
            get {
                return this.ecommerceProductCodeField;
            }
            set {
                this.ecommerceProductCodeField = value;
                this.RaisePropertyChanged("EcommerceProductCode");
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Order=1)]
        public string ProductCode {
            get {
                return this.productCodeField;
            }
            set {
                this.productCodeField = value;
                this.RaisePropertyChanged("ProductCode");
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Order=2)]
        public string ProductGroup {
            get {
                return this.productGroupField;
            }
            set {
                this.productGroupField = value;
                this.RaisePropertyChanged("ProductGroup");
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Order=3)]
        public string GenericProduct {
            get {
                return this.genericProductField;
            }
            set {
                this.genericProductField = value;
                this.RaisePropertyChanged("GenericProduct");
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Order=4)]
        public string GenericYesNo {
            get {
                return this.genericYesNoField;
            }
            set {
                this.genericYesNoField = value;
                this.RaisePropertyChanged("GenericYesNo");
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Order=5)]
        public string CanBeSold {
            get {
                return this.canBeSoldField;
            }
            set {
                this.canBeSoldField = value;
                this.RaisePropertyChanged("CanBeSold");
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Order=6)]
        public string ProductActive {
            get {
                return this.productActiveField;
            }
            set {
                this.productActiveField = value;
                this.RaisePropertyChanged("ProductActive");
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Order=7)]
        public string DesignerValuePackCode {
            get {
                return this.designerValuePackCodeField;
            }
            set {
                this.designerValuePackCodeField = value;
                this.RaisePropertyChanged("DesignerValuePackCode");
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Order=8)]
        public string ProductName {
            get {
                return this.productNameField;
            }
            set {
                this.productNameField = value;
                this.RaisePropertyChanged("ProductName");
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Order=9)]
        public string WebDescription {
            get {
                return this.webDescriptionField;
            }
            set {
                this.webDescriptionField = value;
                this.RaisePropertyChanged("WebDescription");
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Order=10)]
        public string InStock {
            get {
                return this.inStockField;
            }
            set {
                this.inStockField = value;
                this.RaisePropertyChanged("InStock");
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Order=11)]
        public string VendorURL {
            get {
                return this.vendorURLField;
            }
            set {
                this.vendorURLField = value;
                this.RaisePropertyChanged("VendorURL");
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Order=12)]
        public string Brand {
            get {
                return this.brandField;
            }
            set {
                this.brandField = value;
                this.RaisePropertyChanged("Brand");
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Order=13)]
        public string TypeOfGoods {
            get {
                return this.typeOfGoodsField;
            }
            set {
                this.typeOfGoodsField = value;
                this.RaisePropertyChanged("TypeOfGoods");
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Order=14)]
        public string EcommerceProductGroup {
            get {
                return this.ecommerceProductGroupField;
            }
            set {
                this.ecommerceProductGroupField = value;
                this.RaisePropertyChanged("EcommerceProductGroup");
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Order=15)]
        public string SubGroup {
            get {
                return this.subGroupField;
            }
            set {
                this.subGroupField = value;
                this.RaisePropertyChanged("SubGroup");
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Order=16)]
        public string ProductColour {
            get {
                return this.productColourField;
            }
            set {
                this.productColourField = value;
                this.RaisePropertyChanged("ProductColour");
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Order=17)]
        public string Size {
            get {
                return this.sizeField;
            }
            set {
                this.sizeField = value;
                this.RaisePropertyChanged("Size");
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Order=18)]
        public string ProductConfig {
            get {
                return this.productConfigField;
            }
            set {
                this.productConfigField = value;
                this.RaisePropertyChanged("ProductConfig");
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Order=19)]
        public string TaxRate {
            get {
                return this.taxRateField;
            }
            set {
                this.taxRateField = value;
                this.RaisePropertyChanged("TaxRate");
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Order=20)]
        public string Price {
            get {
                return this.priceField;
            }
            set {
                this.priceField = value;
                this.RaisePropertyChanged("Price");
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Order=21)]
        public string MainImage {
            get {
                return this.mainImageField;
            }
            set {
                this.mainImageField = value;
                this.RaisePropertyChanged("MainImage");
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Order=22)]
        public string ImageOption1 {
            get {
                return this.imageOption1Field;
            }
            set {
                this.imageOption1Field = value;
                this.RaisePropertyChanged("ImageOption1");
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Order=23)]
        public string ImageOption2 {
            get {
                return this.imageOption2Field;
            }
            set {
                this.imageOption2Field = value;
                this.RaisePropertyChanged("ImageOption2");
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Order=24)]
        public string ImageOption3 {
            get {
                return this.imageOption3Field;
            }
            set {
                this.imageOption3Field = value;
                this.RaisePropertyChanged("ImageOption3");
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Order=25)]
        public string ProductSpecificationFile {
            get {
                return this.productSpecificationFileField;
            }
            set {
                this.productSpecificationFileField = value;
                this.RaisePropertyChanged("ProductSpecificationFile");
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Order=26)]
        public string ProductManualFile {
            get {
                return this.productManualFileField;
            }
            set {
                this.productManualFileField = value;
                this.RaisePropertyChanged("ProductManualFile");
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Order=27)]
        public string OtherDocFile {
            get {
                return this.otherDocFileField;
            }
            set {
                this.otherDocFileField = value;
                this.RaisePropertyChanged("OtherDocFile");
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Order=28)]
        public string AssociatedProductCode1 {
            get {
                return this.associatedProductCode1Field;
            }
            set {
                this.associatedProductCode1Field = value;
                this.RaisePropertyChanged("AssociatedProductCode1");
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Order=29)]
        public string AssociatedProductCode2 {
            get {
                return this.associatedProductCode2Field;
            }
            set {
                this.associatedProductCode2Field = value;
                this.RaisePropertyChanged("AssociatedProductCode2");
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Order=30)]
        public string AssociatedProductCode3 {
            get {
                return this.associatedProductCode3Field;
            }
            set {
                this.associatedProductCode3Field = value;
                this.RaisePropertyChanged("AssociatedProductCode3");
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Order=31)]
        public string FilterType1 {
            get {
                return this.filterType1Field;
            }
            set {
                this.filterType1Field = value;
                this.RaisePropertyChanged("FilterType1");
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Order=32)]
        public string Filter1Value {
            get {
                return this.filter1ValueField;
            }
            set {
                this.filter1ValueField = value;
                this.RaisePropertyChanged("Filter1Value");
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Order=33)]
        public string FilterType2 {
            get {
                return this.filterType2Field;
            }
            set {
                this.filterType2Field = value;
                this.RaisePropertyChanged("FilterType2");
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Order=34)]
        public string Filter2Value {
            get {
                return this.filter2ValueField;
            }
            set {
                this.filter2ValueField = value;
                this.RaisePropertyChanged("Filter2Value");
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Order=35)]
        public string FilterType3 {
            get {
                return this.filterType3Field;
            }
            set {
                this.filterType3Field = value;
                this.RaisePropertyChanged("FilterType3");
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Order=36)]
        public string Filter3Value {
            get {
                return this.filter3ValueField;
            }
            set {
                this.filter3ValueField = value;
                this.RaisePropertyChanged("Filter3Value");
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Order=37)]
        public string FilterType4 {
            get {
                return this.filterType4Field;
            }
            set {
                this.filterType4Field = value;
                this.RaisePropertyChanged("FilterType4");
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Order=38)]
        public string Filter4Value {
            get {
                return this.filter4ValueField;
            }
            set {
                this.filter4ValueField = value;
                this.RaisePropertyChanged("Filter4Value");
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Order=39)]
        public string FilterType5 {
            get {
                return this.filterType5Field;
            }
            set {
                this.filterType5Field = value;
                this.RaisePropertyChanged("FilterType5");
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Order=40)]
        public string Filter5Value {
            get {
                return this.filter5ValueField;
            }
            set {
                this.filter5ValueField = value;
                this.RaisePropertyChanged("Filter5Value");
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Order=41)]
        public string FilterType6 {
            get {
                return this.filterType6Field;
            }
            set {
                this.filterType6Field = value;
                this.RaisePropertyChanged("FilterType6");
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Order=42)]
        public string Filter6Value {
            get {
                return this.filter6ValueField;
            }
            set {
                this.filter6ValueField = value;
                this.RaisePropertyChanged("Filter6Value");
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Order=43)]
        public string FilterType7 {
            get {
                return this.filterType7Field;
            }
            set {
                this.filterType7Field = value;
                this.RaisePropertyChanged("FilterType7");
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Order=44)]
        public string Filter7Value {
            get {
                return this.filter7ValueField;
            }
            set {
                this.filter7ValueField = value;
                this.RaisePropertyChanged("Filter7Value");
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Order=45)]
        public string FilterType8 {
            get {
                return this.filterType8Field;
            }
            set {
                this.filterType8Field = value;
                this.RaisePropertyChanged("FilterType8");
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Order=46)]
        public string Filter8Value {
            get {
                return this.filter8ValueField;
            }
            set {
                this.filter8ValueField = value;
                this.RaisePropertyChanged("Filter8Value");
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Order=47)]
        public string FilterType9 {
            get {
                return this.filterType9Field;
            }
            set {
                this.filterType9Field = value;
                this.RaisePropertyChanged("FilterType9");
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Order=48)]
        public string Filter9Value {
            get {
                return this.filter9ValueField;
            }
            set {
                this.filter9ValueField = value;
                this.RaisePropertyChanged("Filter9Value");
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Order=49)]
        public string FilterType10 {
            get {
                return this.filterType10Field;
            }
            set {
                this.filterType10Field = value;
                this.RaisePropertyChanged("FilterType10");
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Order=50)]
        public string Filter10Value {
            get {
                return this.filter10ValueField;
            }
            set {
                this.filter10ValueField = value;
                this.RaisePropertyChanged("Filter10Value");
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Order=51)]
        public string FilterType11 {
            get {
                return this.filterType11Field;
            }
            set {
                this.filterType11Field = value;
                this.RaisePropertyChanged("FilterType11");
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Order=52)]
        public string Filter11Value {
            get {
                return this.filter11ValueField;
            }
            set {
                this.filter11ValueField = value;
                this.RaisePropertyChanged("Filter11Value");
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Order=53)]
        public string FilterType12 {
            get {
                return this.filterType12Field;
            }
            set {
                this.filterType12Field = value;
                this.RaisePropertyChanged("FilterType12");
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Order=54)]
        public string Filter12Value {
            get {
                return this.filter12ValueField;
            }
            set {
                this.filter12ValueField = value;
                this.RaisePropertyChanged("Filter12Value");
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Order=55)]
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
        [System.Xml.Serialization.XmlElementAttribute(Order=56)]
        public bool SendToEcomm {
            get {
                return this.sendToEcommField;
            }
            set {
                this.sendToEcommField = value;
                this.RaisePropertyChanged("SendToEcomm");
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Order=57)]
        public string WebDescription2 {
            get {
                return this.webDescription2Field;
            }
            set {
                this.webDescription2Field = value;
                this.RaisePropertyChanged("WebDescription2");
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Order=58)]
        public string TextField1 {
            get {
                return this.textField1Field;
            }
            set {
                this.textField1Field = value;
                this.RaisePropertyChanged("TextField1");
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Order=59)]
        public string TextField2 {
            get {
                return this.textField2Field;
            }
            set {
                this.textField2Field = value;
                this.RaisePropertyChanged("TextField2");
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Order=60)]
        public string TextField3 {
            get {
                return this.textField3Field;
            }
            set {
                this.textField3Field = value;
                this.RaisePropertyChanged("TextField3");
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Order=61)]
        public string TextField4 {
            get {
                return this.textField4Field;
            }
            set {
                this.textField4Field = value;
                this.RaisePropertyChanged("TextField4");
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Order=62)]
        public string TextField5 {
            get {
                return this.textField5Field;
            }
            set {
                this.textField5Field = value;
                this.RaisePropertyChanged("TextField5");
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true, Order=63)]
        public System.Nullable<int> IntField1 {
            get {
                return this.intField1Field;
            }
            set {
                this.intField1Field = value;
                this.RaisePropertyChanged("IntField1");
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true, Order=64)]
        public System.Nullable<int> IntField2 {
            get {
                return this.intField2Field;
            }
            set {
                this.intField2Field = value;
                this.RaisePropertyChanged("IntField2");
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true, Order=65)]
        public System.Nullable<int> IntField3 {
            get {
                return this.intField3Field;
            }
            set {
                this.intField3Field = value;
                this.RaisePropertyChanged("IntField3");
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true, Order=66)]
        public System.Nullable<int> IntField4 {
            get {
                return this.intField4Field;
            }
            set {
                this.intField4Field = value;
                this.RaisePropertyChanged("IntField4");
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true, Order=67)]
        public System.Nullable<int> IntField5 {
            get {
                return this.intField5Field;
            }
            set {
                this.intField5Field = value;
                this.RaisePropertyChanged("IntField5");
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true, Order=68)]
        public System.Nullable<float> FloatField1 {
            get {
                return this.floatField1Field;
            }
            set {
                this.floatField1Field = value;
                this.RaisePropertyChanged("FloatField1");
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true, Order=69)]
        public System.Nullable<float> FloatField2 {
            get {
                return this.floatField2Field;
            }
            set {
                this.floatField2Field = value;
                this.RaisePropertyChanged("FloatField2");
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true, Order=70)]
        public System.Nullable<float> FloatField3 {
            get {
                return this.floatField3Field;
            }
            set {
                this.floatField3Field = value;
                this.RaisePropertyChanged("FloatField3");
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true, Order=71)]
        public System.Nullable<float> FloatField4 {
            get {
                return this.floatField4Field;
            }
            set {
                this.floatField4Field = value;
                this.RaisePropertyChanged("FloatField4");
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true, Order=72)]
        public System.Nullable<float> FloatField5 {
            get {
                return this.floatField5Field;
            }
            set {
                this.floatField5Field = value;
                this.RaisePropertyChanged("FloatField5");
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true, Order=73)]
        public System.Nullable<System.DateTime> DateTime1 {
            get {
                return this.dateTime1Field;
            }
            set {
                this.dateTime1Field = value;
                this.RaisePropertyChanged("DateTime1");
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true, Order=74)]
        public System.Nullable<System.DateTime> DateTime2 {
            get {
                return this.dateTime2Field;
            }
            set {
                this.dateTime2Field = value;
                this.RaisePropertyChanged("DateTime2");
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true, Order=75)]
        public System.Nullable<System.DateTime> DateTime3 {
            get {
                return this.dateTime3Field;
            }
            set {
                this.dateTime3Field = value;
                this.RaisePropertyChanged("DateTime3");
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true, Order=76)]
        public System.Nullable<System.DateTime> DateTime4 {
            get {
                return this.dateTime4Field;
            }
            set {
                this.dateTime4Field = value;
                this.RaisePropertyChanged("DateTime4");
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true, Order=77)]
        public System.Nullable<System.DateTime> DateTime5 {
            get {
                return this.dateTime5Field;
            }
            set {
                this.dateTime5Field = value;
                this.RaisePropertyChanged("DateTime5");
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Order=78)]
        public string SaleUnit {
            get {
                return this.saleUnitField;
            }
            set {
                this.saleUnitField = value;
                this.RaisePropertyChanged("SaleUnit");
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Order=79)]
        public string SaleQty {
            get {
                return this.saleQtyField;
            }
            set {
                this.saleQtyField = value;
                this.RaisePropertyChanged("SaleQty");
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Order=80)]
        public string SalePack {
            get {
                return this.salePackField;
            }
            set {
                this.salePackField = value;
                this.RaisePropertyChanged("SalePack");
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Order=81)]
        public string SalePackQty {
            get {
                return this.salePackQtyField;
            }
            set {
                this.salePackQtyField = value;
                this.RaisePropertyChanged("SalePackQty");
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Order=82)]
        public string Weight {
            get {
                return this.weightField;
            }
            set {
                this.weightField = value;
                this.RaisePropertyChanged("Weight");
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Order=83)]
        public string WeightUOM {
            get {
                return this.weightUOMField;
            }
            set {
                this.weightUOMField = value;
                this.RaisePropertyChanged("WeightUOM");
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Order=84)]
        public string Volume {
            get {
                return this.volumeField;
            }
            set {
                this.volumeField = value;
                this.RaisePropertyChanged("Volume");
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Order=85)]
        public string VolumeUOM {
            get {
                return this.volumeUOMField;
            }
            set {
                this.volumeUOMField = value;
                this.RaisePropertyChanged("VolumeUOM");
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Order=86)]
        public string Height {
            get {
                return this.heightField;
            }
            set {
                this.heightField = value;
                this.RaisePropertyChanged("Height");
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Order=87)]
        public string HeightUOM {
            get {
                return this.heightUOMField;
            }
            set {
                this.heightUOMField = value;
                this.RaisePropertyChanged("HeightUOM");
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Order=88)]
        public string Width {
            get {
                return this.widthField;
            }
            set {
                this.widthField = value;
                this.RaisePropertyChanged("Width");
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Order=89)]
        public string WidthUOM {
            get {
                return this.widthUOMField;
            }
            set {
                this.widthUOMField = value;
                this.RaisePropertyChanged("WidthUOM");
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Order=90)]
        public string Length {
            get {
                return this.lengthField;
            }
            set {
                this.lengthField = value;
                this.RaisePropertyChanged("Length");
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Order=91)]
        public string LengthUOM {
            get {
                return this.lengthUOMField;
            }
            set {
                this.lengthUOMField = value;
                this.RaisePropertyChanged("LengthUOM");
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Order=92)]
        public string ProductVisibility1 {
            get {
                return this.productVisibility1Field;
            }
            set {
                this.productVisibility1Field = value;
                this.RaisePropertyChanged("ProductVisibility1");
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Order=93)]
        public string ProductVisibility2 {
            get {
                return this.productVisibility2Field;
            }
            set {
                this.productVisibility2Field = value;
                this.RaisePropertyChanged("ProductVisibility2");
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Order=94)]
        public string ProductVisibility3 {
            get {
                return this.productVisibility3Field;
            }
            set {
                this.productVisibility3Field = value;
                this.RaisePropertyChanged("ProductVisibility3");
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Order=95)]
        public string ProductVisibility4 {
            get {
                return this.productVisibility4Field;
            }
            set {
                this.productVisibility4Field = value;
                this.RaisePropertyChanged("ProductVisibility4");
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Order=96)]
        public string ProductVisibility5 {
            get {
                return this.productVisibility5Field;
            }
            set {
                this.productVisibility5Field = value;
                this.RaisePropertyChanged("ProductVisibility5");
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Order=97)]
        public string MetaTitle {
            get {
                return this.metaTitleField;
            }
            set {
                this.metaTitleField = value;
                this.RaisePropertyChanged("MetaTitle");
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Order=98)]
        public string MetaDescription {
            get {
                return this.metaDescriptionField;
            }
            set {
                this.metaDescriptionField = value;
                this.RaisePropertyChanged("MetaDescription");
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Order=99)]
        public string MetaKeywords {
            get {
                return this.metaKeywordsField;
            }
            set {
                this.metaKeywordsField = value;
                this.RaisePropertyChanged("MetaKeywords");
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Order=100)]
        public string BitField1 {
            get {
                return this.bitField1Field;
            }
            set {
                this.bitField1Field = value;
                this.RaisePropertyChanged("BitField1");
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Order=101)]
        public string BitField2 {
            get {
                return this.bitField2Field;
            }
            set {
                this.bitField2Field = value;
                this.RaisePropertyChanged("BitField2");
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Order=102)]
        public string BitField3 {
            get {
                return this.bitField3Field;
            }
            set {
                this.bitField3Field = value;
                this.RaisePropertyChanged("BitField3");
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Order=103)]
        public string BitField4 {
            get {
                return this.bitField4Field;
            }
            set {
                this.bitField4Field = value;
                this.RaisePropertyChanged("BitField4");
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Order=104)]
        public string BitField5 {
            get {
                return this.bitField5Field;
            }
            set {
                this.bitField5Field = value;
                this.RaisePropertyChanged("BitField5");
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Order=105)]
        public string GenericName {
            get {
                return this.genericNameField;
            }
            set {
                this.genericNameField = value;
                this.RaisePropertyChanged("GenericName");
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Order=106)]
        public string GenericDescription {
            get {
                return this.genericDescriptionField;
            }
            set {
                this.genericDescriptionField = value;
                this.RaisePropertyChanged("GenericDescription");
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Order=107)]
        public string EcomAdGroup1 {
            get {
                return this.ecomAdGroup1Field;
            }
            set {
                this.ecomAdGroup1Field = value;
                this.RaisePropertyChanged("EcomAdGroup1");
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Order=108)]
        public string EcomAdGroup2 {
            get {
                return this.ecomAdGroup2Field;
            }
            set {
                this.ecomAdGroup2Field = value;
                this.RaisePropertyChanged("EcomAdGroup2");
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Order=109)]
        public string EcomAdGroup3 {
            get {
                return this.ecomAdGroup3Field;
            }
            set {
                this.ecomAdGroup3Field = value;
                this.RaisePropertyChanged("EcomAdGroup3");
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Order=110)]
        public string EcomAType1 {
            get {
                return this.ecomAType1Field;
            }
            set {
                this.ecomAType1Field = value;
                this.RaisePropertyChanged("EcomAType1");
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Order=111)]
        public string EcomAType2 {
            get {
                return this.ecomAType2Field;
            }
            set {
                this.ecomAType2Field = value;
                this.RaisePropertyChanged("EcomAType2");
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Order=112)]
        public string EcomAType3 {
            get {
                return this.ecomAType3Field;
            }
            set {
                this.ecomAType3Field = value;
                this.RaisePropertyChanged("EcomAType3");
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Order=113)]
        public string GtinNumber {
            get {
                return this.gtinNumberField;
            }
            set {
                this.gtinNumberField = value;
                this.RaisePropertyChanged("GtinNumber");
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
