#pragma warning disable 1591

namespace NORDEMEX.eCommerce.Integration.Services.Sage1000v3 {
    
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    [System.ServiceModel.ServiceContractAttribute(Namespace="http://sagedata.example/sagedatav1/", ConfigurationName="Sage1000v3.IService")]
    public interface IService
    {
        [System.ServiceModel.OperationContractAttribute(Action="http://sagedata.example/sagedatav1/IService/GetDocumentImageList", ReplyAction="http://sagedata.example/sagedatav1/IService/GetDocumentImageListResponse")]
        [System.ServiceModel.XmlSerializerFormatAttribute(SupportFaults=true)]
        GetDocumentImageListResponse GetDocumentImageList(GetDocumentImageListRequest request);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://sagedata.example/sagedatav1/IService/GetDocumentImageList", ReplyAction="http://sagedata.example/sagedatav1/IService/GetDocumentImageListResponse")]
        System.Threading.Tasks.Task<GetDocumentImageListResponse> GetDocumentImageListAsync(GetDocumentImageListRequest request);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://sagedata.example/sagedatav1/IService/GetFreeStock", ReplyAction="http://sagedata.example/sagedatav1/IService/GetFreeStockResponse")]
        [System.ServiceModel.XmlSerializerFormatAttribute(SupportFaults=true)]
        GetFreeStockResponse GetFreeStock(GetFreeStockRequest request);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://sagedata.example/sagedatav1/IService/GetFreeStock", ReplyAction="http://sagedata.example/sagedatav1/IService/GetFreeStockResponse")]
        System.Threading.Tasks.Task<GetFreeStockResponse> GetFreeStockAsync(GetFreeStockRequest request);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://sagedata.example/sagedatav1/IService/GetFreeStockByString", ReplyAction="http://sagedata.example/sagedatav1/IService/GetFreeStockByStringResponse")]
        [System.ServiceModel.XmlSerializerFormatAttribute(SupportFaults=true)]
        GetFreeStockByStringResponse GetFreeStockByString(GetFreeStockByStringRequest request);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://sagedata.example/sagedatav1/IService/GetFreeStockByString", ReplyAction="http://sagedata.example/sagedatav1/IService/GetFreeStockByStringResponse")]
        System.Threading.Tasks.Task<GetFreeStockByStringResponse> GetFreeStockByStringAsync(GetFreeStockByStringRequest request);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://sagedata.example/sagedatav1/IService/GetKits", ReplyAction="http://sagedata.example/sagedatav1/IService/GetKitsResponse")]
        [System.ServiceModel.XmlSerializerFormatAttribute(SupportFaults=true)]
        GetKitsResponse GetKits(GetKitsRequest request);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://sagedata.example/sagedatav1/IService/GetKits", ReplyAction="http://sagedata.example/sagedatav1/IService/GetKitsResponse")]
        System.Threading.Tasks.Task<GetKitsResponse> GetKitsAsync(GetKitsRequest request);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://sagedata.example/sagedatav1/IService/GetPriceBreaks", ReplyAction="http://sagedata.example/sagedatav1/IService/GetPriceBreaksResponse")]
        [System.ServiceModel.XmlSerializerFormatAttribute(SupportFaults=true)]
        GetPriceBreaksResponse GetPriceBreaks(GetPriceBreaksRequest request);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://sagedata.example/sagedatav1/IService/GetPriceBreaks", ReplyAction="http://sagedata.example/sagedatav1/IService/GetPriceBreaksResponse")]
        System.Threading.Tasks.Task<GetPriceBreaksResponse> GetPriceBreaksAsync(GetPriceBreaksRequest request);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://sagedata.example/sagedatav1/IService/GetPriceLists", ReplyAction="http://sagedata.example/sagedatav1/IService/GetPriceListsResponse")]
        [System.ServiceModel.XmlSerializerFormatAttribute(SupportFaults=true)]
        GetPriceListsResponse GetPriceLists(GetPriceListsRequest request);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://sagedata.example/sagedatav1/IService/GetPriceLists", ReplyAction="http://sagedata.example/sagedatav1/IService/GetPriceListsResponse")]
        System.Threading.Tasks.Task<GetPriceListsResponse> GetPriceListsAsync(GetPriceListsRequest request);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://sagedata.example/sagedatav1/IService/GetPricePointers", ReplyAction="http://sagedata.example/sagedatav1/IService/GetPricePointersResponse")]
        [System.ServiceModel.XmlSerializerFormatAttribute(SupportFaults=true)]
        GetPricePointersResponse GetPricePointers(GetPricePointersRequest request);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://sagedata.example/sagedatav1/IService/GetPricePointers", ReplyAction="http://sagedata.example/sagedatav1/IService/GetPricePointersResponse")]
        System.Threading.Tasks.Task<GetPricePointersResponse> GetPricePointersAsync(GetPricePointersRequest request);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://sagedata.example/sagedatav1/IService/GetProducts", ReplyAction="http://sagedata.example/sagedatav1/IService/GetProductsResponse")]
        [System.ServiceModel.XmlSerializerFormatAttribute(SupportFaults=true)]
        GetProductsResponse GetProducts(GetProductsRequest request);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://sagedata.example/sagedatav1/IService/GetProducts", ReplyAction="http://sagedata.example/sagedatav1/IService/GetProductsResponse")]
        System.Threading.Tasks.Task<GetProductsResponse> GetProductsAsync(GetProductsRequest request);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://sagedata.example/sagedatav1/IService/GetSalesOrderHeaders", ReplyAction="http://sagedata.example/sagedatav1/IService/GetSalesOrderHeadersResponse")]
        [System.ServiceModel.XmlSerializerFormatAttribute(SupportFaults=true)]
        GetSalesOrderHeadersResponse GetSalesOrderHeaders(GetSalesOrderHeadersRequest request);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://sagedata.example/sagedatav1/IService/GetSalesOrderHeaders", ReplyAction="http://sagedata.example/sagedatav1/IService/GetSalesOrderHeadersResponse")]
        System.Threading.Tasks.Task<GetSalesOrderHeadersResponse> GetSalesOrderHeadersAsync(GetSalesOrderHeadersRequest request);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://sagedata.example/sagedatav1/IService/GetSalesOrderLines", ReplyAction="http://sagedata.example/sagedatav1/IService/GetSalesOrderLinesResponse")]
        [System.ServiceModel.XmlSerializerFormatAttribute(SupportFaults=true)]
        GetSalesOrderLinesResponse GetSalesOrderLines(GetSalesOrderLinesRequest request);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://sagedata.example/sagedatav1/IService/GetSalesOrderLines", ReplyAction="http://sagedata.example/sagedatav1/IService/GetSalesOrderLinesResponse")]
        System.Threading.Tasks.Task<GetSalesOrderLinesResponse> GetSalesOrderLinesAsync(GetSalesOrderLinesRequest request);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://sagedata.example/sagedatav1/IService/GetSalesTransactions", ReplyAction="http://sagedata.example/sagedatav1/IService/GetSalesTransactionsResponse")]
        [System.ServiceModel.XmlSerializerFormatAttribute(SupportFaults=true)]
        GetSalesTransactionsResponse GetSalesTransactions(GetSalesTransactionsRequest request);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://sagedata.example/sagedatav1/IService/GetSalesTransactions", ReplyAction="http://sagedata.example/sagedatav1/IService/GetSalesTransactionsResponse")]
        System.Threading.Tasks.Task<GetSalesTransactionsResponse> GetSalesTransactionsAsync(GetSalesTransactionsRequest request);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://sagedata.example/sagedatav1/IService/GetUsers", ReplyAction="http://sagedata.example/sagedatav1/IService/GetUsersResponse")]
        [System.ServiceModel.XmlSerializerFormatAttribute(SupportFaults=true)]
        GetUsersResponse GetUsers(GetUsersRequest request);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://sagedata.example/sagedatav1/IService/GetUsers", ReplyAction="http://sagedata.example/sagedatav1/IService/GetUsersResponse")]
        System.Threading.Tasks.Task<GetUsersResponse> GetUsersAsync(GetUsersRequest request);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://sagedata.example/sagedatav1/IService/GetSalesOrderDespatches", ReplyAction="http://sagedata.example/sagedatav1/IService/GetSalesOrderDespatchesResponse")]
        [System.ServiceModel.XmlSerializerFormatAttribute(SupportFaults=true)]
        GetSalesOrderDespatchesResponse GetSalesOrderDespatches(GetSalesOrderDespatchesRequest request);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://sagedata.example/sagedatav1/IService/GetSalesOrderDespatches", ReplyAction="http://sagedata.example/sagedatav1/IService/GetSalesOrderDespatchesResponse")]
        System.Threading.Tasks.Task<GetSalesOrderDespatchesResponse> GetSalesOrderDespatchesAsync(GetSalesOrderDespatchesRequest request);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://sagedata.example/sagedatav1/IService/GetInStockFlag", ReplyAction="http://sagedata.example/sagedatav1/IService/GetInStockFlagResponse")]
        [System.ServiceModel.XmlSerializerFormatAttribute(SupportFaults=true)]
        GetInStockFlagResponse GetInStockFlag(GetInStockFlagRequest request);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://sagedata.example/sagedatav1/IService/GetInStockFlag", ReplyAction="http://sagedata.example/sagedatav1/IService/GetInStockFlagResponse")]
        System.Threading.Tasks.Task<GetInStockFlagResponse> GetInStockFlagAsync(GetInStockFlagRequest request);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://sagedata.example/sagedatav1/IService/GetAddresses", ReplyAction="http://sagedata.example/sagedatav1/IService/GetAddressesResponse")]
        [System.ServiceModel.XmlSerializerFormatAttribute(SupportFaults=true)]
        GetAddressesResponse GetAddresses(GetAddressesRequest request);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://sagedata.example/sagedatav1/IService/GetAddresses", ReplyAction="http://sagedata.example/sagedatav1/IService/GetAddressesResponse")]
        System.Threading.Tasks.Task<GetAddressesResponse> GetAddressesAsync(GetAddressesRequest request);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://sagedata.example/sagedatav1/IService/GetCustomerMedia", ReplyAction="http://sagedata.example/sagedatav1/IService/GetCustomerMediaResponse")]
        [System.ServiceModel.XmlSerializerFormatAttribute(SupportFaults=true)]
        GetCustomerMediaResponse GetCustomerMedia(GetCustomerMediaRequest request);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://sagedata.example/sagedatav1/IService/GetCustomerMedia", ReplyAction="http://sagedata.example/sagedatav1/IService/GetCustomerMediaResponse")]
        System.Threading.Tasks.Task<GetCustomerMediaResponse> GetCustomerMediaAsync(GetCustomerMediaRequest request);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://sagedata.example/sagedatav1/IService/SOInbound", ReplyAction="http://sagedata.example/sagedatav1/IService/SOInboundResponse")]
        [System.ServiceModel.XmlSerializerFormatAttribute(SupportFaults=true)]
        SOInboundResponse SOInbound(SOInboundRequest request);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://sagedata.example/sagedatav1/IService/SOInbound", ReplyAction="http://sagedata.example/sagedatav1/IService/SOInboundResponse")]
        System.Threading.Tasks.Task<SOInboundResponse> SOInboundAsync(SOInboundRequest request);
    }
}

#pragma warning restore 1591
