namespace NORDEMEX.eCommerce.Integration.Services.NORDEMEXSapB1v1 {
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    public class ipostep_vP0010000101in_WCSX_comsapb1ivplatformruntime_INB_WS_CALL_SYNC_XPT_INB_WS_CALL_SYNC_XPTipo_procClient : System.ServiceModel.ClientBase<ipostep_vP0010000101in_WCSX_comsapb1ivplatformruntime_INB_WS_CALL_SYNC_XPT_INB_WS_CALL_SYNC_XPTipo_proc>, ipostep_vP0010000101in_WCSX_comsapb1ivplatformruntime_INB_WS_CALL_SYNC_XPT_INB_WS_CALL_SYNC_XPTipo_proc {
        public ipostep_vP0010000101in_WCSX_comsapb1ivplatformruntime_INB_WS_CALL_SYNC_XPT_INB_WS_CALL_SYNC_XPTipo_procClient() {
        }
        
        public ipostep_vP0010000101in_WCSX_comsapb1ivplatformruntime_INB_WS_CALL_SYNC_XPT_INB_WS_CALL_SYNC_XPTipo_procClient(string endpointConfigurationName) : 
                base(endpointConfigurationName) {
        }
        
        public ipostep_vP0010000101in_WCSX_comsapb1ivplatformruntime_INB_WS_CALL_SYNC_XPT_INB_WS_CALL_SYNC_XPTipo_procClient(string endpointConfigurationName, string remoteAddress) : 
                base(endpointConfigurationName, remoteAddress) {
        }
        
        public ipostep_vP0010000101in_WCSX_comsapb1ivplatformruntime_INB_WS_CALL_SYNC_XPT_INB_WS_CALL_SYNC_XPTipo_procClient(string endpointConfigurationName, System.ServiceModel.EndpointAddress remoteAddress) : 
                base(endpointConfigurationName, remoteAddress) {
        }
        
        public ipostep_vP0010000101in_WCSX_comsapb1ivplatformruntime_INB_WS_CALL_SYNC_XPT_INB_WS_CALL_SYNC_XPTipo_procClient(System.ServiceModel.Channels.Binding binding, System.ServiceModel.EndpointAddress remoteAddress) : 
                base(binding, remoteAddress) {
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        ODSUKAgentCustInvoicesResponse ipostep_vP0010000101in_WCSX_comsapb1ivplatformruntime_INB_WS_CALL_SYNC_XPT_INB_WS_CALL_SYNC_XPTipo_proc.ODSUKAgentCustInvoices(ODSUKAgentCustInvoicesRequest request) {
            return base.Channel.ODSUKAgentCustInvoices(request);
        }
        
        public AgentCustInvoicesResponseType ODSUKAgentCustInvoices(AgentCustInvoicesType AgentCustInvoices) {
            ODSUKAgentCustInvoicesRequest inValue = new ODSUKAgentCustInvoicesRequest();
            inValue.AgentCustInvoices = AgentCustInvoices;
            ODSUKAgentCustInvoicesResponse retVal = ((ipostep_vP0010000101in_WCSX_comsapb1ivplatformruntime_INB_WS_CALL_SYNC_XPT_INB_WS_CALL_SYNC_XPTipo_proc)(this)).ODSUKAgentCustInvoices(inValue);
            return retVal.AgentCustInvoicesResponse;
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        System.Threading.Tasks.Task<ODSUKAgentCustInvoicesResponse> ipostep_vP0010000101in_WCSX_comsapb1ivplatformruntime_INB_WS_CALL_SYNC_XPT_INB_WS_CALL_SYNC_XPTipo_proc.ODSUKAgentCustInvoicesAsync(ODSUKAgentCustInvoicesRequest request) {
            return base.Channel.ODSUKAgentCustInvoicesAsync(request);
        }
        
        public System.Threading.Tasks.Task<ODSUKAgentCustInvoicesResponse> ODSUKAgentCustInvoicesAsync(AgentCustInvoicesType AgentCustInvoices) {
            ODSUKAgentCustInvoicesRequest inValue = new ODSUKAgentCustInvoicesRequest();
            inValue.AgentCustInvoices = AgentCustInvoices;
            return ((ipostep_vP0010000101in_WCSX_comsapb1ivplatformruntime_INB_WS_CALL_SYNC_XPT_INB_WS_CALL_SYNC_XPTipo_proc)(this)).ODSUKAgentCustInvoicesAsync(inValue);
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        ODSUKAgentCustOrdersResponse ipostep_vP0010000101in_WCSX_comsapb1ivplatformruntime_INB_WS_CALL_SYNC_XPT_INB_WS_CALL_SYNC_XPTipo_proc.ODSUKAgentCustOrders(ODSUKAgentCustOrdersRequest request) {
            return base.Channel.ODSUKAgentCustOrders(request);
        }
        
        public AgentCustOrdersResponseType ODSUKAgentCustOrders(AgentCustOrdersType AgentCustOrders) {
            ODSUKAgentCustOrdersRequest inValue = new ODSUKAgentCustOrdersRequest();
            inValue.AgentCustOrders = AgentCustOrders;
            ODSUKAgentCustOrdersResponse retVal = ((ipostep_vP0010000101in_WCSX_comsapb1ivplatformruntime_INB_WS_CALL_SYNC_XPT_INB_WS_CALL_SYNC_XPTipo_proc)(this)).ODSUKAgentCustOrders(inValue);
            return retVal.AgentCustOrdersResponse;
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        System.Threading.Tasks.Task<ODSUKAgentCustOrdersResponse> ipostep_vP0010000101in_WCSX_comsapb1ivplatformruntime_INB_WS_CALL_SYNC_XPT_INB_WS_CALL_SYNC_XPTipo_proc.ODSUKAgentCustOrdersAsync(ODSUKAgentCustOrdersRequest request) {
            return base.Channel.ODSUKAgentCustOrdersAsync(request);
        }
        
        public System.Threading.Tasks.Task<ODSUKAgentCustOrdersResponse> ODSUKAgentCustOrdersAsync(AgentCustOrdersType AgentCustOrders) {
            ODSUKAgentCustOrdersRequest inValue = new ODSUKAgentCustOrdersRequest();
            inValue.AgentCustOrders = AgentCustOrders;
            return ((ipostep_vP0010000101in_WCSX_comsapb1ivplatformruntime_INB_WS_CALL_SYNC_XPT_INB_WS_CALL_SYNC_XPTipo_proc)(this)).ODSUKAgentCustOrdersAsync(inValue);
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        ODSUKAgentCustReportResponse ipostep_vP0010000101in_WCSX_comsapb1ivplatformruntime_INB_WS_CALL_SYNC_XPT_INB_WS_CALL_SYNC_XPTipo_proc.ODSUKAgentCustReport(ODSUKAgentCustReportRequest request) {
            return base.Channel.ODSUKAgentCustReport(request);
        }
        
        public AgentCustReportResponseType ODSUKAgentCustReport(AgentCustReportType AgentCustReport) {
            ODSUKAgentCustReportRequest inValue = new ODSUKAgentCustReportRequest();
            inValue.AgentCustReport = AgentCustReport;
            ODSUKAgentCustReportResponse retVal = ((ipostep_vP0010000101in_WCSX_comsapb1ivplatformruntime_INB_WS_CALL_SYNC_XPT_INB_WS_CALL_SYNC_XPTipo_proc)(this)).ODSUKAgentCustReport(inValue);
            return retVal.AgentCustReportResponse;
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        System.Threading.Tasks.Task<ODSUKAgentCustReportResponse> ipostep_vP0010000101in_WCSX_comsapb1ivplatformruntime_INB_WS_CALL_SYNC_XPT_INB_WS_CALL_SYNC_XPTipo_proc.ODSUKAgentCustReportAsync(ODSUKAgentCustReportRequest request) {
            return base.Channel.ODSUKAgentCustReportAsync(request);
        }
        
        public System.Threading.Tasks.Task<ODSUKAgentCustReportResponse> ODSUKAgentCustReportAsync(AgentCustReportType AgentCustReport) {
            ODSUKAgentCustReportRequest inValue = new ODSUKAgentCustReportRequest();
            inValue.AgentCustReport = AgentCustReport;
            return ((ipostep_vP0010000101in_WCSX_comsapb1ivplatformruntime_INB_WS_CALL_SYNC_XPT_INB_WS_CALL_SYNC_XPTipo_proc)(this)).ODSUKAgentCustReportAsync(inValue);
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        ODSUKCheckOrderExistResponse ipostep_vP0010000101in_WCSX_comsapb1ivplatformruntime_INB_WS_CALL_SYNC_XPT_INB_WS_CALL_SYNC_XPTipo_proc.ODSUKCheckOrderExist(ODSUKCheckOrderExistRequest request) {
            return base.Channel.ODSUKCheckOrderExist(request);
        }
        
        public CheckOrderExistResponseType ODSUKCheckOrderExist(CheckOrderExistType CheckOrderExist) {
            ODSUKCheckOrderExistRequest inValue = new ODSUKCheckOrderExistRequest();
            inValue.CheckOrderExist = CheckOrderExist;
            ODSUKCheckOrderExistResponse retVal = ((ipostep_vP0010000101in_WCSX_comsapb1ivplatformruntime_INB_WS_CALL_SYNC_XPT_INB_WS_CALL_SYNC_XPTipo_proc)(this)).ODSUKCheckOrderExist(inValue);
            return retVal.CheckOrderExistResponse;
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        System.Threading.Tasks.Task<ODSUKCheckOrderExistResponse> ipostep_vP0010000101in_WCSX_comsapb1ivplatformruntime_INB_WS_CALL_SYNC_XPT_INB_WS_CALL_SYNC_XPTipo_proc.ODSUKCheckOrderExistAsync(ODSUKCheckOrderExistRequest request) {
            return base.Channel.ODSUKCheckOrderExistAsync(request);
        }
        
        public System.Threading.Tasks.Task<ODSUKCheckOrderExistResponse> ODSUKCheckOrderExistAsync(CheckOrderExistType CheckOrderExist) {
            ODSUKCheckOrderExistRequest inValue = new ODSUKCheckOrderExistRequest();
            inValue.CheckOrderExist = CheckOrderExist;
            return ((ipostep_vP0010000101in_WCSX_comsapb1ivplatformruntime_INB_WS_CALL_SYNC_XPT_INB_WS_CALL_SYNC_XPTipo_proc)(this)).ODSUKCheckOrderExistAsync(inValue);
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        ODSUKCreateBPResponse ipostep_vP0010000101in_WCSX_comsapb1ivplatformruntime_INB_WS_CALL_SYNC_XPT_INB_WS_CALL_SYNC_XPTipo_proc.ODSUKCreateBP(ODSUKCreateBPRequest request) {
            return base.Channel.ODSUKCreateBP(request);
        }
        
        public ConfirmationCreateBPType ODSUKCreateBP(CreateBPType CreateBP) {
            ODSUKCreateBPRequest inValue = new ODSUKCreateBPRequest();
            inValue.CreateBP = CreateBP;
            ODSUKCreateBPResponse retVal = ((ipostep_vP0010000101in_WCSX_comsapb1ivplatformruntime_INB_WS_CALL_SYNC_XPT_INB_WS_CALL_SYNC_XPTipo_proc)(this)).ODSUKCreateBP(inValue);
            return retVal.ConfirmationCreateBP;
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        System.Threading.Tasks.Task<ODSUKCreateBPResponse> ipostep_vP0010000101in_WCSX_comsapb1ivplatformruntime_INB_WS_CALL_SYNC_XPT_INB_WS_CALL_SYNC_XPTipo_proc.ODSUKCreateBPAsync(ODSUKCreateBPRequest request) {
            return base.Channel.ODSUKCreateBPAsync(request);
        }
        
        public System.Threading.Tasks.Task<ODSUKCreateBPResponse> ODSUKCreateBPAsync(CreateBPType CreateBP) {
            ODSUKCreateBPRequest inValue = new ODSUKCreateBPRequest();
            inValue.CreateBP = CreateBP;
            return ((ipostep_vP0010000101in_WCSX_comsapb1ivplatformruntime_INB_WS_CALL_SYNC_XPT_INB_WS_CALL_SYNC_XPTipo_proc)(this)).ODSUKCreateBPAsync(inValue);
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        ODSUKCreateBPCodesResponse ipostep_vP0010000101in_WCSX_comsapb1ivplatformruntime_INB_WS_CALL_SYNC_XPT_INB_WS_CALL_SYNC_XPTipo_proc.ODSUKCreateBPCodes(ODSUKCreateBPCodesRequest request) {
            return base.Channel.ODSUKCreateBPCodes(request);
        }
        
        public ConfirmationCreateBPCodesType ODSUKCreateBPCodes(CreateBPCodesType CreateBPCodes) {
            ODSUKCreateBPCodesRequest inValue = new ODSUKCreateBPCodesRequest();
            inValue.CreateBPCodes = CreateBPCodes;
            ODSUKCreateBPCodesResponse retVal = ((ipostep_vP0010000101in_WCSX_comsapb1ivplatformruntime_INB_WS_CALL_SYNC_XPT_INB_WS_CALL_SYNC_XPTipo_proc)(this)).ODSUKCreateBPCodes(inValue);
            return retVal.ConfirmationCreateBPCodes;
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        System.Threading.Tasks.Task<ODSUKCreateBPCodesResponse> ipostep_vP0010000101in_WCSX_comsapb1ivplatformruntime_INB_WS_CALL_SYNC_XPT_INB_WS_CALL_SYNC_XPTipo_proc.ODSUKCreateBPCodesAsync(ODSUKCreateBPCodesRequest request) {
            return base.Channel.ODSUKCreateBPCodesAsync(request);
        }
        
        public System.Threading.Tasks.Task<ODSUKCreateBPCodesResponse> ODSUKCreateBPCodesAsync(CreateBPCodesType CreateBPCodes) {
            ODSUKCreateBPCodesRequest inValue = new ODSUKCreateBPCodesRequest();
            inValue.CreateBPCodes = CreateBPCodes;
            return ((ipostep_vP0010000101in_WCSX_comsapb1ivplatformruntime_INB_WS_CALL_SYNC_XPT_INB_WS_CALL_SYNC_XPTipo_proc)(this)).ODSUKCreateBPCodesAsync(inValue);
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        ODSUKCreateItemResponse ipostep_vP0010000101in_WCSX_comsapb1ivplatformruntime_INB_WS_CALL_SYNC_XPT_INB_WS_CALL_SYNC_XPTipo_proc.ODSUKCreateItem(ODSUKCreateItemRequest request) {
            return base.Channel.ODSUKCreateItem(request);
        }
        
        public ConfirmationCreateItemType ODSUKCreateItem(CreateItemType CreateItem) {
            ODSUKCreateItemRequest inValue = new ODSUKCreateItemRequest();
            inValue.CreateItem = CreateItem;
            ODSUKCreateItemResponse retVal = ((ipostep_vP0010000101in_WCSX_comsapb1ivplatformruntime_INB_WS_CALL_SYNC_XPT_INB_WS_CALL_SYNC_XPTipo_proc)(this)).ODSUKCreateItem(inValue);
            return retVal.ConfirmationCreateItem;
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        System.Threading.Tasks.Task<ODSUKCreateItemResponse> ipostep_vP0010000101in_WCSX_comsapb1ivplatformruntime_INB_WS_CALL_SYNC_XPT_INB_WS_CALL_SYNC_XPTipo_proc.ODSUKCreateItemAsync(ODSUKCreateItemRequest request) {
            return base.Channel.ODSUKCreateItemAsync(request);
        }
        
        public System.Threading.Tasks.Task<ODSUKCreateItemResponse> ODSUKCreateItemAsync(CreateItemType CreateItem) {
            ODSUKCreateItemRequest inValue = new ODSUKCreateItemRequest();
            inValue.CreateItem = CreateItem;
            return ((ipostep_vP0010000101in_WCSX_comsapb1ivplatformruntime_INB_WS_CALL_SYNC_XPT_INB_WS_CALL_SYNC_XPTipo_proc)(this)).ODSUKCreateItemAsync(inValue);
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        ODSUKCreateOrderResponse ipostep_vP0010000101in_WCSX_comsapb1ivplatformruntime_INB_WS_CALL_SYNC_XPT_INB_WS_CALL_SYNC_XPTipo_proc.ODSUKCreateOrder(ODSUKCreateOrderRequest request) {
            return base.Channel.ODSUKCreateOrder(request);
        }
        
        public ConfirmationType ODSUKCreateOrder(CreateOrderType CreateOrder) {
            ODSUKCreateOrderRequest inValue = new ODSUKCreateOrderRequest();
            inValue.CreateOrder = CreateOrder;
            ODSUKCreateOrderResponse retVal = ((ipostep_vP0010000101in_WCSX_comsapb1ivplatformruntime_INB_WS_CALL_SYNC_XPT_INB_WS_CALL_SYNC_XPTipo_proc)(this)).ODSUKCreateOrder(inValue);
            return retVal.Confirmation;
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        System.Threading.Tasks.Task<ODSUKCreateOrderResponse> ipostep_vP0010000101in_WCSX_comsapb1ivplatformruntime_INB_WS_CALL_SYNC_XPT_INB_WS_CALL_SYNC_XPTipo_proc.ODSUKCreateOrderAsync(ODSUKCreateOrderRequest request) {
            return base.Channel.ODSUKCreateOrderAsync(request);
        }
        
        public System.Threading.Tasks.Task<ODSUKCreateOrderResponse> ODSUKCreateOrderAsync(CreateOrderType CreateOrder) {
            ODSUKCreateOrderRequest inValue = new ODSUKCreateOrderRequest();
            inValue.CreateOrder = CreateOrder;
            return ((ipostep_vP0010000101in_WCSX_comsapb1ivplatformruntime_INB_WS_CALL_SYNC_XPT_INB_WS_CALL_SYNC_XPTipo_proc)(this)).ODSUKCreateOrderAsync(inValue);
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        ODSUKDeleteBPCodesResponse ipostep_vP0010000101in_WCSX_comsapb1ivplatformruntime_INB_WS_CALL_SYNC_XPT_INB_WS_CALL_SYNC_XPTipo_proc.ODSUKDeleteBPCodes(ODSUKDeleteBPCodesRequest request) {
            return base.Channel.ODSUKDeleteBPCodes(request);
        }
        
        public ConfirmationDeleteBPCodesType ODSUKDeleteBPCodes(DeleteBPCodesType DeleteBPCodes) {
            ODSUKDeleteBPCodesRequest inValue = new ODSUKDeleteBPCodesRequest();
            inValue.DeleteBPCodes = DeleteBPCodes;
            ODSUKDeleteBPCodesResponse retVal = ((ipostep_vP0010000101in_WCSX_comsapb1ivplatformruntime_INB_WS_CALL_SYNC_XPT_INB_WS_CALL_SYNC_XPTipo_proc)(this)).ODSUKDeleteBPCodes(inValue);
            return retVal.ConfirmationDeleteBPCodes;
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        System.Threading.Tasks.Task<ODSUKDeleteBPCodesResponse> ipostep_vP0010000101in_WCSX_comsapb1ivplatformruntime_INB_WS_CALL_SYNC_XPT_INB_WS_CALL_SYNC_XPTipo_proc.ODSUKDeleteBPCodesAsync(ODSUKDeleteBPCodesRequest request) {
            return base.Channel.ODSUKDeleteBPCodesAsync(request);
        }
        
        public System.Threading.Tasks.Task<ODSUKDeleteBPCodesResponse> ODSUKDeleteBPCodesAsync(DeleteBPCodesType DeleteBPCodes) {
            ODSUKDeleteBPCodesRequest inValue = new ODSUKDeleteBPCodesRequest();
            inValue.DeleteBPCodes = DeleteBPCodes;
            return ((ipostep_vP0010000101in_WCSX_comsapb1ivplatformruntime_INB_WS_CALL_SYNC_XPT_INB_WS_CALL_SYNC_XPTipo_proc)(this)).ODSUKDeleteBPCodesAsync(inValue);
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        ODSUKGetAddressesISESResponse ipostep_vP0010000101in_WCSX_comsapb1ivplatformruntime_INB_WS_CALL_SYNC_XPT_INB_WS_CALL_SYNC_XPTipo_proc.ODSUKGetAddressesISES(ODSUKGetAddressesISESRequest request) {
            return base.Channel.ODSUKGetAddressesISES(request);
        }
        
        public GetAddressesISESResponseType ODSUKGetAddressesISES(GetAddressesISESType GetAddressesISES) {
            ODSUKGetAddressesISESRequest inValue = new ODSUKGetAddressesISESRequest();
            inValue.GetAddressesISES = GetAddressesISES;
            ODSUKGetAddressesISESResponse retVal = ((ipostep_vP0010000101in_WCSX_comsapb1ivplatformruntime_INB_WS_CALL_SYNC_XPT_INB_WS_CALL_SYNC_XPTipo_proc)(this)).ODSUKGetAddressesISES(inValue);
            return retVal.GetAddressesISESResponse;
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        System.Threading.Tasks.Task<ODSUKGetAddressesISESResponse> ipostep_vP0010000101in_WCSX_comsapb1ivplatformruntime_INB_WS_CALL_SYNC_XPT_INB_WS_CALL_SYNC_XPTipo_proc.ODSUKGetAddressesISESAsync(ODSUKGetAddressesISESRequest request) {
            return base.Channel.ODSUKGetAddressesISESAsync(request);
        }
        
        public System.Threading.Tasks.Task<ODSUKGetAddressesISESResponse> ODSUKGetAddressesISESAsync(GetAddressesISESType GetAddressesISES) {
            ODSUKGetAddressesISESRequest inValue = new ODSUKGetAddressesISESRequest();
            inValue.GetAddressesISES = GetAddressesISES;
            return ((ipostep_vP0010000101in_WCSX_comsapb1ivplatformruntime_INB_WS_CALL_SYNC_XPT_INB_WS_CALL_SYNC_XPTipo_proc)(this)).ODSUKGetAddressesISESAsync(inValue);
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        ODSUKGetAddresses2Response ipostep_vP0010000101in_WCSX_comsapb1ivplatformruntime_INB_WS_CALL_SYNC_XPT_INB_WS_CALL_SYNC_XPTipo_proc.ODSUKGetAddresses2(ODSUKGetAddresses2Request request) {
            return base.Channel.ODSUKGetAddresses2(request);
        }
        
        public GetAddresses2ResponseType ODSUKGetAddresses2(GetAddresses2Type GetAddresses2) {
            ODSUKGetAddresses2Request inValue = new ODSUKGetAddresses2Request();
            inValue.GetAddresses2 = GetAddresses2;
            ODSUKGetAddresses2Response retVal = ((ipostep_vP0010000101in_WCSX_comsapb1ivplatformruntime_INB_WS_CALL_SYNC_XPT_INB_WS_CALL_SYNC_XPTipo_proc)(this)).ODSUKGetAddresses2(inValue);
            return retVal.GetAddresses2Response;
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        System.Threading.Tasks.Task<ODSUKGetAddresses2Response> ipostep_vP0010000101in_WCSX_comsapb1ivplatformruntime_INB_WS_CALL_SYNC_XPT_INB_WS_CALL_SYNC_XPTipo_proc.ODSUKGetAddresses2Async(ODSUKGetAddresses2Request request) {
            return base.Channel.ODSUKGetAddresses2Async(request);
        }
        
        public System.Threading.Tasks.Task<ODSUKGetAddresses2Response> ODSUKGetAddresses2Async(GetAddresses2Type GetAddresses2) {
            ODSUKGetAddresses2Request inValue = new ODSUKGetAddresses2Request();
            inValue.GetAddresses2 = GetAddresses2;
            return ((ipostep_vP0010000101in_WCSX_comsapb1ivplatformruntime_INB_WS_CALL_SYNC_XPT_INB_WS_CALL_SYNC_XPTipo_proc)(this)).ODSUKGetAddresses2Async(inValue);
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        ODSUKGetBPCodesResponse ipostep_vP0010000101in_WCSX_comsapb1ivplatformruntime_INB_WS_CALL_SYNC_XPT_INB_WS_CALL_SYNC_XPTipo_proc.ODSUKGetBPCodes(ODSUKGetBPCodesRequest request) {
            return base.Channel.ODSUKGetBPCodes(request);
        }
        
        public GetBPCodesResponseType ODSUKGetBPCodes(GetBPCodesType GetBPCodes) {
            ODSUKGetBPCodesRequest inValue = new ODSUKGetBPCodesRequest();
            inValue.GetBPCodes = GetBPCodes;
            ODSUKGetBPCodesResponse retVal = ((ipostep_vP0010000101in_WCSX_comsapb1ivplatformruntime_INB_WS_CALL_SYNC_XPT_INB_WS_CALL_SYNC_XPTipo_proc)(this)).ODSUKGetBPCodes(inValue);
            return retVal.GetBPCodesResponse;
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        System.Threading.Tasks.Task<ODSUKGetBPCodesResponse> ipostep_vP0010000101in_WCSX_comsapb1ivplatformruntime_INB_WS_CALL_SYNC_XPT_INB_WS_CALL_SYNC_XPTipo_proc.ODSUKGetBPCodesAsync(ODSUKGetBPCodesRequest request) {
            return base.Channel.ODSUKGetBPCodesAsync(request);
        }
        
        public System.Threading.Tasks.Task<ODSUKGetBPCodesResponse> ODSUKGetBPCodesAsync(GetBPCodesType GetBPCodes) {
            ODSUKGetBPCodesRequest inValue = new ODSUKGetBPCodesRequest();
            inValue.GetBPCodes = GetBPCodes;
            return ((ipostep_vP0010000101in_WCSX_comsapb1ivplatformruntime_INB_WS_CALL_SYNC_XPT_INB_WS_CALL_SYNC_XPTipo_proc)(this)).ODSUKGetBPCodesAsync(inValue);
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        ODSUKGetCommPricesResponse ipostep_vP0010000101in_WCSX_comsapb1ivplatformruntime_INB_WS_CALL_SYNC_XPT_INB_WS_CALL_SYNC_XPTipo_proc.ODSUKGetCommPrices(ODSUKGetCommPricesRequest request) {
            return base.Channel.ODSUKGetCommPrices(request);
        }
        
        public GetCommPricesResponseType ODSUKGetCommPrices(GetCommPricesType GetCommPrices) {
            ODSUKGetCommPricesRequest inValue = new ODSUKGetCommPricesRequest();
            inValue.GetCommPrices = GetCommPrices;
            ODSUKGetCommPricesResponse retVal = ((ipostep_vP0010000101in_WCSX_comsapb1ivplatformruntime_INB_WS_CALL_SYNC_XPT_INB_WS_CALL_SYNC_XPTipo_proc)(this)).ODSUKGetCommPrices(inValue);
            return retVal.GetCommPricesResponse;
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        System.Threading.Tasks.Task<ODSUKGetCommPricesResponse> ipostep_vP0010000101in_WCSX_comsapb1ivplatformruntime_INB_WS_CALL_SYNC_XPT_INB_WS_CALL_SYNC_XPTipo_proc.ODSUKGetCommPricesAsync(ODSUKGetCommPricesRequest request) {
            return base.Channel.ODSUKGetCommPricesAsync(request);
        }
        
        public System.Threading.Tasks.Task<ODSUKGetCommPricesResponse> ODSUKGetCommPricesAsync(GetCommPricesType GetCommPrices) {
            ODSUKGetCommPricesRequest inValue = new ODSUKGetCommPricesRequest();
            inValue.GetCommPrices = GetCommPrices;
            return ((ipostep_vP0010000101in_WCSX_comsapb1ivplatformruntime_INB_WS_CALL_SYNC_XPT_INB_WS_CALL_SYNC_XPTipo_proc)(this)).ODSUKGetCommPricesAsync(inValue);
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        ODSUKGetCustPartNosResponse ipostep_vP0010000101in_WCSX_comsapb1ivplatformruntime_INB_WS_CALL_SYNC_XPT_INB_WS_CALL_SYNC_XPTipo_proc.ODSUKGetCustPartNos(ODSUKGetCustPartNosRequest request) {
            return base.Channel.ODSUKGetCustPartNos(request);
        }
        
        public GetCustPartNosResponseType ODSUKGetCustPartNos(GetCustPartNosType GetCustPartNos) {
            ODSUKGetCustPartNosRequest inValue = new ODSUKGetCustPartNosRequest();
            inValue.GetCustPartNos = GetCustPartNos;
            ODSUKGetCustPartNosResponse retVal = ((ipostep_vP0010000101in_WCSX_comsapb1ivplatformruntime_INB_WS_CALL_SYNC_XPT_INB_WS_CALL_SYNC_XPTipo_proc)(this)).ODSUKGetCustPartNos(inValue);
            return retVal.GetCustPartNosResponse;
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        System.Threading.Tasks.Task<ODSUKGetCustPartNosResponse> ipostep_vP0010000101in_WCSX_comsapb1ivplatformruntime_INB_WS_CALL_SYNC_XPT_INB_WS_CALL_SYNC_XPTipo_proc.ODSUKGetCustPartNosAsync(ODSUKGetCustPartNosRequest request) {
            return base.Channel.ODSUKGetCustPartNosAsync(request);
        }
        
        public System.Threading.Tasks.Task<ODSUKGetCustPartNosResponse> ODSUKGetCustPartNosAsync(GetCustPartNosType GetCustPartNos) {
            ODSUKGetCustPartNosRequest inValue = new ODSUKGetCustPartNosRequest();
            inValue.GetCustPartNos = GetCustPartNos;
            return ((ipostep_vP0010000101in_WCSX_comsapb1ivplatformruntime_INB_WS_CALL_SYNC_XPT_INB_WS_CALL_SYNC_XPTipo_proc)(this)).ODSUKGetCustPartNosAsync(inValue);
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        ODSUKGetDeliveriesResponse ipostep_vP0010000101in_WCSX_comsapb1ivplatformruntime_INB_WS_CALL_SYNC_XPT_INB_WS_CALL_SYNC_XPTipo_proc.ODSUKGetDeliveries(ODSUKGetDeliveriesRequest request) {
            return base.Channel.ODSUKGetDeliveries(request);
        }
        
        public GetDeliveriesResponseType ODSUKGetDeliveries(GetDeliveriesType GetDeliveries) {
            ODSUKGetDeliveriesRequest inValue = new ODSUKGetDeliveriesRequest();
            inValue.GetDeliveries = GetDeliveries;
            ODSUKGetDeliveriesResponse retVal = ((ipostep_vP0010000101in_WCSX_comsapb1ivplatformruntime_INB_WS_CALL_SYNC_XPT_INB_WS_CALL_SYNC_XPTipo_proc)(this)).ODSUKGetDeliveries(inValue);
            return retVal.GetDeliveriesResponse;
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        System.Threading.Tasks.Task<ODSUKGetDeliveriesResponse> ipostep_vP0010000101in_WCSX_comsapb1ivplatformruntime_INB_WS_CALL_SYNC_XPT_INB_WS_CALL_SYNC_XPTipo_proc.ODSUKGetDeliveriesAsync(ODSUKGetDeliveriesRequest request) {
            return base.Channel.ODSUKGetDeliveriesAsync(request);
        }
        
        public System.Threading.Tasks.Task<ODSUKGetDeliveriesResponse> ODSUKGetDeliveriesAsync(GetDeliveriesType GetDeliveries) {
            ODSUKGetDeliveriesRequest inValue = new ODSUKGetDeliveriesRequest();
            inValue.GetDeliveries = GetDeliveries;
            return ((ipostep_vP0010000101in_WCSX_comsapb1ivplatformruntime_INB_WS_CALL_SYNC_XPT_INB_WS_CALL_SYNC_XPTipo_proc)(this)).ODSUKGetDeliveriesAsync(inValue);
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        ODSUKGetDocLinksResponse ipostep_vP0010000101in_WCSX_comsapb1ivplatformruntime_INB_WS_CALL_SYNC_XPT_INB_WS_CALL_SYNC_XPTipo_proc.ODSUKGetDocLinks(ODSUKGetDocLinksRequest request) {
            return base.Channel.ODSUKGetDocLinks(request);
        }
        
        public GetDocLinksResponseType ODSUKGetDocLinks(GetDocLinksType GetDocLinks) {
            ODSUKGetDocLinksRequest inValue = new ODSUKGetDocLinksRequest();
            inValue.GetDocLinks = GetDocLinks;
            ODSUKGetDocLinksResponse retVal = ((ipostep_vP0010000101in_WCSX_comsapb1ivplatformruntime_INB_WS_CALL_SYNC_XPT_INB_WS_CALL_SYNC_XPTipo_proc)(this)).ODSUKGetDocLinks(inValue);
            return retVal.GetDocLinksResponse;
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        System.Threading.Tasks.Task<ODSUKGetDocLinksResponse> ipostep_vP0010000101in_WCSX_comsapb1ivplatformruntime_INB_WS_CALL_SYNC_XPT_INB_WS_CALL_SYNC_XPTipo_proc.ODSUKGetDocLinksAsync(ODSUKGetDocLinksRequest request) {
            return base.Channel.ODSUKGetDocLinksAsync(request);
        }
        
        public System.Threading.Tasks.Task<ODSUKGetDocLinksResponse> ODSUKGetDocLinksAsync(GetDocLinksType GetDocLinks) {
            ODSUKGetDocLinksRequest inValue = new ODSUKGetDocLinksRequest();
            inValue.GetDocLinks = GetDocLinks;
            return ((ipostep_vP0010000101in_WCSX_comsapb1ivplatformruntime_INB_WS_CALL_SYNC_XPT_INB_WS_CALL_SYNC_XPTipo_proc)(this)).ODSUKGetDocLinksAsync(inValue);
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        ODSUKGetEndUserIDResponse ipostep_vP0010000101in_WCSX_comsapb1ivplatformruntime_INB_WS_CALL_SYNC_XPT_INB_WS_CALL_SYNC_XPTipo_proc.ODSUKGetEndUserID(ODSUKGetEndUserIDRequest request) {
            return base.Channel.ODSUKGetEndUserID(request);
        }
        
        public GetEndUserIDResponseType ODSUKGetEndUserID(GetEndUserIDType GetEndUserID) {
            ODSUKGetEndUserIDRequest inValue = new ODSUKGetEndUserIDRequest();
            inValue.GetEndUserID = GetEndUserID;
            ODSUKGetEndUserIDResponse retVal = ((ipostep_vP0010000101in_WCSX_comsapb1ivplatformruntime_INB_WS_CALL_SYNC_XPT_INB_WS_CALL_SYNC_XPTipo_proc)(this)).ODSUKGetEndUserID(inValue);
            return retVal.GetEndUserIDResponse;
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        System.Threading.Tasks.Task<ODSUKGetEndUserIDResponse> ipostep_vP0010000101in_WCSX_comsapb1ivplatformruntime_INB_WS_CALL_SYNC_XPT_INB_WS_CALL_SYNC_XPTipo_proc.ODSUKGetEndUserIDAsync(ODSUKGetEndUserIDRequest request) {
            return base.Channel.ODSUKGetEndUserIDAsync(request);
        }
        
        public System.Threading.Tasks.Task<ODSUKGetEndUserIDResponse> ODSUKGetEndUserIDAsync(GetEndUserIDType GetEndUserID) {
            ODSUKGetEndUserIDRequest inValue = new ODSUKGetEndUserIDRequest();
            inValue.GetEndUserID = GetEndUserID;
            return ((ipostep_vP0010000101in_WCSX_comsapb1ivplatformruntime_INB_WS_CALL_SYNC_XPT_INB_WS_CALL_SYNC_XPTipo_proc)(this)).ODSUKGetEndUserIDAsync(inValue);
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        ODSUKGetFinancialDataResponse ipostep_vP0010000101in_WCSX_comsapb1ivplatformruntime_INB_WS_CALL_SYNC_XPT_INB_WS_CALL_SYNC_XPTipo_proc.ODSUKGetFinancialData(ODSUKGetFinancialDataRequest request) {
            return base.Channel.ODSUKGetFinancialData(request);
        }
        
        public GetFinancialDataResponseType ODSUKGetFinancialData(GetFinancialDataType GetFinancialData) {
            ODSUKGetFinancialDataRequest inValue = new ODSUKGetFinancialDataRequest();
            inValue.GetFinancialData = GetFinancialData;
            ODSUKGetFinancialDataResponse retVal = ((ipostep_vP0010000101in_WCSX_comsapb1ivplatformruntime_INB_WS_CALL_SYNC_XPT_INB_WS_CALL_SYNC_XPTipo_proc)(this)).ODSUKGetFinancialData(inValue);
            return retVal.GetFinancialDataResponse;
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        System.Threading.Tasks.Task<ODSUKGetFinancialDataResponse> ipostep_vP0010000101in_WCSX_comsapb1ivplatformruntime_INB_WS_CALL_SYNC_XPT_INB_WS_CALL_SYNC_XPTipo_proc.ODSUKGetFinancialDataAsync(ODSUKGetFinancialDataRequest request) {
            return base.Channel.ODSUKGetFinancialDataAsync(request);
        }
        
        public System.Threading.Tasks.Task<ODSUKGetFinancialDataResponse> ODSUKGetFinancialDataAsync(GetFinancialDataType GetFinancialData) {
            ODSUKGetFinancialDataRequest inValue = new ODSUKGetFinancialDataRequest();
            inValue.GetFinancialData = GetFinancialData;
            return ((ipostep_vP0010000101in_WCSX_comsapb1ivplatformruntime_INB_WS_CALL_SYNC_XPT_INB_WS_CALL_SYNC_XPTipo_proc)(this)).ODSUKGetFinancialDataAsync(inValue);
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        ODSUKGetFreeStockResponse ipostep_vP0010000101in_WCSX_comsapb1ivplatformruntime_INB_WS_CALL_SYNC_XPT_INB_WS_CALL_SYNC_XPTipo_proc.ODSUKGetFreeStock(ODSUKGetFreeStockRequest request) {
            return base.Channel.ODSUKGetFreeStock(request);
        }
        
        public GetFreeStockResponseType ODSUKGetFreeStock(GetFreeStockType GetFreeStock) {
            ODSUKGetFreeStockRequest inValue = new ODSUKGetFreeStockRequest();
            inValue.GetFreeStock = GetFreeStock;
            ODSUKGetFreeStockResponse retVal = ((ipostep_vP0010000101in_WCSX_comsapb1ivplatformruntime_INB_WS_CALL_SYNC_XPT_INB_WS_CALL_SYNC_XPTipo_proc)(this)).ODSUKGetFreeStock(inValue);
            return retVal.GetFreeStockResponse;
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        System.Threading.Tasks.Task<ODSUKGetFreeStockResponse> ipostep_vP0010000101in_WCSX_comsapb1ivplatformruntime_INB_WS_CALL_SYNC_XPT_INB_WS_CALL_SYNC_XPTipo_proc.ODSUKGetFreeStockAsync(ODSUKGetFreeStockRequest request) {
            return base.Channel.ODSUKGetFreeStockAsync(request);
        }
        
        public System.Threading.Tasks.Task<ODSUKGetFreeStockResponse> ODSUKGetFreeStockAsync(GetFreeStockType GetFreeStock) {
            ODSUKGetFreeStockRequest inValue = new ODSUKGetFreeStockRequest();
            inValue.GetFreeStock = GetFreeStock;
            return ((ipostep_vP0010000101in_WCSX_comsapb1ivplatformruntime_INB_WS_CALL_SYNC_XPT_INB_WS_CALL_SYNC_XPTipo_proc)(this)).ODSUKGetFreeStockAsync(inValue);
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        ODSUKGetInStockFlagResponse ipostep_vP0010000101in_WCSX_comsapb1ivplatformruntime_INB_WS_CALL_SYNC_XPT_INB_WS_CALL_SYNC_XPTipo_proc.ODSUKGetInStockFlag(ODSUKGetInStockFlagRequest request) {
            return base.Channel.ODSUKGetInStockFlag(request);
        }
        
        public GetInStockFlagResponseType ODSUKGetInStockFlag(GetInStockFlagType GetInStockFlag) {
            ODSUKGetInStockFlagRequest inValue = new ODSUKGetInStockFlagRequest();
            inValue.GetInStockFlag = GetInStockFlag;
            ODSUKGetInStockFlagResponse retVal = ((ipostep_vP0010000101in_WCSX_comsapb1ivplatformruntime_INB_WS_CALL_SYNC_XPT_INB_WS_CALL_SYNC_XPTipo_proc)(this)).ODSUKGetInStockFlag(inValue);
            return retVal.GetInStockFlagResponse;
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        System.Threading.Tasks.Task<ODSUKGetInStockFlagResponse> ipostep_vP0010000101in_WCSX_comsapb1ivplatformruntime_INB_WS_CALL_SYNC_XPT_INB_WS_CALL_SYNC_XPTipo_proc.ODSUKGetInStockFlagAsync(ODSUKGetInStockFlagRequest request) {
            return base.Channel.ODSUKGetInStockFlagAsync(request);
        }
        
        public System.Threading.Tasks.Task<ODSUKGetInStockFlagResponse> ODSUKGetInStockFlagAsync(GetInStockFlagType GetInStockFlag) {
            ODSUKGetInStockFlagRequest inValue = new ODSUKGetInStockFlagRequest();
            inValue.GetInStockFlag = GetInStockFlag;
            return ((ipostep_vP0010000101in_WCSX_comsapb1ivplatformruntime_INB_WS_CALL_SYNC_XPT_INB_WS_CALL_SYNC_XPTipo_proc)(this)).ODSUKGetInStockFlagAsync(inValue);
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        ODSUKGetInvoiceLinesResponse ipostep_vP0010000101in_WCSX_comsapb1ivplatformruntime_INB_WS_CALL_SYNC_XPT_INB_WS_CALL_SYNC_XPTipo_proc.ODSUKGetInvoiceLines(ODSUKGetInvoiceLinesRequest request) {
            return base.Channel.ODSUKGetInvoiceLines(request);
        }
        
        public GetInvoiceLinesResponseType ODSUKGetInvoiceLines(GetInvoiceLinesType GetInvoiceLines) {
            ODSUKGetInvoiceLinesRequest inValue = new ODSUKGetInvoiceLinesRequest();
            inValue.GetInvoiceLines = GetInvoiceLines;
            ODSUKGetInvoiceLinesResponse retVal = ((ipostep_vP0010000101in_WCSX_comsapb1ivplatformruntime_INB_WS_CALL_SYNC_XPT_INB_WS_CALL_SYNC_XPTipo_proc)(this)).ODSUKGetInvoiceLines(inValue);
            return retVal.GetInvoiceLinesResponse;
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        System.Threading.Tasks.Task<ODSUKGetInvoiceLinesResponse> ipostep_vP0010000101in_WCSX_comsapb1ivplatformruntime_INB_WS_CALL_SYNC_XPT_INB_WS_CALL_SYNC_XPTipo_proc.ODSUKGetInvoiceLinesAsync(ODSUKGetInvoiceLinesRequest request) {
            return base.Channel.ODSUKGetInvoiceLinesAsync(request);
        }
        
        public System.Threading.Tasks.Task<ODSUKGetInvoiceLinesResponse> ODSUKGetInvoiceLinesAsync(GetInvoiceLinesType GetInvoiceLines) {
            ODSUKGetInvoiceLinesRequest inValue = new ODSUKGetInvoiceLinesRequest();
            inValue.GetInvoiceLines = GetInvoiceLines;
            return ((ipostep_vP0010000101in_WCSX_comsapb1ivplatformruntime_INB_WS_CALL_SYNC_XPT_INB_WS_CALL_SYNC_XPTipo_proc)(this)).ODSUKGetInvoiceLinesAsync(inValue);
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        ODSUKGetItemAttributesResponse ipostep_vP0010000101in_WCSX_comsapb1ivplatformruntime_INB_WS_CALL_SYNC_XPT_INB_WS_CALL_SYNC_XPTipo_proc.ODSUKGetItemAttributes(ODSUKGetItemAttributesRequest request) {
            return base.Channel.ODSUKGetItemAttributes(request);
        }
        
        public GetItemAttributesResponseType ODSUKGetItemAttributes(GetItemAttributesType GetItemAttributes) {
            ODSUKGetItemAttributesRequest inValue = new ODSUKGetItemAttributesRequest();
            inValue.GetItemAttributes = GetItemAttributes;
            ODSUKGetItemAttributesResponse retVal = ((ipostep_vP0010000101in_WCSX_comsapb1ivplatformruntime_INB_WS_CALL_SYNC_XPT_INB_WS_CALL_SYNC_XPTipo_proc)(this)).ODSUKGetItemAttributes(inValue);
            return retVal.GetItemAttributesResponse;
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        System.Threading.Tasks.Task<ODSUKGetItemAttributesResponse> ipostep_vP0010000101in_WCSX_comsapb1ivplatformruntime_INB_WS_CALL_SYNC_XPT_INB_WS_CALL_SYNC_XPTipo_proc.ODSUKGetItemAttributesAsync(ODSUKGetItemAttributesRequest request) {
            return base.Channel.ODSUKGetItemAttributesAsync(request);
        }
        
        public System.Threading.Tasks.Task<ODSUKGetItemAttributesResponse> ODSUKGetItemAttributesAsync(GetItemAttributesType GetItemAttributes) {
            ODSUKGetItemAttributesRequest inValue = new ODSUKGetItemAttributesRequest();
            inValue.GetItemAttributes = GetItemAttributes;
            return ((ipostep_vP0010000101in_WCSX_comsapb1ivplatformruntime_INB_WS_CALL_SYNC_XPT_INB_WS_CALL_SYNC_XPTipo_proc)(this)).ODSUKGetItemAttributesAsync(inValue);
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        ODSUKGetItemDetailsResponse ipostep_vP0010000101in_WCSX_comsapb1ivplatformruntime_INB_WS_CALL_SYNC_XPT_INB_WS_CALL_SYNC_XPTipo_proc.ODSUKGetItemDetails(ODSUKGetItemDetailsRequest request) {
            return base.Channel.ODSUKGetItemDetails(request);
        }
        
        public GetItemDetailsResponseType ODSUKGetItemDetails(GetItemDetailsType GetItemDetails) {
            ODSUKGetItemDetailsRequest inValue = new ODSUKGetItemDetailsRequest();
            inValue.GetItemDetails = GetItemDetails;
            ODSUKGetItemDetailsResponse retVal = ((ipostep_vP0010000101in_WCSX_comsapb1ivplatformruntime_INB_WS_CALL_SYNC_XPT_INB_WS_CALL_SYNC_XPTipo_proc)(this)).ODSUKGetItemDetails(inValue);
            return retVal.GetItemDetailsResponse;
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        System.Threading.Tasks.Task<ODSUKGetItemDetailsResponse> ipostep_vP0010000101in_WCSX_comsapb1ivplatformruntime_INB_WS_CALL_SYNC_XPT_INB_WS_CALL_SYNC_XPTipo_proc.ODSUKGetItemDetailsAsync(ODSUKGetItemDetailsRequest request) {
            return base.Channel.ODSUKGetItemDetailsAsync(request);
        }
        
        public System.Threading.Tasks.Task<ODSUKGetItemDetailsResponse> ODSUKGetItemDetailsAsync(GetItemDetailsType GetItemDetails) {
            ODSUKGetItemDetailsRequest inValue = new ODSUKGetItemDetailsRequest();
            inValue.GetItemDetails = GetItemDetails;
            return ((ipostep_vP0010000101in_WCSX_comsapb1ivplatformruntime_INB_WS_CALL_SYNC_XPT_INB_WS_CALL_SYNC_XPTipo_proc)(this)).ODSUKGetItemDetailsAsync(inValue);
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        ODSUKGetItemPartNosResponse ipostep_vP0010000101in_WCSX_comsapb1ivplatformruntime_INB_WS_CALL_SYNC_XPT_INB_WS_CALL_SYNC_XPTipo_proc.ODSUKGetItemPartNos(ODSUKGetItemPartNosRequest request) {
            return base.Channel.ODSUKGetItemPartNos(request);
        }
        
        public GetItemPartNosResponseType ODSUKGetItemPartNos(GetItemPartNosType GetItemPartNos) {
            ODSUKGetItemPartNosRequest inValue = new ODSUKGetItemPartNosRequest();
            inValue.GetItemPartNos = GetItemPartNos;
            ODSUKGetItemPartNosResponse retVal = ((ipostep_vP0010000101in_WCSX_comsapb1ivplatformruntime_INB_WS_CALL_SYNC_XPT_INB_WS_CALL_SYNC_XPTipo_proc)(this)).ODSUKGetItemPartNos(inValue);
            return retVal.GetItemPartNosResponse;
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        System.Threading.Tasks.Task<ODSUKGetItemPartNosResponse> ipostep_vP0010000101in_WCSX_comsapb1ivplatformruntime_INB_WS_CALL_SYNC_XPT_INB_WS_CALL_SYNC_XPTipo_proc.ODSUKGetItemPartNosAsync(ODSUKGetItemPartNosRequest request) {
            return base.Channel.ODSUKGetItemPartNosAsync(request);
        }
        
        public System.Threading.Tasks.Task<ODSUKGetItemPartNosResponse> ODSUKGetItemPartNosAsync(GetItemPartNosType GetItemPartNos) {
            ODSUKGetItemPartNosRequest inValue = new ODSUKGetItemPartNosRequest();
            inValue.GetItemPartNos = GetItemPartNos;
            return ((ipostep_vP0010000101in_WCSX_comsapb1ivplatformruntime_INB_WS_CALL_SYNC_XPT_INB_WS_CALL_SYNC_XPTipo_proc)(this)).ODSUKGetItemPartNosAsync(inValue);
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        ODSUKGetItemPricesResponse ipostep_vP0010000101in_WCSX_comsapb1ivplatformruntime_INB_WS_CALL_SYNC_XPT_INB_WS_CALL_SYNC_XPTipo_proc.ODSUKGetItemPrices(ODSUKGetItemPricesRequest request) {
            return base.Channel.ODSUKGetItemPrices(request);
        }
        
        public GetItemPricesResponseType ODSUKGetItemPrices(GetItemPricesType GetItemPrices) {
            ODSUKGetItemPricesRequest inValue = new ODSUKGetItemPricesRequest();
            inValue.GetItemPrices = GetItemPrices;
            ODSUKGetItemPricesResponse retVal = ((ipostep_vP0010000101in_WCSX_comsapb1ivplatformruntime_INB_WS_CALL_SYNC_XPT_INB_WS_CALL_SYNC_XPTipo_proc)(this)).ODSUKGetItemPrices(inValue);
            return retVal.GetItemPricesResponse;
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        System.Threading.Tasks.Task<ODSUKGetItemPricesResponse> ipostep_vP0010000101in_WCSX_comsapb1ivplatformruntime_INB_WS_CALL_SYNC_XPT_INB_WS_CALL_SYNC_XPTipo_proc.ODSUKGetItemPricesAsync(ODSUKGetItemPricesRequest request) {
            return base.Channel.ODSUKGetItemPricesAsync(request);
        }
        
        public System.Threading.Tasks.Task<ODSUKGetItemPricesResponse> ODSUKGetItemPricesAsync(GetItemPricesType GetItemPrices) {
            ODSUKGetItemPricesRequest inValue = new ODSUKGetItemPricesRequest();
            inValue.GetItemPrices = GetItemPrices;
            return ((ipostep_vP0010000101in_WCSX_comsapb1ivplatformruntime_INB_WS_CALL_SYNC_XPT_INB_WS_CALL_SYNC_XPTipo_proc)(this)).ODSUKGetItemPricesAsync(inValue);
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        ODSUKGetOrderHeadPromoResponse ipostep_vP0010000101in_WCSX_comsapb1ivplatformruntime_INB_WS_CALL_SYNC_XPT_INB_WS_CALL_SYNC_XPTipo_proc.ODSUKGetOrderHeadPromo(ODSUKGetOrderHeadPromoRequest request) {
            return base.Channel.ODSUKGetOrderHeadPromo(request);
        }
        
        public GetOrderHeadPromoResponseType ODSUKGetOrderHeadPromo(GetOrderHeadPromoType GetOrderHeadPromo) {
            ODSUKGetOrderHeadPromoRequest inValue = new ODSUKGetOrderHeadPromoRequest();
            inValue.GetOrderHeadPromo = GetOrderHeadPromo;
            ODSUKGetOrderHeadPromoResponse retVal = ((ipostep_vP0010000101in_WCSX_comsapb1ivplatformruntime_INB_WS_CALL_SYNC_XPT_INB_WS_CALL_SYNC_XPTipo_proc)(this)).ODSUKGetOrderHeadPromo(inValue);
            return retVal.GetOrderHeadPromoResponse;
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        System.Threading.Tasks.Task<ODSUKGetOrderHeadPromoResponse> ipostep_vP0010000101in_WCSX_comsapb1ivplatformruntime_INB_WS_CALL_SYNC_XPT_INB_WS_CALL_SYNC_XPTipo_proc.ODSUKGetOrderHeadPromoAsync(ODSUKGetOrderHeadPromoRequest request) {
            return base.Channel.ODSUKGetOrderHeadPromoAsync(request);
        }
        
        public System.Threading.Tasks.Task<ODSUKGetOrderHeadPromoResponse> ODSUKGetOrderHeadPromoAsync(GetOrderHeadPromoType GetOrderHeadPromo) {
            ODSUKGetOrderHeadPromoRequest inValue = new ODSUKGetOrderHeadPromoRequest();
            inValue.GetOrderHeadPromo = GetOrderHeadPromo;
            return ((ipostep_vP0010000101in_WCSX_comsapb1ivplatformruntime_INB_WS_CALL_SYNC_XPT_INB_WS_CALL_SYNC_XPTipo_proc)(this)).ODSUKGetOrderHeadPromoAsync(inValue);
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        ODSUKGetOrderShipPromoResponse ipostep_vP0010000101in_WCSX_comsapb1ivplatformruntime_INB_WS_CALL_SYNC_XPT_INB_WS_CALL_SYNC_XPTipo_proc.ODSUKGetOrderShipPromo(ODSUKGetOrderShipPromoRequest request) {
            return base.Channel.ODSUKGetOrderShipPromo(request);
        }
        
        public GetOrderShipPromoResponseType ODSUKGetOrderShipPromo(GetOrderShipPromoType GetOrderShipPromo) {
            ODSUKGetOrderShipPromoRequest inValue = new ODSUKGetOrderShipPromoRequest();
            inValue.GetOrderShipPromo = GetOrderShipPromo;
            ODSUKGetOrderShipPromoResponse retVal = ((ipostep_vP0010000101in_WCSX_comsapb1ivplatformruntime_INB_WS_CALL_SYNC_XPT_INB_WS_CALL_SYNC_XPTipo_proc)(this)).ODSUKGetOrderShipPromo(inValue);
            return retVal.GetOrderShipPromoResponse;
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        System.Threading.Tasks.Task<ODSUKGetOrderShipPromoResponse> ipostep_vP0010000101in_WCSX_comsapb1ivplatformruntime_INB_WS_CALL_SYNC_XPT_INB_WS_CALL_SYNC_XPTipo_proc.ODSUKGetOrderShipPromoAsync(ODSUKGetOrderShipPromoRequest request) {
            return base.Channel.ODSUKGetOrderShipPromoAsync(request);
        }
        
        public System.Threading.Tasks.Task<ODSUKGetOrderShipPromoResponse> ODSUKGetOrderShipPromoAsync(GetOrderShipPromoType GetOrderShipPromo) {
            ODSUKGetOrderShipPromoRequest inValue = new ODSUKGetOrderShipPromoRequest();
            inValue.GetOrderShipPromo = GetOrderShipPromo;
            return ((ipostep_vP0010000101in_WCSX_comsapb1ivplatformruntime_INB_WS_CALL_SYNC_XPT_INB_WS_CALL_SYNC_XPTipo_proc)(this)).ODSUKGetOrderShipPromoAsync(inValue);
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        ODSUKGetPreferredVendorResponse ipostep_vP0010000101in_WCSX_comsapb1ivplatformruntime_INB_WS_CALL_SYNC_XPT_INB_WS_CALL_SYNC_XPTipo_proc.ODSUKGetPreferredVendor(ODSUKGetPreferredVendorRequest request) {
            return base.Channel.ODSUKGetPreferredVendor(request);
        }
        
        public GetPreferredVendorResponseType ODSUKGetPreferredVendor(GetPreferredVendorType GetPreferredVendor) {
            ODSUKGetPreferredVendorRequest inValue = new ODSUKGetPreferredVendorRequest();
            inValue.GetPreferredVendor = GetPreferredVendor;
            ODSUKGetPreferredVendorResponse retVal = ((ipostep_vP0010000101in_WCSX_comsapb1ivplatformruntime_INB_WS_CALL_SYNC_XPT_INB_WS_CALL_SYNC_XPTipo_proc)(this)).ODSUKGetPreferredVendor(inValue);
            return retVal.GetPreferredVendorResponse;
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        System.Threading.Tasks.Task<ODSUKGetPreferredVendorResponse> ipostep_vP0010000101in_WCSX_comsapb1ivplatformruntime_INB_WS_CALL_SYNC_XPT_INB_WS_CALL_SYNC_XPTipo_proc.ODSUKGetPreferredVendorAsync(ODSUKGetPreferredVendorRequest request) {
            return base.Channel.ODSUKGetPreferredVendorAsync(request);
        }
        
        public System.Threading.Tasks.Task<ODSUKGetPreferredVendorResponse> ODSUKGetPreferredVendorAsync(GetPreferredVendorType GetPreferredVendor) {
            ODSUKGetPreferredVendorRequest inValue = new ODSUKGetPreferredVendorRequest();
            inValue.GetPreferredVendor = GetPreferredVendor;
            return ((ipostep_vP0010000101in_WCSX_comsapb1ivplatformruntime_INB_WS_CALL_SYNC_XPT_INB_WS_CALL_SYNC_XPTipo_proc)(this)).ODSUKGetPreferredVendorAsync(inValue);
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        ODSUKGetPriceListsV4Response ipostep_vP0010000101in_WCSX_comsapb1ivplatformruntime_INB_WS_CALL_SYNC_XPT_INB_WS_CALL_SYNC_XPTipo_proc.ODSUKGetPriceListsV4(ODSUKGetPriceListsV4Request request) {
            return base.Channel.ODSUKGetPriceListsV4(request);
        }
        
        public GetPriceListsResponseTypeV4 ODSUKGetPriceListsV4(GetPriceListsTypeV4 GetPriceListsV4) {
            ODSUKGetPriceListsV4Request inValue = new ODSUKGetPriceListsV4Request();
            inValue.GetPriceListsV4 = GetPriceListsV4;
            ODSUKGetPriceListsV4Response retVal = ((ipostep_vP0010000101in_WCSX_comsapb1ivplatformruntime_INB_WS_CALL_SYNC_XPT_INB_WS_CALL_SYNC_XPTipo_proc)(this)).ODSUKGetPriceListsV4(inValue);
            return retVal.GetPriceListsResponseV4;
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        System.Threading.Tasks.Task<ODSUKGetPriceListsV4Response> ipostep_vP0010000101in_WCSX_comsapb1ivplatformruntime_INB_WS_CALL_SYNC_XPT_INB_WS_CALL_SYNC_XPTipo_proc.ODSUKGetPriceListsV4Async(ODSUKGetPriceListsV4Request request) {
            return base.Channel.ODSUKGetPriceListsV4Async(request);
        }
        
        public System.Threading.Tasks.Task<ODSUKGetPriceListsV4Response> ODSUKGetPriceListsV4Async(GetPriceListsTypeV4 GetPriceListsV4) {
            ODSUKGetPriceListsV4Request inValue = new ODSUKGetPriceListsV4Request();
            inValue.GetPriceListsV4 = GetPriceListsV4;
            return ((ipostep_vP0010000101in_WCSX_comsapb1ivplatformruntime_INB_WS_CALL_SYNC_XPT_INB_WS_CALL_SYNC_XPTipo_proc)(this)).ODSUKGetPriceListsV4Async(inValue);
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        ODSUKGetPricePointersResponse ipostep_vP0010000101in_WCSX_comsapb1ivplatformruntime_INB_WS_CALL_SYNC_XPT_INB_WS_CALL_SYNC_XPTipo_proc.ODSUKGetPricePointers(ODSUKGetPricePointersRequest request) {
            return base.Channel.ODSUKGetPricePointers(request);
        }
        
        public GetPricePointersResponseType ODSUKGetPricePointers(GetPricePointersType GetPricePointers) {
            ODSUKGetPricePointersRequest inValue = new ODSUKGetPricePointersRequest();
            inValue.GetPricePointers = GetPricePointers;
            ODSUKGetPricePointersResponse retVal = ((ipostep_vP0010000101in_WCSX_comsapb1ivplatformruntime_INB_WS_CALL_SYNC_XPT_INB_WS_CALL_SYNC_XPTipo_proc)(this)).ODSUKGetPricePointers(inValue);
            return retVal.GetPricePointersResponse;
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        System.Threading.Tasks.Task<ODSUKGetPricePointersResponse> ipostep_vP0010000101in_WCSX_comsapb1ivplatformruntime_INB_WS_CALL_SYNC_XPT_INB_WS_CALL_SYNC_XPTipo_proc.ODSUKGetPricePointersAsync(ODSUKGetPricePointersRequest request) {
            return base.Channel.ODSUKGetPricePointersAsync(request);
        }
        
        public System.Threading.Tasks.Task<ODSUKGetPricePointersResponse> ODSUKGetPricePointersAsync(GetPricePointersType GetPricePointers) {
            ODSUKGetPricePointersRequest inValue = new ODSUKGetPricePointersRequest();
            inValue.GetPricePointers = GetPricePointers;
            return ((ipostep_vP0010000101in_WCSX_comsapb1ivplatformruntime_INB_WS_CALL_SYNC_XPT_INB_WS_CALL_SYNC_XPTipo_proc)(this)).ODSUKGetPricePointersAsync(inValue);
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        ODSUKGetProductOptionsResponse ipostep_vP0010000101in_WCSX_comsapb1ivplatformruntime_INB_WS_CALL_SYNC_XPT_INB_WS_CALL_SYNC_XPTipo_proc.ODSUKGetProductOptions(ODSUKGetProductOptionsRequest request) {
            return base.Channel.ODSUKGetProductOptions(request);
        }
        
        public GetProductOptionsResponseType ODSUKGetProductOptions(GetProductOptionsType GetProductOptions) {
            ODSUKGetProductOptionsRequest inValue = new ODSUKGetProductOptionsRequest();
            inValue.GetProductOptions = GetProductOptions;
            ODSUKGetProductOptionsResponse retVal = ((ipostep_vP0010000101in_WCSX_comsapb1ivplatformruntime_INB_WS_CALL_SYNC_XPT_INB_WS_CALL_SYNC_XPTipo_proc)(this)).ODSUKGetProductOptions(inValue);
            return retVal.GetProductOptionsResponse;
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        System.Threading.Tasks.Task<ODSUKGetProductOptionsResponse> ipostep_vP0010000101in_WCSX_comsapb1ivplatformruntime_INB_WS_CALL_SYNC_XPT_INB_WS_CALL_SYNC_XPTipo_proc.ODSUKGetProductOptionsAsync(ODSUKGetProductOptionsRequest request) {
            return base.Channel.ODSUKGetProductOptionsAsync(request);
        }
        
        public System.Threading.Tasks.Task<ODSUKGetProductOptionsResponse> ODSUKGetProductOptionsAsync(GetProductOptionsType GetProductOptions) {
            ODSUKGetProductOptionsRequest inValue = new ODSUKGetProductOptionsRequest();
            inValue.GetProductOptions = GetProductOptions;
            return ((ipostep_vP0010000101in_WCSX_comsapb1ivplatformruntime_INB_WS_CALL_SYNC_XPT_INB_WS_CALL_SYNC_XPTipo_proc)(this)).ODSUKGetProductOptionsAsync(inValue);
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        ODSUKGetProductsResponse ipostep_vP0010000101in_WCSX_comsapb1ivplatformruntime_INB_WS_CALL_SYNC_XPT_INB_WS_CALL_SYNC_XPTipo_proc.ODSUKGetProducts(ODSUKGetProductsRequest request) {
            return base.Channel.ODSUKGetProducts(request);
        }
        
        public GetProductsResponseType ODSUKGetProducts(GetProductsType GetProducts) {
            ODSUKGetProductsRequest inValue = new ODSUKGetProductsRequest();
            inValue.GetProducts = GetProducts;
            ODSUKGetProductsResponse retVal = ((ipostep_vP0010000101in_WCSX_comsapb1ivplatformruntime_INB_WS_CALL_SYNC_XPT_INB_WS_CALL_SYNC_XPTipo_proc)(this)).ODSUKGetProducts(inValue);
            return retVal.GetProductsResponse;
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        System.Threading.Tasks.Task<ODSUKGetProductsResponse> ipostep_vP0010000101in_WCSX_comsapb1ivplatformruntime_INB_WS_CALL_SYNC_XPT_INB_WS_CALL_SYNC_XPTipo_proc.ODSUKGetProductsAsync(ODSUKGetProductsRequest request) {
            return base.Channel.ODSUKGetProductsAsync(request);
        }
        
        public System.Threading.Tasks.Task<ODSUKGetProductsResponse> ODSUKGetProductsAsync(GetProductsType GetProducts) {
            ODSUKGetProductsRequest inValue = new ODSUKGetProductsRequest();
            inValue.GetProducts = GetProducts;
            return ((ipostep_vP0010000101in_WCSX_comsapb1ivplatformruntime_INB_WS_CALL_SYNC_XPT_INB_WS_CALL_SYNC_XPTipo_proc)(this)).ODSUKGetProductsAsync(inValue);
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        ODSUKGetProductsV2Response ipostep_vP0010000101in_WCSX_comsapb1ivplatformruntime_INB_WS_CALL_SYNC_XPT_INB_WS_CALL_SYNC_XPTipo_proc.ODSUKGetProductsV2(ODSUKGetProductsV2Request request) {
            return base.Channel.ODSUKGetProductsV2(request);
        }
        
        public GetProductsResponseTypeV2 ODSUKGetProductsV2(GetProductsTypeV2 GetProductsV2) {
            ODSUKGetProductsV2Request inValue = new ODSUKGetProductsV2Request();
            inValue.GetProductsV2 = GetProductsV2;
            ODSUKGetProductsV2Response retVal = ((ipostep_vP0010000101in_WCSX_comsapb1ivplatformruntime_INB_WS_CALL_SYNC_XPT_INB_WS_CALL_SYNC_XPTipo_proc)(this)).ODSUKGetProductsV2(inValue);
            return retVal.GetProductsResponseV2;
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        System.Threading.Tasks.Task<ODSUKGetProductsV2Response> ipostep_vP0010000101in_WCSX_comsapb1ivplatformruntime_INB_WS_CALL_SYNC_XPT_INB_WS_CALL_SYNC_XPTipo_proc.ODSUKGetProductsV2Async(ODSUKGetProductsV2Request request) {
            return base.Channel.ODSUKGetProductsV2Async(request);
        }
        
        public System.Threading.Tasks.Task<ODSUKGetProductsV2Response> ODSUKGetProductsV2Async(GetProductsTypeV2 GetProductsV2) {
            ODSUKGetProductsV2Request inValue = new ODSUKGetProductsV2Request();
            inValue.GetProductsV2 = GetProductsV2;
            return ((ipostep_vP0010000101in_WCSX_comsapb1ivplatformruntime_INB_WS_CALL_SYNC_XPT_INB_WS_CALL_SYNC_XPTipo_proc)(this)).ODSUKGetProductsV2Async(inValue);
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        ODSUKGetProductUOMResponse ipostep_vP0010000101in_WCSX_comsapb1ivplatformruntime_INB_WS_CALL_SYNC_XPT_INB_WS_CALL_SYNC_XPTipo_proc.ODSUKGetProductUOM(ODSUKGetProductUOMRequest request) {
            return base.Channel.ODSUKGetProductUOM(request);
        }
        
        public GetProductUOMResponseType ODSUKGetProductUOM(GetProductUOMType GetProductUOM) {
            ODSUKGetProductUOMRequest inValue = new ODSUKGetProductUOMRequest();
            inValue.GetProductUOM = GetProductUOM;
            ODSUKGetProductUOMResponse retVal = ((ipostep_vP0010000101in_WCSX_comsapb1ivplatformruntime_INB_WS_CALL_SYNC_XPT_INB_WS_CALL_SYNC_XPTipo_proc)(this)).ODSUKGetProductUOM(inValue);
            return retVal.GetProductUOMResponse;
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        System.Threading.Tasks.Task<ODSUKGetProductUOMResponse> ipostep_vP0010000101in_WCSX_comsapb1ivplatformruntime_INB_WS_CALL_SYNC_XPT_INB_WS_CALL_SYNC_XPTipo_proc.ODSUKGetProductUOMAsync(ODSUKGetProductUOMRequest request) {
            return base.Channel.ODSUKGetProductUOMAsync(request);
        }
        
        public System.Threading.Tasks.Task<ODSUKGetProductUOMResponse> ODSUKGetProductUOMAsync(GetProductUOMType GetProductUOM) {
            ODSUKGetProductUOMRequest inValue = new ODSUKGetProductUOMRequest();
            inValue.GetProductUOM = GetProductUOM;
            return ((ipostep_vP0010000101in_WCSX_comsapb1ivplatformruntime_INB_WS_CALL_SYNC_XPT_INB_WS_CALL_SYNC_XPTipo_proc)(this)).ODSUKGetProductUOMAsync(inValue);
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        ODSUKGetSalesAnalysisResponse ipostep_vP0010000101in_WCSX_comsapb1ivplatformruntime_INB_WS_CALL_SYNC_XPT_INB_WS_CALL_SYNC_XPTipo_proc.ODSUKGetSalesAnalysis(ODSUKGetSalesAnalysisRequest request) {
            return base.Channel.ODSUKGetSalesAnalysis(request);
        }
        
        public GetSalesAnalysisResponseType ODSUKGetSalesAnalysis(GetSalesAnalysisType GetSalesAnalysis) {
            ODSUKGetSalesAnalysisRequest inValue = new ODSUKGetSalesAnalysisRequest();
            inValue.GetSalesAnalysis = GetSalesAnalysis;
            ODSUKGetSalesAnalysisResponse retVal = ((ipostep_vP0010000101in_WCSX_comsapb1ivplatformruntime_INB_WS_CALL_SYNC_XPT_INB_WS_CALL_SYNC_XPTipo_proc)(this)).ODSUKGetSalesAnalysis(inValue);
            return retVal.GetSalesAnalysisResponse;
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        System.Threading.Tasks.Task<ODSUKGetSalesAnalysisResponse> ipostep_vP0010000101in_WCSX_comsapb1ivplatformruntime_INB_WS_CALL_SYNC_XPT_INB_WS_CALL_SYNC_XPTipo_proc.ODSUKGetSalesAnalysisAsync(ODSUKGetSalesAnalysisRequest request) {
            return base.Channel.ODSUKGetSalesAnalysisAsync(request);
        }
        
        public System.Threading.Tasks.Task<ODSUKGetSalesAnalysisResponse> ODSUKGetSalesAnalysisAsync(GetSalesAnalysisType GetSalesAnalysis) {
            ODSUKGetSalesAnalysisRequest inValue = new ODSUKGetSalesAnalysisRequest();
            inValue.GetSalesAnalysis = GetSalesAnalysis;
            return ((ipostep_vP0010000101in_WCSX_comsapb1ivplatformruntime_INB_WS_CALL_SYNC_XPT_INB_WS_CALL_SYNC_XPTipo_proc)(this)).ODSUKGetSalesAnalysisAsync(inValue);
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        ODSUKGetSalesAnalysis3Response ipostep_vP0010000101in_WCSX_comsapb1ivplatformruntime_INB_WS_CALL_SYNC_XPT_INB_WS_CALL_SYNC_XPTipo_proc.ODSUKGetSalesAnalysis3(ODSUKGetSalesAnalysis3Request request) {
            return base.Channel.ODSUKGetSalesAnalysis3(request);
        }
        
        public GetSalesAnalysis3ResponseType ODSUKGetSalesAnalysis3(GetSalesAnalysis3Type GetSalesAnalysis3) {
            ODSUKGetSalesAnalysis3Request inValue = new ODSUKGetSalesAnalysis3Request();
            inValue.GetSalesAnalysis3 = GetSalesAnalysis3;
            ODSUKGetSalesAnalysis3Response retVal = ((ipostep_vP0010000101in_WCSX_comsapb1ivplatformruntime_INB_WS_CALL_SYNC_XPT_INB_WS_CALL_SYNC_XPTipo_proc)(this)).ODSUKGetSalesAnalysis3(inValue);
            return retVal.GetSalesAnalysis3Response;
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        System.Threading.Tasks.Task<ODSUKGetSalesAnalysis3Response> ipostep_vP0010000101in_WCSX_comsapb1ivplatformruntime_INB_WS_CALL_SYNC_XPT_INB_WS_CALL_SYNC_XPTipo_proc.ODSUKGetSalesAnalysis3Async(ODSUKGetSalesAnalysis3Request request) {
            return base.Channel.ODSUKGetSalesAnalysis3Async(request);
        }
        
        public System.Threading.Tasks.Task<ODSUKGetSalesAnalysis3Response> ODSUKGetSalesAnalysis3Async(GetSalesAnalysis3Type GetSalesAnalysis3) {
            ODSUKGetSalesAnalysis3Request inValue = new ODSUKGetSalesAnalysis3Request();
            inValue.GetSalesAnalysis3 = GetSalesAnalysis3;
            return ((ipostep_vP0010000101in_WCSX_comsapb1ivplatformruntime_INB_WS_CALL_SYNC_XPT_INB_WS_CALL_SYNC_XPTipo_proc)(this)).ODSUKGetSalesAnalysis3Async(inValue);
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        ODSUKGetSalesLines3Response ipostep_vP0010000101in_WCSX_comsapb1ivplatformruntime_INB_WS_CALL_SYNC_XPT_INB_WS_CALL_SYNC_XPTipo_proc.ODSUKGetSalesLines3(ODSUKGetSalesLines3Request request) {
            return base.Channel.ODSUKGetSalesLines3(request);
        }
        
        public GetSalesLines3ResponseType ODSUKGetSalesLines3(GetSalesLines3Type GetSalesLines3) {
            ODSUKGetSalesLines3Request inValue = new ODSUKGetSalesLines3Request();
            inValue.GetSalesLines3 = GetSalesLines3;
            ODSUKGetSalesLines3Response retVal = ((ipostep_vP0010000101in_WCSX_comsapb1ivplatformruntime_INB_WS_CALL_SYNC_XPT_INB_WS_CALL_SYNC_XPTipo_proc)(this)).ODSUKGetSalesLines3(inValue);
            return retVal.GetSalesLines3Response;
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        System.Threading.Tasks.Task<ODSUKGetSalesLines3Response> ipostep_vP0010000101in_WCSX_comsapb1ivplatformruntime_INB_WS_CALL_SYNC_XPT_INB_WS_CALL_SYNC_XPTipo_proc.ODSUKGetSalesLines3Async(ODSUKGetSalesLines3Request request) {
            return base.Channel.ODSUKGetSalesLines3Async(request);
        }
        
        public System.Threading.Tasks.Task<ODSUKGetSalesLines3Response> ODSUKGetSalesLines3Async(GetSalesLines3Type GetSalesLines3) {
            ODSUKGetSalesLines3Request inValue = new ODSUKGetSalesLines3Request();
            inValue.GetSalesLines3 = GetSalesLines3;
            return ((ipostep_vP0010000101in_WCSX_comsapb1ivplatformruntime_INB_WS_CALL_SYNC_XPT_INB_WS_CALL_SYNC_XPTipo_proc)(this)).ODSUKGetSalesLines3Async(inValue);
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        ODSUKGetSalesOrderHead2Response ipostep_vP0010000101in_WCSX_comsapb1ivplatformruntime_INB_WS_CALL_SYNC_XPT_INB_WS_CALL_SYNC_XPTipo_proc.ODSUKGetSalesOrderHead2(ODSUKGetSalesOrderHead2Request request) {
            return base.Channel.ODSUKGetSalesOrderHead2(request);
        }
        
        public GetSalesOrderHead2ResponseType ODSUKGetSalesOrderHead2(GetSalesOrderHead2Type GetSalesOrderHead2) {
            ODSUKGetSalesOrderHead2Request inValue = new ODSUKGetSalesOrderHead2Request();
            inValue.GetSalesOrderHead2 = GetSalesOrderHead2;
            ODSUKGetSalesOrderHead2Response retVal = ((ipostep_vP0010000101in_WCSX_comsapb1ivplatformruntime_INB_WS_CALL_SYNC_XPT_INB_WS_CALL_SYNC_XPTipo_proc)(this)).ODSUKGetSalesOrderHead2(inValue);
            return retVal.GetSalesOrderHead2Response;
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        System.Threading.Tasks.Task<ODSUKGetSalesOrderHead2Response> ipostep_vP0010000101in_WCSX_comsapb1ivplatformruntime_INB_WS_CALL_SYNC_XPT_INB_WS_CALL_SYNC_XPTipo_proc.ODSUKGetSalesOrderHead2Async(ODSUKGetSalesOrderHead2Request request) {
            return base.Channel.ODSUKGetSalesOrderHead2Async(request);
        }
        
        public System.Threading.Tasks.Task<ODSUKGetSalesOrderHead2Response> ODSUKGetSalesOrderHead2Async(GetSalesOrderHead2Type GetSalesOrderHead2) {
            ODSUKGetSalesOrderHead2Request inValue = new ODSUKGetSalesOrderHead2Request();
            inValue.GetSalesOrderHead2 = GetSalesOrderHead2;
            return ((ipostep_vP0010000101in_WCSX_comsapb1ivplatformruntime_INB_WS_CALL_SYNC_XPT_INB_WS_CALL_SYNC_XPTipo_proc)(this)).ODSUKGetSalesOrderHead2Async(inValue);
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        ODSUKGetSalesOrderHead3Response ipostep_vP0010000101in_WCSX_comsapb1ivplatformruntime_INB_WS_CALL_SYNC_XPT_INB_WS_CALL_SYNC_XPTipo_proc.ODSUKGetSalesOrderHead3(ODSUKGetSalesOrderHead3Request request) {
            return base.Channel.ODSUKGetSalesOrderHead3(request);
        }
        
        public GetSalesOrderHead3ResponseType ODSUKGetSalesOrderHead3(GetSalesOrderHead3Type GetSalesOrderHead3) {
            ODSUKGetSalesOrderHead3Request inValue = new ODSUKGetSalesOrderHead3Request();
            inValue.GetSalesOrderHead3 = GetSalesOrderHead3;
            ODSUKGetSalesOrderHead3Response retVal = ((ipostep_vP0010000101in_WCSX_comsapb1ivplatformruntime_INB_WS_CALL_SYNC_XPT_INB_WS_CALL_SYNC_XPTipo_proc)(this)).ODSUKGetSalesOrderHead3(inValue);
            return retVal.GetSalesOrderHead3Response;
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        System.Threading.Tasks.Task<ODSUKGetSalesOrderHead3Response> ipostep_vP0010000101in_WCSX_comsapb1ivplatformruntime_INB_WS_CALL_SYNC_XPT_INB_WS_CALL_SYNC_XPTipo_proc.ODSUKGetSalesOrderHead3Async(ODSUKGetSalesOrderHead3Request request) {
            return base.Channel.ODSUKGetSalesOrderHead3Async(request);
        }
        
        public System.Threading.Tasks.Task<ODSUKGetSalesOrderHead3Response> ODSUKGetSalesOrderHead3Async(GetSalesOrderHead3Type GetSalesOrderHead3) {
            ODSUKGetSalesOrderHead3Request inValue = new ODSUKGetSalesOrderHead3Request();
            inValue.GetSalesOrderHead3 = GetSalesOrderHead3;
            return ((ipostep_vP0010000101in_WCSX_comsapb1ivplatformruntime_INB_WS_CALL_SYNC_XPT_INB_WS_CALL_SYNC_XPTipo_proc)(this)).ODSUKGetSalesOrderHead3Async(inValue);
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        ODSUKGetSalesOrderLinesResponse ipostep_vP0010000101in_WCSX_comsapb1ivplatformruntime_INB_WS_CALL_SYNC_XPT_INB_WS_CALL_SYNC_XPTipo_proc.ODSUKGetSalesOrderLines(ODSUKGetSalesOrderLinesRequest request) {
            return base.Channel.ODSUKGetSalesOrderLines(request);
        }
        
        public GetSalesOrderLinesResponseType ODSUKGetSalesOrderLines(GetSalesOrderLinesType GetSalesOrderLines) {
            ODSUKGetSalesOrderLinesRequest inValue = new ODSUKGetSalesOrderLinesRequest();
            inValue.GetSalesOrderLines = GetSalesOrderLines;
            ODSUKGetSalesOrderLinesResponse retVal = ((ipostep_vP0010000101in_WCSX_comsapb1ivplatformruntime_INB_WS_CALL_SYNC_XPT_INB_WS_CALL_SYNC_XPTipo_proc)(this)).ODSUKGetSalesOrderLines(inValue);
            return retVal.GetSalesOrderLinesResponse;
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        System.Threading.Tasks.Task<ODSUKGetSalesOrderLinesResponse> ipostep_vP0010000101in_WCSX_comsapb1ivplatformruntime_INB_WS_CALL_SYNC_XPT_INB_WS_CALL_SYNC_XPTipo_proc.ODSUKGetSalesOrderLinesAsync(ODSUKGetSalesOrderLinesRequest request) {
            return base.Channel.ODSUKGetSalesOrderLinesAsync(request);
        }
        
        public System.Threading.Tasks.Task<ODSUKGetSalesOrderLinesResponse> ODSUKGetSalesOrderLinesAsync(GetSalesOrderLinesType GetSalesOrderLines) {
            ODSUKGetSalesOrderLinesRequest inValue = new ODSUKGetSalesOrderLinesRequest();
            inValue.GetSalesOrderLines = GetSalesOrderLines;
            return ((ipostep_vP0010000101in_WCSX_comsapb1ivplatformruntime_INB_WS_CALL_SYNC_XPT_INB_WS_CALL_SYNC_XPTipo_proc)(this)).ODSUKGetSalesOrderLinesAsync(inValue);
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        ODSUKGetSalesTransResponse ipostep_vP0010000101in_WCSX_comsapb1ivplatformruntime_INB_WS_CALL_SYNC_XPT_INB_WS_CALL_SYNC_XPTipo_proc.ODSUKGetSalesTrans(ODSUKGetSalesTransRequest request) {
            return base.Channel.ODSUKGetSalesTrans(request);
        }
        
        public GetSalesTransResponseType ODSUKGetSalesTrans(GetSalesTransType GetSalesTrans) {
            ODSUKGetSalesTransRequest inValue = new ODSUKGetSalesTransRequest();
            inValue.GetSalesTrans = GetSalesTrans;
            ODSUKGetSalesTransResponse retVal = ((ipostep_vP0010000101in_WCSX_comsapb1ivplatformruntime_INB_WS_CALL_SYNC_XPT_INB_WS_CALL_SYNC_XPTipo_proc)(this)).ODSUKGetSalesTrans(inValue);
            return retVal.GetSalesTransResponse;
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        System.Threading.Tasks.Task<ODSUKGetSalesTransResponse> ipostep_vP0010000101in_WCSX_comsapb1ivplatformruntime_INB_WS_CALL_SYNC_XPT_INB_WS_CALL_SYNC_XPTipo_proc.ODSUKGetSalesTransAsync(ODSUKGetSalesTransRequest request) {
            return base.Channel.ODSUKGetSalesTransAsync(request);
        }
        
        public System.Threading.Tasks.Task<ODSUKGetSalesTransResponse> ODSUKGetSalesTransAsync(GetSalesTransType GetSalesTrans) {
            ODSUKGetSalesTransRequest inValue = new ODSUKGetSalesTransRequest();
            inValue.GetSalesTrans = GetSalesTrans;
            return ((ipostep_vP0010000101in_WCSX_comsapb1ivplatformruntime_INB_WS_CALL_SYNC_XPT_INB_WS_CALL_SYNC_XPTipo_proc)(this)).ODSUKGetSalesTransAsync(inValue);
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        ODSUKGetSKUCodesResponse ipostep_vP0010000101in_WCSX_comsapb1ivplatformruntime_INB_WS_CALL_SYNC_XPT_INB_WS_CALL_SYNC_XPTipo_proc.ODSUKGetSKUCodes(ODSUKGetSKUCodesRequest request) {
            return base.Channel.ODSUKGetSKUCodes(request);
        }
        
        public GetSKUCodesResponseType ODSUKGetSKUCodes(GetSKUCodesType GetSKUCodes) {
            ODSUKGetSKUCodesRequest inValue = new ODSUKGetSKUCodesRequest();
            inValue.GetSKUCodes = GetSKUCodes;
            ODSUKGetSKUCodesResponse retVal = ((ipostep_vP0010000101in_WCSX_comsapb1ivplatformruntime_INB_WS_CALL_SYNC_XPT_INB_WS_CALL_SYNC_XPTipo_proc)(this)).ODSUKGetSKUCodes(inValue);
            return retVal.GetSKUCodesResponse;
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        System.Threading.Tasks.Task<ODSUKGetSKUCodesResponse> ipostep_vP0010000101in_WCSX_comsapb1ivplatformruntime_INB_WS_CALL_SYNC_XPT_INB_WS_CALL_SYNC_XPTipo_proc.ODSUKGetSKUCodesAsync(ODSUKGetSKUCodesRequest request) {
            return base.Channel.ODSUKGetSKUCodesAsync(request);
        }
        
        public System.Threading.Tasks.Task<ODSUKGetSKUCodesResponse> ODSUKGetSKUCodesAsync(GetSKUCodesType GetSKUCodes) {
            ODSUKGetSKUCodesRequest inValue = new ODSUKGetSKUCodesRequest();
            inValue.GetSKUCodes = GetSKUCodes;
            return ((ipostep_vP0010000101in_WCSX_comsapb1ivplatformruntime_INB_WS_CALL_SYNC_XPT_INB_WS_CALL_SYNC_XPTipo_proc)(this)).ODSUKGetSKUCodesAsync(inValue);
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        ODSUKGetStockAllWhsResponse ipostep_vP0010000101in_WCSX_comsapb1ivplatformruntime_INB_WS_CALL_SYNC_XPT_INB_WS_CALL_SYNC_XPTipo_proc.ODSUKGetStockAllWhs(ODSUKGetStockAllWhsRequest request) {
            return base.Channel.ODSUKGetStockAllWhs(request);
        }
        
        public GetStockAllWhsResponseType ODSUKGetStockAllWhs(GetStockAllWhsType GetStockAllWhs) {
            ODSUKGetStockAllWhsRequest inValue = new ODSUKGetStockAllWhsRequest();
            inValue.GetStockAllWhs = GetStockAllWhs;
            ODSUKGetStockAllWhsResponse retVal = ((ipostep_vP0010000101in_WCSX_comsapb1ivplatformruntime_INB_WS_CALL_SYNC_XPT_INB_WS_CALL_SYNC_XPTipo_proc)(this)).ODSUKGetStockAllWhs(inValue);
            return retVal.GetStockAllWhsResponse;
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        System.Threading.Tasks.Task<ODSUKGetStockAllWhsResponse> ipostep_vP0010000101in_WCSX_comsapb1ivplatformruntime_INB_WS_CALL_SYNC_XPT_INB_WS_CALL_SYNC_XPTipo_proc.ODSUKGetStockAllWhsAsync(ODSUKGetStockAllWhsRequest request) {
            return base.Channel.ODSUKGetStockAllWhsAsync(request);
        }
        
        public System.Threading.Tasks.Task<ODSUKGetStockAllWhsResponse> ODSUKGetStockAllWhsAsync(GetStockAllWhsType GetStockAllWhs) {
            ODSUKGetStockAllWhsRequest inValue = new ODSUKGetStockAllWhsRequest();
            inValue.GetStockAllWhs = GetStockAllWhs;
            return ((ipostep_vP0010000101in_WCSX_comsapb1ivplatformruntime_INB_WS_CALL_SYNC_XPT_INB_WS_CALL_SYNC_XPTipo_proc)(this)).ODSUKGetStockAllWhsAsync(inValue);
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        ODSUKGetStockByStringResponse ipostep_vP0010000101in_WCSX_comsapb1ivplatformruntime_INB_WS_CALL_SYNC_XPT_INB_WS_CALL_SYNC_XPTipo_proc.ODSUKGetStockByString(ODSUKGetStockByStringRequest request) {
            return base.Channel.ODSUKGetStockByString(request);
        }
        
        public GetStockByStringResponseType ODSUKGetStockByString(GetStockByStringType GetStockByString) {
            ODSUKGetStockByStringRequest inValue = new ODSUKGetStockByStringRequest();
            inValue.GetStockByString = GetStockByString;
            ODSUKGetStockByStringResponse retVal = ((ipostep_vP0010000101in_WCSX_comsapb1ivplatformruntime_INB_WS_CALL_SYNC_XPT_INB_WS_CALL_SYNC_XPTipo_proc)(this)).ODSUKGetStockByString(inValue);
            return retVal.GetStockByStringResponse;
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        System.Threading.Tasks.Task<ODSUKGetStockByStringResponse> ipostep_vP0010000101in_WCSX_comsapb1ivplatformruntime_INB_WS_CALL_SYNC_XPT_INB_WS_CALL_SYNC_XPTipo_proc.ODSUKGetStockByStringAsync(ODSUKGetStockByStringRequest request) {
            return base.Channel.ODSUKGetStockByStringAsync(request);
        }
        
        public System.Threading.Tasks.Task<ODSUKGetStockByStringResponse> ODSUKGetStockByStringAsync(GetStockByStringType GetStockByString) {
            ODSUKGetStockByStringRequest inValue = new ODSUKGetStockByStringRequest();
            inValue.GetStockByString = GetStockByString;
            return ((ipostep_vP0010000101in_WCSX_comsapb1ivplatformruntime_INB_WS_CALL_SYNC_XPT_INB_WS_CALL_SYNC_XPTipo_proc)(this)).ODSUKGetStockByStringAsync(inValue);
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        ODSUKGetTrackingIDResponse ipostep_vP0010000101in_WCSX_comsapb1ivplatformruntime_INB_WS_CALL_SYNC_XPT_INB_WS_CALL_SYNC_XPTipo_proc.ODSUKGetTrackingID(ODSUKGetTrackingIDRequest request) {
            return base.Channel.ODSUKGetTrackingID(request);
        }
        
        public GetTrackingIDResponseType ODSUKGetTrackingID(GetTrackingIDType GetTrackingID) {
            ODSUKGetTrackingIDRequest inValue = new ODSUKGetTrackingIDRequest();
            inValue.GetTrackingID = GetTrackingID;
            ODSUKGetTrackingIDResponse retVal = ((ipostep_vP0010000101in_WCSX_comsapb1ivplatformruntime_INB_WS_CALL_SYNC_XPT_INB_WS_CALL_SYNC_XPTipo_proc)(this)).ODSUKGetTrackingID(inValue);
            return retVal.GetTrackingIDResponse;
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        System.Threading.Tasks.Task<ODSUKGetTrackingIDResponse> ipostep_vP0010000101in_WCSX_comsapb1ivplatformruntime_INB_WS_CALL_SYNC_XPT_INB_WS_CALL_SYNC_XPTipo_proc.ODSUKGetTrackingIDAsync(ODSUKGetTrackingIDRequest request) {
            return base.Channel.ODSUKGetTrackingIDAsync(request);
        }
        
        public System.Threading.Tasks.Task<ODSUKGetTrackingIDResponse> ODSUKGetTrackingIDAsync(GetTrackingIDType GetTrackingID) {
            ODSUKGetTrackingIDRequest inValue = new ODSUKGetTrackingIDRequest();
            inValue.GetTrackingID = GetTrackingID;
            return ((ipostep_vP0010000101in_WCSX_comsapb1ivplatformruntime_INB_WS_CALL_SYNC_XPT_INB_WS_CALL_SYNC_XPTipo_proc)(this)).ODSUKGetTrackingIDAsync(inValue);
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        ODSUKGetUsersISESResponse ipostep_vP0010000101in_WCSX_comsapb1ivplatformruntime_INB_WS_CALL_SYNC_XPT_INB_WS_CALL_SYNC_XPTipo_proc.ODSUKGetUsersISES(ODSUKGetUsersISESRequest request) {
            return base.Channel.ODSUKGetUsersISES(request);
        }
        
        public GetUsersISESResponseType ODSUKGetUsersISES(GetUsersISESType GetUsersISES) {
            ODSUKGetUsersISESRequest inValue = new ODSUKGetUsersISESRequest();
            inValue.GetUsersISES = GetUsersISES;
            ODSUKGetUsersISESResponse retVal = ((ipostep_vP0010000101in_WCSX_comsapb1ivplatformruntime_INB_WS_CALL_SYNC_XPT_INB_WS_CALL_SYNC_XPTipo_proc)(this)).ODSUKGetUsersISES(inValue);
            return retVal.GetUsersISESResponse;
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        System.Threading.Tasks.Task<ODSUKGetUsersISESResponse> ipostep_vP0010000101in_WCSX_comsapb1ivplatformruntime_INB_WS_CALL_SYNC_XPT_INB_WS_CALL_SYNC_XPTipo_proc.ODSUKGetUsersISESAsync(ODSUKGetUsersISESRequest request) {
            return base.Channel.ODSUKGetUsersISESAsync(request);
        }
        
        public System.Threading.Tasks.Task<ODSUKGetUsersISESResponse> ODSUKGetUsersISESAsync(GetUsersISESType GetUsersISES) {
            ODSUKGetUsersISESRequest inValue = new ODSUKGetUsersISESRequest();
            inValue.GetUsersISES = GetUsersISES;
            return ((ipostep_vP0010000101in_WCSX_comsapb1ivplatformruntime_INB_WS_CALL_SYNC_XPT_INB_WS_CALL_SYNC_XPTipo_proc)(this)).ODSUKGetUsersISESAsync(inValue);
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        ODSUKGetUsers3Response ipostep_vP0010000101in_WCSX_comsapb1ivplatformruntime_INB_WS_CALL_SYNC_XPT_INB_WS_CALL_SYNC_XPTipo_proc.ODSUKGetUsers3(ODSUKGetUsers3Request request) {
            return base.Channel.ODSUKGetUsers3(request);
        }
        
        public GetUsers3ResponseType ODSUKGetUsers3(GetUsers3Type GetUsers3) {
            ODSUKGetUsers3Request inValue = new ODSUKGetUsers3Request();
            inValue.GetUsers3 = GetUsers3;
            ODSUKGetUsers3Response retVal = ((ipostep_vP0010000101in_WCSX_comsapb1ivplatformruntime_INB_WS_CALL_SYNC_XPT_INB_WS_CALL_SYNC_XPTipo_proc)(this)).ODSUKGetUsers3(inValue);
            return retVal.GetUsers3Response;
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        System.Threading.Tasks.Task<ODSUKGetUsers3Response> ipostep_vP0010000101in_WCSX_comsapb1ivplatformruntime_INB_WS_CALL_SYNC_XPT_INB_WS_CALL_SYNC_XPTipo_proc.ODSUKGetUsers3Async(ODSUKGetUsers3Request request) {
            return base.Channel.ODSUKGetUsers3Async(request);
        }
        
        public System.Threading.Tasks.Task<ODSUKGetUsers3Response> ODSUKGetUsers3Async(GetUsers3Type GetUsers3) {
            ODSUKGetUsers3Request inValue = new ODSUKGetUsers3Request();
            inValue.GetUsers3 = GetUsers3;
            return ((ipostep_vP0010000101in_WCSX_comsapb1ivplatformruntime_INB_WS_CALL_SYNC_XPT_INB_WS_CALL_SYNC_XPTipo_proc)(this)).ODSUKGetUsers3Async(inValue);
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        ODSUKTestItemExistsResponse ipostep_vP0010000101in_WCSX_comsapb1ivplatformruntime_INB_WS_CALL_SYNC_XPT_INB_WS_CALL_SYNC_XPTipo_proc.ODSUKTestItemExists(ODSUKTestItemExistsRequest request) {
            return base.Channel.ODSUKTestItemExists(request);
        }
        
        public TestItemExistsResponseType ODSUKTestItemExists(TestItemExistsType TestItemExists) {
            ODSUKTestItemExistsRequest inValue = new ODSUKTestItemExistsRequest();
            inValue.TestItemExists = TestItemExists;
            ODSUKTestItemExistsResponse retVal = ((ipostep_vP0010000101in_WCSX_comsapb1ivplatformruntime_INB_WS_CALL_SYNC_XPT_INB_WS_CALL_SYNC_XPTipo_proc)(this)).ODSUKTestItemExists(inValue);
            return retVal.TestItemExistsResponse;
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        System.Threading.Tasks.Task<ODSUKTestItemExistsResponse> ipostep_vP0010000101in_WCSX_comsapb1ivplatformruntime_INB_WS_CALL_SYNC_XPT_INB_WS_CALL_SYNC_XPTipo_proc.ODSUKTestItemExistsAsync(ODSUKTestItemExistsRequest request) {
            return base.Channel.ODSUKTestItemExistsAsync(request);
        }
        
        public System.Threading.Tasks.Task<ODSUKTestItemExistsResponse> ODSUKTestItemExistsAsync(TestItemExistsType TestItemExists) {
            ODSUKTestItemExistsRequest inValue = new ODSUKTestItemExistsRequest();
            inValue.TestItemExists = TestItemExists;
            return ((ipostep_vP0010000101in_WCSX_comsapb1ivplatformruntime_INB_WS_CALL_SYNC_XPT_INB_WS_CALL_SYNC_XPTipo_proc)(this)).ODSUKTestItemExistsAsync(inValue);
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        ODSUKUpdateItemResponse ipostep_vP0010000101in_WCSX_comsapb1ivplatformruntime_INB_WS_CALL_SYNC_XPT_INB_WS_CALL_SYNC_XPTipo_proc.ODSUKUpdateItem(ODSUKUpdateItemRequest request) {
            return base.Channel.ODSUKUpdateItem(request);
        }
        
        public ConfirmationUpdateItemType ODSUKUpdateItem(UpdateItemType UpdateItem) {
            ODSUKUpdateItemRequest inValue = new ODSUKUpdateItemRequest();
            inValue.UpdateItem = UpdateItem;
            ODSUKUpdateItemResponse retVal = ((ipostep_vP0010000101in_WCSX_comsapb1ivplatformruntime_INB_WS_CALL_SYNC_XPT_INB_WS_CALL_SYNC_XPTipo_proc)(this)).ODSUKUpdateItem(inValue);
            return retVal.ConfirmationUpdateItem;
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        System.Threading.Tasks.Task<ODSUKUpdateItemResponse> ipostep_vP0010000101in_WCSX_comsapb1ivplatformruntime_INB_WS_CALL_SYNC_XPT_INB_WS_CALL_SYNC_XPTipo_proc.ODSUKUpdateItemAsync(ODSUKUpdateItemRequest request) {
            return base.Channel.ODSUKUpdateItemAsync(request);
        }
        
        public System.Threading.Tasks.Task<ODSUKUpdateItemResponse> ODSUKUpdateItemAsync(UpdateItemType UpdateItem) {
            ODSUKUpdateItemRequest inValue = new ODSUKUpdateItemRequest();
            inValue.UpdateItem = UpdateItem;
            return ((ipostep_vP0010000101in_WCSX_comsapb1ivplatformruntime_INB_WS_CALL_SYNC_XPT_INB_WS_CALL_SYNC_XPTipo_proc)(this)).ODSUKUpdateItemAsync(inValue);
        }
    }
}
