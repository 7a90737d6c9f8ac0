#pragma warning disable 1591

namespace NORDEMEX.eCommerce.Integration.Services.Sagev1000 {
    
    
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    public partial class ServiceClient : System.ServiceModel.ClientBase<IService>, IService {
        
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
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        NORDEMEXGetDocumentImageListResponse NORDEMEX.eCommerce.Integration.Services.Sagev1000.IService.NORDEMEXGetDocumentImageList(NORDEMEXGetDocumentImageListRequest request) {
            return base.Channel.NORDEMEXGetDocumentImageList(request);
        }
        
        public GetDocumentImageListResponseType NORDEMEXGetDocumentImageList(GetDocumentImageListType GetDocumentImageList1) {
            NORDEMEXGetDocumentImageListRequest inValue = new NORDEMEXGetDocumentImageListRequest();
            inValue.GetDocumentImageList = GetDocumentImageList1;
            NORDEMEXGetDocumentImageListResponse retVal = ((NORDEMEX.eCommerce.Integration.Services.Sagev1000.IService)(this)).NORDEMEXGetDocumentImageList(inValue);
            return retVal.docImageResponse;
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        GetFreeStockResponse NORDEMEX.eCommerce.Integration.Services.Sagev1000.IService.GetFreeStock(GetFreeStockRequest request) {
            return base.Channel.GetFreeStock(request);
        }
        
        public GetFreeStockResponseType GetFreeStock(GetFreeStockType GetFreeStock1) {
            GetFreeStockRequest inValue = new GetFreeStockRequest();
            inValue.GetFreeStock = GetFreeStock1;
            GetFreeStockResponse retVal = ((NORDEMEX.eCommerce.Integration.Services.Sagev1000.IService)(this)).GetFreeStock(inValue);
            return retVal.stockResponse;
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        GetKitsResponse NORDEMEX.eCommerce.Integration.Services.Sagev1000.IService.GetKits(GetKitsRequest request) {
            return base.Channel.GetKits(request);
        }
        
        public GetKitsResponseType GetKits(GetKitsType GetKits1) {
            GetKitsRequest inValue = new GetKitsRequest();
            inValue.GetKits = GetKits1;
            GetKitsResponse retVal = ((NORDEMEX.eCommerce.Integration.Services.Sagev1000.IService)(this)).GetKits(inValue);
            return retVal.kitResponse;
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        GetPriceBreaksResponse NORDEMEX.eCommerce.Integration.Services.Sagev1000.IService.GetPriceBreaks(GetPriceBreaksRequest request) {
            return base.Channel.GetPriceBreaks(request);
        }
        
        public GetPriceBreaksResponseType GetPriceBreaks(GetPriceBreaksType GetPriceBreaks1) {
            GetPriceBreaksRequest inValue = new GetPriceBreaksRequest();
            inValue.GetPriceBreaks = GetPriceBreaks1;
            GetPriceBreaksResponse retVal = ((NORDEMEX.eCommerce.Integration.Services.Sagev1000.IService)(this)).GetPriceBreaks(inValue);
            return retVal.breakResponse;
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        GetPriceListsResponse NORDEMEX.eCommerce.Integration.Services.Sagev1000.IService.GetPriceLists(GetPriceListsRequest request) {
            return base.Channel.GetPriceLists(request);
        }
        
        public GetPriceListsResponseType GetPriceLists(GetPriceListsType GetPriceLists1) {
            GetPriceListsRequest inValue = new GetPriceListsRequest();
            inValue.GetPriceLists = GetPriceLists1;
            GetPriceListsResponse retVal = ((NORDEMEX.eCommerce.Integration.Services.Sagev1000.IService)(this)).GetPriceLists(inValue);
            return retVal.priceListResponse;
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        GetPricePointersResponse NORDEMEX.eCommerce.Integration.Services.Sagev1000.IService.GetPricePointers(GetPricePointersRequest request) {
            return base.Channel.GetPricePointers(request);
        }
        
        public GetPricePointersResponseType GetPricePointers(GetPricePointersType GetPricePointers1) {
            GetPricePointersRequest inValue = new GetPricePointersRequest();
            inValue.GetPricePointers = GetPricePointers1;
            GetPricePointersResponse retVal = ((NORDEMEX.eCommerce.Integration.Services.Sagev1000.IService)(this)).GetPricePointers(inValue);
            return retVal.pricePointerResponse;
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        GetProductsResponse NORDEMEX.eCommerce.Integration.Services.Sagev1000.IService.GetProducts(GetProductsRequest request) {
            return base.Channel.GetProducts(request);
        }
        
        public GetProductsResponseType GetProducts(GetProductsType GetProducts1) {
            GetProductsRequest inValue = new GetProductsRequest();
            inValue.GetProducts = GetProducts1;
            GetProductsResponse retVal = ((NORDEMEX.eCommerce.Integration.Services.Sagev1000.IService)(this)).GetProducts(inValue);
            return retVal.productResponse;
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        GetSalesOrderHeadersResponse NORDEMEX.eCommerce.Integration.Services.Sagev1000.IService.GetSalesOrderHeaders(GetSalesOrderHeadersRequest request) {
            return base.Channel.GetSalesOrderHeaders(request);
        }
        
        public GetSalesOrderHeadersResponseType GetSalesOrderHeaders(GetSalesOrderHeadersType GetSalesOrderHeaders1) {
            GetSalesOrderHeadersRequest inValue = new GetSalesOrderHeadersRequest();
            inValue.GetSalesOrderHeaders = GetSalesOrderHeaders1;
            GetSalesOrderHeadersResponse retVal = ((NORDEMEX.eCommerce.Integration.Services.Sagev1000.IService)(this)).GetSalesOrderHeaders(inValue);
            return retVal.orderHeaderResponse;
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        GetSalesOrderLinesResponse NORDEMEX.eCommerce.Integration.Services.Sagev1000.IService.GetSalesOrderLines(GetSalesOrderLinesRequest request) {
            return base.Channel.GetSalesOrderLines(request);
        }
        
        public GetSalesOrderLinesResponseType GetSalesOrderLines(GetSalesOrderLinesType GetSalesOrderLines1) {
            GetSalesOrderLinesRequest inValue = new GetSalesOrderLinesRequest();
            inValue.GetSalesOrderLines = GetSalesOrderLines1;
            GetSalesOrderLinesResponse retVal = ((NORDEMEX.eCommerce.Integration.Services.Sagev1000.IService)(this)).GetSalesOrderLines(inValue);
            return retVal.orderLineResponse;
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        GetSalesTransactionsResponse NORDEMEX.eCommerce.Integration.Services.Sagev1000.IService.GetSalesTransactions(GetSalesTransactionsRequest request) {
            return base.Channel.GetSalesTransactions(request);
        }
        
        public GetSalesTransactionsResponseType GetSalesTransactions(GetSalesTransactionsType GetSalesTransactions1) {
            GetSalesTransactionsRequest inValue = new GetSalesTransactionsRequest();
            inValue.GetSalesTransactions = GetSalesTransactions1;
            GetSalesTransactionsResponse retVal = ((NORDEMEX.eCommerce.Integration.Services.Sagev1000.IService)(this)).GetSalesTransactions(inValue);
            return retVal.salesTransResponse;
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        GetUsersResponse NORDEMEX.eCommerce.Integration.Services.Sagev1000.IService.GetUsers(GetUsersRequest request) {
            return base.Channel.GetUsers(request);
        }
        
        public GetUsersResponseType GetUsers(GetUsersType GetUsers1) {
            GetUsersRequest inValue = new GetUsersRequest();
            inValue.GetUsers = GetUsers1;
            GetUsersResponse retVal = ((NORDEMEX.eCommerce.Integration.Services.Sagev1000.IService)(this)).GetUsers(inValue);
            return retVal.response;
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        GetSalesOrderDespatchesResponse NORDEMEX.eCommerce.Integration.Services.Sagev1000.IService.GetSalesOrderDespatches(GetSalesOrderDespatchesRequest request) {
            return base.Channel.GetSalesOrderDespatches(request);
        }
        
        public GetSalesOrderDespatchesResponseType GetSalesOrderDespatches(GetSalesOrderDespatchesType GetSalesOrderDespatches1) {
            GetSalesOrderDespatchesRequest inValue = new GetSalesOrderDespatchesRequest();
            inValue.GetSalesOrderDespatches = GetSalesOrderDespatches1;
            GetSalesOrderDespatchesResponse retVal = ((NORDEMEX.eCommerce.Integration.Services.Sagev1000.IService)(this)).GetSalesOrderDespatches(inValue);
            return retVal.orderDespatchesResponse;
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        GetInStockFlagResponse NORDEMEX.eCommerce.Integration.Services.Sagev1000.IService.GetInStockFlag(GetInStockFlagRequest request) {
            return base.Channel.GetInStockFlag(request);
        }
        
        public GetInStockFlagResponseType GetInStockFlag(GetInStockFlagType GetInStockFlag1) {
            GetInStockFlagRequest inValue = new GetInStockFlagRequest();
            inValue.GetInStockFlag = GetInStockFlag1;
            GetInStockFlagResponse retVal = ((NORDEMEX.eCommerce.Integration.Services.Sagev1000.IService)(this)).GetInStockFlag(inValue);
            return retVal.inStockFlagResponse;
        }
        
        public SOInboundResponse SOInbound(SOInboundRequest request) {
            return base.Channel.SOInbound(request);
        }
    }
}

#pragma warning restore 1591
