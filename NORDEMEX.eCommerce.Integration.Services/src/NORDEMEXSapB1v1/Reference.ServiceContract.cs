namespace NORDEMEX.eCommerce.Integration.Services.NORDEMEXSapB1v1 {
    
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    [System.ServiceModel.ServiceContractAttribute(Namespace="http://tempuri.org/", ConfigurationName="NORDEMEXSapB1v1.ipostep_vP0010000101in_WCSX_comsapb1ivplatformruntime_INB_WS_CALL_SYNC_XPT_INB_WS_CALL_SYNC_XPTipo_proc")]
    public interface ipostep_vP0010000101in_WCSX_comsapb1ivplatformruntime_INB_WS_CALL_SYNC_XPT_INB_WS_CALL_SYNC_XPTipo_proc {
        
        // CODEGEN: Generating message contract since the operation ODSUKAgentCustInvoices is neither RPC nor document wrapped.
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/ODSUKAgentCustInvoices", ReplyAction="*")]
        [System.ServiceModel.XmlSerializerFormatAttribute(SupportFaults=true)]
        ODSUKAgentCustInvoicesResponse ODSUKAgentCustInvoices(ODSUKAgentCustInvoicesRequest request);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/ODSUKAgentCustInvoices", ReplyAction="*")]
        System.Threading.Tasks.Task<ODSUKAgentCustInvoicesResponse> ODSUKAgentCustInvoicesAsync(ODSUKAgentCustInvoicesRequest request);
        
        // CODEGEN: Generating message contract since the operation ODSUKAgentCustOrders is neither RPC nor document wrapped.
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/ODSUKAgentCustOrders", ReplyAction="*")]
        [System.ServiceModel.XmlSerializerFormatAttribute(SupportFaults=true)]
        ODSUKAgentCustOrdersResponse ODSUKAgentCustOrders(ODSUKAgentCustOrdersRequest request);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/ODSUKAgentCustOrders", ReplyAction="*")]
        System.Threading.Tasks.Task<ODSUKAgentCustOrdersResponse> ODSUKAgentCustOrdersAsync(ODSUKAgentCustOrdersRequest request);
        
        // CODEGEN: Generating message contract since the operation ODSUKAgentCustReport is neither RPC nor document wrapped.
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/ODSUKAgentCustReport", ReplyAction="*")]
        [System.ServiceModel.XmlSerializerFormatAttribute(SupportFaults=true)]
        ODSUKAgentCustReportResponse ODSUKAgentCustReport(ODSUKAgentCustReportRequest request);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/ODSUKAgentCustReport", ReplyAction="*")]
        System.Threading.Tasks.Task<ODSUKAgentCustReportResponse> ODSUKAgentCustReportAsync(ODSUKAgentCustReportRequest request);
        
        // CODEGEN: Generating message contract since the operation ODSUKCheckOrderExist is neither RPC nor document wrapped.
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/ODSUKCheckOrderExist", ReplyAction="*")]
        [System.ServiceModel.XmlSerializerFormatAttribute(SupportFaults=true)]
        ODSUKCheckOrderExistResponse ODSUKCheckOrderExist(ODSUKCheckOrderExistRequest request);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/ODSUKCheckOrderExist", ReplyAction="*")]
        System.Threading.Tasks.Task<ODSUKCheckOrderExistResponse> ODSUKCheckOrderExistAsync(ODSUKCheckOrderExistRequest request);
        
        // CODEGEN: Generating message contract since the operation ODSUKCreateBP is neither RPC nor document wrapped.
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/ODSUKCreateBP", ReplyAction="*")]
        [System.ServiceModel.XmlSerializerFormatAttribute(SupportFaults=true)]
        ODSUKCreateBPResponse ODSUKCreateBP(ODSUKCreateBPRequest request);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/ODSUKCreateBP", ReplyAction="*")]
        System.Threading.Tasks.Task<ODSUKCreateBPResponse> ODSUKCreateBPAsync(ODSUKCreateBPRequest request);
        
        // CODEGEN: Generating message contract since the operation ODSUKCreateBPCodes is neither RPC nor document wrapped.
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/ODSUKCreateBPCodes", ReplyAction="*")]
        [System.ServiceModel.XmlSerializerFormatAttribute(SupportFaults=true)]
        ODSUKCreateBPCodesResponse ODSUKCreateBPCodes(ODSUKCreateBPCodesRequest request);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/ODSUKCreateBPCodes", ReplyAction="*")]
        System.Threading.Tasks.Task<ODSUKCreateBPCodesResponse> ODSUKCreateBPCodesAsync(ODSUKCreateBPCodesRequest request);
        
        // CODEGEN: Generating message contract since the operation ODSUKCreateItem is neither RPC nor document wrapped.
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/ODSUKCreateItem", ReplyAction="*")]
        [System.ServiceModel.XmlSerializerFormatAttribute(SupportFaults=true)]
        ODSUKCreateItemResponse ODSUKCreateItem(ODSUKCreateItemRequest request);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/ODSUKCreateItem", ReplyAction="*")]
        System.Threading.Tasks.Task<ODSUKCreateItemResponse> ODSUKCreateItemAsync(ODSUKCreateItemRequest request);
        
        // CODEGEN: Generating message contract since the operation ODSUKCreateOrder is neither RPC nor document wrapped.
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/ODSUKCreateOrder", ReplyAction="*")]
        [System.ServiceModel.XmlSerializerFormatAttribute(SupportFaults=true)]
        ODSUKCreateOrderResponse ODSUKCreateOrder(ODSUKCreateOrderRequest request);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/ODSUKCreateOrder", ReplyAction="*")]
        System.Threading.Tasks.Task<ODSUKCreateOrderResponse> ODSUKCreateOrderAsync(ODSUKCreateOrderRequest request);
        
        // CODEGEN: Generating message contract since the operation ODSUKDeleteBPCodes is neither RPC nor document wrapped.
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/ODSUKDeleteBPCodes", ReplyAction="*")]
        [System.ServiceModel.XmlSerializerFormatAttribute(SupportFaults=true)]
        ODSUKDeleteBPCodesResponse ODSUKDeleteBPCodes(ODSUKDeleteBPCodesRequest request);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/ODSUKDeleteBPCodes", ReplyAction="*")]
        System.Threading.Tasks.Task<ODSUKDeleteBPCodesResponse> ODSUKDeleteBPCodesAsync(ODSUKDeleteBPCodesRequest request);
        
        // CODEGEN: Generating message contract since the operation ODSUKGetAddressesISES is neither RPC nor document wrapped.
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/ODSUKGetAddressesISES", ReplyAction="*")]
        [System.ServiceModel.XmlSerializerFormatAttribute(SupportFaults=true)]
        ODSUKGetAddressesISESResponse ODSUKGetAddressesISES(ODSUKGetAddressesISESRequest request);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/ODSUKGetAddressesISES", ReplyAction="*")]
        System.Threading.Tasks.Task<ODSUKGetAddressesISESResponse> ODSUKGetAddressesISESAsync(ODSUKGetAddressesISESRequest request);
        
        // CODEGEN: Generating message contract since the operation ODSUKGetAddresses2 is neither RPC nor document wrapped.
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/ODSUKGetAddresses2", ReplyAction="*")]
        [System.ServiceModel.XmlSerializerFormatAttribute(SupportFaults=true)]
        ODSUKGetAddresses2Response ODSUKGetAddresses2(ODSUKGetAddresses2Request request);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/ODSUKGetAddresses2", ReplyAction="*")]
        System.Threading.Tasks.Task<ODSUKGetAddresses2Response> ODSUKGetAddresses2Async(ODSUKGetAddresses2Request request);
        
        // CODEGEN: Generating message contract since the operation ODSUKGetBPCodes is neither RPC nor document wrapped.
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/ODSUKGetBPCodes", ReplyAction="*")]
        [System.ServiceModel.XmlSerializerFormatAttribute(SupportFaults=true)]
        ODSUKGetBPCodesResponse ODSUKGetBPCodes(ODSUKGetBPCodesRequest request);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/ODSUKGetBPCodes", ReplyAction="*")]
        System.Threading.Tasks.Task<ODSUKGetBPCodesResponse> ODSUKGetBPCodesAsync(ODSUKGetBPCodesRequest request);
        
        // CODEGEN: Generating message contract since the operation ODSUKGetCommPrices is neither RPC nor document wrapped.
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/ODSUKGetCommPrices", ReplyAction="*")]
        [System.ServiceModel.XmlSerializerFormatAttribute(SupportFaults=true)]
        ODSUKGetCommPricesResponse ODSUKGetCommPrices(ODSUKGetCommPricesRequest request);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/ODSUKGetCommPrices", ReplyAction="*")]
        System.Threading.Tasks.Task<ODSUKGetCommPricesResponse> ODSUKGetCommPricesAsync(ODSUKGetCommPricesRequest request);
        
        // CODEGEN: Generating message contract since the operation ODSUKGetCustPartNos is neither RPC nor document wrapped.
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/ODSUKGetCustPartNos", ReplyAction="*")]
        [System.ServiceModel.XmlSerializerFormatAttribute(SupportFaults=true)]
        ODSUKGetCustPartNosResponse ODSUKGetCustPartNos(ODSUKGetCustPartNosRequest request);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/ODSUKGetCustPartNos", ReplyAction="*")]
        System.Threading.Tasks.Task<ODSUKGetCustPartNosResponse> ODSUKGetCustPartNosAsync(ODSUKGetCustPartNosRequest request);
        
        // CODEGEN: Generating message contract since the operation ODSUKGetDeliveries is neither RPC nor document wrapped.
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/ODSUKGetDeliveries", ReplyAction="*")]
        [System.ServiceModel.XmlSerializerFormatAttribute(SupportFaults=true)]
        ODSUKGetDeliveriesResponse ODSUKGetDeliveries(ODSUKGetDeliveriesRequest request);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/ODSUKGetDeliveries", ReplyAction="*")]
        System.Threading.Tasks.Task<ODSUKGetDeliveriesResponse> ODSUKGetDeliveriesAsync(ODSUKGetDeliveriesRequest request);
        
        // CODEGEN: Generating message contract since the operation ODSUKGetDocLinks is neither RPC nor document wrapped.
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/ODSUKGetDocLinks", ReplyAction="*")]
        [System.ServiceModel.XmlSerializerFormatAttribute(SupportFaults=true)]
        ODSUKGetDocLinksResponse ODSUKGetDocLinks(ODSUKGetDocLinksRequest request);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/ODSUKGetDocLinks", ReplyAction="*")]
        System.Threading.Tasks.Task<ODSUKGetDocLinksResponse> ODSUKGetDocLinksAsync(ODSUKGetDocLinksRequest request);
        
        // CODEGEN: Generating message contract since the operation ODSUKGetEndUserID is neither RPC nor document wrapped.
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/ODSUKGetEndUserID", ReplyAction="*")]
        [System.ServiceModel.XmlSerializerFormatAttribute(SupportFaults=true)]
        ODSUKGetEndUserIDResponse ODSUKGetEndUserID(ODSUKGetEndUserIDRequest request);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/ODSUKGetEndUserID", ReplyAction="*")]
        System.Threading.Tasks.Task<ODSUKGetEndUserIDResponse> ODSUKGetEndUserIDAsync(ODSUKGetEndUserIDRequest request);
        
        // CODEGEN: Generating message contract since the operation ODSUKGetFinancialData is neither RPC nor document wrapped.
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/ODSUKGetFinancialData", ReplyAction="*")]
        [System.ServiceModel.XmlSerializerFormatAttribute(SupportFaults=true)]
        ODSUKGetFinancialDataResponse ODSUKGetFinancialData(ODSUKGetFinancialDataRequest request);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/ODSUKGetFinancialData", ReplyAction="*")]
        System.Threading.Tasks.Task<ODSUKGetFinancialDataResponse> ODSUKGetFinancialDataAsync(ODSUKGetFinancialDataRequest request);
        
        // CODEGEN: Generating message contract since the operation ODSUKGetFreeStock is neither RPC nor document wrapped.
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/ODSUKGetFreeStock", ReplyAction="*")]
        [System.ServiceModel.XmlSerializerFormatAttribute(SupportFaults=true)]
        ODSUKGetFreeStockResponse ODSUKGetFreeStock(ODSUKGetFreeStockRequest request);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/ODSUKGetFreeStock", ReplyAction="*")]
        System.Threading.Tasks.Task<ODSUKGetFreeStockResponse> ODSUKGetFreeStockAsync(ODSUKGetFreeStockRequest request);
        
        // CODEGEN: Generating message contract since the operation ODSUKGetInStockFlag is neither RPC nor document wrapped.
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/ODSUKGetInStockFlag", ReplyAction="*")]
        [System.ServiceModel.XmlSerializerFormatAttribute(SupportFaults=true)]
        ODSUKGetInStockFlagResponse ODSUKGetInStockFlag(ODSUKGetInStockFlagRequest request);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/ODSUKGetInStockFlag", ReplyAction="*")]
        System.Threading.Tasks.Task<ODSUKGetInStockFlagResponse> ODSUKGetInStockFlagAsync(ODSUKGetInStockFlagRequest request);
        
        // CODEGEN: Generating message contract since the operation ODSUKGetInvoiceLines is neither RPC nor document wrapped.
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/ODSUKGetInvoiceLines", ReplyAction="*")]
        [System.ServiceModel.XmlSerializerFormatAttribute(SupportFaults=true)]
        ODSUKGetInvoiceLinesResponse ODSUKGetInvoiceLines(ODSUKGetInvoiceLinesRequest request);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/ODSUKGetInvoiceLines", ReplyAction="*")]
        System.Threading.Tasks.Task<ODSUKGetInvoiceLinesResponse> ODSUKGetInvoiceLinesAsync(ODSUKGetInvoiceLinesRequest request);
        
        // CODEGEN: Generating message contract since the operation ODSUKGetItemAttributes is neither RPC nor document wrapped.
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/ODSUKGetItemAttributes", ReplyAction="*")]
        [System.ServiceModel.XmlSerializerFormatAttribute(SupportFaults=true)]
        ODSUKGetItemAttributesResponse ODSUKGetItemAttributes(ODSUKGetItemAttributesRequest request);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/ODSUKGetItemAttributes", ReplyAction="*")]
        System.Threading.Tasks.Task<ODSUKGetItemAttributesResponse> ODSUKGetItemAttributesAsync(ODSUKGetItemAttributesRequest request);
        
        // CODEGEN: Generating message contract since the operation ODSUKGetItemDetails is neither RPC nor document wrapped.
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/ODSUKGetItemDetails", ReplyAction="*")]
        [System.ServiceModel.XmlSerializerFormatAttribute(SupportFaults=true)]
        ODSUKGetItemDetailsResponse ODSUKGetItemDetails(ODSUKGetItemDetailsRequest request);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/ODSUKGetItemDetails", ReplyAction="*")]
        System.Threading.Tasks.Task<ODSUKGetItemDetailsResponse> ODSUKGetItemDetailsAsync(ODSUKGetItemDetailsRequest request);
        
        // CODEGEN: Generating message contract since the operation ODSUKGetItemPartNos is neither RPC nor document wrapped.
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/ODSUKGetItemPartNos", ReplyAction="*")]
        [System.ServiceModel.XmlSerializerFormatAttribute(SupportFaults=true)]
        ODSUKGetItemPartNosResponse ODSUKGetItemPartNos(ODSUKGetItemPartNosRequest request);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/ODSUKGetItemPartNos", ReplyAction="*")]
        System.Threading.Tasks.Task<ODSUKGetItemPartNosResponse> ODSUKGetItemPartNosAsync(ODSUKGetItemPartNosRequest request);
        
        // CODEGEN: Generating message contract since the operation ODSUKGetItemPrices is neither RPC nor document wrapped.
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/ODSUKGetItemPrices", ReplyAction="*")]
        [System.ServiceModel.XmlSerializerFormatAttribute(SupportFaults=true)]
        ODSUKGetItemPricesResponse ODSUKGetItemPrices(ODSUKGetItemPricesRequest request);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/ODSUKGetItemPrices", ReplyAction="*")]
        System.Threading.Tasks.Task<ODSUKGetItemPricesResponse> ODSUKGetItemPricesAsync(ODSUKGetItemPricesRequest request);
        
        // CODEGEN: Generating message contract since the operation ODSUKGetOrderHeadPromo is neither RPC nor document wrapped.
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/ODSUKGetOrderHeadPromo", ReplyAction="*")]
        [System.ServiceModel.XmlSerializerFormatAttribute(SupportFaults=true)]
        ODSUKGetOrderHeadPromoResponse ODSUKGetOrderHeadPromo(ODSUKGetOrderHeadPromoRequest request);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/ODSUKGetOrderHeadPromo", ReplyAction="*")]
        System.Threading.Tasks.Task<ODSUKGetOrderHeadPromoResponse> ODSUKGetOrderHeadPromoAsync(ODSUKGetOrderHeadPromoRequest request);
        
        // CODEGEN: Generating message contract since the operation ODSUKGetOrderShipPromo is neither RPC nor document wrapped.
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/ODSUKGetOrderShipPromo", ReplyAction="*")]
        [System.ServiceModel.XmlSerializerFormatAttribute(SupportFaults=true)]
        ODSUKGetOrderShipPromoResponse ODSUKGetOrderShipPromo(ODSUKGetOrderShipPromoRequest request);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/ODSUKGetOrderShipPromo", ReplyAction="*")]
        System.Threading.Tasks.Task<ODSUKGetOrderShipPromoResponse> ODSUKGetOrderShipPromoAsync(ODSUKGetOrderShipPromoRequest request);
        
        // CODEGEN: Generating message contract since the operation ODSUKGetPreferredVendor is neither RPC nor document wrapped.
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/ODSUKGetPreferredVendor", ReplyAction="*")]
        [System.ServiceModel.XmlSerializerFormatAttribute(SupportFaults=true)]
        ODSUKGetPreferredVendorResponse ODSUKGetPreferredVendor(ODSUKGetPreferredVendorRequest request);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/ODSUKGetPreferredVendor", ReplyAction="*")]
        System.Threading.Tasks.Task<ODSUKGetPreferredVendorResponse> ODSUKGetPreferredVendorAsync(ODSUKGetPreferredVendorRequest request);
        
        // CODEGEN: Generating message contract since the operation ODSUKGetPriceListsV4 is neither RPC nor document wrapped.
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/ODSUKGetPriceListsV4", ReplyAction="*")]
        [System.ServiceModel.XmlSerializerFormatAttribute(SupportFaults=true)]
        ODSUKGetPriceListsV4Response ODSUKGetPriceListsV4(ODSUKGetPriceListsV4Request request);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/ODSUKGetPriceListsV4", ReplyAction="*")]
        System.Threading.Tasks.Task<ODSUKGetPriceListsV4Response> ODSUKGetPriceListsV4Async(ODSUKGetPriceListsV4Request request);
        
        // CODEGEN: Generating message contract since the operation ODSUKGetPricePointers is neither RPC nor document wrapped.
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/ODSUKGetPricePointers", ReplyAction="*")]
        [System.ServiceModel.XmlSerializerFormatAttribute(SupportFaults=true)]
        ODSUKGetPricePointersResponse ODSUKGetPricePointers(ODSUKGetPricePointersRequest request);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/ODSUKGetPricePointers", ReplyAction="*")]
        System.Threading.Tasks.Task<ODSUKGetPricePointersResponse> ODSUKGetPricePointersAsync(ODSUKGetPricePointersRequest request);
        
        // CODEGEN: Generating message contract since the operation ODSUKGetProductOptions is neither RPC nor document wrapped.
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/ODSUKGetProductOptions", ReplyAction="*")]
        [System.ServiceModel.XmlSerializerFormatAttribute(SupportFaults=true)]
        ODSUKGetProductOptionsResponse ODSUKGetProductOptions(ODSUKGetProductOptionsRequest request);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/ODSUKGetProductOptions", ReplyAction="*")]
        System.Threading.Tasks.Task<ODSUKGetProductOptionsResponse> ODSUKGetProductOptionsAsync(ODSUKGetProductOptionsRequest request);
        
        // CODEGEN: Generating message contract since the operation ODSUKGetProducts is neither RPC nor document wrapped.
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/ODSUKGetProducts", ReplyAction="*")]
        [System.ServiceModel.XmlSerializerFormatAttribute(SupportFaults=true)]
        ODSUKGetProductsResponse ODSUKGetProducts(ODSUKGetProductsRequest request);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/ODSUKGetProducts", ReplyAction="*")]
        System.Threading.Tasks.Task<ODSUKGetProductsResponse> ODSUKGetProductsAsync(ODSUKGetProductsRequest request);
        
        // CODEGEN: Generating message contract since the operation ODSUKGetProductsV2 is neither RPC nor document wrapped.
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/ODSUKGetProductsV2", ReplyAction="*")]
        [System.ServiceModel.XmlSerializerFormatAttribute(SupportFaults=true)]
        ODSUKGetProductsV2Response ODSUKGetProductsV2(ODSUKGetProductsV2Request request);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/ODSUKGetProductsV2", ReplyAction="*")]
        System.Threading.Tasks.Task<ODSUKGetProductsV2Response> ODSUKGetProductsV2Async(ODSUKGetProductsV2Request request);
        
        // CODEGEN: Generating message contract since the operation ODSUKGetProductUOM is neither RPC nor document wrapped.
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/ODSUKGetProductUOM", ReplyAction="*")]
        [System.ServiceModel.XmlSerializerFormatAttribute(SupportFaults=true)]
        ODSUKGetProductUOMResponse ODSUKGetProductUOM(ODSUKGetProductUOMRequest request);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/ODSUKGetProductUOM", ReplyAction="*")]
        System.Threading.Tasks.Task<ODSUKGetProductUOMResponse> ODSUKGetProductUOMAsync(ODSUKGetProductUOMRequest request);
        
        // CODEGEN: Generating message contract since the operation ODSUKGetSalesAnalysis is neither RPC nor document wrapped.
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/ODSUKGetSalesAnalysis", ReplyAction="*")]
        [System.ServiceModel.XmlSerializerFormatAttribute(SupportFaults=true)]
        ODSUKGetSalesAnalysisResponse ODSUKGetSalesAnalysis(ODSUKGetSalesAnalysisRequest request);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/ODSUKGetSalesAnalysis", ReplyAction="*")]
        System.Threading.Tasks.Task<ODSUKGetSalesAnalysisResponse> ODSUKGetSalesAnalysisAsync(ODSUKGetSalesAnalysisRequest request);
        
        // CODEGEN: Generating message contract since the operation ODSUKGetSalesAnalysis3 is neither RPC nor document wrapped.
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/ODSUKGetSalesAnalysis3", ReplyAction="*")]
        [System.ServiceModel.XmlSerializerFormatAttribute(SupportFaults=true)]
        ODSUKGetSalesAnalysis3Response ODSUKGetSalesAnalysis3(ODSUKGetSalesAnalysis3Request request);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/ODSUKGetSalesAnalysis3", ReplyAction="*")]
        System.Threading.Tasks.Task<ODSUKGetSalesAnalysis3Response> ODSUKGetSalesAnalysis3Async(ODSUKGetSalesAnalysis3Request request);
        
        // CODEGEN: Generating message contract since the operation ODSUKGetSalesLines3 is neither RPC nor document wrapped.
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/ODSUKGetSalesLines3", ReplyAction="*")]
        [System.ServiceModel.XmlSerializerFormatAttribute(SupportFaults=true)]
        ODSUKGetSalesLines3Response ODSUKGetSalesLines3(ODSUKGetSalesLines3Request request);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/ODSUKGetSalesLines3", ReplyAction="*")]
        System.Threading.Tasks.Task<ODSUKGetSalesLines3Response> ODSUKGetSalesLines3Async(ODSUKGetSalesLines3Request request);
        
        // CODEGEN: Generating message contract since the operation ODSUKGetSalesOrderHead2 is neither RPC nor document wrapped.
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/ODSUKGetSalesOrderHead2", ReplyAction="*")]
        [System.ServiceModel.XmlSerializerFormatAttribute(SupportFaults=true)]
        ODSUKGetSalesOrderHead2Response ODSUKGetSalesOrderHead2(ODSUKGetSalesOrderHead2Request request);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/ODSUKGetSalesOrderHead2", ReplyAction="*")]
        System.Threading.Tasks.Task<ODSUKGetSalesOrderHead2Response> ODSUKGetSalesOrderHead2Async(ODSUKGetSalesOrderHead2Request request);
        
        // CODEGEN: Generating message contract since the operation ODSUKGetSalesOrderHead3 is neither RPC nor document wrapped.
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/ODSUKGetSalesOrderHead3", ReplyAction="*")]
        [System.ServiceModel.XmlSerializerFormatAttribute(SupportFaults=true)]
        ODSUKGetSalesOrderHead3Response ODSUKGetSalesOrderHead3(ODSUKGetSalesOrderHead3Request request);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/ODSUKGetSalesOrderHead3", ReplyAction="*")]
        System.Threading.Tasks.Task<ODSUKGetSalesOrderHead3Response> ODSUKGetSalesOrderHead3Async(ODSUKGetSalesOrderHead3Request request);
        
        // CODEGEN: Generating message contract since the operation ODSUKGetSalesOrderLines is neither RPC nor document wrapped.
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/ODSUKGetSalesOrderLines", ReplyAction="*")]
        [System.ServiceModel.XmlSerializerFormatAttribute(SupportFaults=true)]
        ODSUKGetSalesOrderLinesResponse ODSUKGetSalesOrderLines(ODSUKGetSalesOrderLinesRequest request);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/ODSUKGetSalesOrderLines", ReplyAction="*")]
        System.Threading.Tasks.Task<ODSUKGetSalesOrderLinesResponse> ODSUKGetSalesOrderLinesAsync(ODSUKGetSalesOrderLinesRequest request);
        
        // CODEGEN: Generating message contract since the operation ODSUKGetSalesTrans is neither RPC nor document wrapped.
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/ODSUKGetSalesTrans", ReplyAction="*")]
        [System.ServiceModel.XmlSerializerFormatAttribute(SupportFaults=true)]
        ODSUKGetSalesTransResponse ODSUKGetSalesTrans(ODSUKGetSalesTransRequest request);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/ODSUKGetSalesTrans", ReplyAction="*")]
        System.Threading.Tasks.Task<ODSUKGetSalesTransResponse> ODSUKGetSalesTransAsync(ODSUKGetSalesTransRequest request);
        
        // CODEGEN: Generating message contract since the operation ODSUKGetSKUCodes is neither RPC nor document wrapped.
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/ODSUKGetSKUCodes", ReplyAction="*")]
        [System.ServiceModel.XmlSerializerFormatAttribute(SupportFaults=true)]
        ODSUKGetSKUCodesResponse ODSUKGetSKUCodes(ODSUKGetSKUCodesRequest request);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/ODSUKGetSKUCodes", ReplyAction="*")]
        System.Threading.Tasks.Task<ODSUKGetSKUCodesResponse> ODSUKGetSKUCodesAsync(ODSUKGetSKUCodesRequest request);
        
        // CODEGEN: Generating message contract since the operation ODSUKGetStockAllWhs is neither RPC nor document wrapped.
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/ODSUKGetStockAllWhs", ReplyAction="*")]
        [System.ServiceModel.XmlSerializerFormatAttribute(SupportFaults=true)]
        ODSUKGetStockAllWhsResponse ODSUKGetStockAllWhs(ODSUKGetStockAllWhsRequest request);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/ODSUKGetStockAllWhs", ReplyAction="*")]
        System.Threading.Tasks.Task<ODSUKGetStockAllWhsResponse> ODSUKGetStockAllWhsAsync(ODSUKGetStockAllWhsRequest request);
        
        // CODEGEN: Generating message contract since the operation ODSUKGetStockByString is neither RPC nor document wrapped.
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/ODSUKGetStockByString", ReplyAction="*")]
        [System.ServiceModel.XmlSerializerFormatAttribute(SupportFaults=true)]
        ODSUKGetStockByStringResponse ODSUKGetStockByString(ODSUKGetStockByStringRequest request);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/ODSUKGetStockByString", ReplyAction="*")]
        System.Threading.Tasks.Task<ODSUKGetStockByStringResponse> ODSUKGetStockByStringAsync(ODSUKGetStockByStringRequest request);
        
        // CODEGEN: Generating message contract since the operation ODSUKGetTrackingID is neither RPC nor document wrapped.
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/ODSUKGetTrackingID", ReplyAction="*")]
        [System.ServiceModel.XmlSerializerFormatAttribute(SupportFaults=true)]
        ODSUKGetTrackingIDResponse ODSUKGetTrackingID(ODSUKGetTrackingIDRequest request);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/ODSUKGetTrackingID", ReplyAction="*")]
        System.Threading.Tasks.Task<ODSUKGetTrackingIDResponse> ODSUKGetTrackingIDAsync(ODSUKGetTrackingIDRequest request);
        
        // CODEGEN: Generating message contract since the operation ODSUKGetUsersISES is neither RPC nor document wrapped.
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/ODSUKGetUsersISES", ReplyAction="*")]
        [System.ServiceModel.XmlSerializerFormatAttribute(SupportFaults=true)]
        ODSUKGetUsersISESResponse ODSUKGetUsersISES(ODSUKGetUsersISESRequest request);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/ODSUKGetUsersISES", ReplyAction="*")]
        System.Threading.Tasks.Task<ODSUKGetUsersISESResponse> ODSUKGetUsersISESAsync(ODSUKGetUsersISESRequest request);
        
        // CODEGEN: Generating message contract since the operation ODSUKGetUsers3 is neither RPC nor document wrapped.
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/ODSUKGetUsers3", ReplyAction="*")]
        [System.ServiceModel.XmlSerializerFormatAttribute(SupportFaults=true)]
        ODSUKGetUsers3Response ODSUKGetUsers3(ODSUKGetUsers3Request request);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/ODSUKGetUsers3", ReplyAction="*")]
        System.Threading.Tasks.Task<ODSUKGetUsers3Response> ODSUKGetUsers3Async(ODSUKGetUsers3Request request);
        
        // CODEGEN: Generating message contract since the operation ODSUKTestItemExists is neither RPC nor document wrapped.
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/ODSUKTestItemExists", ReplyAction="*")]
        [System.ServiceModel.XmlSerializerFormatAttribute(SupportFaults=true)]
        ODSUKTestItemExistsResponse ODSUKTestItemExists(ODSUKTestItemExistsRequest request);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/ODSUKTestItemExists", ReplyAction="*")]
        System.Threading.Tasks.Task<ODSUKTestItemExistsResponse> ODSUKTestItemExistsAsync(ODSUKTestItemExistsRequest request);
        
        // CODEGEN: Generating message contract since the operation ODSUKUpdateItem is neither RPC nor document wrapped.
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/ODSUKUpdateItem", ReplyAction="*")]
        [System.ServiceModel.XmlSerializerFormatAttribute(SupportFaults=true)]
        ODSUKUpdateItemResponse ODSUKUpdateItem(ODSUKUpdateItemRequest request);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/ODSUKUpdateItem", ReplyAction="*")]
        System.Threading.Tasks.Task<ODSUKUpdateItemResponse> ODSUKUpdateItemAsync(ODSUKUpdateItemRequest request);
    }
    
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
    [System.ServiceModel.MessageContractAttribute(IsWrapped=false)]
    public partial class ODSUKAgentCustInvoicesRequest {
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="http://tempuri.org/", Order=0)]
        [System.Xml.Serialization.XmlElementAttribute(Namespace="http://tempuri.org/")]
        public AgentCustInvoicesType AgentCustInvoices;
        
        public ODSUKAgentCustInvoicesRequest() {
        }
        
        public ODSUKAgentCustInvoicesRequest(AgentCustInvoicesType AgentCustInvoices) {
            this.AgentCustInvoices = AgentCustInvoices;
        }
    }
    
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
    [System.ServiceModel.MessageContractAttribute(IsWrapped=false)]
    public partial class ODSUKAgentCustInvoicesResponse {
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="http://tempuri.org/", Order=0)]
        [System.Xml.Serialization.XmlElementAttribute(Namespace="http://tempuri.org/")]
        public AgentCustInvoicesResponseType AgentCustInvoicesResponse;
        
        public ODSUKAgentCustInvoicesResponse() {
        }
        
        public ODSUKAgentCustInvoicesResponse(AgentCustInvoicesResponseType AgentCustInvoicesResponse) {
            this.AgentCustInvoicesResponse = AgentCustInvoicesResponse;
        }
    }
    
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
    [System.ServiceModel.MessageContractAttribute(IsWrapped=false)]
    public partial class ODSUKAgentCustOrdersRequest {
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="http://tempuri.org/", Order=0)]
        [System.Xml.Serialization.XmlElementAttribute(Namespace="http://tempuri.org/")]
        public AgentCustOrdersType AgentCustOrders;
        
        public ODSUKAgentCustOrdersRequest() {
        }
        
        public ODSUKAgentCustOrdersRequest(AgentCustOrdersType AgentCustOrders) {
            this.AgentCustOrders = AgentCustOrders;
        }
    }
    
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
    [System.ServiceModel.MessageContractAttribute(IsWrapped=false)]
    public partial class ODSUKAgentCustOrdersResponse {
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="http://tempuri.org/", Order=0)]
        [System.Xml.Serialization.XmlElementAttribute(Namespace="http://tempuri.org/")]
        public AgentCustOrdersResponseType AgentCustOrdersResponse;
        
        public ODSUKAgentCustOrdersResponse() {
        }
        
        public ODSUKAgentCustOrdersResponse(AgentCustOrdersResponseType AgentCustOrdersResponse) {
            this.AgentCustOrdersResponse = AgentCustOrdersResponse;
        }
    }
    
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
    [System.ServiceModel.MessageContractAttribute(IsWrapped=false)]
    public partial class ODSUKAgentCustReportRequest {
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="http://tempuri.org/", Order=0)]
        [System.Xml.Serialization.XmlElementAttribute(Namespace="http://tempuri.org/")]
        public AgentCustReportType AgentCustReport;
        
        public ODSUKAgentCustReportRequest() {
        }
        
        public ODSUKAgentCustReportRequest(AgentCustReportType AgentCustReport) {
            this.AgentCustReport = AgentCustReport;
        }
    }
    
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
    [System.ServiceModel.MessageContractAttribute(IsWrapped=false)]
    public partial class ODSUKAgentCustReportResponse {
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="http://tempuri.org/", Order=0)]
        [System.Xml.Serialization.XmlElementAttribute(Namespace="http://tempuri.org/")]
        public AgentCustReportResponseType AgentCustReportResponse;
        
        public ODSUKAgentCustReportResponse() {
        }
        
        public ODSUKAgentCustReportResponse(AgentCustReportResponseType AgentCustReportResponse) {
            this.AgentCustReportResponse = AgentCustReportResponse;
        }
    }
    
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
    [System.ServiceModel.MessageContractAttribute(IsWrapped=false)]
    public partial class ODSUKCheckOrderExistRequest {
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="http://tempuri.org/", Order=0)]
        [System.Xml.Serialization.XmlElementAttribute(Namespace="http://tempuri.org/")]
        public CheckOrderExistType CheckOrderExist;
        
        public ODSUKCheckOrderExistRequest() {
        }
        
        public ODSUKCheckOrderExistRequest(CheckOrderExistType CheckOrderExist) {
            this.CheckOrderExist = CheckOrderExist;
        }
    }
    
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
    [System.ServiceModel.MessageContractAttribute(IsWrapped=false)]
    public partial class ODSUKCheckOrderExistResponse {
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="http://tempuri.org/", Order=0)]
        [System.Xml.Serialization.XmlElementAttribute(Namespace="http://tempuri.org/")]
        public CheckOrderExistResponseType CheckOrderExistResponse;
        
        public ODSUKCheckOrderExistResponse() {
        }
        
        public ODSUKCheckOrderExistResponse(CheckOrderExistResponseType CheckOrderExistResponse) {
            this.CheckOrderExistResponse = CheckOrderExistResponse;
        }
    }
    
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
    [System.ServiceModel.MessageContractAttribute(IsWrapped=false)]
    public partial class ODSUKCreateBPRequest {
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="http://tempuri.org/", Order=0)]
        [System.Xml.Serialization.XmlElementAttribute(Namespace="http://tempuri.org/")]
        public CreateBPType CreateBP;
        
        public ODSUKCreateBPRequest() {
        }
        
        public ODSUKCreateBPRequest(CreateBPType CreateBP) {
            this.CreateBP = CreateBP;
        }
    }
    
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
    [System.ServiceModel.MessageContractAttribute(IsWrapped=false)]
    public partial class ODSUKCreateBPResponse {
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="http://tempuri.org/", Order=0)]
        [System.Xml.Serialization.XmlElementAttribute(Namespace="http://tempuri.org/")]
        public ConfirmationCreateBPType ConfirmationCreateBP;
        
        public ODSUKCreateBPResponse() {
        }
        
        public ODSUKCreateBPResponse(ConfirmationCreateBPType ConfirmationCreateBP) {
            this.ConfirmationCreateBP = ConfirmationCreateBP;
        }
    }
    
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
    [System.ServiceModel.MessageContractAttribute(IsWrapped=false)]
    public partial class ODSUKCreateBPCodesRequest {
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="http://tempuri.org/", Order=0)]
        [System.Xml.Serialization.XmlElementAttribute(Namespace="http://tempuri.org/")]
        public CreateBPCodesType CreateBPCodes;
        
        public ODSUKCreateBPCodesRequest() {
        }
        
        public ODSUKCreateBPCodesRequest(CreateBPCodesType CreateBPCodes) {
            this.CreateBPCodes = CreateBPCodes;
        }
    }
    
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
    [System.ServiceModel.MessageContractAttribute(IsWrapped=false)]
    public partial class ODSUKCreateBPCodesResponse {
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="http://tempuri.org/", Order=0)]
        [System.Xml.Serialization.XmlElementAttribute(Namespace="http://tempuri.org/")]
        public ConfirmationCreateBPCodesType ConfirmationCreateBPCodes;
        
        public ODSUKCreateBPCodesResponse() {
        }
        
        public ODSUKCreateBPCodesResponse(ConfirmationCreateBPCodesType ConfirmationCreateBPCodes) {
            this.ConfirmationCreateBPCodes = ConfirmationCreateBPCodes;
        }
    }
    
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
    [System.ServiceModel.MessageContractAttribute(IsWrapped=false)]
    public partial class ODSUKCreateItemRequest {
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="http://tempuri.org/", Order=0)]
        [System.Xml.Serialization.XmlElementAttribute(Namespace="http://tempuri.org/")]
        public CreateItemType CreateItem;
        
        public ODSUKCreateItemRequest() {
        }
        
        public ODSUKCreateItemRequest(CreateItemType CreateItem) {
            this.CreateItem = CreateItem;
        }
    }
    
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
    [System.ServiceModel.MessageContractAttribute(IsWrapped=false)]
    public partial class ODSUKCreateItemResponse {
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="http://tempuri.org/", Order=0)]
        [System.Xml.Serialization.XmlElementAttribute(Namespace="http://tempuri.org/")]
        public ConfirmationCreateItemType ConfirmationCreateItem;
        
        public ODSUKCreateItemResponse() {
        }
        
        public ODSUKCreateItemResponse(ConfirmationCreateItemType ConfirmationCreateItem) {
            this.ConfirmationCreateItem = ConfirmationCreateItem;
        }
    }
    
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
    [System.ServiceModel.MessageContractAttribute(IsWrapped=false)]
    public partial class ODSUKCreateOrderRequest {
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="http://tempuri.org/", Order=0)]
        [System.Xml.Serialization.XmlElementAttribute(Namespace="http://tempuri.org/")]
        public CreateOrderType CreateOrder;
        
        public ODSUKCreateOrderRequest() {
        }
        
        public ODSUKCreateOrderRequest(CreateOrderType CreateOrder) {
            this.CreateOrder = CreateOrder;
        }
    }
    
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
    [System.ServiceModel.MessageContractAttribute(IsWrapped=false)]
    public partial class ODSUKCreateOrderResponse {
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="http://tempuri.org/", Order=0)]
        [System.Xml.Serialization.XmlElementAttribute(Namespace="http://tempuri.org/")]
        public ConfirmationType Confirmation;
        
        public ODSUKCreateOrderResponse() {
        }
        
        public ODSUKCreateOrderResponse(ConfirmationType Confirmation) {
            this.Confirmation = Confirmation;
        }
    }
    
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
    [System.ServiceModel.MessageContractAttribute(IsWrapped=false)]
    public partial class ODSUKDeleteBPCodesRequest {
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="http://tempuri.org/", Order=0)]
        [System.Xml.Serialization.XmlElementAttribute(Namespace="http://tempuri.org/")]
        public DeleteBPCodesType DeleteBPCodes;
        
        public ODSUKDeleteBPCodesRequest() {
        }
        
        public ODSUKDeleteBPCodesRequest(DeleteBPCodesType DeleteBPCodes) {
            this.DeleteBPCodes = DeleteBPCodes;
        }
    }
    
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
    [System.ServiceModel.MessageContractAttribute(IsWrapped=false)]
    public partial class ODSUKDeleteBPCodesResponse {
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="http://tempuri.org/", Order=0)]
        [System.Xml.Serialization.XmlElementAttribute(Namespace="http://tempuri.org/")]
        public ConfirmationDeleteBPCodesType ConfirmationDeleteBPCodes;
        
        public ODSUKDeleteBPCodesResponse() {
        }
        
        public ODSUKDeleteBPCodesResponse(ConfirmationDeleteBPCodesType ConfirmationDeleteBPCodes) {
            this.ConfirmationDeleteBPCodes = ConfirmationDeleteBPCodes;
        }
    }
    
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
    [System.ServiceModel.MessageContractAttribute(IsWrapped=false)]
    public partial class ODSUKGetAddressesISESRequest {
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="http://tempuri.org/", Order=0)]
        [System.Xml.Serialization.XmlElementAttribute(Namespace="http://tempuri.org/")]
        public GetAddressesISESType GetAddressesISES;
        
        public ODSUKGetAddressesISESRequest() {
        }
        
        public ODSUKGetAddressesISESRequest(GetAddressesISESType GetAddressesISES) {
            this.GetAddressesISES = GetAddressesISES;
        }
    }
    
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
    [System.ServiceModel.MessageContractAttribute(IsWrapped=false)]
    public partial class ODSUKGetAddressesISESResponse {
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="http://tempuri.org/", Order=0)]
        [System.Xml.Serialization.XmlElementAttribute(Namespace="http://tempuri.org/")]
        public GetAddressesISESResponseType GetAddressesISESResponse;
        
        public ODSUKGetAddressesISESResponse() {
        }
        
        public ODSUKGetAddressesISESResponse(GetAddressesISESResponseType GetAddressesISESResponse) {
            this.GetAddressesISESResponse = GetAddressesISESResponse;
        }
    }
    
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
    [System.ServiceModel.MessageContractAttribute(IsWrapped=false)]
    public partial class ODSUKGetAddresses2Request {
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="http://tempuri.org/", Order=0)]
        [System.Xml.Serialization.XmlElementAttribute(Namespace="http://tempuri.org/")]
        public GetAddresses2Type GetAddresses2;
        
        public ODSUKGetAddresses2Request() {
        }
        
        public ODSUKGetAddresses2Request(GetAddresses2Type GetAddresses2) {
            this.GetAddresses2 = GetAddresses2;
        }
    }
    
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
    [System.ServiceModel.MessageContractAttribute(IsWrapped=false)]
    public partial class ODSUKGetAddresses2Response {
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="http://tempuri.org/", Order=0)]
        [System.Xml.Serialization.XmlElementAttribute(Namespace="http://tempuri.org/")]
        public GetAddresses2ResponseType GetAddresses2Response;
        
        public ODSUKGetAddresses2Response() {
        }
        
        public ODSUKGetAddresses2Response(GetAddresses2ResponseType GetAddresses2Response) {
            this.GetAddresses2Response = GetAddresses2Response;
        }
    }
    
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
    [System.ServiceModel.MessageContractAttribute(IsWrapped=false)]
    public partial class ODSUKGetBPCodesRequest {
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="http://tempuri.org/", Order=0)]
        [System.Xml.Serialization.XmlElementAttribute(Namespace="http://tempuri.org/")]
        public GetBPCodesType GetBPCodes;
        
        public ODSUKGetBPCodesRequest() {
        }
        
        public ODSUKGetBPCodesRequest(GetBPCodesType GetBPCodes) {
            this.GetBPCodes = GetBPCodes;
        }
    }
    
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
    [System.ServiceModel.MessageContractAttribute(IsWrapped=false)]
    public partial class ODSUKGetBPCodesResponse {
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="http://tempuri.org/", Order=0)]
        [System.Xml.Serialization.XmlElementAttribute(Namespace="http://tempuri.org/")]
        public GetBPCodesResponseType GetBPCodesResponse;
        
        public ODSUKGetBPCodesResponse() {
        }
        
        public ODSUKGetBPCodesResponse(GetBPCodesResponseType GetBPCodesResponse) {
            this.GetBPCodesResponse = GetBPCodesResponse;
        }
    }
    
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
    [System.ServiceModel.MessageContractAttribute(IsWrapped=false)]
    public partial class ODSUKGetCommPricesRequest {
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="http://tempuri.org/", Order=0)]
        [System.Xml.Serialization.XmlElementAttribute(Namespace="http://tempuri.org/")]
        public GetCommPricesType GetCommPrices;
        
        public ODSUKGetCommPricesRequest() {
        }
        
        public ODSUKGetCommPricesRequest(GetCommPricesType GetCommPrices) {
            this.GetCommPrices = GetCommPrices;
        }
    }
    
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
    [System.ServiceModel.MessageContractAttribute(IsWrapped=false)]
    public partial class ODSUKGetCommPricesResponse {
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="http://tempuri.org/", Order=0)]
        [System.Xml.Serialization.XmlElementAttribute(Namespace="http://tempuri.org/")]
        public GetCommPricesResponseType GetCommPricesResponse;
        
        public ODSUKGetCommPricesResponse() {
        }
        
        public ODSUKGetCommPricesResponse(GetCommPricesResponseType GetCommPricesResponse) {
            this.GetCommPricesResponse = GetCommPricesResponse;
        }
    }
    
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
    [System.ServiceModel.MessageContractAttribute(IsWrapped=false)]
    public partial class ODSUKGetCustPartNosRequest {
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="http://tempuri.org/", Order=0)]
        [System.Xml.Serialization.XmlElementAttribute(Namespace="http://tempuri.org/")]
        public GetCustPartNosType GetCustPartNos;
        
        public ODSUKGetCustPartNosRequest() {
        }
        
        public ODSUKGetCustPartNosRequest(GetCustPartNosType GetCustPartNos) {
            this.GetCustPartNos = GetCustPartNos;
        }
    }
    
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
    [System.ServiceModel.MessageContractAttribute(IsWrapped=false)]
    public partial class ODSUKGetCustPartNosResponse {
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="http://tempuri.org/", Order=0)]
        [System.Xml.Serialization.XmlElementAttribute(Namespace="http://tempuri.org/")]
        public GetCustPartNosResponseType GetCustPartNosResponse;
        
        public ODSUKGetCustPartNosResponse() {
        }
        
        public ODSUKGetCustPartNosResponse(GetCustPartNosResponseType GetCustPartNosResponse) {
            this.GetCustPartNosResponse = GetCustPartNosResponse;
        }
    }
    
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
    [System.ServiceModel.MessageContractAttribute(IsWrapped=false)]
    public partial class ODSUKGetDeliveriesRequest {
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="http://tempuri.org/", Order=0)]
        [System.Xml.Serialization.XmlElementAttribute(Namespace="http://tempuri.org/")]
        public GetDeliveriesType GetDeliveries;
        
        public ODSUKGetDeliveriesRequest() {
        }
        
        public ODSUKGetDeliveriesRequest(GetDeliveriesType GetDeliveries) {
            this.GetDeliveries = GetDeliveries;
        }
    }
    
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
    [System.ServiceModel.MessageContractAttribute(IsWrapped=false)]
    public partial class ODSUKGetDeliveriesResponse {
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="http://tempuri.org/", Order=0)]
        [System.Xml.Serialization.XmlElementAttribute(Namespace="http://tempuri.org/")]
        public GetDeliveriesResponseType GetDeliveriesResponse;
        
        public ODSUKGetDeliveriesResponse() {
        }
        
        public ODSUKGetDeliveriesResponse(GetDeliveriesResponseType GetDeliveriesResponse) {
            this.GetDeliveriesResponse = GetDeliveriesResponse;
        }
    }
    
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
    [System.ServiceModel.MessageContractAttribute(IsWrapped=false)]
    public partial class ODSUKGetDocLinksRequest {
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="http://tempuri.org/", Order=0)]
        [System.Xml.Serialization.XmlElementAttribute(Namespace="http://tempuri.org/")]
        public GetDocLinksType GetDocLinks;
        
        public ODSUKGetDocLinksRequest() {
        }
        
        public ODSUKGetDocLinksRequest(GetDocLinksType GetDocLinks) {
            this.GetDocLinks = GetDocLinks;
        }
    }
    
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
    [System.ServiceModel.MessageContractAttribute(IsWrapped=false)]
    public partial class ODSUKGetDocLinksResponse {
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="http://tempuri.org/", Order=0)]
        [System.Xml.Serialization.XmlElementAttribute(Namespace="http://tempuri.org/")]
        public GetDocLinksResponseType GetDocLinksResponse;
        
        public ODSUKGetDocLinksResponse() {
        }
        
        public ODSUKGetDocLinksResponse(GetDocLinksResponseType GetDocLinksResponse) {
            this.GetDocLinksResponse = GetDocLinksResponse;
        }
    }
    
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
    [System.ServiceModel.MessageContractAttribute(IsWrapped=false)]
    public partial class ODSUKGetEndUserIDRequest {
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="http://tempuri.org/", Order=0)]
        [System.Xml.Serialization.XmlElementAttribute(Namespace="http://tempuri.org/")]
        public GetEndUserIDType GetEndUserID;
        
        public ODSUKGetEndUserIDRequest() {
        }
        
        public ODSUKGetEndUserIDRequest(GetEndUserIDType GetEndUserID) {
            this.GetEndUserID = GetEndUserID;
        }
    }
    
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
    [System.ServiceModel.MessageContractAttribute(IsWrapped=false)]
    public partial class ODSUKGetEndUserIDResponse {
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="http://tempuri.org/", Order=0)]
        [System.Xml.Serialization.XmlElementAttribute(Namespace="http://tempuri.org/")]
        public GetEndUserIDResponseType GetEndUserIDResponse;
        
        public ODSUKGetEndUserIDResponse() {
        }
        
        public ODSUKGetEndUserIDResponse(GetEndUserIDResponseType GetEndUserIDResponse) {
            this.GetEndUserIDResponse = GetEndUserIDResponse;
        }
    }
    
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
    [System.ServiceModel.MessageContractAttribute(IsWrapped=false)]
    public partial class ODSUKGetFinancialDataRequest {
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="http://tempuri.org/", Order=0)]
        [System.Xml.Serialization.XmlElementAttribute(Namespace="http://tempuri.org/")]
        public GetFinancialDataType GetFinancialData;
        
        public ODSUKGetFinancialDataRequest() {
        }
        
        public ODSUKGetFinancialDataRequest(GetFinancialDataType GetFinancialData) {
            this.GetFinancialData = GetFinancialData;
        }
    }
    
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
    [System.ServiceModel.MessageContractAttribute(IsWrapped=false)]
    public partial class ODSUKGetFinancialDataResponse {
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="http://tempuri.org/", Order=0)]
        [System.Xml.Serialization.XmlElementAttribute(Namespace="http://tempuri.org/")]
        public GetFinancialDataResponseType GetFinancialDataResponse;
        
        public ODSUKGetFinancialDataResponse() {
        }
        
        public ODSUKGetFinancialDataResponse(GetFinancialDataResponseType GetFinancialDataResponse) {
            this.GetFinancialDataResponse = GetFinancialDataResponse;
        }
    }
    
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
    [System.ServiceModel.MessageContractAttribute(IsWrapped=false)]
    public partial class ODSUKGetFreeStockRequest {
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="http://tempuri.org/", Order=0)]
        [System.Xml.Serialization.XmlElementAttribute(Namespace="http://tempuri.org/")]
        public GetFreeStockType GetFreeStock;
        
        public ODSUKGetFreeStockRequest() {
        }
        
        public ODSUKGetFreeStockRequest(GetFreeStockType GetFreeStock) {
            this.GetFreeStock = GetFreeStock;
        }
    }
    
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
    [System.ServiceModel.MessageContractAttribute(IsWrapped=false)]
    public partial class ODSUKGetFreeStockResponse {
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="http://tempuri.org/", Order=0)]
        [System.Xml.Serialization.XmlElementAttribute(Namespace="http://tempuri.org/")]
        public GetFreeStockResponseType GetFreeStockResponse;
        
        public ODSUKGetFreeStockResponse() {
        }
        
        public ODSUKGetFreeStockResponse(GetFreeStockResponseType GetFreeStockResponse) {
            this.GetFreeStockResponse = GetFreeStockResponse;
        }
    }
    
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
    [System.ServiceModel.MessageContractAttribute(IsWrapped=false)]
    public partial class ODSUKGetInStockFlagRequest {
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="http://tempuri.org/", Order=0)]
        [System.Xml.Serialization.XmlElementAttribute(Namespace="http://tempuri.org/")]
        public GetInStockFlagType GetInStockFlag;
        
        public ODSUKGetInStockFlagRequest() {
        }
        
        public ODSUKGetInStockFlagRequest(GetInStockFlagType GetInStockFlag) {
            this.GetInStockFlag = GetInStockFlag;
        }
    }
    
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
    [System.ServiceModel.MessageContractAttribute(IsWrapped=false)]
    public partial class ODSUKGetInStockFlagResponse {
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="http://tempuri.org/", Order=0)]
        [System.Xml.Serialization.XmlElementAttribute(Namespace="http://tempuri.org/")]
        public GetInStockFlagResponseType GetInStockFlagResponse;
        
        public ODSUKGetInStockFlagResponse() {
        }
        
        public ODSUKGetInStockFlagResponse(GetInStockFlagResponseType GetInStockFlagResponse) {
            this.GetInStockFlagResponse = GetInStockFlagResponse;
        }
    }
    
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
    [System.ServiceModel.MessageContractAttribute(IsWrapped=false)]
    public partial class ODSUKGetInvoiceLinesRequest {
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="http://tempuri.org/", Order=0)]
        [System.Xml.Serialization.XmlElementAttribute(Namespace="http://tempuri.org/")]
        public GetInvoiceLinesType GetInvoiceLines;
        
        public ODSUKGetInvoiceLinesRequest() {
        }
        
        public ODSUKGetInvoiceLinesRequest(GetInvoiceLinesType GetInvoiceLines) {
            this.GetInvoiceLines = GetInvoiceLines;
        }
    }
    
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
    [System.ServiceModel.MessageContractAttribute(IsWrapped=false)]
    public partial class ODSUKGetInvoiceLinesResponse {
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="http://tempuri.org/", Order=0)]
        [System.Xml.Serialization.XmlElementAttribute(Namespace="http://tempuri.org/")]
        public GetInvoiceLinesResponseType GetInvoiceLinesResponse;
        
        public ODSUKGetInvoiceLinesResponse() {
        }
        
        public ODSUKGetInvoiceLinesResponse(GetInvoiceLinesResponseType GetInvoiceLinesResponse) {
            this.GetInvoiceLinesResponse = GetInvoiceLinesResponse;
        }
    }
    
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
    [System.ServiceModel.MessageContractAttribute(IsWrapped=false)]
    public partial class ODSUKGetItemAttributesRequest {
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="http://tempuri.org/", Order=0)]
        [System.Xml.Serialization.XmlElementAttribute(Namespace="http://tempuri.org/")]
        public GetItemAttributesType GetItemAttributes;
        
        public ODSUKGetItemAttributesRequest() {
        }
        
        public ODSUKGetItemAttributesRequest(GetItemAttributesType GetItemAttributes) {
            this.GetItemAttributes = GetItemAttributes;
        }
    }
    
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
    [System.ServiceModel.MessageContractAttribute(IsWrapped=false)]
    public partial class ODSUKGetItemAttributesResponse {
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="http://tempuri.org/", Order=0)]
        [System.Xml.Serialization.XmlElementAttribute(Namespace="http://tempuri.org/")]
        public GetItemAttributesResponseType GetItemAttributesResponse;
        
        public ODSUKGetItemAttributesResponse() {
        }
        
        public ODSUKGetItemAttributesResponse(GetItemAttributesResponseType GetItemAttributesResponse) {
            this.GetItemAttributesResponse = GetItemAttributesResponse;
        }
    }
    
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
    [System.ServiceModel.MessageContractAttribute(IsWrapped=false)]
    public partial class ODSUKGetItemDetailsRequest {
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="http://tempuri.org/", Order=0)]
        [System.Xml.Serialization.XmlElementAttribute(Namespace="http://tempuri.org/")]
        public GetItemDetailsType GetItemDetails;
        
        public ODSUKGetItemDetailsRequest() {
        }
        
        public ODSUKGetItemDetailsRequest(GetItemDetailsType GetItemDetails) {
            this.GetItemDetails = GetItemDetails;
        }
    }
    
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
    [System.ServiceModel.MessageContractAttribute(IsWrapped=false)]
    public partial class ODSUKGetItemDetailsResponse {
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="http://tempuri.org/", Order=0)]
        [System.Xml.Serialization.XmlElementAttribute(Namespace="http://tempuri.org/")]
        public GetItemDetailsResponseType GetItemDetailsResponse;
        
        public ODSUKGetItemDetailsResponse() {
        }
        
        public ODSUKGetItemDetailsResponse(GetItemDetailsResponseType GetItemDetailsResponse) {
            this.GetItemDetailsResponse = GetItemDetailsResponse;
        }
    }
    
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
    [System.ServiceModel.MessageContractAttribute(IsWrapped=false)]
    public partial class ODSUKGetItemPartNosRequest {
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="http://tempuri.org/", Order=0)]
        [System.Xml.Serialization.XmlElementAttribute(Namespace="http://tempuri.org/")]
        public GetItemPartNosType GetItemPartNos;
        
        public ODSUKGetItemPartNosRequest() {
        }
        
        public ODSUKGetItemPartNosRequest(GetItemPartNosType GetItemPartNos) {
            this.GetItemPartNos = GetItemPartNos;
        }
    }
    
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
    [System.ServiceModel.MessageContractAttribute(IsWrapped=false)]
    public partial class ODSUKGetItemPartNosResponse {
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="http://tempuri.org/", Order=0)]
        [System.Xml.Serialization.XmlElementAttribute(Namespace="http://tempuri.org/")]
        public GetItemPartNosResponseType GetItemPartNosResponse;
        
        public ODSUKGetItemPartNosResponse() {
        }
        
        public ODSUKGetItemPartNosResponse(GetItemPartNosResponseType GetItemPartNosResponse) {
            this.GetItemPartNosResponse = GetItemPartNosResponse;
        }
    }
    
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
    [System.ServiceModel.MessageContractAttribute(IsWrapped=false)]
    public partial class ODSUKGetItemPricesRequest {
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="http://tempuri.org/", Order=0)]
        [System.Xml.Serialization.XmlElementAttribute(Namespace="http://tempuri.org/")]
        public GetItemPricesType GetItemPrices;
        
        public ODSUKGetItemPricesRequest() {
        }
        
        public ODSUKGetItemPricesRequest(GetItemPricesType GetItemPrices) {
            this.GetItemPrices = GetItemPrices;
        }
    }
    
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
    [System.ServiceModel.MessageContractAttribute(IsWrapped=false)]
    public partial class ODSUKGetItemPricesResponse {
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="http://tempuri.org/", Order=0)]
        [System.Xml.Serialization.XmlElementAttribute(Namespace="http://tempuri.org/")]
        public GetItemPricesResponseType GetItemPricesResponse;
        
        public ODSUKGetItemPricesResponse() {
        }
        
        public ODSUKGetItemPricesResponse(GetItemPricesResponseType GetItemPricesResponse) {
            this.GetItemPricesResponse = GetItemPricesResponse;
        }
    }
    
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
    [System.ServiceModel.MessageContractAttribute(IsWrapped=false)]
    public partial class ODSUKGetOrderHeadPromoRequest {
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="http://tempuri.org/", Order=0)]
        [System.Xml.Serialization.XmlElementAttribute(Namespace="http://tempuri.org/")]
        public GetOrderHeadPromoType GetOrderHeadPromo;
        
        public ODSUKGetOrderHeadPromoRequest() {
        }
        
        public ODSUKGetOrderHeadPromoRequest(GetOrderHeadPromoType GetOrderHeadPromo) {
            this.GetOrderHeadPromo = GetOrderHeadPromo;
        }
    }
    
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
    [System.ServiceModel.MessageContractAttribute(IsWrapped=false)]
    public partial class ODSUKGetOrderHeadPromoResponse {
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="http://tempuri.org/", Order=0)]
        [System.Xml.Serialization.XmlElementAttribute(Namespace="http://tempuri.org/")]
        public GetOrderHeadPromoResponseType GetOrderHeadPromoResponse;
        
        public ODSUKGetOrderHeadPromoResponse() {
        }
        
        public ODSUKGetOrderHeadPromoResponse(GetOrderHeadPromoResponseType GetOrderHeadPromoResponse) {
            this.GetOrderHeadPromoResponse = GetOrderHeadPromoResponse;
        }
    }
    
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
    [System.ServiceModel.MessageContractAttribute(IsWrapped=false)]
    public partial class ODSUKGetOrderShipPromoRequest {
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="http://tempuri.org/", Order=0)]
        [System.Xml.Serialization.XmlElementAttribute(Namespace="http://tempuri.org/")]
        public GetOrderShipPromoType GetOrderShipPromo;
        
        public ODSUKGetOrderShipPromoRequest() {
        }
        
        public ODSUKGetOrderShipPromoRequest(GetOrderShipPromoType GetOrderShipPromo) {
            this.GetOrderShipPromo = GetOrderShipPromo;
        }
    }
    
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
    [System.ServiceModel.MessageContractAttribute(IsWrapped=false)]
    public partial class ODSUKGetOrderShipPromoResponse {
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="http://tempuri.org/", Order=0)]
        [System.Xml.Serialization.XmlElementAttribute(Namespace="http://tempuri.org/")]
        public GetOrderShipPromoResponseType GetOrderShipPromoResponse;
        
        public ODSUKGetOrderShipPromoResponse() {
        }
        
        public ODSUKGetOrderShipPromoResponse(GetOrderShipPromoResponseType GetOrderShipPromoResponse) {
            this.GetOrderShipPromoResponse = GetOrderShipPromoResponse;
        }
    }
    
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
    [System.ServiceModel.MessageContractAttribute(IsWrapped=false)]
    public partial class ODSUKGetPreferredVendorRequest {
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="http://tempuri.org/", Order=0)]
        [System.Xml.Serialization.XmlElementAttribute(Namespace="http://tempuri.org/")]
        public GetPreferredVendorType GetPreferredVendor;
        
        public ODSUKGetPreferredVendorRequest() {
        }
        
        public ODSUKGetPreferredVendorRequest(GetPreferredVendorType GetPreferredVendor) {
            this.GetPreferredVendor = GetPreferredVendor;
        }
    }
    
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
    [System.ServiceModel.MessageContractAttribute(IsWrapped=false)]
    public partial class ODSUKGetPreferredVendorResponse {
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="http://tempuri.org/", Order=0)]
        [System.Xml.Serialization.XmlElementAttribute(Namespace="http://tempuri.org/")]
        public GetPreferredVendorResponseType GetPreferredVendorResponse;
        
        public ODSUKGetPreferredVendorResponse() {
        }
        
        public ODSUKGetPreferredVendorResponse(GetPreferredVendorResponseType GetPreferredVendorResponse) {
            this.GetPreferredVendorResponse = GetPreferredVendorResponse;
        }
    }
    
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
    [System.ServiceModel.MessageContractAttribute(IsWrapped=false)]
    public partial class ODSUKGetPriceListsV4Request {
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="http://tempuri.org/", Order=0)]
        [System.Xml.Serialization.XmlElementAttribute(Namespace="http://tempuri.org/")]
        public GetPriceListsTypeV4 GetPriceListsV4;
        
        public ODSUKGetPriceListsV4Request() {
        }
        
        public ODSUKGetPriceListsV4Request(GetPriceListsTypeV4 GetPriceListsV4) {
            this.GetPriceListsV4 = GetPriceListsV4;
        }
    }
    
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
    [System.ServiceModel.MessageContractAttribute(IsWrapped=false)]
    public partial class ODSUKGetPriceListsV4Response {
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="http://tempuri.org/", Order=0)]
        [System.Xml.Serialization.XmlElementAttribute(Namespace="http://tempuri.org/")]
        public GetPriceListsResponseTypeV4 GetPriceListsResponseV4;
        
        public ODSUKGetPriceListsV4Response() {
        }
        
        public ODSUKGetPriceListsV4Response(GetPriceListsResponseTypeV4 GetPriceListsResponseV4) {
            this.GetPriceListsResponseV4 = GetPriceListsResponseV4;
        }
    }
    
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
    [System.ServiceModel.MessageContractAttribute(IsWrapped=false)]
    public partial class ODSUKGetPricePointersRequest {
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="http://tempuri.org/", Order=0)]
        [System.Xml.Serialization.XmlElementAttribute(Namespace="http://tempuri.org/")]
        public GetPricePointersType GetPricePointers;
        
        public ODSUKGetPricePointersRequest() {
        }
        
        public ODSUKGetPricePointersRequest(GetPricePointersType GetPricePointers) {
            this.GetPricePointers = GetPricePointers;
        }
    }
    
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
    [System.ServiceModel.MessageContractAttribute(IsWrapped=false)]
    public partial class ODSUKGetPricePointersResponse {
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="http://tempuri.org/", Order=0)]
        [System.Xml.Serialization.XmlElementAttribute(Namespace="http://tempuri.org/")]
        public GetPricePointersResponseType GetPricePointersResponse;
        
        public ODSUKGetPricePointersResponse() {
        }
        
        public ODSUKGetPricePointersResponse(GetPricePointersResponseType GetPricePointersResponse) {
            this.GetPricePointersResponse = GetPricePointersResponse;
        }
    }
    
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
    [System.ServiceModel.MessageContractAttribute(IsWrapped=false)]
    public partial class ODSUKGetProductOptionsRequest {
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="http://tempuri.org/", Order=0)]
        [System.Xml.Serialization.XmlElementAttribute(Namespace="http://tempuri.org/")]
        public GetProductOptionsType GetProductOptions;
        
        public ODSUKGetProductOptionsRequest() {
        }
        
        public ODSUKGetProductOptionsRequest(GetProductOptionsType GetProductOptions) {
            this.GetProductOptions = GetProductOptions;
        }
    }
    
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
    [System.ServiceModel.MessageContractAttribute(IsWrapped=false)]
    public partial class ODSUKGetProductOptionsResponse {
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="http://tempuri.org/", Order=0)]
        [System.Xml.Serialization.XmlElementAttribute(Namespace="http://tempuri.org/")]
        public GetProductOptionsResponseType GetProductOptionsResponse;
        
        public ODSUKGetProductOptionsResponse() {
        }
        
        public ODSUKGetProductOptionsResponse(GetProductOptionsResponseType GetProductOptionsResponse) {
            this.GetProductOptionsResponse = GetProductOptionsResponse;
        }
    }
    
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
    [System.ServiceModel.MessageContractAttribute(IsWrapped=false)]
    public partial class ODSUKGetProductsRequest {
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="http://tempuri.org/", Order=0)]
        [System.Xml.Serialization.XmlElementAttribute(Namespace="http://tempuri.org/")]
        public GetProductsType GetProducts;
        
        public ODSUKGetProductsRequest() {
        }
        
        public ODSUKGetProductsRequest(GetProductsType GetProducts) {
            this.GetProducts = GetProducts;
        }
    }
    
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
    [System.ServiceModel.MessageContractAttribute(IsWrapped=false)]
    public partial class ODSUKGetProductsResponse {
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="http://tempuri.org/", Order=0)]
        [System.Xml.Serialization.XmlElementAttribute(Namespace="http://tempuri.org/")]
        public GetProductsResponseType GetProductsResponse;
        
        public ODSUKGetProductsResponse() {
        }
        
        public ODSUKGetProductsResponse(GetProductsResponseType GetProductsResponse) {
            this.GetProductsResponse = GetProductsResponse;
        }
    }
    
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
    [System.ServiceModel.MessageContractAttribute(IsWrapped=false)]
    public partial class ODSUKGetProductsV2Request {
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="http://tempuri.org/", Order=0)]
        [System.Xml.Serialization.XmlElementAttribute(Namespace="http://tempuri.org/")]
        public GetProductsTypeV2 GetProductsV2;
        
        public ODSUKGetProductsV2Request() {
        }
        
        public ODSUKGetProductsV2Request(GetProductsTypeV2 GetProductsV2) {
            this.GetProductsV2 = GetProductsV2;
        }
    }
    
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
    [System.ServiceModel.MessageContractAttribute(IsWrapped=false)]
    public partial class ODSUKGetProductsV2Response {
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="http://tempuri.org/", Order=0)]
        [System.Xml.Serialization.XmlElementAttribute(Namespace="http://tempuri.org/")]
        public GetProductsResponseTypeV2 GetProductsResponseV2;
        
        public ODSUKGetProductsV2Response() {
        }
        
        public ODSUKGetProductsV2Response(GetProductsResponseTypeV2 GetProductsResponseV2) {
            this.GetProductsResponseV2 = GetProductsResponseV2;
        }
    }
    
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
    [System.ServiceModel.MessageContractAttribute(IsWrapped=false)]
    public partial class ODSUKGetProductUOMRequest {
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="http://tempuri.org/", Order=0)]
        [System.Xml.Serialization.XmlElementAttribute(Namespace="http://tempuri.org/")]
        public GetProductUOMType GetProductUOM;
        
        public ODSUKGetProductUOMRequest() {
        }
        
        public ODSUKGetProductUOMRequest(GetProductUOMType GetProductUOM) {
            this.GetProductUOM = GetProductUOM;
        }
    }
    
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
    [System.ServiceModel.MessageContractAttribute(IsWrapped=false)]
    public partial class ODSUKGetProductUOMResponse {
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="http://tempuri.org/", Order=0)]
        [System.Xml.Serialization.XmlElementAttribute(Namespace="http://tempuri.org/")]
        public GetProductUOMResponseType GetProductUOMResponse;
        
        public ODSUKGetProductUOMResponse() {
        }
        
        public ODSUKGetProductUOMResponse(GetProductUOMResponseType GetProductUOMResponse) {
            this.GetProductUOMResponse = GetProductUOMResponse;
        }
    }
    
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
    [System.ServiceModel.MessageContractAttribute(IsWrapped=false)]
    public partial class ODSUKGetSalesAnalysisRequest {
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="http://tempuri.org/", Order=0)]
        [System.Xml.Serialization.XmlElementAttribute(Namespace="http://tempuri.org/")]
        public GetSalesAnalysisType GetSalesAnalysis;
        
        public ODSUKGetSalesAnalysisRequest() {
        }
        
        public ODSUKGetSalesAnalysisRequest(GetSalesAnalysisType GetSalesAnalysis) {
            this.GetSalesAnalysis = GetSalesAnalysis;
        }
    }
    
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
    [System.ServiceModel.MessageContractAttribute(IsWrapped=false)]
    public partial class ODSUKGetSalesAnalysisResponse {
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="http://tempuri.org/", Order=0)]
        [System.Xml.Serialization.XmlElementAttribute(Namespace="http://tempuri.org/")]
        public GetSalesAnalysisResponseType GetSalesAnalysisResponse;
        
        public ODSUKGetSalesAnalysisResponse() {
        }
        
        public ODSUKGetSalesAnalysisResponse(GetSalesAnalysisResponseType GetSalesAnalysisResponse) {
            this.GetSalesAnalysisResponse = GetSalesAnalysisResponse;
        }
    }
    
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
    [System.ServiceModel.MessageContractAttribute(IsWrapped=false)]
    public partial class ODSUKGetSalesAnalysis3Request {
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="http://tempuri.org/", Order=0)]
        [System.Xml.Serialization.XmlElementAttribute(Namespace="http://tempuri.org/")]
        public GetSalesAnalysis3Type GetSalesAnalysis3;
        
        public ODSUKGetSalesAnalysis3Request() {
        }
        
        public ODSUKGetSalesAnalysis3Request(GetSalesAnalysis3Type GetSalesAnalysis3) {
            this.GetSalesAnalysis3 = GetSalesAnalysis3;
        }
    }
    
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
    [System.ServiceModel.MessageContractAttribute(IsWrapped=false)]
    public partial class ODSUKGetSalesAnalysis3Response {
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="http://tempuri.org/", Order=0)]
        [System.Xml.Serialization.XmlElementAttribute(Namespace="http://tempuri.org/")]
        public GetSalesAnalysis3ResponseType GetSalesAnalysis3Response;
        
        public ODSUKGetSalesAnalysis3Response() {
        }
        
        public ODSUKGetSalesAnalysis3Response(GetSalesAnalysis3ResponseType GetSalesAnalysis3Response) {
            this.GetSalesAnalysis3Response = GetSalesAnalysis3Response;
        }
    }
    
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
    [System.ServiceModel.MessageContractAttribute(IsWrapped=false)]
    public partial class ODSUKGetSalesLines3Request {
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="http://tempuri.org/", Order=0)]
        [System.Xml.Serialization.XmlElementAttribute(Namespace="http://tempuri.org/")]
        public GetSalesLines3Type GetSalesLines3;
        
        public ODSUKGetSalesLines3Request() {
        }
        
        public ODSUKGetSalesLines3Request(GetSalesLines3Type GetSalesLines3) {
            this.GetSalesLines3 = GetSalesLines3;
        }
    }
    
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
    [System.ServiceModel.MessageContractAttribute(IsWrapped=false)]
    public partial class ODSUKGetSalesLines3Response {
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="http://tempuri.org/", Order=0)]
        [System.Xml.Serialization.XmlElementAttribute(Namespace="http://tempuri.org/")]
        public GetSalesLines3ResponseType GetSalesLines3Response;
        
        public ODSUKGetSalesLines3Response() {
        }
        
        public ODSUKGetSalesLines3Response(GetSalesLines3ResponseType GetSalesLines3Response) {
            this.GetSalesLines3Response = GetSalesLines3Response;
        }
    }
    
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
    [System.ServiceModel.MessageContractAttribute(IsWrapped=false)]
    public partial class ODSUKGetSalesOrderHead2Request {
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="http://tempuri.org/", Order=0)]
        [System.Xml.Serialization.XmlElementAttribute(Namespace="http://tempuri.org/")]
        public GetSalesOrderHead2Type GetSalesOrderHead2;
        
        public ODSUKGetSalesOrderHead2Request() {
        }
        
        public ODSUKGetSalesOrderHead2Request(GetSalesOrderHead2Type GetSalesOrderHead2) {
            this.GetSalesOrderHead2 = GetSalesOrderHead2;
        }
    }
    
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
    [System.ServiceModel.MessageContractAttribute(IsWrapped=false)]
    public partial class ODSUKGetSalesOrderHead2Response {
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="http://tempuri.org/", Order=0)]
        [System.Xml.Serialization.XmlElementAttribute(Namespace="http://tempuri.org/")]
        public GetSalesOrderHead2ResponseType GetSalesOrderHead2Response;
        
        public ODSUKGetSalesOrderHead2Response() {
        }
        
        public ODSUKGetSalesOrderHead2Response(GetSalesOrderHead2ResponseType GetSalesOrderHead2Response) {
            this.GetSalesOrderHead2Response = GetSalesOrderHead2Response;
        }
    }
    
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
    [System.ServiceModel.MessageContractAttribute(IsWrapped=false)]
    public partial class ODSUKGetSalesOrderHead3Request {
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="http://tempuri.org/", Order=0)]
        [System.Xml.Serialization.XmlElementAttribute(Namespace="http://tempuri.org/")]
        public GetSalesOrderHead3Type GetSalesOrderHead3;
        
        public ODSUKGetSalesOrderHead3Request() {
        }
        
        public ODSUKGetSalesOrderHead3Request(GetSalesOrderHead3Type GetSalesOrderHead3) {
            this.GetSalesOrderHead3 = GetSalesOrderHead3;
        }
    }
    
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
    [System.ServiceModel.MessageContractAttribute(IsWrapped=false)]
    public partial class ODSUKGetSalesOrderHead3Response {
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="http://tempuri.org/", Order=0)]
        [System.Xml.Serialization.XmlElementAttribute(Namespace="http://tempuri.org/")]
        public GetSalesOrderHead3ResponseType GetSalesOrderHead3Response;
        
        public ODSUKGetSalesOrderHead3Response() {
        }
        
        public ODSUKGetSalesOrderHead3Response(GetSalesOrderHead3ResponseType GetSalesOrderHead3Response) {
            this.GetSalesOrderHead3Response = GetSalesOrderHead3Response;
        }
    }
    
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
    [System.ServiceModel.MessageContractAttribute(IsWrapped=false)]
    public partial class ODSUKGetSalesOrderLinesRequest {
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="http://tempuri.org/", Order=0)]
        [System.Xml.Serialization.XmlElementAttribute(Namespace="http://tempuri.org/")]
        public GetSalesOrderLinesType GetSalesOrderLines;
        
        public ODSUKGetSalesOrderLinesRequest() {
        }
        
        public ODSUKGetSalesOrderLinesRequest(GetSalesOrderLinesType GetSalesOrderLines) {
            this.GetSalesOrderLines = GetSalesOrderLines;
        }
    }
    
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
    [System.ServiceModel.MessageContractAttribute(IsWrapped=false)]
    public partial class ODSUKGetSalesOrderLinesResponse {
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="http://tempuri.org/", Order=0)]
        [System.Xml.Serialization.XmlElementAttribute(Namespace="http://tempuri.org/")]
        public GetSalesOrderLinesResponseType GetSalesOrderLinesResponse;
        
        public ODSUKGetSalesOrderLinesResponse() {
        }
        
        public ODSUKGetSalesOrderLinesResponse(GetSalesOrderLinesResponseType GetSalesOrderLinesResponse) {
            this.GetSalesOrderLinesResponse = GetSalesOrderLinesResponse;
        }
    }
    
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
    [System.ServiceModel.MessageContractAttribute(IsWrapped=false)]
    public partial class ODSUKGetSalesTransRequest {
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="http://tempuri.org/", Order=0)]
        [System.Xml.Serialization.XmlElementAttribute(Namespace="http://tempuri.org/")]
        public GetSalesTransType GetSalesTrans;
        
        public ODSUKGetSalesTransRequest() {
        }
        
        public ODSUKGetSalesTransRequest(GetSalesTransType GetSalesTrans) {
            this.GetSalesTrans = GetSalesTrans;
        }
    }
    
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
    [System.ServiceModel.MessageContractAttribute(IsWrapped=false)]
    public partial class ODSUKGetSalesTransResponse {
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="http://tempuri.org/", Order=0)]
        [System.Xml.Serialization.XmlElementAttribute(Namespace="http://tempuri.org/")]
        public GetSalesTransResponseType GetSalesTransResponse;
        
        public ODSUKGetSalesTransResponse() {
        }
        
        public ODSUKGetSalesTransResponse(GetSalesTransResponseType GetSalesTransResponse) {
            this.GetSalesTransResponse = GetSalesTransResponse;
        }
    }
    
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
    [System.ServiceModel.MessageContractAttribute(IsWrapped=false)]
    public partial class ODSUKGetSKUCodesRequest {
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="http://tempuri.org/", Order=0)]
        [System.Xml.Serialization.XmlElementAttribute(Namespace="http://tempuri.org/")]
        public GetSKUCodesType GetSKUCodes;
        
        public ODSUKGetSKUCodesRequest() {
        }
        
        public ODSUKGetSKUCodesRequest(GetSKUCodesType GetSKUCodes) {
            this.GetSKUCodes = GetSKUCodes;
        }
    }
    
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
    [System.ServiceModel.MessageContractAttribute(IsWrapped=false)]
    public partial class ODSUKGetSKUCodesResponse {
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="http://tempuri.org/", Order=0)]
        [System.Xml.Serialization.XmlElementAttribute(Namespace="http://tempuri.org/")]
        public GetSKUCodesResponseType GetSKUCodesResponse;
        
        public ODSUKGetSKUCodesResponse() {
        }
        
        public ODSUKGetSKUCodesResponse(GetSKUCodesResponseType GetSKUCodesResponse) {
            this.GetSKUCodesResponse = GetSKUCodesResponse;
        }
    }
    
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
    [System.ServiceModel.MessageContractAttribute(IsWrapped=false)]
    public partial class ODSUKGetStockAllWhsRequest {
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="http://tempuri.org/", Order=0)]
        [System.Xml.Serialization.XmlElementAttribute(Namespace="http://tempuri.org/")]
        public GetStockAllWhsType GetStockAllWhs;
        
        public ODSUKGetStockAllWhsRequest() {
        }
        
        public ODSUKGetStockAllWhsRequest(GetStockAllWhsType GetStockAllWhs) {
            this.GetStockAllWhs = GetStockAllWhs;
        }
    }
    
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
    [System.ServiceModel.MessageContractAttribute(IsWrapped=false)]
    public partial class ODSUKGetStockAllWhsResponse {
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="http://tempuri.org/", Order=0)]
        [System.Xml.Serialization.XmlElementAttribute(Namespace="http://tempuri.org/")]
        public GetStockAllWhsResponseType GetStockAllWhsResponse;
        
        public ODSUKGetStockAllWhsResponse() {
        }
        
        public ODSUKGetStockAllWhsResponse(GetStockAllWhsResponseType GetStockAllWhsResponse) {
            this.GetStockAllWhsResponse = GetStockAllWhsResponse;
        }
    }
    
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
    [System.ServiceModel.MessageContractAttribute(IsWrapped=false)]
    public partial class ODSUKGetStockByStringRequest {
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="http://tempuri.org/", Order=0)]
        [System.Xml.Serialization.XmlElementAttribute(Namespace="http://tempuri.org/")]
        public GetStockByStringType GetStockByString;
        
        public ODSUKGetStockByStringRequest() {
        }
        
        public ODSUKGetStockByStringRequest(GetStockByStringType GetStockByString) {
            this.GetStockByString = GetStockByString;
        }
    }
    
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
    [System.ServiceModel.MessageContractAttribute(IsWrapped=false)]
    public partial class ODSUKGetStockByStringResponse {
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="http://tempuri.org/", Order=0)]
        [System.Xml.Serialization.XmlElementAttribute(Namespace="http://tempuri.org/")]
        public GetStockByStringResponseType GetStockByStringResponse;
        
        public ODSUKGetStockByStringResponse() {
        }
        
        public ODSUKGetStockByStringResponse(GetStockByStringResponseType GetStockByStringResponse) {
            this.GetStockByStringResponse = GetStockByStringResponse;
        }
    }
    
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
    [System.ServiceModel.MessageContractAttribute(IsWrapped=false)]
    public partial class ODSUKGetTrackingIDRequest {
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="http://tempuri.org/", Order=0)]
        [System.Xml.Serialization.XmlElementAttribute(Namespace="http://tempuri.org/")]
        public GetTrackingIDType GetTrackingID;
        
        public ODSUKGetTrackingIDRequest() {
        }
        
        public ODSUKGetTrackingIDRequest(GetTrackingIDType GetTrackingID) {
            this.GetTrackingID = GetTrackingID;
        }
    }
    
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
    [System.ServiceModel.MessageContractAttribute(IsWrapped=false)]
    public partial class ODSUKGetTrackingIDResponse {
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="http://tempuri.org/", Order=0)]
        [System.Xml.Serialization.XmlElementAttribute(Namespace="http://tempuri.org/")]
        public GetTrackingIDResponseType GetTrackingIDResponse;
        
        public ODSUKGetTrackingIDResponse() {
        }
        
        public ODSUKGetTrackingIDResponse(GetTrackingIDResponseType GetTrackingIDResponse) {
            this.GetTrackingIDResponse = GetTrackingIDResponse;
        }
    }
    
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
    [System.ServiceModel.MessageContractAttribute(IsWrapped=false)]
    public partial class ODSUKGetUsersISESRequest {
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="http://tempuri.org/", Order=0)]
        [System.Xml.Serialization.XmlElementAttribute(Namespace="http://tempuri.org/")]
        public GetUsersISESType GetUsersISES;
        
        public ODSUKGetUsersISESRequest() {
        }
        
        public ODSUKGetUsersISESRequest(GetUsersISESType GetUsersISES) {
            this.GetUsersISES = GetUsersISES;
        }
    }
    
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
    [System.ServiceModel.MessageContractAttribute(IsWrapped=false)]
    public partial class ODSUKGetUsersISESResponse {
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="http://tempuri.org/", Order=0)]
        [System.Xml.Serialization.XmlElementAttribute(Namespace="http://tempuri.org/")]
        public GetUsersISESResponseType GetUsersISESResponse;
        
        public ODSUKGetUsersISESResponse() {
        }
        
        public ODSUKGetUsersISESResponse(GetUsersISESResponseType GetUsersISESResponse) {
            this.GetUsersISESResponse = GetUsersISESResponse;
        }
    }
    
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
    [System.ServiceModel.MessageContractAttribute(IsWrapped=false)]
    public partial class ODSUKGetUsers3Request {
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="http://tempuri.org/", Order=0)]
        [System.Xml.Serialization.XmlElementAttribute(Namespace="http://tempuri.org/")]
        public GetUsers3Type GetUsers3;
        
        public ODSUKGetUsers3Request() {
        }
        
        public ODSUKGetUsers3Request(GetUsers3Type GetUsers3) {
            this.GetUsers3 = GetUsers3;
        }
    }
    
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
    [System.ServiceModel.MessageContractAttribute(IsWrapped=false)]
    public partial class ODSUKGetUsers3Response {
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="http://tempuri.org/", Order=0)]
        [System.Xml.Serialization.XmlElementAttribute(Namespace="http://tempuri.org/")]
        public GetUsers3ResponseType GetUsers3Response;
        
        public ODSUKGetUsers3Response() {
        }
        
        public ODSUKGetUsers3Response(GetUsers3ResponseType GetUsers3Response) {
            this.GetUsers3Response = GetUsers3Response;
        }
    }
    
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
    [System.ServiceModel.MessageContractAttribute(IsWrapped=false)]
    public partial class ODSUKTestItemExistsRequest {
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="http://tempuri.org/", Order=0)]
        [System.Xml.Serialization.XmlElementAttribute(Namespace="http://tempuri.org/")]
        public TestItemExistsType TestItemExists;
        
        public ODSUKTestItemExistsRequest() {
        }
        
        public ODSUKTestItemExistsRequest(TestItemExistsType TestItemExists) {
            this.TestItemExists = TestItemExists;
        }
    }
    
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
    [System.ServiceModel.MessageContractAttribute(IsWrapped=false)]
    public partial class ODSUKTestItemExistsResponse {
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="http://tempuri.org/", Order=0)]
        [System.Xml.Serialization.XmlElementAttribute(Namespace="http://tempuri.org/")]
        public TestItemExistsResponseType TestItemExistsResponse;
        
        public ODSUKTestItemExistsResponse() {
        }
        
        public ODSUKTestItemExistsResponse(TestItemExistsResponseType TestItemExistsResponse) {
            this.TestItemExistsResponse = TestItemExistsResponse;
        }
    }
    
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
    [System.ServiceModel.MessageContractAttribute(IsWrapped=false)]
    public partial class ODSUKUpdateItemRequest {
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="http://tempuri.org/", Order=0)]
        [System.Xml.Serialization.XmlElementAttribute(Namespace="http://tempuri.org/")]
        public UpdateItemType UpdateItem;
        
        public ODSUKUpdateItemRequest() {
        }
        
        public ODSUKUpdateItemRequest(UpdateItemType UpdateItem) {
            this.UpdateItem = UpdateItem;
        }
    }
    
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
    [System.ServiceModel.MessageContractAttribute(IsWrapped=false)]
    public partial class ODSUKUpdateItemResponse {
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="http://tempuri.org/", Order=0)]
        [System.Xml.Serialization.XmlElementAttribute(Namespace="http://tempuri.org/")]
        public ConfirmationUpdateItemType ConfirmationUpdateItem;
        
        public ODSUKUpdateItemResponse() {
        }
        
        public ODSUKUpdateItemResponse(ConfirmationUpdateItemType ConfirmationUpdateItem) {
            this.ConfirmationUpdateItem = ConfirmationUpdateItem;
        }
    }
}
