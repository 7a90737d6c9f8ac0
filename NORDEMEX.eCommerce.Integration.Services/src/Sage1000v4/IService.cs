namespace NORDEMEX.eCommerce.Integration.Services.Sage1000v4 {
    
    
    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    [System.ServiceModel.ServiceContractAttribute(Namespace="http://fusion.com/sagedatav1/", ConfigurationName="Sage1000v4.IService")]
    public interface IService {
        
        // CODEGEN: Generating message contract since the wrapper name (GetDocumentImageListRequest) of message GetDocumentImageListRequest does not match the default value (GetDocumentImageList)
        [System.ServiceModel.OperationContractAttribute(Action="http://fusion.com/sagedatav1/IService/GetDocumentImageList", ReplyAction="http://fusion.com/sagedatav1/IService/GetDocumentImageListResponse")]
        [System.ServiceModel.XmlSerializerFormatAttribute(SupportFaults=true)]
        GetDocumentImageListResponse GetDocumentImageList(GetDocumentImageListRequest request);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://fusion.com/sagedatav1/IService/GetDocumentImageList", ReplyAction="http://fusion.com/sagedatav1/IService/GetDocumentImageListResponse")]
        System.Threading.Tasks.Task<GetDocumentImageListResponse> GetDocumentImageListAsync(GetDocumentImageListRequest request);
        
        // CODEGEN: Generating message contract since the wrapper name (GetFreeStockRequest) of message GetFreeStockRequest does not match the default value (GetFreeStock)
        [System.ServiceModel.OperationContractAttribute(Action="http://fusion.com/sagedatav1/IService/GetFreeStock", ReplyAction="http://fusion.com/sagedatav1/IService/GetFreeStockResponse")]
        [System.ServiceModel.XmlSerializerFormatAttribute(SupportFaults=true)]
        GetFreeStockResponse GetFreeStock(GetFreeStockRequest request);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://fusion.com/sagedatav1/IService/GetFreeStock", ReplyAction="http://fusion.com/sagedatav1/IService/GetFreeStockResponse")]
        System.Threading.Tasks.Task<GetFreeStockResponse> GetFreeStockAsync(GetFreeStockRequest request);
        
        // CODEGEN: Generating message contract since the wrapper name (GetFreeStockByStringRequest) of message GetFreeStockByStringRequest does not match the default value (GetFreeStockByString)
        [System.ServiceModel.OperationContractAttribute(Action="http://fusion.com/sagedatav1/IService/GetFreeStockByString", ReplyAction="http://fusion.com/sagedatav1/IService/GetFreeStockByStringResponse")]
        [System.ServiceModel.XmlSerializerFormatAttribute(SupportFaults=true)]
        GetFreeStockByStringResponse GetFreeStockByString(GetFreeStockByStringRequest request);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://fusion.com/sagedatav1/IService/GetFreeStockByString", ReplyAction="http://fusion.com/sagedatav1/IService/GetFreeStockByStringResponse")]
        System.Threading.Tasks.Task<GetFreeStockByStringResponse> GetFreeStockByStringAsync(GetFreeStockByStringRequest request);
        
        // CODEGEN: Generating message contract since the wrapper name (GetKitsRequest) of message GetKitsRequest does not match the default value (GetKits)
        [System.ServiceModel.OperationContractAttribute(Action="http://fusion.com/sagedatav1/IService/GetKits", ReplyAction="http://fusion.com/sagedatav1/IService/GetKitsResponse")]
        [System.ServiceModel.XmlSerializerFormatAttribute(SupportFaults=true)]
        GetKitsResponse GetKits(GetKitsRequest request);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://fusion.com/sagedatav1/IService/GetKits", ReplyAction="http://fusion.com/sagedatav1/IService/GetKitsResponse")]
        System.Threading.Tasks.Task<GetKitsResponse> GetKitsAsync(GetKitsRequest request);
        
        // CODEGEN: Generating message contract since the wrapper name (GetPriceBreaksRequest) of message GetPriceBreaksRequest does not match the default value (GetPriceBreaks)
        [System.ServiceModel.OperationContractAttribute(Action="http://fusion.com/sagedatav1/IService/GetPriceBreaks", ReplyAction="http://fusion.com/sagedatav1/IService/GetPriceBreaksResponse")]
        [System.ServiceModel.XmlSerializerFormatAttribute(SupportFaults=true)]
        GetPriceBreaksResponse GetPriceBreaks(GetPriceBreaksRequest request);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://fusion.com/sagedatav1/IService/GetPriceBreaks", ReplyAction="http://fusion.com/sagedatav1/IService/GetPriceBreaksResponse")]
        System.Threading.Tasks.Task<GetPriceBreaksResponse> GetPriceBreaksAsync(GetPriceBreaksRequest request);
        
        // CODEGEN: Generating message contract since the wrapper name (GetPriceListsRequest) of message GetPriceListsRequest does not match the default value (GetPriceLists)
        [System.ServiceModel.OperationContractAttribute(Action="http://fusion.com/sagedatav1/IService/GetPriceLists", ReplyAction="http://fusion.com/sagedatav1/IService/GetPriceListsResponse")]
        [System.ServiceModel.XmlSerializerFormatAttribute(SupportFaults=true)]
        GetPriceListsResponse GetPriceLists(GetPriceListsRequest request);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://fusion.com/sagedatav1/IService/GetPriceLists", ReplyAction="http://fusion.com/sagedatav1/IService/GetPriceListsResponse")]
        System.Threading.Tasks.Task<GetPriceListsResponse> GetPriceListsAsync(GetPriceListsRequest request);
        
        // CODEGEN: Generating message contract since the wrapper name (GetPricePointersRequest) of message GetPricePointersRequest does not match the default value (GetPricePointers)
        [System.ServiceModel.OperationContractAttribute(Action="http://fusion.com/sagedatav1/IService/GetPricePointers", ReplyAction="http://fusion.com/sagedatav1/IService/GetPricePointersResponse")]
        [System.ServiceModel.XmlSerializerFormatAttribute(SupportFaults=true)]
        GetPricePointersResponse GetPricePointers(GetPricePointersRequest request);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://fusion.com/sagedatav1/IService/GetPricePointers", ReplyAction="http://fusion.com/sagedatav1/IService/GetPricePointersResponse")]
        System.Threading.Tasks.Task<GetPricePointersResponse> GetPricePointersAsync(GetPricePointersRequest request);
        
        // CODEGEN: Generating message contract since the wrapper name (GetProductsRequest) of message GetProductsRequest does not match the default value (GetProducts)
        [System.ServiceModel.OperationContractAttribute(Action="http://fusion.com/sagedatav1/IService/GetProducts", ReplyAction="http://fusion.com/sagedatav1/IService/GetProductsResponse")]
        [System.ServiceModel.XmlSerializerFormatAttribute(SupportFaults=true)]
        GetProductsResponse GetProducts(GetProductsRequest request);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://fusion.com/sagedatav1/IService/GetProducts", ReplyAction="http://fusion.com/sagedatav1/IService/GetProductsResponse")]
        System.Threading.Tasks.Task<GetProductsResponse> GetProductsAsync(GetProductsRequest request);
        
        // CODEGEN: Generating message contract since the wrapper name (GetSalesOrderHeadersRequest) of message GetSalesOrderHeadersRequest does not match the default value (GetSalesOrderHeaders)
        [System.ServiceModel.OperationContractAttribute(Action="http://fusion.com/sagedatav1/IService/GetSalesOrderHeaders", ReplyAction="http://fusion.com/sagedatav1/IService/GetSalesOrderHeadersResponse")]
        [System.ServiceModel.XmlSerializerFormatAttribute(SupportFaults=true)]
        GetSalesOrderHeadersResponse GetSalesOrderHeaders(GetSalesOrderHeadersRequest request);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://fusion.com/sagedatav1/IService/GetSalesOrderHeaders", ReplyAction="http://fusion.com/sagedatav1/IService/GetSalesOrderHeadersResponse")]
        System.Threading.Tasks.Task<GetSalesOrderHeadersResponse> GetSalesOrderHeadersAsync(GetSalesOrderHeadersRequest request);
        
        // CODEGEN: Generating message contract since the wrapper name (GetSalesOrderLinesRequest) of message GetSalesOrderLinesRequest does not match the default value (GetSalesOrderLines)
        [System.ServiceModel.OperationContractAttribute(Action="http://fusion.com/sagedatav1/IService/GetSalesOrderLines", ReplyAction="http://fusion.com/sagedatav1/IService/GetSalesOrderLinesResponse")]
        [System.ServiceModel.XmlSerializerFormatAttribute(SupportFaults=true)]
        GetSalesOrderLinesResponse GetSalesOrderLines(GetSalesOrderLinesRequest request);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://fusion.com/sagedatav1/IService/GetSalesOrderLines", ReplyAction="http://fusion.com/sagedatav1/IService/GetSalesOrderLinesResponse")]
        System.Threading.Tasks.Task<GetSalesOrderLinesResponse> GetSalesOrderLinesAsync(GetSalesOrderLinesRequest request);
        
        // CODEGEN: Generating message contract since the wrapper name (GetSalesTransactionsRequest) of message GetSalesTransactionsRequest does not match the default value (GetSalesTransactions)
        [System.ServiceModel.OperationContractAttribute(Action="http://fusion.com/sagedatav1/IService/GetSalesTransactions", ReplyAction="http://fusion.com/sagedatav1/IService/GetSalesTransactionsResponse")]
        [System.ServiceModel.XmlSerializerFormatAttribute(SupportFaults=true)]
        GetSalesTransactionsResponse GetSalesTransactions(GetSalesTransactionsRequest request);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://fusion.com/sagedatav1/IService/GetSalesTransactions", ReplyAction="http://fusion.com/sagedatav1/IService/GetSalesTransactionsResponse")]
        System.Threading.Tasks.Task<GetSalesTransactionsResponse> GetSalesTransactionsAsync(GetSalesTransactionsRequest request);
        
        // CODEGEN: Generating message contract since the wrapper name (GetUsersRequest) of message GetUsersRequest does not match the default value (GetUsers)
        [System.ServiceModel.OperationContractAttribute(Action="http://fusion.com/sagedatav1/IService/GetUsers", ReplyAction="http://fusion.com/sagedatav1/IService/GetUsersResponse")]
        [System.ServiceModel.XmlSerializerFormatAttribute(SupportFaults=true)]
        GetUsersResponse GetUsers(GetUsersRequest request);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://fusion.com/sagedatav1/IService/GetUsers", ReplyAction="http://fusion.com/sagedatav1/IService/GetUsersResponse")]
        System.Threading.Tasks.Task<GetUsersResponse> GetUsersAsync(GetUsersRequest request);
        
        // CODEGEN: Generating message contract since the wrapper name (GetSalesOrderDespatchesRequest) of message GetSalesOrderDespatchesRequest does not match the default value (GetSalesOrderDespatches)
        [System.ServiceModel.OperationContractAttribute(Action="http://fusion.com/sagedatav1/IService/GetSalesOrderDespatches", ReplyAction="http://fusion.com/sagedatav1/IService/GetSalesOrderDespatchesResponse")]
        [System.ServiceModel.XmlSerializerFormatAttribute(SupportFaults=true)]
        GetSalesOrderDespatchesResponse GetSalesOrderDespatches(GetSalesOrderDespatchesRequest request);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://fusion.com/sagedatav1/IService/GetSalesOrderDespatches", ReplyAction="http://fusion.com/sagedatav1/IService/GetSalesOrderDespatchesResponse")]
        System.Threading.Tasks.Task<GetSalesOrderDespatchesResponse> GetSalesOrderDespatchesAsync(GetSalesOrderDespatchesRequest request);
        
        // CODEGEN: Generating message contract since the wrapper name (GetInStockFlagRequest) of message GetInStockFlagRequest does not match the default value (GetInStockFlag)
        [System.ServiceModel.OperationContractAttribute(Action="http://fusion.com/sagedatav1/IService/GetInStockFlag", ReplyAction="http://fusion.com/sagedatav1/IService/GetInStockFlagResponse")]
        [System.ServiceModel.XmlSerializerFormatAttribute(SupportFaults=true)]
        GetInStockFlagResponse GetInStockFlag(GetInStockFlagRequest request);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://fusion.com/sagedatav1/IService/GetInStockFlag", ReplyAction="http://fusion.com/sagedatav1/IService/GetInStockFlagResponse")]
        System.Threading.Tasks.Task<GetInStockFlagResponse> GetInStockFlagAsync(GetInStockFlagRequest request);
        
        // CODEGEN: Generating message contract since the wrapper name (GetAddressesRequest) of message GetAddressesRequest does not match the default value (GetAddresses)
        [System.ServiceModel.OperationContractAttribute(Action="http://fusion.com/sagedatav1/IService/GetAddresses", ReplyAction="http://fusion.com/sagedatav1/IService/GetAddressesResponse")]
        [System.ServiceModel.XmlSerializerFormatAttribute(SupportFaults=true)]
        GetAddressesResponse GetAddresses(GetAddressesRequest request);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://fusion.com/sagedatav1/IService/GetAddresses", ReplyAction="http://fusion.com/sagedatav1/IService/GetAddressesResponse")]
        System.Threading.Tasks.Task<GetAddressesResponse> GetAddressesAsync(GetAddressesRequest request);
        
        // CODEGEN: Generating message contract since the wrapper name (GetCustomerMediaRequest) of message GetCustomerMediaRequest does not match the default value (GetCustomerMedia)
        [System.ServiceModel.OperationContractAttribute(Action="http://fusion.com/sagedatav1/IService/GetCustomerMedia", ReplyAction="http://fusion.com/sagedatav1/IService/GetCustomerMediaResponse")]
        [System.ServiceModel.XmlSerializerFormatAttribute(SupportFaults=true)]
        GetCustomerMediaResponse GetCustomerMedia(GetCustomerMediaRequest request);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://fusion.com/sagedatav1/IService/GetCustomerMedia", ReplyAction="http://fusion.com/sagedatav1/IService/GetCustomerMediaResponse")]
        System.Threading.Tasks.Task<GetCustomerMediaResponse> GetCustomerMediaAsync(GetCustomerMediaRequest request);
        
        // CODEGEN: Generating message contract since the wrapper name (GetSalesAnalysisRequest) of message GetSalesAnalysisRequest does not match the default value (GetSalesAnalysis)
        [System.ServiceModel.OperationContractAttribute(Action="http://fusion.com/sagedatav1/IService/GetSalesAnalysis", ReplyAction="http://fusion.com/sagedatav1/IService/GetSalesAnalysisResponse")]
        [System.ServiceModel.XmlSerializerFormatAttribute(SupportFaults=true)]
        GetSalesAnalysisResponse GetSalesAnalysis(GetSalesAnalysisRequest request);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://fusion.com/sagedatav1/IService/GetSalesAnalysis", ReplyAction="http://fusion.com/sagedatav1/IService/GetSalesAnalysisResponse")]
        System.Threading.Tasks.Task<GetSalesAnalysisResponse> GetSalesAnalysisAsync(GetSalesAnalysisRequest request);
        
        // CODEGEN: Generating message contract since the wrapper name (SOInboundRequest) of message SOInboundRequest does not match the default value (SOInbound)
        [System.ServiceModel.OperationContractAttribute(Action="http://fusion.com/sagedatav1/IService/SOInbound", ReplyAction="http://fusion.com/sagedatav1/IService/SOInboundResponse")]
        [System.ServiceModel.XmlSerializerFormatAttribute(SupportFaults=true)]
        SOInboundResponse SOInbound(SOInboundRequest request);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://fusion.com/sagedatav1/IService/SOInbound", ReplyAction="http://fusion.com/sagedatav1/IService/SOInboundResponse")]
        System.Threading.Tasks.Task<SOInboundResponse> SOInboundAsync(SOInboundRequest request);
    }
}
