namespace NORDEMEX.eCommerce.Integration.Services.Sage1000v3 {
    
    
    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    public class ServiceClient : System.ServiceModel.ClientBase<IService>, IService {
        /// <remarks/>
        public ServiceClient() {
        }

        /// <remarks/>
        public ServiceClient(string endpointConfigurationName) : 
                base(endpointConfigurationName) {
        }

        /// <remarks/>
        public ServiceClient(string endpointConfigurationName, string remoteAddress) : 
                base(endpointConfigurationName, remoteAddress) {
        }

        /// <remarks/>
        public ServiceClient(string endpointConfigurationName, System.ServiceModel.EndpointAddress remoteAddress) : 
                base(endpointConfigurationName, remoteAddress) {
        }

        /// <remarks/>
        public ServiceClient(System.ServiceModel.Channels.Binding binding, System.ServiceModel.EndpointAddress remoteAddress) : 
                base(binding, remoteAddress) {
        }

        /// <remarks/>
        public GetDocumentImageListResponse GetDocumentImageList(GetDocumentImageListRequest request) {
            return base.Channel.GetDocumentImageList(request);
        }

        public System.Threading.Tasks.Task<GetDocumentImageListResponse> GetDocumentImageListAsync(GetDocumentImageListRequest request) {
            return base.Channel.GetDocumentImageListAsync(request);
        }

        /// <remarks/>
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        GetFreeStockResponse NORDEMEX.eCommerce.Integration.Services.Sage1000v3.IService.GetFreeStock(GetFreeStockRequest request) {
            return base.Channel.GetFreeStock(request);
        }

        public GetFreeStockResponseType GetFreeStock(GetFreeStockType GetFreeStock1) {
            GetFreeStockRequest inValue = new GetFreeStockRequest();
            inValue.GetFreeStock = GetFreeStock1;
            GetFreeStockResponse retVal = ((NORDEMEX.eCommerce.Integration.Services.Sage1000v3.IService)(this)).GetFreeStock(inValue);
            return retVal.stockResponse;
        }

        /// <remarks/>
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        System.Threading.Tasks.Task<GetFreeStockResponse> NORDEMEX.eCommerce.Integration.Services.Sage1000v3.IService.GetFreeStockAsync(GetFreeStockRequest request) {
            return base.Channel.GetFreeStockAsync(request);
        }

        public System.Threading.Tasks.Task<GetFreeStockResponse> GetFreeStockAsync(GetFreeStockType GetFreeStock) {
            GetFreeStockRequest inValue = new GetFreeStockRequest();
            inValue.GetFreeStock = GetFreeStock;
            return ((NORDEMEX.eCommerce.Integration.Services.Sage1000v3.IService)(this)).GetFreeStockAsync(inValue);
        }

        /// <remarks/>
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        GetFreeStockByStringResponse NORDEMEX.eCommerce.Integration.Services.Sage1000v3.IService.GetFreeStockByString(GetFreeStockByStringRequest request) {
            return base.Channel.GetFreeStockByString(request);
        }

        public GetFreeStockByStringResponseType GetFreeStockByString(GetFreeStockByStringType GetFreeStockByString1) {
            GetFreeStockByStringRequest inValue = new GetFreeStockByStringRequest();
            inValue.GetFreeStockByString = GetFreeStockByString1;
            GetFreeStockByStringResponse retVal = ((NORDEMEX.eCommerce.Integration.Services.Sage1000v3.IService)(this)).GetFreeStockByString(inValue);
            return retVal.stockByStringResponse;
        }

        /// <remarks/>
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        System.Threading.Tasks.Task<GetFreeStockByStringResponse> NORDEMEX.eCommerce.Integration.Services.Sage1000v3.IService.GetFreeStockByStringAsync(GetFreeStockByStringRequest request) {
            return base.Channel.GetFreeStockByStringAsync(request);
        }
        
        public System.Threading.Tasks.Task<GetFreeStockByStringResponse> GetFreeStockByStringAsync(GetFreeStockByStringType GetFreeStockByString) {
            GetFreeStockByStringRequest inValue = new GetFreeStockByStringRequest();
            inValue.GetFreeStockByString = GetFreeStockByString;
            return ((NORDEMEX.eCommerce.Integration.Services.Sage1000v3.IService)(this)).GetFreeStockByStringAsync(inValue);
        }

        /// <remarks/>
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        GetKitsResponse NORDEMEX.eCommerce.Integration.Services.Sage1000v3.IService.GetKits(GetKitsRequest request) {
            return base.Channel.GetKits(request);
        }
        
        public GetKitsResponseType GetKits(GetKitsType GetKits1) {
            GetKitsRequest inValue = new GetKitsRequest();
            inValue.GetKits = GetKits1;
            GetKitsResponse retVal = ((NORDEMEX.eCommerce.Integration.Services.Sage1000v3.IService)(this)).GetKits(inValue);
            return retVal.kitResponse;
        }

        /// <remarks/>
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        System.Threading.Tasks.Task<GetKitsResponse> NORDEMEX.eCommerce.Integration.Services.Sage1000v3.IService.GetKitsAsync(GetKitsRequest request) {
            return base.Channel.GetKitsAsync(request);
        }

        public System.Threading.Tasks.Task<GetKitsResponse> GetKitsAsync(GetKitsType GetKits) {
            GetKitsRequest inValue = new GetKitsRequest();
            inValue.GetKits = GetKits;
            return ((NORDEMEX.eCommerce.Integration.Services.Sage1000v3.IService)(this)).GetKitsAsync(inValue);
        }

        /// <remarks/>
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        GetPriceBreaksResponse NORDEMEX.eCommerce.Integration.Services.Sage1000v3.IService.GetPriceBreaks(GetPriceBreaksRequest request) {
            return base.Channel.GetPriceBreaks(request);
        }
        
        public GetPriceBreaksResponseType GetPriceBreaks(GetPriceBreaksType GetPriceBreaks1) {
            GetPriceBreaksRequest inValue = new GetPriceBreaksRequest();
            inValue.GetPriceBreaks = GetPriceBreaks1;
            GetPriceBreaksResponse retVal = ((NORDEMEX.eCommerce.Integration.Services.Sage1000v3.IService)(this)).GetPriceBreaks(inValue);
            return retVal.breakResponse;
        }

        /// <remarks/>
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        System.Threading.Tasks.Task<GetPriceBreaksResponse> NORDEMEX.eCommerce.Integration.Services.Sage1000v3.IService.GetPriceBreaksAsync(GetPriceBreaksRequest request) {
            return base.Channel.GetPriceBreaksAsync(request);
        }
        
        public System.Threading.Tasks.Task<GetPriceBreaksResponse> GetPriceBreaksAsync(GetPriceBreaksType GetPriceBreaks) {
            GetPriceBreaksRequest inValue = new GetPriceBreaksRequest();
            inValue.GetPriceBreaks = GetPriceBreaks;
            return ((NORDEMEX.eCommerce.Integration.Services.Sage1000v3.IService)(this)).GetPriceBreaksAsync(inValue);
        }

        /// <remarks/>
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        GetPriceListsResponse NORDEMEX.eCommerce.Integration.Services.Sage1000v3.IService.GetPriceLists(GetPriceListsRequest request) {
            return base.Channel.GetPriceLists(request);
        }
        
        public GetPriceListsResponseType GetPriceLists(GetPriceListsType GetPriceLists1) {
            GetPriceListsRequest inValue = new GetPriceListsRequest();
            inValue.GetPriceLists = GetPriceLists1;
            GetPriceListsResponse retVal = ((NORDEMEX.eCommerce.Integration.Services.Sage1000v3.IService)(this)).GetPriceLists(inValue);
            return retVal.priceListResponse;
        }

        /// <remarks/>
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        System.Threading.Tasks.Task<GetPriceListsResponse> NORDEMEX.eCommerce.Integration.Services.Sage1000v3.IService.GetPriceListsAsync(GetPriceListsRequest request) {
            return base.Channel.GetPriceListsAsync(request);
        }
        
        public System.Threading.Tasks.Task<GetPriceListsResponse> GetPriceListsAsync(GetPriceListsType GetPriceLists) {
            GetPriceListsRequest inValue = new GetPriceListsRequest();
            inValue.GetPriceLists = GetPriceLists;
            return ((NORDEMEX.eCommerce.Integration.Services.Sage1000v3.IService)(this)).GetPriceListsAsync(inValue);
        }

        /// <remarks/>
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        GetPricePointersResponse NORDEMEX.eCommerce.Integration.Services.Sage1000v3.IService.GetPricePointers(GetPricePointersRequest request) {
            return base.Channel.GetPricePointers(request);
        }
        
        public GetPricePointersResponseType GetPricePointers(GetPricePointersType GetPricePointers1) {
            GetPricePointersRequest inValue = new GetPricePointersRequest();
            inValue.GetPricePointers = GetPricePointers1;
            GetPricePointersResponse retVal = ((NORDEMEX.eCommerce.Integration.Services.Sage1000v3.IService)(this)).GetPricePointers(inValue);
            return retVal.pricePointerResponse;
        }

        /// <remarks/>
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        System.Threading.Tasks.Task<GetPricePointersResponse> NORDEMEX.eCommerce.Integration.Services.Sage1000v3.IService.GetPricePointersAsync(GetPricePointersRequest request) {
            return base.Channel.GetPricePointersAsync(request);
        }

        public System.Threading.Tasks.Task<GetPricePointersResponse> GetPricePointersAsync(GetPricePointersType GetPricePointers) {
            GetPricePointersRequest inValue = new GetPricePointersRequest();
            inValue.GetPricePointers = GetPricePointers;
            return ((NORDEMEX.eCommerce.Integration.Services.Sage1000v3.IService)(this)).GetPricePointersAsync(inValue);
        }

        /// <remarks/>
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        GetProductsResponse NORDEMEX.eCommerce.Integration.Services.Sage1000v3.IService.GetProducts(GetProductsRequest request) {
            return base.Channel.GetProducts(request);
        }
        
        public GetProductsResponseType GetProducts(GetProductsType GetProducts1) {
            GetProductsRequest inValue = new GetProductsRequest();
            inValue.GetProducts = GetProducts1;
            GetProductsResponse retVal = ((NORDEMEX.eCommerce.Integration.Services.Sage1000v3.IService)(this)).GetProducts(inValue);
            return retVal.productResponse;
        }

        /// <remarks/>
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        System.Threading.Tasks.Task<GetProductsResponse> NORDEMEX.eCommerce.Integration.Services.Sage1000v3.IService.GetProductsAsync(GetProductsRequest request) {
            return base.Channel.GetProductsAsync(request);
        }
        
        public System.Threading.Tasks.Task<GetProductsResponse> GetProductsAsync(GetProductsType GetProducts) {
            GetProductsRequest inValue = new GetProductsRequest();
            inValue.GetProducts = GetProducts;
            return ((NORDEMEX.eCommerce.Integration.Services.Sage1000v3.IService)(this)).GetProductsAsync(inValue);
        }

        /// <remarks/>
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        GetSalesOrderHeadersResponse NORDEMEX.eCommerce.Integration.Services.Sage1000v3.IService.GetSalesOrderHeaders(GetSalesOrderHeadersRequest request) {
            return base.Channel.GetSalesOrderHeaders(request);
        }

        public GetSalesOrderHeadersResponseType GetSalesOrderHeaders(GetSalesOrderHeadersType GetSalesOrderHeaders1) {
            GetSalesOrderHeadersRequest inValue = new GetSalesOrderHeadersRequest();
            inValue.GetSalesOrderHeaders = GetSalesOrderHeaders1;
            GetSalesOrderHeadersResponse retVal = ((NORDEMEX.eCommerce.Integration.Services.Sage1000v3.IService)(this)).GetSalesOrderHeaders(inValue);
            return retVal.orderHeaderResponse;
        }

        /// <remarks/>
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        System.Threading.Tasks.Task<GetSalesOrderHeadersResponse> NORDEMEX.eCommerce.Integration.Services.Sage1000v3.IService.GetSalesOrderHeadersAsync(GetSalesOrderHeadersRequest request) {
            return base.Channel.GetSalesOrderHeadersAsync(request);
        }

        public System.Threading.Tasks.Task<GetSalesOrderHeadersResponse> GetSalesOrderHeadersAsync(GetSalesOrderHeadersType GetSalesOrderHeaders) {
            GetSalesOrderHeadersRequest inValue = new GetSalesOrderHeadersRequest();
            inValue.GetSalesOrderHeaders = GetSalesOrderHeaders;
            return ((NORDEMEX.eCommerce.Integration.Services.Sage1000v3.IService)(this)).GetSalesOrderHeadersAsync(inValue);
        }

        /// <remarks/>
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        GetSalesOrderLinesResponse NORDEMEX.eCommerce.Integration.Services.Sage1000v3.IService.GetSalesOrderLines(GetSalesOrderLinesRequest request) {
            return base.Channel.GetSalesOrderLines(request);
        }

        public GetSalesOrderLinesResponseType GetSalesOrderLines(GetSalesOrderLinesType GetSalesOrderLines1) {
            GetSalesOrderLinesRequest inValue = new GetSalesOrderLinesRequest();
            inValue.GetSalesOrderLines = GetSalesOrderLines1;
            GetSalesOrderLinesResponse retVal = ((NORDEMEX.eCommerce.Integration.Services.Sage1000v3.IService)(this)).GetSalesOrderLines(inValue);
            return retVal.orderLineResponse;
        }

        /// <remarks/>
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        System.Threading.Tasks.Task<GetSalesOrderLinesResponse> NORDEMEX.eCommerce.Integration.Services.Sage1000v3.IService.GetSalesOrderLinesAsync(GetSalesOrderLinesRequest request) {
            return base.Channel.GetSalesOrderLinesAsync(request);
        }

        public System.Threading.Tasks.Task<GetSalesOrderLinesResponse> GetSalesOrderLinesAsync(GetSalesOrderLinesType GetSalesOrderLines) {
            GetSalesOrderLinesRequest inValue = new GetSalesOrderLinesRequest();
            inValue.GetSalesOrderLines = GetSalesOrderLines;
            return ((NORDEMEX.eCommerce.Integration.Services.Sage1000v3.IService)(this)).GetSalesOrderLinesAsync(inValue);
        }

        /// <remarks/>
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        GetSalesTransactionsResponse NORDEMEX.eCommerce.Integration.Services.Sage1000v3.IService.GetSalesTransactions(GetSalesTransactionsRequest request) {
            return base.Channel.GetSalesTransactions(request);
        }

        public GetSalesTransactionsResponseType GetSalesTransactions(GetSalesTransactionsType GetSalesTransactions1) {
            GetSalesTransactionsRequest inValue = new GetSalesTransactionsRequest();
            inValue.GetSalesTransactions = GetSalesTransactions1;
            GetSalesTransactionsResponse retVal = ((NORDEMEX.eCommerce.Integration.Services.Sage1000v3.IService)(this)).GetSalesTransactions(inValue);
            return retVal.salesTransResponse;
        }

        /// <remarks/>
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        System.Threading.Tasks.Task<GetSalesTransactionsResponse> NORDEMEX.eCommerce.Integration.Services.Sage1000v3.IService.GetSalesTransactionsAsync(GetSalesTransactionsRequest request) {
            return base.Channel.GetSalesTransactionsAsync(request);
        }
        
        public System.Threading.Tasks.Task<GetSalesTransactionsResponse> GetSalesTransactionsAsync(GetSalesTransactionsType GetSalesTransactions) {
            GetSalesTransactionsRequest inValue = new GetSalesTransactionsRequest();
            inValue.GetSalesTransactions = GetSalesTransactions;
            return ((NORDEMEX.eCommerce.Integration.Services.Sage1000v3.IService)(this)).GetSalesTransactionsAsync(inValue);
        }

        /// <remarks/>
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        GetUsersResponse NORDEMEX.eCommerce.Integration.Services.Sage1000v3.IService.GetUsers(GetUsersRequest request) {
            return base.Channel.GetUsers(request);
        }
        
        public GetUsersResponseType GetUsers(GetUsersType GetUsers1) {
            GetUsersRequest inValue = new GetUsersRequest();
            inValue.GetUsers = GetUsers1;
            GetUsersResponse retVal = ((NORDEMEX.eCommerce.Integration.Services.Sage1000v3.IService)(this)).GetUsers(inValue);
            return retVal.response;
        }

        /// <remarks/>
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        System.Threading.Tasks.Task<GetUsersResponse> NORDEMEX.eCommerce.Integration.Services.Sage1000v3.IService.GetUsersAsync(GetUsersRequest request) {
            return base.Channel.GetUsersAsync(request);
        }
        
        public System.Threading.Tasks.Task<GetUsersResponse> GetUsersAsync(GetUsersType GetUsers) {
            GetUsersRequest inValue = new GetUsersRequest();
            inValue.GetUsers = GetUsers;
            return ((NORDEMEX.eCommerce.Integration.Services.Sage1000v3.IService)(this)).GetUsersAsync(inValue);
        }

        /// <remarks/>
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        GetSalesOrderDespatchesResponse NORDEMEX.eCommerce.Integration.Services.Sage1000v3.IService.GetSalesOrderDespatches(GetSalesOrderDespatchesRequest request) {
            return base.Channel.GetSalesOrderDespatches(request);
        }

        public GetSalesOrderDespatchesResponseType GetSalesOrderDespatches(GetSalesOrderDespatchesType GetSalesOrderDespatches1) {
            GetSalesOrderDespatchesRequest inValue = new GetSalesOrderDespatchesRequest();
            inValue.GetSalesOrderDespatches = GetSalesOrderDespatches1;
            GetSalesOrderDespatchesResponse retVal = ((NORDEMEX.eCommerce.Integration.Services.Sage1000v3.IService)(this)).GetSalesOrderDespatches(inValue);
            return retVal.orderDespatchesResponse;
        }

        /// <remarks/>
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        System.Threading.Tasks.Task<GetSalesOrderDespatchesResponse> NORDEMEX.eCommerce.Integration.Services.Sage1000v3.IService.GetSalesOrderDespatchesAsync(GetSalesOrderDespatchesRequest request) {
            return base.Channel.GetSalesOrderDespatchesAsync(request);
        }

        public System.Threading.Tasks.Task<GetSalesOrderDespatchesResponse> GetSalesOrderDespatchesAsync(GetSalesOrderDespatchesType GetSalesOrderDespatches) {
            GetSalesOrderDespatchesRequest inValue = new GetSalesOrderDespatchesRequest();
            inValue.GetSalesOrderDespatches = GetSalesOrderDespatches;
            return ((NORDEMEX.eCommerce.Integration.Services.Sage1000v3.IService)(this)).GetSalesOrderDespatchesAsync(inValue);
        }

        /// <remarks/>
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        GetInStockFlagResponse NORDEMEX.eCommerce.Integration.Services.Sage1000v3.IService.GetInStockFlag(GetInStockFlagRequest request) {
            return base.Channel.GetInStockFlag(request);
        }

        public GetInStockFlagResponseType GetInStockFlag(GetInStockFlagType GetInStockFlag1) {
            GetInStockFlagRequest inValue = new GetInStockFlagRequest();
            inValue.GetInStockFlag = GetInStockFlag1;
            GetInStockFlagResponse retVal = ((NORDEMEX.eCommerce.Integration.Services.Sage1000v3.IService)(this)).GetInStockFlag(inValue);
            return retVal.inStockFlagResponse;
        }

        /// <remarks/>
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        System.Threading.Tasks.Task<GetInStockFlagResponse> NORDEMEX.eCommerce.Integration.Services.Sage1000v3.IService.GetInStockFlagAsync(GetInStockFlagRequest request) {
            return base.Channel.GetInStockFlagAsync(request);
        }

        public System.Threading.Tasks.Task<GetInStockFlagResponse> GetInStockFlagAsync(GetInStockFlagType GetInStockFlag) {
            GetInStockFlagRequest inValue = new GetInStockFlagRequest();
            inValue.GetInStockFlag = GetInStockFlag;
            return ((NORDEMEX.eCommerce.Integration.Services.Sage1000v3.IService)(this)).GetInStockFlagAsync(inValue);
        }

        /// <remarks/>
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        GetAddressesResponse NORDEMEX.eCommerce.Integration.Services.Sage1000v3.IService.GetAddresses(GetAddressesRequest request) {
            return base.Channel.GetAddresses(request);
        }
        
        public GetAddressesResponseType GetAddresses(GetAddressesType GetAddresses1) {
            GetAddressesRequest inValue = new GetAddressesRequest();
            inValue.GetAddresses = GetAddresses1;
            GetAddressesResponse retVal = ((NORDEMEX.eCommerce.Integration.Services.Sage1000v3.IService)(this)).GetAddresses(inValue);
            return retVal.addressesResponse;
        }

        /// <remarks/>
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        System.Threading.Tasks.Task<GetAddressesResponse> NORDEMEX.eCommerce.Integration.Services.Sage1000v3.IService.GetAddressesAsync(GetAddressesRequest request) {
            return base.Channel.GetAddressesAsync(request);
        }
        
        public System.Threading.Tasks.Task<GetAddressesResponse> GetAddressesAsync(GetAddressesType GetAddresses) {
            GetAddressesRequest inValue = new GetAddressesRequest();
            inValue.GetAddresses = GetAddresses;
            return ((NORDEMEX.eCommerce.Integration.Services.Sage1000v3.IService)(this)).GetAddressesAsync(inValue);
        }

        /// <remarks/>
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        GetCustomerMediaResponse NORDEMEX.eCommerce.Integration.Services.Sage1000v3.IService.GetCustomerMedia(GetCustomerMediaRequest request) {
            return base.Channel.GetCustomerMedia(request);
        }

        public GetCustomerMediaResponseType GetCustomerMedia(GetCustomerMediaType GetCustomerMedia1) {
            GetCustomerMediaRequest inValue = new GetCustomerMediaRequest();
            inValue.GetCustomerMedia = GetCustomerMedia1;
            GetCustomerMediaResponse retVal = ((NORDEMEX.eCommerce.Integration.Services.Sage1000v3.IService)(this)).GetCustomerMedia(inValue);
            return retVal.getCustomerMediaResponse1;
        }

        /// <remarks/>
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        System.Threading.Tasks.Task<GetCustomerMediaResponse> NORDEMEX.eCommerce.Integration.Services.Sage1000v3.IService.GetCustomerMediaAsync(GetCustomerMediaRequest request) {
            return base.Channel.GetCustomerMediaAsync(request);
        }

        public System.Threading.Tasks.Task<GetCustomerMediaResponse> GetCustomerMediaAsync(GetCustomerMediaType GetCustomerMedia) {
            GetCustomerMediaRequest inValue = new GetCustomerMediaRequest();
            inValue.GetCustomerMedia = GetCustomerMedia;
            return ((NORDEMEX.eCommerce.Integration.Services.Sage1000v3.IService)(this)).GetCustomerMediaAsync(inValue);
        }

        /// <remarks/>
        public SOInboundResponse SOInbound(SOInboundRequest request) {
            return base.Channel.SOInbound(request);
        }

        public System.Threading.Tasks.Task<SOInboundResponse> SOInboundAsync(SOInboundRequest request) {
            return base.Channel.SOInboundAsync(request);
        }
    }
}
