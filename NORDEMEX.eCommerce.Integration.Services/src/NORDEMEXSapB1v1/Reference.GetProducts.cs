namespace NORDEMEX.eCommerce.Integration.Services.NORDEMEXSapB1v1 {
    using System;
    
    
    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Xml", "4.8.4084.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(AnonymousType=true, Namespace="http://tempuri.org/")]
    public partial class GetProductsResponseTypeV2Row : object, System.ComponentModel.INotifyPropertyChanged {
        
        private string u_EcomProductCodeField;
        
        private string itemCodeField;
        
        private string itmsGrpCodField;
        
        private string u_GenericItemField;
        
        private string u_GenericYesNoField;
        
        private string u_GenericNameField;
        
        private string u_GenericDescField;
        
        private string u_CanBeSoldField;
        
        private string u_ItemActiveField;
        
        private string u_DVPCodeField;
        
        private string itemNameField;
        
        private string u_EcomDescField;
        
        private string u_EcomDesc2Field;
        
        private string u_VendorURLField;
        
        private string u_BrandField;
        
        private string u_TypeOfGoodsField;
        
        private string u_EcomItemGrpField;
        
        private string u_EcomSubGrpField;
        
        private string u_ItemColourField;
        
        private string u_SizeField;
        
        private string u_ItemConfigField;
        
        private string taxRateField;
        
        private string basePriceField;
        
        private string costPriceField;
        
        private string rRPriceField;
        
        private string u_ItemSpecFileField;
        
        private string u_MainImageField;
        
        private string u_AssocItem1Field;
        
        private string u_AssocItem2Field;
        
        private string u_AssocItem3Field;
        
        private string u_FilterType1Field;
        
        private string u_FilterVal1Field;
        
        private string u_FilterType2Field;
        
        private string u_FilterVal2Field;
        
        private string u_FilterType3Field;
        
        private string u_FilterVal3Field;
        
        private string u_FilterType4Field;
        
        private string u_FilterVal4Field;
        
        private string u_FilterType5Field;
        
        private string u_FilterVal5Field;
        
        private string u_FilterType6Field;
        
        private string u_FilterVal6Field;
        
        private string u_FilterType7Field;
        
        private string u_FilterVal7Field;
        
        private string u_FilterType8Field;
        
        private string u_FilterVal8Field;
        
        private string u_FilterType9Field;
        
        private string u_FilterVal9Field;
        
        private string u_FilterType10Field;
        
        private string u_FilterVal10Field;
        
        private string u_FilterType11Field;
        
        private string u_FilterVal11Field;
        
        private string u_FilterType12Field;
        
        private string u_FilterVal12Field;
        
        private string u_TextField1Field;
        
        private string u_TextField2Field;
        
        private string u_TextField3Field;
        
        private string u_SizeGroupField;
        
        private string u_StyleField;
        
        private string saleUnitField;
        
        private string saleQtyField;
        
        private string salePackField;
        
        private string salePackQtyField;
        
        private string weightField;
        
        private string volumeField;
        
        private string heightField;
        
        private string widthField;
        
        private string lengthField;
        
        private string u_ItemVisible1Field;
        
        private string u_ItemVisible2Field;
        
        private string u_ItemVisible3Field;
        
        private string u_ItemVisible4Field;
        
        private string u_ItemVisible5Field;
        
        private string u_MetaTitleField;
        
        private string u_MetaDescField;
        
        private string u_MetaKeywordField;
        
        private string u_AdGroup1Field;
        
        private string u_AType1Field;
        
        private string u_AdGroup2Field;
        
        private string u_AType2Field;
        
        private string u_AdGroup3Field;
        
        private string u_AType3Field;
        
        private string u_GtinNumberField;
        
        private string u_ModifiedDateField;
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Order=0)]
        public string U_EcomProductCode {
            get {
                return this.u_EcomProductCodeField;
            }
            set {
                this.u_EcomProductCodeField = value;
                this.RaisePropertyChanged("U_EcomProductCode");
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
        public string ItmsGrpCod {
            get {
                return this.itmsGrpCodField;
            }
            set {
                this.itmsGrpCodField = value;
                this.RaisePropertyChanged("ItmsGrpCod");
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Order=3)]
        public string U_GenericItem {
            get {
                return this.u_GenericItemField;
            }
            set {
                this.u_GenericItemField = value;
                this.RaisePropertyChanged("U_GenericItem");
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Order=4)]
        public string U_GenericYesNo {
            get {
                return this.u_GenericYesNoField;
            }
            set {
                this.u_GenericYesNoField = value;
                this.RaisePropertyChanged("U_GenericYesNo");
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Order=5)]
        public string U_GenericName {
            get {
                return this.u_GenericNameField;
            }
            set {
                this.u_GenericNameField = value;
                this.RaisePropertyChanged("U_GenericName");
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Order=6)]
        public string U_GenericDesc {
            get {
                return this.u_GenericDescField;
            }
            set {
                this.u_GenericDescField = value;
                this.RaisePropertyChanged("U_GenericDesc");
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Order=7)]
        public string U_CanBeSold {
            get {
                return this.u_CanBeSoldField;
            }
            set {
                this.u_CanBeSoldField = value;
                this.RaisePropertyChanged("U_CanBeSold");
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Order=8)]
        public string U_ItemActive {
            get {
                return this.u_ItemActiveField;
            }
            set {
                this.u_ItemActiveField = value;
                this.RaisePropertyChanged("U_ItemActive");
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Order=9)]
        public string U_DVPCode {
            get {
                return this.u_DVPCodeField;
            }
            set {
                this.u_DVPCodeField = value;
                this.RaisePropertyChanged("U_DVPCode");
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Order=10)]
        public string ItemName {
            get {
                return this.itemNameField;
            }
            set {
                this.itemNameField = value;
                this.RaisePropertyChanged("ItemName");
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Order=11)]
        public string U_EcomDesc {
            get {
                return this.u_EcomDescField;
            }
            set {
                this.u_EcomDescField = value;
                this.RaisePropertyChanged("U_EcomDesc");
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Order=12)]
        public string U_EcomDesc2 {
            get {
                return this.u_EcomDesc2Field;
            }
            set {
                this.u_EcomDesc2Field = value;
                this.RaisePropertyChanged("U_EcomDesc2");
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Order=13)]
        public string U_VendorURL {
            get {
                return this.u_VendorURLField;
            }
            set {
                this.u_VendorURLField = value;
                this.RaisePropertyChanged("U_VendorURL");
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Order=14)]
        public string U_Brand {
            get {
                return this.u_BrandField;
            }
            set {
                this.u_BrandField = value;
                this.RaisePropertyChanged("U_Brand");
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Order=15)]
        public string U_TypeOfGoods {
            get {
                return this.u_TypeOfGoodsField;
            }
            set {
                this.u_TypeOfGoodsField = value;
                this.RaisePropertyChanged("U_TypeOfGoods");
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Order=16)]
        public string U_EcomItemGrp {
            get {
                return this.u_EcomItemGrpField;
            }
            set {
                this.u_EcomItemGrpField = value;
                this.RaisePropertyChanged("U_EcomItemGrp");
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Order=17)]
        public string U_EcomSubGrp {
            get {
                return this.u_EcomSubGrpField;
            }
            set {
                this.u_EcomSubGrpField = value;
                this.RaisePropertyChanged("U_EcomSubGrp");
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Order=18)]
        public string U_ItemColour {
            get {
                return this.u_ItemColourField;
            }
            set {
                this.u_ItemColourField = value;
                this.RaisePropertyChanged("U_ItemColour");
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Order=19)]
        public string U_Size {
            get {
                return this.u_SizeField;
            }
            set {
                this.u_SizeField = value;
                this.RaisePropertyChanged("U_Size");
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Order=20)]
        public string U_ItemConfig {
            get {
                return this.u_ItemConfigField;
            }
            set {
                this.u_ItemConfigField = value;
                this.RaisePropertyChanged("U_ItemConfig");
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Order=21)]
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
        [System.Xml.Serialization.XmlElementAttribute(Order=22)]
        public string BasePrice {
            get {
                return this.basePriceField;
            }
            set {
                this.basePriceField = value;
                this.RaisePropertyChanged("BasePrice");
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Order=23)]
        public string CostPrice {
            get {
                return this.costPriceField;
            }
            set {
                this.costPriceField = value;
                this.RaisePropertyChanged("CostPrice");
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Order=24)]
        public string RRPrice {
            get {
                return this.rRPriceField;
            }
            set {
                this.rRPriceField = value;
                this.RaisePropertyChanged("RRPrice");
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Order=25)]
        public string U_ItemSpecFile {
            get {
                return this.u_ItemSpecFileField;
            }
            set {
                this.u_ItemSpecFileField = value;
                this.RaisePropertyChanged("U_ItemSpecFile");
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Order=26)]
        public string U_MainImage {
            get {
                return this.u_MainImageField;
            }
            set {
                this.u_MainImageField = value;
                this.RaisePropertyChanged("U_MainImage");
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Order=27)]
        public string U_AssocItem1 {
            get {
                return this.u_AssocItem1Field;
            }
            set {
                this.u_AssocItem1Field = value;
                this.RaisePropertyChanged("U_AssocItem1");
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Order=28)]
        public string U_AssocItem2 {
            get {
                return this.u_AssocItem2Field;
            }
            set {
                this.u_AssocItem2Field = value;
                this.RaisePropertyChanged("U_AssocItem2");
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Order=29)]
        public string U_AssocItem3 {
            get {
                return this.u_AssocItem3Field;
            }
            set {
                this.u_AssocItem3Field = value;
                this.RaisePropertyChanged("U_AssocItem3");
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Order=30)]
        public string U_FilterType1 {
            get {
                return this.u_FilterType1Field;
            }
            set {
                this.u_FilterType1Field = value;
                this.RaisePropertyChanged("U_FilterType1");
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Order=31)]
        public string U_FilterVal1 {
            get {
                return this.u_FilterVal1Field;
            }
            set {
                this.u_FilterVal1Field = value;
                this.RaisePropertyChanged("U_FilterVal1");
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Order=32)]
        public string U_FilterType2 {
            get {
                return this.u_FilterType2Field;
            }
            set {
                this.u_FilterType2Field = value;
                this.RaisePropertyChanged("U_FilterType2");
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Order=33)]
        public string U_FilterVal2 {
            get {
                return this.u_FilterVal2Field;
            }
            set {
                this.u_FilterVal2Field = value;
                this.RaisePropertyChanged("U_FilterVal2");
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Order=34)]
        public string U_FilterType3 {
            get {
                return this.u_FilterType3Field;
            }
            set {
                this.u_FilterType3Field = value;
                this.RaisePropertyChanged("U_FilterType3");
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Order=35)]
        public string U_FilterVal3 {
            get {
                return this.u_FilterVal3Field;
            }
            set {
                this.u_FilterVal3Field = value;
                this.RaisePropertyChanged("U_FilterVal3");
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Order=36)]
        public string U_FilterType4 {
            get {
                return this.u_FilterType4Field;
            }
            set {
                this.u_FilterType4Field = value;
                this.RaisePropertyChanged("U_FilterType4");
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Order=37)]
        public string U_FilterVal4 {
            get {
                return this.u_FilterVal4Field;
            }
            set {
                this.u_FilterVal4Field = value;
                this.RaisePropertyChanged("U_FilterVal4");
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Order=38)]
        public string U_FilterType5 {
            get {
                return this.u_FilterType5Field;
            }
            set {
                this.u_FilterType5Field = value;
                this.RaisePropertyChanged("U_FilterType5");
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Order=39)]
        public string U_FilterVal5 {
            get {
                return this.u_FilterVal5Field;
            }
            set {
                this.u_FilterVal5Field = value;
                this.RaisePropertyChanged("U_FilterVal5");
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Order=40)]
        public string U_FilterType6 {
            get {
                return this.u_FilterType6Field;
            }
            set {
                this.u_FilterType6Field = value;
                this.RaisePropertyChanged("U_FilterType6");
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Order=41)]
        public string U_FilterVal6 {
            get {
                return this.u_FilterVal6Field;
            }
            set {
                this.u_FilterVal6Field = value;
                this.RaisePropertyChanged("U_FilterVal6");
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Order=42)]
        public string U_FilterType7 {
            get {
                return this.u_FilterType7Field;
            }
            set {
                this.u_FilterType7Field = value;
                this.RaisePropertyChanged("U_FilterType7");
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Order=43)]
        public string U_FilterVal7 {
            get {
                return this.u_FilterVal7Field;
            }
            set {
                this.u_FilterVal7Field = value;
                this.RaisePropertyChanged("U_FilterVal7");
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Order=44)]
        public string U_FilterType8 {
            get {
                return this.u_FilterType8Field;
            }
            set {
                this.u_FilterType8Field = value;
                this.RaisePropertyChanged("U_FilterType8");
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Order=45)]
        public string U_FilterVal8 {
            get {
                return this.u_FilterVal8Field;
            }
            set {
                this.u_FilterVal8Field = value;
                this.RaisePropertyChanged("U_FilterVal8");
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Order=46)]
        public string U_FilterType9 {
            get {
                return this.u_FilterType9Field;
            }
            set {
                this.u_FilterType9Field = value;
                this.RaisePropertyChanged("U_FilterType9");
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Order=47)]
        public string U_FilterVal9 {
            get {
                return this.u_FilterVal9Field;
            }
            set {
                this.u_FilterVal9Field = value;
                this.RaisePropertyChanged("U_FilterVal9");
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Order=48)]
        public string U_FilterType10 {
            get {
                return this.u_FilterType10Field;
            }
            set {
                this.u_FilterType10Field = value;
                this.RaisePropertyChanged("U_FilterType10");
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Order=49)]
        public string U_FilterVal10 {
            get {
                return this.u_FilterVal10Field;
            }
            set {
                this.u_FilterVal10Field = value;
                this.RaisePropertyChanged("U_FilterVal10");
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Order=50)]
        public string U_FilterType11 {
            get {
                return this.u_FilterType11Field;
            }
            set {
                this.u_FilterType11Field = value;
                this.RaisePropertyChanged("U_FilterType11");
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Order=51)]
        public string U_FilterVal11 {
            get {
                return this.u_FilterVal11Field;
            }
            set {
                this.u_FilterVal11Field = value;
                this.RaisePropertyChanged("U_FilterVal11");
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Order=52)]
        public string U_FilterType12 {
            get {
                return this.u_FilterType12Field;
            }
            set {
                this.u_FilterType12Field = value;
                this.RaisePropertyChanged("U_FilterType12");
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Order=53)]
        public string U_FilterVal12 {
            get {
                return this.u_FilterVal12Field;
            }
            set {
                this.u_FilterVal12Field = value;
                this.RaisePropertyChanged("U_FilterVal12");
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Order=54)]
        public string U_TextField1 {
            get {
                return this.u_TextField1Field;
            }
            set {
                this.u_TextField1Field = value;
                this.RaisePropertyChanged("U_TextField1");
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Order=55)]
        public string U_TextField2 {
            get {
                return this.u_TextField2Field;
            }
            set {
                this.u_TextField2Field = value;
                this.RaisePropertyChanged("U_TextField2");
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Order=56)]
        public string U_TextField3 {
            get {
                return this.u_TextField3Field;
            }
            set {
                this.u_TextField3Field = value;
                this.RaisePropertyChanged("U_TextField3");
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Order=57)]
        public string U_SizeGroup {
            get {
                return this.u_SizeGroupField;
            }
            set {
                this.u_SizeGroupField = value;
                this.RaisePropertyChanged("U_SizeGroup");
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Order=58)]
        public string U_Style {
            get {
                return this.u_StyleField;
            }
            set {
                this.u_StyleField = value;
                this.RaisePropertyChanged("U_Style");
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Order=59)]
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
        [System.Xml.Serialization.XmlElementAttribute(Order=60)]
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
        [System.Xml.Serialization.XmlElementAttribute(Order=61)]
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
        [System.Xml.Serialization.XmlElementAttribute(Order=62)]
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
        [System.Xml.Serialization.XmlElementAttribute(Order=63)]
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
        [System.Xml.Serialization.XmlElementAttribute(Order=64)]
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
        [System.Xml.Serialization.XmlElementAttribute(Order=65)]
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
        [System.Xml.Serialization.XmlElementAttribute(Order=66)]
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
        [System.Xml.Serialization.XmlElementAttribute(Order=67)]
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
        [System.Xml.Serialization.XmlElementAttribute(Order=68)]
        public string U_ItemVisible1 {
            get {
                return this.u_ItemVisible1Field;
            }
            set {
                this.u_ItemVisible1Field = value;
                this.RaisePropertyChanged("U_ItemVisible1");
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Order=69)]
        public string U_ItemVisible2 {
            get {
                return this.u_ItemVisible2Field;
            }
            set {
                this.u_ItemVisible2Field = value;
                this.RaisePropertyChanged("U_ItemVisible2");
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Order=70)]
        public string U_ItemVisible3 {
            get {
                return this.u_ItemVisible3Field;
            }
            set {
                this.u_ItemVisible3Field = value;
                this.RaisePropertyChanged("U_ItemVisible3");
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Order=71)]
        public string U_ItemVisible4 {
            get {
                return this.u_ItemVisible4Field;
            }
            set {
                this.u_ItemVisible4Field = value;
                this.RaisePropertyChanged("U_ItemVisible4");
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Order=72)]
        public string U_ItemVisible5 {
            get {
                return this.u_ItemVisible5Field;
            }
            set {
                this.u_ItemVisible5Field = value;
                this.RaisePropertyChanged("U_ItemVisible5");
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Order=73)]
        public string U_MetaTitle {
            get {
                return this.u_MetaTitleField;
            }
            set {
                this.u_MetaTitleField = value;
                this.RaisePropertyChanged("U_MetaTitle");
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Order=74)]
        public string U_MetaDesc {
            get {
                return this.u_MetaDescField;
            }
            set {
                this.u_MetaDescField = value;
                this.RaisePropertyChanged("U_MetaDesc");
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Order=75)]
        public string U_MetaKeyword {
            get {
                return this.u_MetaKeywordField;
            }
            set {
                this.u_MetaKeywordField = value;
                this.RaisePropertyChanged("U_MetaKeyword");
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Order=76)]
        public string U_AdGroup1 {
            get {
                return this.u_AdGroup1Field;
            }
            set {
                this.u_AdGroup1Field = value;
                this.RaisePropertyChanged("U_AdGroup1");
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Order=77)]
        public string U_AType1 {
            get {
                return this.u_AType1Field;
            }
            set {
                this.u_AType1Field = value;
                this.RaisePropertyChanged("U_AType1");
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Order=78)]
        public string U_AdGroup2 {
            get {
                return this.u_AdGroup2Field;
            }
            set {
                this.u_AdGroup2Field = value;
                this.RaisePropertyChanged("U_AdGroup2");
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Order=79)]
        public string U_AType2 {
            get {
                return this.u_AType2Field;
            }
            set {
                this.u_AType2Field = value;
                this.RaisePropertyChanged("U_AType2");
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Order=80)]
        public string U_AdGroup3 {
            get {
                return this.u_AdGroup3Field;
            }
            set {
                this.u_AdGroup3Field = value;
                this.RaisePropertyChanged("U_AdGroup3");
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Order=81)]
        public string U_AType3 {
            get {
                return this.u_AType3Field;
            }
            set {
                this.u_AType3Field = value;
                this.RaisePropertyChanged("U_AType3");
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Order=82)]
        public string U_GtinNumber {
            get {
                return this.u_GtinNumberField;
            }
            set {
                this.u_GtinNumberField = value;
                this.RaisePropertyChanged("U_GtinNumber");
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Order=83)]
        public string U_ModifiedDate {
            get {
                return this.u_ModifiedDateField;
            }
            set {
                this.u_ModifiedDateField = value;
                this.RaisePropertyChanged("U_ModifiedDate");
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
    public partial class GetProductsTypeV2 : object, System.ComponentModel.INotifyPropertyChanged {
        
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
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://tempuri.org/")]
    public partial class GetProductsResponseType : object, System.ComponentModel.INotifyPropertyChanged {
        
        private GetProductsResponseTypeRow[] getProductsResultField;
        
        /// <remarks/>
        [System.Xml.Serialization.XmlArrayAttribute(Order=0)]
        [System.Xml.Serialization.XmlArrayItemAttribute("row", IsNullable=false)]
        public GetProductsResponseTypeRow[] GetProductsResult {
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
#pragma warning restore 1591
