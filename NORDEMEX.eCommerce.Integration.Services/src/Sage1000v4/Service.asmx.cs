using System;
using System.ComponentModel;
using System.Diagnostics;
using System.Web.Services;
using System.Xml.Serialization;

namespace NORDEMEX.eCommerce.Integration.Services.Sage1000v4
{
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    public class ServiceClient : System.ServiceModel.ClientBase<IService>, IService {
        public ServiceClient() {
        }

        public ServiceClient(string endpointConfigurationName) : 
                base(endpointConfigurationName) {
        }

        public ServiceClient(string endpointConfigurationName, string remoteAddress) : 
                base(endpointConfigurationName, remoteAddress) {
        }

        public ServiceClient(string endpointConfigurationName, System.ServiceModel.EndpointAddress remoteAddress) : 
                base(endpointConfigurationName, remoteAddress) {
        }

        public ServiceClient(System.ServiceModel.Channels.Binding binding, System.ServiceModel.EndpointAddress remoteAddress) : 
                base(binding, remoteAddress) {
        }
        
        public GetDocumentImageListResponse GetDocumentImageList(GetDocumentImageListRequest request) {
            return base.Channel.GetDocumentImageList(request);
        }
        
        public System.Threading.Tasks.Task<GetDocumentImageListResponse> GetDocumentImageListAsync(GetDocumentImageListRequest request) {
            return base.Channel.GetDocumentImageListAsync(request);
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        GetFreeStockResponse IService.GetFreeStock(GetFreeStockRequest request) {
            return base.Channel.GetFreeStock(request);
        }
        
        public GetFreeStockResponseType GetFreeStock(GetFreeStockType GetFreeStock1) {
            GetFreeStockRequest inValue = new GetFreeStockRequest();
            inValue.GetFreeStock = GetFreeStock1;
            GetFreeStockResponse retVal = ((IService)(this)).GetFreeStock(inValue);
            return retVal.stockResponse;
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        System.Threading.Tasks.Task<GetFreeStockResponse> IService.GetFreeStockAsync(GetFreeStockRequest request) {
            return base.Channel.GetFreeStockAsync(request);
        }
        
        public System.Threading.Tasks.Task<GetFreeStockResponse> GetFreeStockAsync(GetFreeStockType GetFreeStock) {
            GetFreeStockRequest inValue = new GetFreeStockRequest();
            inValue.GetFreeStock = GetFreeStock;
            return ((IService)(this)).GetFreeStockAsync(inValue);
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        GetFreeStockByStringResponse IService.GetFreeStockByString(GetFreeStockByStringRequest request) {
            return base.Channel.GetFreeStockByString(request);
        }
        
        public GetFreeStockByStringResponseType GetFreeStockByString(GetFreeStockByStringType GetFreeStockByString1) {
            GetFreeStockByStringRequest inValue = new GetFreeStockByStringRequest();
            inValue.GetFreeStockByString = GetFreeStockByString1;
            GetFreeStockByStringResponse retVal = ((IService)(this)).GetFreeStockByString(inValue);
            return retVal.stockByStringResponse;
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        System.Threading.Tasks.Task<GetFreeStockByStringResponse> IService.GetFreeStockByStringAsync(GetFreeStockByStringRequest request) {
            return base.Channel.GetFreeStockByStringAsync(request);
        }
        
        public System.Threading.Tasks.Task<GetFreeStockByStringResponse> GetFreeStockByStringAsync(GetFreeStockByStringType GetFreeStockByString) {
            GetFreeStockByStringRequest inValue = new GetFreeStockByStringRequest();
            inValue.GetFreeStockByString = GetFreeStockByString;
            return ((IService)(this)).GetFreeStockByStringAsync(inValue);
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        GetKitsResponse IService.GetKits(GetKitsRequest request) {
            return base.Channel.GetKits(request);
        }
        
        public GetKitsResponseType GetKits(GetKitsType GetKits1) {
            GetKitsRequest inValue = new GetKitsRequest();
            inValue.GetKits = GetKits1;
            GetKitsResponse retVal = ((IService)(this)).GetKits(inValue);
            return retVal.kitResponse;
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        System.Threading.Tasks.Task<GetKitsResponse> IService.GetKitsAsync(GetKitsRequest request) {
            return base.Channel.GetKitsAsync(request);
        }
        
        public System.Threading.Tasks.Task<GetKitsResponse> GetKitsAsync(GetKitsType GetKits) {
            GetKitsRequest inValue = new GetKitsRequest();
            inValue.GetKits = GetKits;
            return ((IService)(this)).GetKitsAsync(inValue);
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        GetPriceBreaksResponse IService.GetPriceBreaks(GetPriceBreaksRequest request) {
            return base.Channel.GetPriceBreaks(request);
        }
        
        public GetPriceBreaksResponseType GetPriceBreaks(GetPriceBreaksType GetPriceBreaks1) {
            GetPriceBreaksRequest inValue = new GetPriceBreaksRequest();
            inValue.GetPriceBreaks = GetPriceBreaks1;
            GetPriceBreaksResponse retVal = ((IService)(this)).GetPriceBreaks(inValue);
            return retVal.breakResponse;
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        System.Threading.Tasks.Task<GetPriceBreaksResponse> IService.GetPriceBreaksAsync(GetPriceBreaksRequest request) {
            return base.Channel.GetPriceBreaksAsync(request);
        }
        
        public System.Threading.Tasks.Task<GetPriceBreaksResponse> GetPriceBreaksAsync(GetPriceBreaksType GetPriceBreaks) {
            GetPriceBreaksRequest inValue = new GetPriceBreaksRequest();
            inValue.GetPriceBreaks = GetPriceBreaks;
            return ((IService)(this)).GetPriceBreaksAsync(inValue);
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        GetPriceListsResponse IService.GetPriceLists(GetPriceListsRequest request) {
            return base.Channel.GetPriceLists(request);
        }
        
        public GetPriceListsResponseType GetPriceLists(GetPriceListsType GetPriceLists1) {
            GetPriceListsRequest inValue = new GetPriceListsRequest();
            inValue.GetPriceLists = GetPriceLists1;
            GetPriceListsResponse retVal = ((IService)(this)).GetPriceLists(inValue);
            return retVal.priceListResponse;
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        System.Threading.Tasks.Task<GetPriceListsResponse> IService.GetPriceListsAsync(GetPriceListsRequest request) {
            return base.Channel.GetPriceListsAsync(request);
        }
        
        public System.Threading.Tasks.Task<GetPriceListsResponse> GetPriceListsAsync(GetPriceListsType GetPriceLists) {
            GetPriceListsRequest inValue = new GetPriceListsRequest();
            inValue.GetPriceLists = GetPriceLists;
            return ((IService)(this)).GetPriceListsAsync(inValue);
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        GetPricePointersResponse IService.GetPricePointers(GetPricePointersRequest request) {
            return base.Channel.GetPricePointers(request);
        }
        
        public GetPricePointersResponseType GetPricePointers(GetPricePointersType GetPricePointers1) {
            GetPricePointersRequest inValue = new GetPricePointersRequest();
            inValue.GetPricePointers = GetPricePointers1;
            GetPricePointersResponse retVal = ((IService)(this)).GetPricePointers(inValue);
            return retVal.pricePointerResponse;
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        System.Threading.Tasks.Task<GetPricePointersResponse> IService.GetPricePointersAsync(GetPricePointersRequest request) {
            return base.Channel.GetPricePointersAsync(request);
        }
        
        public System.Threading.Tasks.Task<GetPricePointersResponse> GetPricePointersAsync(GetPricePointersType GetPricePointers) {
            GetPricePointersRequest inValue = new GetPricePointersRequest();
            inValue.GetPricePointers = GetPricePointers;
            return ((IService)(this)).GetPricePointersAsync(inValue);
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        GetProductsResponse IService.GetProducts(GetProductsRequest request) {
            return base.Channel.GetProducts(request);
        }
        
        public GetProductsResponseType GetProducts(GetProductsType GetProducts1) {
            GetProductsRequest inValue = new GetProductsRequest();
            inValue.GetProducts = GetProducts1;
            GetProductsResponse retVal = ((IService)(this)).GetProducts(inValue);
            return retVal.productResponse;
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        System.Threading.Tasks.Task<GetProductsResponse> IService.GetProductsAsync(GetProductsRequest request) {
            return base.Channel.GetProductsAsync(request);
        }
        
        public System.Threading.Tasks.Task<GetProductsResponse> GetProductsAsync(GetProductsType GetProducts) {
            GetProductsRequest inValue = new GetProductsRequest();
            inValue.GetProducts = GetProducts;
            return ((IService)(this)).GetProductsAsync(inValue);
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        GetSalesOrderHeadersResponse IService.GetSalesOrderHeaders(GetSalesOrderHeadersRequest request) {
            return base.Channel.GetSalesOrderHeaders(request);
        }
        
        public GetSalesOrderHeadersResponseType GetSalesOrderHeaders(GetSalesOrderHeadersType GetSalesOrderHeaders1) {
            GetSalesOrderHeadersRequest inValue = new GetSalesOrderHeadersRequest();
            inValue.GetSalesOrderHeaders = GetSalesOrderHeaders1;
            GetSalesOrderHeadersResponse retVal = ((IService)(this)).GetSalesOrderHeaders(inValue);
            return retVal.orderHeaderResponse;
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        System.Threading.Tasks.Task<GetSalesOrderHeadersResponse> IService.GetSalesOrderHeadersAsync(GetSalesOrderHeadersRequest request) {
            return base.Channel.GetSalesOrderHeadersAsync(request);
        }
        
        public System.Threading.Tasks.Task<GetSalesOrderHeadersResponse> GetSalesOrderHeadersAsync(GetSalesOrderHeadersType GetSalesOrderHeaders) {
            GetSalesOrderHeadersRequest inValue = new GetSalesOrderHeadersRequest();
            inValue.GetSalesOrderHeaders = GetSalesOrderHeaders;
            return ((IService)(this)).GetSalesOrderHeadersAsync(inValue);
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        GetSalesOrderLinesResponse IService.GetSalesOrderLines(GetSalesOrderLinesRequest request) {
            return base.Channel.GetSalesOrderLines(request);
        }
        
        public GetSalesOrderLinesResponseType GetSalesOrderLines(GetSalesOrderLinesType GetSalesOrderLines1) {
            GetSalesOrderLinesRequest inValue = new GetSalesOrderLinesRequest();
            inValue.GetSalesOrderLines = GetSalesOrderLines1;
            GetSalesOrderLinesResponse retVal = ((IService)(this)).GetSalesOrderLines(inValue);
            return retVal.orderLineResponse;
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        System.Threading.Tasks.Task<GetSalesOrderLinesResponse> IService.GetSalesOrderLinesAsync(GetSalesOrderLinesRequest request) {
            return base.Channel.GetSalesOrderLinesAsync(request);
        }
        
        public System.Threading.Tasks.Task<GetSalesOrderLinesResponse> GetSalesOrderLinesAsync(GetSalesOrderLinesType GetSalesOrderLines) {
            GetSalesOrderLinesRequest inValue = new GetSalesOrderLinesRequest();
            inValue.GetSalesOrderLines = GetSalesOrderLines;
            return ((IService)(this)).GetSalesOrderLinesAsync(inValue);
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        GetSalesTransactionsResponse IService.GetSalesTransactions(GetSalesTransactionsRequest request) {
            return base.Channel.GetSalesTransactions(request);
        }
        
        public GetSalesTransactionsResponseType GetSalesTransactions(GetSalesTransactionsType GetSalesTransactions1) {
            GetSalesTransactionsRequest inValue = new GetSalesTransactionsRequest();
            inValue.GetSalesTransactions = GetSalesTransactions1;
            GetSalesTransactionsResponse retVal = ((IService)(this)).GetSalesTransactions(inValue);
            return retVal.salesTransResponse;
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        System.Threading.Tasks.Task<GetSalesTransactionsResponse> IService.GetSalesTransactionsAsync(GetSalesTransactionsRequest request) {
            return base.Channel.GetSalesTransactionsAsync(request);
        }
        
        public System.Threading.Tasks.Task<GetSalesTransactionsResponse> GetSalesTransactionsAsync(GetSalesTransactionsType GetSalesTransactions) {
            GetSalesTransactionsRequest inValue = new GetSalesTransactionsRequest();
            inValue.GetSalesTransactions = GetSalesTransactions;
            return ((IService)(this)).GetSalesTransactionsAsync(inValue);
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        GetUsersResponse IService.GetUsers(GetUsersRequest request) {
            return base.Channel.GetUsers(request);
        }
        
        public GetUsersResponseType GetUsers(GetUsersType GetUsers1) {
            GetUsersRequest inValue = new GetUsersRequest();
            inValue.GetUsers = GetUsers1;
            GetUsersResponse retVal = ((IService)(this)).GetUsers(inValue);
            return retVal.response;
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        System.Threading.Tasks.Task<GetUsersResponse> IService.GetUsersAsync(GetUsersRequest request) {
            return base.Channel.GetUsersAsync(request);
        }
        
        public System.Threading.Tasks.Task<GetUsersResponse> GetUsersAsync(GetUsersType GetUsers) {
            GetUsersRequest inValue = new GetUsersRequest();
            inValue.GetUsers = GetUsers;
            return ((IService)(this)).GetUsersAsync(inValue);
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        GetSalesOrderDespatchesResponse IService.GetSalesOrderDespatches(GetSalesOrderDespatchesRequest request) {
            return base.Channel.GetSalesOrderDespatches(request);
        }
        
        public GetSalesOrderDespatchesResponseType GetSalesOrderDespatches(GetSalesOrderDespatchesType GetSalesOrderDespatches1) {
            GetSalesOrderDespatchesRequest inValue = new GetSalesOrderDespatchesRequest();
            inValue.GetSalesOrderDespatches = GetSalesOrderDespatches1;
            GetSalesOrderDespatchesResponse retVal = ((IService)(this)).GetSalesOrderDespatches(inValue);
            return retVal.orderDespatchesResponse;
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        System.Threading.Tasks.Task<GetSalesOrderDespatchesResponse> IService.GetSalesOrderDespatchesAsync(GetSalesOrderDespatchesRequest request) {
            return base.Channel.GetSalesOrderDespatchesAsync(request);
        }
        
        public System.Threading.Tasks.Task<GetSalesOrderDespatchesResponse> GetSalesOrderDespatchesAsync(GetSalesOrderDespatchesType GetSalesOrderDespatches) {
            GetSalesOrderDespatchesRequest inValue = new GetSalesOrderDespatchesRequest();
            inValue.GetSalesOrderDespatches = GetSalesOrderDespatches;
            return ((IService)(this)).GetSalesOrderDespatchesAsync(inValue);
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        GetInStockFlagResponse IService.GetInStockFlag(GetInStockFlagRequest request) {
            return base.Channel.GetInStockFlag(request);
        }
        
        public GetInStockFlagResponseType GetInStockFlag(GetInStockFlagType GetInStockFlag1) {
            GetInStockFlagRequest inValue = new GetInStockFlagRequest();
            inValue.GetInStockFlag = GetInStockFlag1;
            GetInStockFlagResponse retVal = ((IService)(this)).GetInStockFlag(inValue);
            return retVal.inStockFlagResponse;
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        System.Threading.Tasks.Task<GetInStockFlagResponse> IService.GetInStockFlagAsync(GetInStockFlagRequest request) {
            return base.Channel.GetInStockFlagAsync(request);
        }
        
        public System.Threading.Tasks.Task<GetInStockFlagResponse> GetInStockFlagAsync(GetInStockFlagType GetInStockFlag) {
            GetInStockFlagRequest inValue = new GetInStockFlagRequest();
            inValue.GetInStockFlag = GetInStockFlag;
            return ((IService)(this)).GetInStockFlagAsync(inValue);
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        GetAddressesResponse IService.GetAddresses(GetAddressesRequest request) {
            return base.Channel.GetAddresses(request);
        }
        
        public GetAddressesResponseType GetAddresses(GetAddressesType GetAddresses1) {
            GetAddressesRequest inValue = new GetAddressesRequest();
            inValue.GetAddresses = GetAddresses1;
            GetAddressesResponse retVal = ((IService)(this)).GetAddresses(inValue);
            return retVal.addressesResponse;
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        System.Threading.Tasks.Task<GetAddressesResponse> IService.GetAddressesAsync(GetAddressesRequest request) {
            return base.Channel.GetAddressesAsync(request);
        }
        
        public System.Threading.Tasks.Task<GetAddressesResponse> GetAddressesAsync(GetAddressesType GetAddresses) {
            GetAddressesRequest inValue = new GetAddressesRequest();
            inValue.GetAddresses = GetAddresses;
            return ((IService)(this)).GetAddressesAsync(inValue);
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        GetCustomerMediaResponse IService.GetCustomerMedia(GetCustomerMediaRequest request) {
            return base.Channel.GetCustomerMedia(request);
        }
        
        public GetCustomerMediaResponseType GetCustomerMedia(GetCustomerMediaType GetCustomerMedia1) {
            GetCustomerMediaRequest inValue = new GetCustomerMediaRequest();
            inValue.GetCustomerMedia = GetCustomerMedia1;
            GetCustomerMediaResponse retVal = ((IService)(this)).GetCustomerMedia(inValue);
            return retVal.getCustomerMediaResponse1;
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        System.Threading.Tasks.Task<GetCustomerMediaResponse> IService.GetCustomerMediaAsync(GetCustomerMediaRequest request) {
            return base.Channel.GetCustomerMediaAsync(request);
        }
        
        public System.Threading.Tasks.Task<GetCustomerMediaResponse> GetCustomerMediaAsync(GetCustomerMediaType GetCustomerMedia) {
            GetCustomerMediaRequest inValue = new GetCustomerMediaRequest();
            inValue.GetCustomerMedia = GetCustomerMedia;
            return ((IService)(this)).GetCustomerMediaAsync(inValue);
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        GetSalesAnalysisResponse IService.GetSalesAnalysis(GetSalesAnalysisRequest request) {
            return base.Channel.GetSalesAnalysis(request);
        }
        
        public GetSalesAnalysisResponseType GetSalesAnalysis(GetSalesAnalysisType GetSalesAnalysis1) {
            GetSalesAnalysisRequest inValue = new GetSalesAnalysisRequest();
            inValue.GetSalesAnalysis = GetSalesAnalysis1;
            GetSalesAnalysisResponse retVal = ((IService)(this)).GetSalesAnalysis(inValue);
            return retVal.analysisResponse;
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        System.Threading.Tasks.Task<GetSalesAnalysisResponse> IService.GetSalesAnalysisAsync(GetSalesAnalysisRequest request) {
            return base.Channel.GetSalesAnalysisAsync(request);
        }
        
        public System.Threading.Tasks.Task<GetSalesAnalysisResponse> GetSalesAnalysisAsync(GetSalesAnalysisType GetSalesAnalysis) {
            GetSalesAnalysisRequest inValue = new GetSalesAnalysisRequest();
            inValue.GetSalesAnalysis = GetSalesAnalysis;
            return ((IService)(this)).GetSalesAnalysisAsync(inValue);
        }
        
        public SOInboundResponse SOInbound(SOInboundRequest request) {
            return base.Channel.SOInbound(request);
        }
        
        public System.Threading.Tasks.Task<SOInboundResponse> SOInboundAsync(SOInboundRequest request) {
            return base.Channel.SOInboundAsync(request);
        }
    }
}

namespace NORDEMEX.eCommerce.Integration.Services.Sage1000v4 {    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Xml", "4.6.1586.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://fusion.com/sagedatav1/")]
    public class GetDocumentImageListRequest : object, System.ComponentModel.INotifyPropertyChanged {
        
        private GetDocumentImageListType getDocumentImageListField;
        
        [System.Xml.Serialization.XmlElementAttribute(Order=0)]
        public GetDocumentImageListType GetDocumentImageList {
            get {
                return this.getDocumentImageListField;
            }
            set {
                this.getDocumentImageListField = value;
                this.RaisePropertyChanged("GetDocumentImageList");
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
    public class GetDocumentImageListType : object, System.ComponentModel.INotifyPropertyChanged {

        private string docNumField;

        [System.Xml.Serialization.XmlElementAttribute(Order=0)]
        public string DocNum {
            get {
                return this.docNumField;
            }
            set {
                this.docNumField = value;
                this.RaisePropertyChanged("DocNum");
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
    public class ConformationType : object, System.ComponentModel.INotifyPropertyChanged {
        
        private string[] successField;
        
        private string[] sONumberField;
        
        private string errorField;

        [System.Xml.Serialization.XmlElementAttribute("success", Form=System.Xml.Schema.XmlSchemaForm.Unqualified, Order=0)]
        public string[] success {
            get {
                return this.successField;
            }
            set {
                this.successField = value;
                this.RaisePropertyChanged("success");
            }
        }

        [System.Xml.Serialization.XmlElementAttribute("SONumber", Form=System.Xml.Schema.XmlSchemaForm.Unqualified, Order=1)]
        public string[] SONumber {
            get {
                return this.sONumberField;
            }
            set {
                this.sONumberField = value;
                this.RaisePropertyChanged("SONumber");
            }
        }

        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified, Order=2)]
        public string Error {
            get {
                return this.errorField;
            }
            set {
                this.errorField = value;
                this.RaisePropertyChanged("Error");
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
    public class SOInboundResponse : object, System.ComponentModel.INotifyPropertyChanged {

        private ConformationType conformationField;

        [System.Xml.Serialization.XmlElementAttribute(Order=0)]
        public ConformationType Conformation {
            get {
                return this.conformationField;
            }
            set {
                this.conformationField = value;
                this.RaisePropertyChanged("Conformation");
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
    public class ASCARITypeLinesPos : object, System.ComponentModel.INotifyPropertyChanged {
        
        private string itemCodeField;
        
        private string quantityField;
        
        private string priceField;
        
        private string lineDiscountField;
        
        private string promotionCodeField;
        
        private string colourField;
        
        private string sageOrderLineNumberField;
        
        private string notesField;
        
        private string orderTypeField;
        
        private string salesUserField;

        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified, Order=0)]
        public string ItemCode {
            get {
                return this.itemCodeField;
            }
            set {
                this.itemCodeField = value;
                this.RaisePropertyChanged("ItemCode");
            }
        }

        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified, Order=1)]
        public string Quantity {
            get {
                return this.quantityField;
            }
            set {
                this.quantityField = value;
                this.RaisePropertyChanged("Quantity");
            }
        }

        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified, Order=2)]
        public string Price {
            get {
                return this.priceField;
            }
            set {
                this.priceField = value;
                this.RaisePropertyChanged("Price");
            }
        }

        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified, Order=3)]
        public string LineDiscount {
            get {
                return this.lineDiscountField;
            }
            set {
                this.lineDiscountField = value;
                this.RaisePropertyChanged("LineDiscount");
            }
        }

        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified, Order=4)]
        public string PromotionCode {
            get {
                return this.promotionCodeField;
            }
            set {
                this.promotionCodeField = value;
                this.RaisePropertyChanged("PromotionCode");
            }
        }

        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified, Order=5)]
        public string Colour {
            get {
                return this.colourField;
            }
            set {
                this.colourField = value;
                this.RaisePropertyChanged("Colour");
            }
        }

        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified, Order=6)]
        public string SageOrderLineNumber {
            get {
                return this.sageOrderLineNumberField;
            }
            set {
                this.sageOrderLineNumberField = value;
                this.RaisePropertyChanged("SageOrderLineNumber");
            }
        }

        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified, Order=7)]
        public string Notes {
            get {
                return this.notesField;
            }
            set {
                this.notesField = value;
                this.RaisePropertyChanged("Notes");
            }
        }

        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified, Order=8)]
        public string OrderType {
            get {
                return this.orderTypeField;
            }
            set {
                this.orderTypeField = value;
                this.RaisePropertyChanged("OrderType");
            }
        }

        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified, Order=9)]
        public string SalesUser {
            get {
                return this.salesUserField;
            }
            set {
                this.salesUserField = value;
                this.RaisePropertyChanged("SalesUser");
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
    public class ASCARITypeLines : object, System.ComponentModel.INotifyPropertyChanged {
        
        private ASCARITypeLinesPos posField;
        
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified, Order=0)]
        public ASCARITypeLinesPos pos {
            get {
                return this.posField;
            }
            set {
                this.posField = value;
                this.RaisePropertyChanged("pos");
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
