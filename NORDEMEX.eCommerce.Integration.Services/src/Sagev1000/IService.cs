namespace NORDEMEX.eCommerce.Integration.Services.Sagev1000 {
    
    
    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    [System.ServiceModel.ServiceContractAttribute(Namespace="http://fusion.com/sagedatav1/", ConfigurationName="Sagev1000.IService")]
    public interface IService {
        
        // CODEGEN: Generating message contract since the wrapper name (NORDEMEXGetDocumentImageListRequest) of message NORDEMEXGetDocumentImageListRequest does not match the default value (NORDEMEXGetDocumentImageList)
        [System.ServiceModel.OperationContractAttribute(Action="http://fusion.com/sagedatav1/IService/NORDEMEXGetDocumentImageList", ReplyAction="http://fusion.com/sagedatav1/IService/NORDEMEXGetDocumentImageListResponse")]
        [System.ServiceModel.XmlSerializerFormatAttribute(SupportFaults=true)]
        NORDEMEXGetDocumentImageListResponse NORDEMEXGetDocumentImageList(NORDEMEXGetDocumentImageListRequest request);
        
        // CODEGEN: Generating message contract since the wrapper name (GetFreeStockRequest) of message GetFreeStockRequest does not match the default value (GetFreeStock)
        [System.ServiceModel.OperationContractAttribute(Action="http://fusion.com/sagedatav1/IService/GetFreeStock", ReplyAction="http://fusion.com/sagedatav1/IService/GetFreeStockResponse")]
        [System.ServiceModel.XmlSerializerFormatAttribute(SupportFaults=true)]
        GetFreeStockResponse GetFreeStock(GetFreeStockRequest request);
        
        // CODEGEN: Generating message contract since the wrapper name (GetKitsRequest) of message GetKitsRequest does not match the default value (GetKits)
        [System.ServiceModel.OperationContractAttribute(Action="http://fusion.com/sagedatav1/IService/GetKits", ReplyAction="http://fusion.com/sagedatav1/IService/GetKitsResponse")]
        [System.ServiceModel.XmlSerializerFormatAttribute(SupportFaults=true)]
        GetKitsResponse GetKits(GetKitsRequest request);
        
        // CODEGEN: Generating message contract since the wrapper name (GetPriceBreaksRequest) of message GetPriceBreaksRequest does not match the default value (GetPriceBreaks)
        [System.ServiceModel.OperationContractAttribute(Action="http://fusion.com/sagedatav1/IService/GetPriceBreaks", ReplyAction="http://fusion.com/sagedatav1/IService/GetPriceBreaksResponse")]
        [System.ServiceModel.XmlSerializerFormatAttribute(SupportFaults=true)]
        GetPriceBreaksResponse GetPriceBreaks(GetPriceBreaksRequest request);
        
        // CODEGEN: Generating message contract since the wrapper name (GetPriceListsRequest) of message GetPriceListsRequest does not match the default value (GetPriceLists)
        [System.ServiceModel.OperationContractAttribute(Action="http://fusion.com/sagedatav1/IService/GetPriceLists", ReplyAction="http://fusion.com/sagedatav1/IService/GetPriceListsResponse")]
        [System.ServiceModel.XmlSerializerFormatAttribute(SupportFaults=true)]
        GetPriceListsResponse GetPriceLists(GetPriceListsRequest request);
        
        // CODEGEN: Generating message contract since the wrapper name (GetPricePointersRequest) of message GetPricePointersRequest does not match the default value (GetPricePointers)
        [System.ServiceModel.OperationContractAttribute(Action="http://fusion.com/sagedatav1/IService/GetPricePointers", ReplyAction="http://fusion.com/sagedatav1/IService/GetPricePointersResponse")]
        [System.ServiceModel.XmlSerializerFormatAttribute(SupportFaults=true)]
        GetPricePointersResponse GetPricePointers(GetPricePointersRequest request);
        
        // CODEGEN: Generating message contract since the wrapper name (GetProductsRequest) of message GetProductsRequest does not match the default value (GetProducts)
        [System.ServiceModel.OperationContractAttribute(Action="http://fusion.com/sagedatav1/IService/GetProducts", ReplyAction="http://fusion.com/sagedatav1/IService/GetProductsResponse")]
        [System.ServiceModel.XmlSerializerFormatAttribute(SupportFaults=true)]
        GetProductsResponse GetProducts(GetProductsRequest request);
        
        // CODEGEN: Generating message contract since the wrapper name (GetSalesOrderHeadersRequest) of message GetSalesOrderHeadersRequest does not match the default value (GetSalesOrderHeaders)
        [System.ServiceModel.OperationContractAttribute(Action="http://fusion.com/sagedatav1/IService/GetSalesOrderHeaders", ReplyAction="http://fusion.com/sagedatav1/IService/GetSalesOrderHeadersResponse")]
        [System.ServiceModel.XmlSerializerFormatAttribute(SupportFaults=true)]
        GetSalesOrderHeadersResponse GetSalesOrderHeaders(GetSalesOrderHeadersRequest request);
        
        // CODEGEN: Generating message contract since the wrapper name (GetSalesOrderLinesRequest) of message GetSalesOrderLinesRequest does not match the default value (GetSalesOrderLines)
        [System.ServiceModel.OperationContractAttribute(Action="http://fusion.com/sagedatav1/IService/GetSalesOrderLines", ReplyAction="http://fusion.com/sagedatav1/IService/GetSalesOrderLinesResponse")]
        [System.ServiceModel.XmlSerializerFormatAttribute(SupportFaults=true)]
        GetSalesOrderLinesResponse GetSalesOrderLines(GetSalesOrderLinesRequest request);
        
        // CODEGEN: Generating message contract since the wrapper name (GetSalesTransactionsRequest) of message GetSalesTransactionsRequest does not match the default value (GetSalesTransactions)
        [System.ServiceModel.OperationContractAttribute(Action="http://fusion.com/sagedatav1/IService/GetSalesTransactions", ReplyAction="http://fusion.com/sagedatav1/IService/GetSalesTransactionsResponse")]
        [System.ServiceModel.XmlSerializerFormatAttribute(SupportFaults=true)]
        GetSalesTransactionsResponse GetSalesTransactions(GetSalesTransactionsRequest request);
        
        // CODEGEN: Generating message contract since the wrapper name (GetUsersRequest) of message GetUsersRequest does not match the default value (GetUsers)
        [System.ServiceModel.OperationContractAttribute(Action="http://fusion.com/sagedatav1/IService/GetUsers", ReplyAction="http://fusion.com/sagedatav1/IService/GetUsersResponse")]
        [System.ServiceModel.XmlSerializerFormatAttribute(SupportFaults=true)]
        GetUsersResponse GetUsers(GetUsersRequest request);
        
        // CODEGEN: Generating message contract since the wrapper name (GetSalesOrderDespatchesRequest) of message GetSalesOrderDespatchesRequest does not match the default value (GetSalesOrderDespatches)
        [System.ServiceModel.OperationContractAttribute(Action="http://fusion.com/sagedatav1/IService/GetSalesOrderDespatches", ReplyAction="http://fusion.com/sagedatav1/IService/GetSalesOrderDespatchesResponse")]
        [System.ServiceModel.XmlSerializerFormatAttribute(SupportFaults=true)]
        GetSalesOrderDespatchesResponse GetSalesOrderDespatches(GetSalesOrderDespatchesRequest request);
        
        // CODEGEN: Generating message contract since the wrapper name (GetInStockFlagRequest) of message GetInStockFlagRequest does not match the default value (GetInStockFlag)
        [System.ServiceModel.OperationContractAttribute(Action="http://fusion.com/sagedatav1/IService/GetInStockFlag", ReplyAction="http://fusion.com/sagedatav1/IService/GetInStockFlagResponse")]
        [System.ServiceModel.XmlSerializerFormatAttribute(SupportFaults=true)]
        GetInStockFlagResponse GetInStockFlag(GetInStockFlagRequest request);
        
        // CODEGEN: Generating message contract since the wrapper name (SOInboundRequest) of message SOInboundRequest does not match the default value (SOInbound)
        [System.ServiceModel.OperationContractAttribute(Action="http://fusion.com/sagedatav1/IService/SOInbound", ReplyAction="http://fusion.com/sagedatav1/IService/SOInboundResponse")]
        [System.ServiceModel.XmlSerializerFormatAttribute(SupportFaults=true)]
        SOInboundResponse SOInbound(SOInboundRequest request);
    }
}
