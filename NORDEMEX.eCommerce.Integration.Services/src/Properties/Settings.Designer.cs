namespace NORDEMEX.eCommerce.Integration.Services.Properties {
    
    
    [global::System.Runtime.CompilerServices.CompilerGeneratedAttribute()]
    [global::System.CodeDom.Compiler.GeneratedCodeAttribute("Microsoft.VisualStudio.Editors.SettingsDesigner.SettingsSingleFileGenerator", "17.6.0.0")]
    internal sealed partial class Settings : global::System.Configuration.ApplicationSettingsBase {
        
        private static Settings defaultInstance = ((Settings)(global::System.Configuration.ApplicationSettingsBase.Synchronized(new Settings())));
        
        public static Settings Default {
            get {
                return defaultInstance;
            }
        }
        
        [global::System.Configuration.ApplicationScopedSettingAttribute()]
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Configuration.SpecialSettingAttribute(global::System.Configuration.SpecialSetting.WebServiceUrl)]
        [global::System.Configuration.DefaultSettingValueAttribute("http://stocklevel.example/StockLevelList.asmx")]
        public string NORDEMEX_eCommerce_Integration_Services_NORDEMEX_Astute_StockLevelList_StockLevelList {
            get {
                return ((string)(this["NORDEMEX_eCommerce_Integration_Services_NORDEMEX_Astute_StockLevelList_StockLevelList"]));
            }
        }
        
        [global::System.Configuration.ApplicationScopedSettingAttribute()]
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Configuration.SpecialSettingAttribute(global::System.Configuration.SpecialSetting.WebServiceUrl)]
        [global::System.Configuration.DefaultSettingValueAttribute("http://enquiry.example/EnquiryService.asmx")]
        public string NORDEMEX_eCommerce_Integration_Services_AstuteEnquiryService_EnquiryService {
            get {
                return ((string)(this["NORDEMEX_eCommerce_Integration_Services_AstuteEnquiryService_EnquiryService"]));
            }
        }
        
        [global::System.Configuration.ApplicationScopedSettingAttribute()]
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("https://qhub-api.tradeplace.com/hub/api")]
        public string TradePlaceHubUrl {
            get {
                return ((string)(this["TradePlaceHubUrl"]));
            }
        }
        
        [global::System.Configuration.ApplicationScopedSettingAttribute()]
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("YOUR_TRADEPLACE_PARTNER_ID")]
        public string TradePlacePartnerId {
            get {
                return ((string)(this["TradePlacePartnerId"]));
            }
        }
        
        [global::System.Configuration.ApplicationScopedSettingAttribute()]
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("YOUR_TRADEPLACE_SSID")]
        public string TradePlaceSsid {
            get {
                return ((string)(this["TradePlaceSsid"]));
            }
        }
        
        [global::System.Configuration.ApplicationScopedSettingAttribute()]
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("YOUR_TRADEPLACE_USERNAME")]
        public string TradePlaceUserName {
            get {
                return ((string)(this["TradePlaceUserName"]));
            }
        }
        
        [global::System.Configuration.ApplicationScopedSettingAttribute()]
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("YOUR_TRADEPLACE_PASSWORD")]
        public string TradePlacePassword {
            get {
                return ((string)(this["TradePlacePassword"]));
            }
        }
    }
}
