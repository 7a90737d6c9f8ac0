/*
 * Exports pending web orders to SAP Business One through a SOAP client. ExportSalesOrderV3 loads
 * the Pending data-exchange records of the enabled ExportSalesOrderV3 configuration and handles
 * them one by one in Id order. For each record it checks the licence and asks SAP whether the web
 * order already exists. For ES and IS it may first create an end-user business partner through
 * CreateBusinessPartner, which hands the chosen address name to the order build through the
 * endUserHistoryAddressCode field. It then builds a CreateOrderType header, lines and
 * additional-expense rows from the order history and sends it, writing any returned document
 * number back onto the order header and lines. A finally block records each outcome and mails a
 * failure notice when the record was not exported, and each record's MessageLog text is collected
 * into the returned message.
 */
using log4net;
using NORDEMEX.eCommerce.CustomFields.Entities;
using NORDEMEX.eCommerce.CustomFields.Helpers;
using NORDEMEX.eCommerce.CustomFields.Models.CoreTableUpdate;
using NORDEMEX.eCommerce.CustomFields.Models.CustomTableUpdate;
using NORDEMEX.eCommerce.Domain.Enums;
using NORDEMEX.eCommerce.Integration.Services.Helpers;
using NORDEMEX.eCommerce.Integration.Services.NORDEMEXSapB1v1;
using NORDEMEX.eCommerce.Repositories;
using NORDEMEX.eCommerce.Repositories.EntityFramework;
using NORDEMEX.eCommerce.Utils;
using NORDEMEX.eCommerce.Domain.Entities;
using MIROZO.eCommerce.CustomFields.Entities;
using System;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;
using System.ServiceModel;
using ServiceConfiguration = NORDEMEX.eCommerce.Domain.Entities.ServiceConfiguration;
using System.Xml;
using DataExchangeStatusType = NORDEMEX.eCommerce.Domain.Enums.DataExchangeStatusType;
using LicenseApiResponse = NORDEMEX.eCommerce.Integration.Services.NORDEMEXSapB1v1.LicenseApiResponse;

namespace NORDEMEX.eCommerce.Integration.Services.Management
{
    /// <summary>
    /// Keeps one database context and a set of repositories built on it for its whole life. The
    /// finally block of each export iteration swaps several of those repository fields for ones on
    /// a fresh context, so later iterations and helper calls use the replacements.
    /// </summary>
    internal class SalesOrderManagementNORDEMEXSapB1v3 : ManagementBase
    {
        // Create a logger for use in this class
        private readonly ILog logger = LogManager.GetLogger(MethodBase.GetCurrentMethod().DeclaringType);
        /// <summary>
        /// Created in the constructor. Every repository field starts out built over it, including
        /// the order header, order line and address repositories, which are never replaced.
        /// </summary>
        private NORDEMEXDbContext dbContext;
        /// <summary>
        /// Read once in the constructor and sent as Company on both the order-exists check and
        /// every CreateOrder request.
        /// </summary>
        private string companyCode = "";
        private CommonUtils utility = null;
        /// <summary>
        /// Set by CreateBusinessPartner to the AddressName of the end user's linked ship-to
        /// address, or to empty. The order header reads it right after, when it sets
        /// U_TWBS_EU_Address, so it only holds a meaningful value within the iteration that called
        /// CreateBusinessPartner.
        /// </summary>
        private string endUserHistoryAddressCode = "";
        private IUserOrderHistoryHeaderRepository userOrderHistoryHeaderRepository { get; set; }
        private IPromotionVoucherRepository promotionVoucherRepository { get; set; }
        private IUserOrderHistoryLineRepository userOrderHistoryLineRepository { get; set; }
        private IUserAddressRepository userAddressRepository { get; set; }
        private IDataExchangeRepository dataExchangeRepository { get; set; }
        private IDataExchangeAuditRepository dataExchangeAuditRepository { get; set; }
        private IECommerceControlRepository eCommerceControlRepository { get; set; }
        private ICompanyDetailRepository companyDetailRepository { get; set; }
        private IServiceConfigurationRepository serviceConfigurationRepository { get; set; }
        private IDeliveryChargeRepository DeliveryChargeRepository { get; set; }
        private IAllServiceRepository allServiceRepository { get; set; }
        private ISystemConfigurationRepository systemConfigurationRepository { get; set; }
        private IWebContentRepository webContentRepository { get; set; }
        private IDataExchangeMessageRepository dataExchangeMessageRepository { get; set; }
        private ICommunicationRepository communicationRepository { get; set; }
        /// <summary>
        /// Starts as an empty ConfirmationType and is replaced by the SAP reply of each order
        /// actually sent. After a run it holds the reply to the last order that reached the
        /// CreateOrder call.
        /// </summary>
        public ConfirmationType m_ConformationResponse { get; set; }

        /// <summary>
        /// Builds all repositories over the single context from GetNORDEMEXDbContext and then reads
        /// the company code through the system configuration repository, so that repository has to
        /// exist before GetCompanyCode runs.
        /// </summary>
        public SalesOrderManagementNORDEMEXSapB1v3(string eCommerceConnectionString) : base(eCommerceConnectionString)
        {
            m_ConformationResponse = new ConfirmationType();
            dbContext = GetNORDEMEXDbContext();
            userOrderHistoryHeaderRepository = new UserOrderHistoryHeaderRepository(dbContext);
            userOrderHistoryLineRepository = new UserOrderHistoryLineRepository(dbContext);
            userAddressRepository = new UserAddressRepository(dbContext);
            dataExchangeRepository = new DataExchangeRepository(dbContext);
            dataExchangeAuditRepository = new DataExchangeAuditRepository(dbContext);
            serviceConfigurationRepository = new ServiceConfigurationRepository(dbContext);
            allServiceRepository = new AllServiceRepository(dbContext);
            DeliveryChargeRepository = new DeliveryChargeRepository(dbContext);
            eCommerceControlRepository = new ECommerceControlRepository(dbContext);
            systemConfigurationRepository = new SystemConfigurationRepository(dbContext);
            companyDetailRepository = new CompanyDetailRepository(dbContext);
            webContentRepository = new WebContentRepository(dbContext);
            dataExchangeMessageRepository = new DataExchangeMessageRepository(dbContext);
            communicationRepository = new CommunicationRepository(dbContext);
            promotionVoucherRepository = new PromotionVoucherRepository(dbContext);
            companyCode = GetCompanyCode(systemConfigurationRepository);
            utility = GetCommonUtils();
        }

        /// <summary>
        /// Returns a Response whose Message joins the logs of every record. Success is true on both
        /// early exits. After the loop it reflects whatever Response object the build check or the
        /// commercial price lookup last assigned to this variable, or false if no record reached
        /// those calls or a database error occurred in the finally block.
        /// </summary>
        public Helpers.Response ExportSalesOrderV3()
        {
            Helpers.Response response = new Helpers.Response();
            response.Success = false;
            int added = 0;
            int updated = 0;

            // Only an enabled row with ServiceType ExportSalesOrder and ServiceName
            // ExportSalesOrderV3 turns the export on. With no such row the method reports success
            // with a not-enabled message and touches no data exchange.
            ServiceConfiguration serviceConfiguration = serviceConfigurationRepository.Query.FirstOrDefault(sc => sc.Enabled == true && sc.ServiceType == "ExportSalesOrder" && sc.ServiceName == "ExportSalesOrderV3");
            if (serviceConfiguration == null)
            {
                response.Success = true;
                logger.Info("EXPORTSALESORDERSv3 Not Enabled. Please check service configuration.");
                MessageLog.AppendLine("EXPORTSALESORDERSv3 Not Enabled. Please check service configuration.</b></br>");
                response.Message = MessageLog.ToString();
                return response;
            }

            List<DataExchange> pendingDataExchanges = null;
            if (serviceConfiguration != null)
            {
                // Picks Pending records of this configuration with a positive OrderId, lowest Id
                // first, so orders reach SAP in the order they were queued.
                pendingDataExchanges = dataExchangeRepository.Query.Where(de => de.ServiceConfigurationId == serviceConfiguration.Id && de.Status == DataExchangeStatusType.Pending && de.OrderId > 0).OrderBy(de => de.Id).ToList();
            }

            if (pendingDataExchanges == null || (pendingDataExchanges != null && pendingDataExchanges.Count == 0))
            {
                logger.Info("No pending sales order records found to be exported. </br>");
                MessageLog.AppendLine("No pending sales order records found to be exported. </br>");
                response.Success = true;
                response.Message = MessageLog.ToString();
                return response;
            }
            // Built once per run and reused for every record: the licence checker, the
            // business-partner manager, the first company detail row (used for failure mails) and
            // the additional-charge settings.
            LicenceCheckHelper licenceCheckHelper = new LicenceCheckHelper();
            BuissnessPartnerManagementNORDEMEXSapB1v2 buissnessPartnetManagement = new BuissnessPartnerManagementNORDEMEXSapB1v2(ECommerceConnectionString);
            CompanyDetail defaultCompanyDetail = companyDetailRepository.Query.FirstOrDefault();
            OrderAdditionalCharge orderAdditionalCharge = GetOrderAdditionalCharges(systemConfigurationRepository);
            string assignDiscountExpenseCode = "";
            string strVatGroupPurchaseReturn = "";
            string strVatRatePurchaseReturn = "";
            /* Start : Assign Sapb1 Discount codes */
            bool enableAssignDiscountCode = false;
            // The "Assign SapB1 Discount Codes" row enables the discount expense row only when
            // SystemConfigColumn1 is exactly lowercase "true". Columns 2 to 4 supply its expense
            // code, VAT group and VAT rate text and are read even when the switch is off. Without
            // the row all three stay empty.
            SystemConfiguration systemConfigurationAssignDiscount = systemConfigurationRepository.Query.Where(x => x.SystemConfigType == "Assign SapB1 Discount Codes").FirstOrDefault();
            if (systemConfigurationAssignDiscount != null)
            {
                if (systemConfigurationAssignDiscount.SystemConfigColumn1 == "true")
                {
                    enableAssignDiscountCode = true;
                }
                assignDiscountExpenseCode = systemConfigurationAssignDiscount.SystemConfigColumn2;
                strVatGroupPurchaseReturn = systemConfigurationAssignDiscount.SystemConfigColumn3;
                strVatRatePurchaseReturn = systemConfigurationAssignDiscount.SystemConfigColumn4;
            }
            /* end */
            string messages = "";
            // Each record runs inside try, catch and finally. A continue inside the try still
            // passes through the finally block, so every record, skipped or not, has its status,
            // counts and message log saved there.
            foreach (DataExchange dataExchange in pendingDataExchanges)
            {
                string responseMessage = string.Empty;
                string requestMessage = string.Empty;
                bool insertSuccess = false;
                // Cleared per record so the log handed to UpdateSystemConfigurationAndDataExchange
                // holds only this record's lines. The messages string outside the loop keeps the
                // running total.
                MessageLog.Clear();
                try
                {
                    // below code is to check the orders limit. if limit reached, orders will not be exported.
                    bool orderLimit = licenceCheckHelper.OrderLimit(systemConfigurationRepository, userOrderHistoryHeaderRepository);
                    if (orderLimit == false)
                    {
                        dataExchange.Status = DataExchangeStatusType.NotAllowed;
                        MessageLog.AppendLine("<b style='color: red;'>License Issue, please contact reseller.</b></br>");
                        logger.Info($"License Issue, please contact reseller");
                        continue;
                    }
                    /* End : To check order export allowed or not as per License */
                    dataExchange.Status = DataExchangeStatusType.Processing;
                    // A fresh client is obtained for each record. A null client fails only this
                    // record, and the loop moves on to the next one.
                    NORDEMEXSapB1v1ServiceIntegation sapService = GetSapServiceIntegration();
                    ipostep_vP0010000101in_WCSX_comsapb1ivplatformruntime_INB_WS_CALL_SYNC_XPT_INB_WS_CALL_SYNC_XPTipo_procClient service = null;

                    service = sapService.GetNORDEMEXServiceReference();
                    if (service == null)
                    {
                        logger.Error($"Failed to get the Sap Service Reference. Please contact the administrator.");
                        MessageLog.AppendLine($"<b style='color: red;'>Failed to get the Sap Service Reference. Please contact the administrator.</b></br>");
                        dataExchange.Status = DataExchangeStatusType.Failed;
                        continue;
                    }
                    ConfirmationType conformationResponse = null;
                    CreateOrderType sapB1v1WS = null;
                    //Fetch users order to by getting the User_Order_History_Headers.Primary_Key_Id from the Data_Exchanges.Order_Id
                    UserOrderHistoryHeaderDetail historyHeader = userOrderHistoryHeaderRepository.Query.FirstOrDefault(uohh => uohh.Id == dataExchange.OrderId);

                    if (historyHeader != null)
                    {
                        ConfirmationCreateBPType confirmationCreateBuissnesPartnerResponse = null;
                        // If SAP already holds a document for this web order, SAPCheckOrderExist
                        // stores its DocEntry and sets insertSuccess. The record is then counted
                        // as updated and skipped, with no second order sent and no failure mail.
                        if (SAPCheckOrderExist(ref requestMessage, ref responseMessage, ref insertSuccess, service, historyHeader))
                        {
                            updated = 1;
                            continue;
                        }
                        // Read from system configuration for every record. The values ES, IS, BG
                        // and UH each switch on their own mapping rules below; any other value
                        // only ever takes the non-ES/IS branches.
                        var apiPrefix = GetAPIOrderPrefix(systemConfigurationRepository);
                        //Call method to Create Buissness Partner
                        if (apiPrefix == "ES" || apiPrefix == "IS")
                        {
                            // Runs only for ES and IS. A reply whose success is "error" fails the
                            // record with its DI message. Any other reply, including the reply for
                            // an order with no end user, lets the order continue and logs its
                            // message in green.
                            confirmationCreateBuissnesPartnerResponse = CreateBusinessPartner(buissnessPartnetManagement, historyHeader, apiPrefix);
                            if (confirmationCreateBuissnesPartnerResponse.success == "error")
                            {
                                dataExchange.Status = DataExchangeStatusType.Failed;
                                MessageLog.AppendLine("<b style='color: red;'>" + confirmationCreateBuissnesPartnerResponse.ResponseDIMsg + "</b></br>");
                                continue;
                            }

                            MessageLog.AppendLine("<b style='color: green;'>" + confirmationCreateBuissnesPartnerResponse.ResponseDIMsg + "</b></br>");
                        }
                        CreateConfiguredPartNORDEMEXSapB1v3 CreateConfiguredPart = new CreateConfiguredPartNORDEMEXSapB1v3(ECommerceConnectionString);
                        // Replaces the method's own Response variable. When the build check fails,
                        // the record is logged with its message and left as Processing, so the
                        // finally block marks it Failed.
                        response = CreateConfiguredPart.CheckForBuildItems(historyHeader);
                        if (response.Success)
                        {
                            sapB1v1WS = new CreateOrderType();
                            sapB1v1WS.Header = new CreateOrderTypeHeader();
                            sapB1v1WS.AddressExtension = new CreateOrderTypeAddressExtension();

                            // The end-user fields are set only when the partner step returned a
                            // CardCode. When no end user is linked, the reply has no CardCode and
                            // both fields stay unset.
                            if (confirmationCreateBuissnesPartnerResponse != null && !string.IsNullOrEmpty(confirmationCreateBuissnesPartnerResponse.CardCode))
                            {
                                sapB1v1WS.Header.U_TWBS_End_User = confirmationCreateBuissnesPartnerResponse.CardCode;
                                sapB1v1WS.Header.U_TWBS_EU_Address = endUserHistoryAddressCode;
                            }

                            sapB1v1WS.Header.CustomerCode = historyHeader.BOCustomerAccountCode;
                            // DocEntry is sent only when the order already carries a non-blank
                            // back-office document number.
                            if (historyHeader.BODocNumber != null)
                            {
                                if ((historyHeader.BODocNumber.ToString().Trim()) != "")
                                    sapB1v1WS.Header.DocEntry = historyHeader.BODocNumber.ToString();
                            }
                            if (historyHeader.OrderDate != null)
                            {
                                // Dates go out as eight digits (four-digit year, then month, then
                                // day) with no separators. A null date leaves the field unset.
                                sapB1v1WS.Header.OrderDate = historyHeader.OrderDate.Value.ToString("yyyyMMdd");
                            }
                            if (historyHeader.DeliveryDate != null)
                            {
                                sapB1v1WS.Header.DeliveryDate = historyHeader.DeliveryDate.Value.ToString("yyyyMMdd");
                            }
                            if ((historyHeader.OrderReference.ToString().Trim()) != "")
                                sapB1v1WS.Header.Reference = historyHeader.OrderReference.StripXMLEncodingChars();
                            // The web order Id sent here is the same value SAPCheckOrderExist uses
                            // as WebOrderId, which is how a later run finds this order already in
                            // SAP.
                            sapB1v1WS.Header.U_ODSUK_WebOrderId = historyHeader.Id.ToString();
                            sapB1v1WS.Header.U_ODSUK_Reference1 = apiPrefix;
                            sapB1v1WS.Header.U_ODSUK_Reference2 = historyHeader.User.UserEmailAddress;
                            sapB1v1WS.Header.ContactPersonCode = historyHeader.User.BOUserId.ToString();
                            if (historyHeader.DeliveryAddressId > 0)
                            {
                                //Fetch the billto address from the User_Addresses.Primary_Key_Id using the User_Order_History_Header.Delivery_Address_Id.
                                UserAddress deliveryAddress = userAddressRepository.Query.FirstOrDefault(ua => ua.Id == historyHeader.DeliveryAddressId);
                                if (deliveryAddress != null)
                                {
                                    // Delivery fields are filled only for the four DeliveryCode
                                    // values listed, compared after trimming. Any other code
                                    // leaves the whole ship-to part of the request empty.
                                    if (deliveryAddress.DeliveryCode.Trim() == "Default" || deliveryAddress.DeliveryCode.Trim() == "ShipTo"
                                        || deliveryAddress.DeliveryCode.Trim() == "Collection" || deliveryAddress.DeliveryCode.Trim() == "Other")
                                    {
                                        //Add user address LocationID, if available
                                        if (deliveryAddress.LocationId != null)
                                        {
                                            sapB1v1WS.Header.ShipToCode = deliveryAddress.LocationId;
                                        }
                                        else
                                        {
                                            // When the delivery address has no LocationId, the
                                            // user's address flagged DefaultShipTo "Y" is used
                                            // instead. If that address has no LocationId the code
                                            // is sent empty, and if no such address exists
                                            // ShipToCode stays unset.
                                            UserAddress userAddress = userAddressRepository.Query.FirstOrDefault(ua => ua.User.Id == historyHeader.UserId && ua.DefaultShipTo == "Y");
                                            if (userAddress != null)
                                            {
                                                if (userAddress.LocationId != null)
                                                {
                                                    sapB1v1WS.Header.ShipToCode = userAddress.LocationId.StripXMLEncodingChars();
                                                }
                                                else
                                                {
                                                    sapB1v1WS.Header.ShipToCode = "";
                                                }
                                            }
                                        }

                                        /* Start - Assigning ship to address to SAP UserDefined Addresses*/
                                        if (apiPrefix.Trim().ToUpper() == "IS" || apiPrefix.Trim().ToUpper() == "ES")
                                        {
                                            // We using SAP UserDefined fields to insert ShipToAddress3
                                            if (!string.IsNullOrEmpty(deliveryAddress.UserAdd1))
                                                sapB1v1WS.AddressExtension.ShipToAddress3 = deliveryAddress.UserAdd1.StripXMLEncodingChars();
                                            if (!string.IsNullOrEmpty(deliveryAddress.UserAdd2))
                                                sapB1v1WS.AddressExtension.ShipToStreet = deliveryAddress.UserAdd2.StripXMLEncodingChars();
                                            if (!string.IsNullOrEmpty(historyHeader.DeliveryContactName))
                                                sapB1v1WS.AddressExtension.ShipToBlock = historyHeader.DeliveryContactName.StripXMLEncodingChars();
                                            if (!string.IsNullOrEmpty(historyHeader.DeliveryTelephoneNumber))
                                                sapB1v1WS.AddressExtension.ShipToGlobalLocationNumber = historyHeader.DeliveryTelephoneNumber.StripXMLEncodingChars();
                                        }
                                        else
                                        {
                                            if (deliveryAddress.UserAdd1 != null)
                                            {
                                                sapB1v1WS.AddressExtension.ShipToStreet = deliveryAddress.UserAdd1.StripXMLEncodingChars();
                                            }
                                            if (deliveryAddress.UserAdd2 != null)
                                            {
                                                if ((deliveryAddress.UserAdd2.ToString().Trim()) != "")
                                                    sapB1v1WS.AddressExtension.ShipToBlock = deliveryAddress.UserAdd2.StripXMLEncodingChars();
                                            }

                                        }
                                        /* End */

                                        if (deliveryAddress.UserAdd3 != null)
                                        {
                                            if ((deliveryAddress.UserAdd3.ToString().Trim()) != "")
                                                sapB1v1WS.AddressExtension.ShipToBuilding = deliveryAddress.UserAdd3.StripXMLEncodingChars();
                                        }

                                        if (deliveryAddress.UserTown != null)
                                        {
                                            if ((deliveryAddress.UserTown.ToString().Trim()) != "")
                                                sapB1v1WS.AddressExtension.ShipToCity = deliveryAddress.UserTown.StripXMLEncodingChars();
                                        }

                                        if (deliveryAddress.UserCounty != null)
                                        {
                                            //For US we need two letter state code in ShipToState
                                            if ((deliveryAddress.UserCounty.ToString().Trim()) != "" && deliveryAddress.Country != null
                                                && !string.IsNullOrEmpty(deliveryAddress.Country.ISOCountryCode2) && deliveryAddress.Country.ISOCountryCode2.ToUpper().Trim() == "US")
                                            {
                                                // The county text must equal a state dictionary key
                                                // exactly under ==, so case and spacing count. With
                                                // no match, FirstOrDefault yields the default pair
                                                // whose Value is null, and ShipToState stays unset.
                                                // Non-US addresses never get a state.
                                                var value = AddressLookupHelper.USState.StateDictionary.ToList()
                                                    .Where(x => x.Key == deliveryAddress.UserCounty).FirstOrDefault();
                                                if (value.Value != null)
                                                {
                                                    sapB1v1WS.AddressExtension.ShipToState = value.Value;
                                                }
                                            }
                                        }

                                        if (deliveryAddress.UserPostCode != null)
                                        {
                                            if ((deliveryAddress.UserPostCode.ToString().Trim()) != "")
                                            {
                                                sapB1v1WS.AddressExtension.ShipToZipCode = deliveryAddress.UserPostCode;
                                            }
                                        }

                                        if (deliveryAddress.Country != null)
                                        {
                                            // The ISO two-letter code is sent, but only when the
                                            // country has a non-blank CountryName.
                                            if (deliveryAddress.Country.CountryName.ToString().Trim() != "")
                                                sapB1v1WS.AddressExtension.ShipToCountry = deliveryAddress.Country.ISOCountryCode2;
                                        }
                                    }
                                }
                            }
                            if (historyHeader.BillAddressId > 0)
                            {
                                //Fetch the billto address from the User_Addresses.Primary_Key_Id using the User_Order_History_Header.Bill_Address_Id.
                                UserAddress billToAddress = userAddressRepository.Query.FirstOrDefault(ua => ua.Id == historyHeader.BillAddressId);

                                if (billToAddress != null)
                                {
                                    // Billing fields are filled only when the bill-to address has
                                    // DeliveryCode Default or BillTo, compared after trimming.
                                    if (billToAddress.DeliveryCode.Trim() == "Default" || billToAddress.DeliveryCode.Trim() == "BillTo")
                                    {
                                        //Add user address LocationID, if available
                                        if (billToAddress.LocationId != null)
                                        {
                                            sapB1v1WS.Header.PayToCode = billToAddress.LocationId.StripXMLEncodingChars();
                                        }
                                        else
                                        {
                                            // The fallback for PayToCode is the user's address
                                            // whose DeliveryCode is exactly Default. The same
                                            // empty-or-unset rules apply as for the ship-to code.
                                            UserAddress userAddress = userAddressRepository.Query.FirstOrDefault(ua => ua.User.Id == historyHeader.UserId && ua.DeliveryCode == "Default");
                                            if (userAddress != null)
                                            {
                                                if (userAddress.LocationId != null)
                                                {
                                                    sapB1v1WS.Header.PayToCode = userAddress.LocationId.StripXMLEncodingChars();
                                                }
                                                else
                                                {
                                                    sapB1v1WS.Header.PayToCode = "";
                                                }

                                            }
                                        }

                                        if (apiPrefix.Trim().ToUpper() == "IS" || apiPrefix.Trim().ToUpper() == "ES")
                                        {
                                            if (!string.IsNullOrEmpty(billToAddress.UserAdd1))
                                                sapB1v1WS.AddressExtension.BillToAddress3 = billToAddress.UserAdd1.StripXMLEncodingChars();
                                            if (!string.IsNullOrEmpty(billToAddress.UserAdd2))
                                                sapB1v1WS.AddressExtension.BillToStreet = billToAddress.UserAdd2.StripXMLEncodingChars();
                                            if (!string.IsNullOrEmpty(billToAddress.ShipToContact))
                                                sapB1v1WS.AddressExtension.BillToBlock = billToAddress.ShipToContact.StripXMLEncodingChars();
                                            if (!string.IsNullOrEmpty(billToAddress.ShipToTelephone))
                                                sapB1v1WS.AddressExtension.BillToGlobalLocationNumber = billToAddress.ShipToTelephone.StripXMLEncodingChars();
                                        }
                                        else
                                        {
                                            if (billToAddress.UserAdd1 != null)
                                                sapB1v1WS.AddressExtension.BillToStreet = billToAddress.UserAdd1.StripXMLEncodingChars();

                                            if (billToAddress.UserAdd2 != null)
                                            {
                                                if ((billToAddress.UserAdd2.ToString().Trim()) != "")
                                                    sapB1v1WS.AddressExtension.BillToBlock = billToAddress.UserAdd2.StripXMLEncodingChars();
                                            }
                                        }

                                        if (billToAddress.UserAdd3 != null)
                                        {
                                            if ((billToAddress.UserAdd3.ToString().Trim()) != "")
                                                sapB1v1WS.AddressExtension.BillToBuilding = billToAddress.UserAdd3.StripXMLEncodingChars();
                                        }
                                        if (billToAddress.UserTown != null)
                                        {
                                            if ((billToAddress.UserTown.ToString().Trim()) != "")
                                                sapB1v1WS.AddressExtension.BillToCity = billToAddress.UserTown.StripXMLEncodingChars();
                                        }

                                        if (billToAddress.UserCounty != null)
                                        {
                                            //For US we need two letter state code in BillToState
                                            if ((billToAddress.UserCounty.ToString().Trim()) != "" && billToAddress.Country != null 
                                                && !string.IsNullOrEmpty(billToAddress.Country.ISOCountryCode2) && billToAddress.Country.ISOCountryCode2.ToUpper().Trim() == "US")
                                            {
                                                // Uses the same exact-key US state lookup as the
                                                // ship-to side, so an unmatched county leaves
                                                // BillToState unset.
                                                var value = AddressLookupHelper.USState.StateDictionary.ToList()
                                                    .Where(x => x.Key == billToAddress.UserCounty).FirstOrDefault();
                                                if (value.Value != null)
                                                {
                                                    sapB1v1WS.AddressExtension.BillToState = value.Value;
                                                }
                                            }
                                        }
                                        if (billToAddress.UserPostCode != null)
                                        {
                                            if ((billToAddress.UserPostCode.ToString().Trim()) != "")
                                                sapB1v1WS.AddressExtension.BillToZipCode = billToAddress.UserPostCode;
                                        }

                                        if (billToAddress.Country != null)
                                        {
                                            if (billToAddress.Country.CountryName.ToString().Trim() != "")
                                                sapB1v1WS.AddressExtension.BillToCountry = billToAddress.Country.ISOCountryCode2;
                                        }
                                    }
                                }
                            }
                            string serviceDescription = string.Empty;

                            // With delivery charges, the service is reached through the charge's
                            // ServiceId. Its Description feeds the header comments, and its
                            // ServiceBOId, when present, becomes the transportation code. Without
                            // charges the code is sent empty. Both lookups use SingleOrDefault, so
                            // more than one match throws and the general catch fails the record.
                            if (historyHeader.DeliveryCharges != null)
                            {
                                DeliveryCharges delCharge = DeliveryChargeRepository.Query.SingleOrDefault(d => d.Id == historyHeader.DeliveryCharges.Id);
                                AllService _s = allServiceRepository.Query.SingleOrDefault(s => s.Id == delCharge.ServiceId);
                                serviceDescription = _s.Description;
                                if (!string.IsNullOrEmpty(_s.ServiceBOId))
                                    sapB1v1WS.Header.TransportationCode = _s.ServiceBOId.ToString();
                            }
                            else
                                sapB1v1WS.Header.TransportationCode = "";

                            // Built from whichever comment parts GetExportSalesOrderFields
                            // enables. GetHeaderComments describes the order and the joining.
                            sapB1v1WS.Header.Comments = GetHeaderComments(historyHeader, serviceDescription);
                            // Default payment group. It is replaced further down when the order's
                            // payment method has a PaymentMethodBONum.
                            sapB1v1WS.Header.PaymentGroupCode = "1";

                            // Order-level discount percent. It is replaced by "0" further down
                            // when the discount code switch is on and the order has a discount
                            // amount.
                            sapB1v1WS.Header.DiscountPercent = historyHeader.DiscountPerc.ToString();

                            if (historyHeader.VoucherId != null)
                            {
                                // The voucher code goes into U_ODSUK_Reference3 only when the
                                // voucher row can still be found.
                                PromotionVoucher promotionVoucher = promotionVoucherRepository.Query.FirstOrDefault(p => p.Id == historyHeader.VoucherId);
                                if (promotionVoucher != null)
                                {
                                    sapB1v1WS.Header.U_ODSUK_Reference3 = promotionVoucher.Voucher_Code;
                                }
                            }

                            if (apiPrefix == "UH")
                            {
                                // For UH, a payment method whose trimmed back-office code is
                                // Proforma marks the order as not OK to ship; every other method
                                // marks it Yes.
                                if (historyHeader.AllPaymentMethod.PaymentMethodBOCode.Trim() == "Proforma")
                                    sapB1v1WS.Header.U_OkToShip = "No";
                                else
                                    sapB1v1WS.Header.U_OkToShip = "Yes";
                            }
                            if (apiPrefix == "BG" || apiPrefix == "ES" || apiPrefix == "IS")
                            {
                                // For BG, ES and IS the delivery date is replaced by the order
                                // date and the ship-to code is cleared. SAP then receives the
                                // ship-to address only through the extension fields set above.
                                sapB1v1WS.Header.DeliveryDate = historyHeader.OrderDate.Value.ToString("yyyyMMdd");

                                sapB1v1WS.Header.ShipToCode = "";

                                // Replace works on any "PR" in the text and changes it to "US". A
                                // missing or blank country is left as it is.
                                if (!string.IsNullOrWhiteSpace(sapB1v1WS.AddressExtension.ShipToCountry))
                                    sapB1v1WS.AddressExtension.ShipToCountry = sapB1v1WS.AddressExtension.ShipToCountry.Replace("PR", "US");

                                if (!string.IsNullOrWhiteSpace(sapB1v1WS.AddressExtension.BillToCountry))
                                    sapB1v1WS.AddressExtension.BillToCountry = sapB1v1WS.AddressExtension.BillToCountry.Replace("PR", "US");

                                // For non-commercial ES/IS orders, the delivery name is also used
                                // as the bill-to name. Otherwise the billing address's company is
                                // used, falling back to the user's company name. Each value is cut
                                // to its first 50 characters, so a 62-character name is sent as
                                // its first 50.
                                if ((apiPrefix == "ES" || apiPrefix == "IS") && historyHeader.OrderType != OrderType.Commercial)
                                {
                                    // StripXMLEncodingChars results are written back onto the
                                    // order, billing address and user objects, not only into the
                                    // request.
                                    historyHeader.DeliveryName = historyHeader.DeliveryName.StripXMLEncodingChars();
                                    sapB1v1WS.AddressExtension.BillToAddress2 = historyHeader.DeliveryName.Length > 50 ? historyHeader.DeliveryName.Substring(0, 50) : historyHeader.DeliveryName;
                                }
                                else
                                {
                                    if (!string.IsNullOrEmpty(historyHeader.BillingAddress.ShipToCompany))
                                    {
                                        historyHeader.BillingAddress.ShipToCompany = historyHeader.BillingAddress.ShipToCompany.StripXMLEncodingChars();
                                        sapB1v1WS.AddressExtension.BillToAddress2 = historyHeader.BillingAddress.ShipToCompany.Length > 50 ? historyHeader.BillingAddress.ShipToCompany.Substring(0, 50) : historyHeader.BillingAddress.ShipToCompany;
                                    }
                                    else if (!string.IsNullOrEmpty(historyHeader.User.UserCompanyName))
                                    {
                                        historyHeader.User.UserCompanyName = historyHeader.User.UserCompanyName.StripXMLEncodingChars();
                                        sapB1v1WS.AddressExtension.BillToAddress2 = historyHeader.User.UserCompanyName.Length > 50 ? historyHeader.User.UserCompanyName.Substring(0, 50) : historyHeader.User.UserCompanyName;
                                    }
                                }

                                // ShipToAddress2 carries the delivery name, cut to 50 characters
                                // the same way.
                                if (!string.IsNullOrEmpty(historyHeader.DeliveryName))
                                {
                                    historyHeader.DeliveryName = historyHeader.DeliveryName.StripXMLEncodingChars();
                                    sapB1v1WS.AddressExtension.ShipToAddress2 = historyHeader.DeliveryName.Length > 50 ? historyHeader.DeliveryName.Substring(0, 50) : historyHeader.DeliveryName;
                                }

                                // Inside this block that means BG: the delivery contact goes to
                                // ShipToAddress3 and the telephone to ShipToStreetNo.
                                if (apiPrefix.Trim().ToUpper() != "IS" && apiPrefix.Trim().ToUpper() != "ES")
                                {
                                    if (!string.IsNullOrEmpty(historyHeader.DeliveryContactName))
                                        sapB1v1WS.AddressExtension.ShipToAddress3 = historyHeader.DeliveryContactName.StripXMLEncodingChars();
                                    if (!string.IsNullOrEmpty(historyHeader.DeliveryTelephoneNumber))
                                        sapB1v1WS.AddressExtension.ShipToStreetNo = historyHeader.DeliveryTelephoneNumber.StripXMLEncodingChars();
                                }
                            }

                            if (apiPrefix == "BG")
                            {
                                // BG orders are sent flagged as not web-processed and not
                                // confirmed.
                                sapB1v1WS.Header.U_WebProcessed = "N";
                                sapB1v1WS.Header.Confirmed = "N";
                            }

                            if ((apiPrefix == "BG" || apiPrefix == "ES" || apiPrefix == "IS") && !string.IsNullOrEmpty(historyHeader.PaymentResponse))
                            {
                                // Splitting on both ',' and ':' gives one flat array, and only the
                                // odd positions 5 to 19 are read. The text therefore needs at
                                // least 20 parts; fewer make the indexer throw, and the general
                                // catch marks the record Failed. Position 11 also needs at least 8
                                // characters: Substring(4, 4) of "XXXX1234" gives "1234".
                                string[] paymentResponse = historyHeader.PaymentResponse.Split(new[] { ',', ':' }).ToArray();

                                // The card type AmericanExpress is shortened to Amex before it is
                                // stored in U_TWBS_CC_CardType. Other card types pass through
                                // unchanged.
                                if (paymentResponse[9].Trim() == "AmericanExpress")
                                    paymentResponse[9] = "Amex";

                                sapB1v1WS.Header.U_TWBS_CC_TrxType = "CCWeb";
                                sapB1v1WS.Header.U_TWBS_CC_CardLast4 = paymentResponse[11].Substring(4, 4);
                                sapB1v1WS.Header.U_TWBS_CC_CardType = paymentResponse[9];
                                sapB1v1WS.Header.U_TWBS_CC_AuthTotal = paymentResponse[13];
                                sapB1v1WS.Header.U_TWBS_CC_TrxID = paymentResponse[5];
                                sapB1v1WS.Header.U_TWBS_CC_AuthCode = paymentResponse[7];
                                // The auth date comes from the order date, not from the payment
                                // text. It is formatted as two-digit month, day and year separated
                                // by slashes.
                                sapB1v1WS.Header.U_TWBS_CC_AuthDate = Convert.ToDateTime(historyHeader.OrderDate).ToString("MM/dd/yy");
                                sapB1v1WS.Header.U_TWBS_CC_CustProfileID = paymentResponse[15];
                                sapB1v1WS.Header.U_TWBS_CC_PayProfileID = paymentResponse[17];
                                // ConvertDateString is given the source format yyyy-MM and the
                                // target format MM/yy for the card expiry.
                                sapB1v1WS.Header.U_TWBS_CC_AuthExpDate = paymentResponse[19].ConvertDateString("yyyy-MM", "MM/yy");
                            }

                            // ES orders, like IS orders just below, are also sent unconfirmed.
                            if (apiPrefix == "ES")
                                sapB1v1WS.Header.Confirmed = "N";

                            if (apiPrefix == "IS")
                                sapB1v1WS.Header.Confirmed = "N";
                            // One slot per order line, filled in OrderLineNo order with LineNum 0,
                            // 1, 2 and so on. After a successful export, the write-back numbers
                            // BODocLine in the same order, so the two stay aligned.
                            CreateOrderTypePos[] lines = new CreateOrderTypePos[historyHeader.UserOrderHistoryLines.Count()];
                            //Begin : Atax
                            //Tax Calculation
                            var atTaxData = ApplyAvalaraTax(systemConfigurationRepository);
                            var useAvalaraTax = atTaxData.Item1;
                            var taxExpenseCode = atTaxData.Item2;
                            //End : Atax

                            int j = 0;
                            foreach (UserOrderHistoryLineDetail line in historyHeader.UserOrderHistoryLines.OrderBy(ol => ol.OrderLineNo))
                            {
                                // Each line's notes are deserialized to find a replacement product
                                // code and, for ES and IS, a product description for U_JC1Answr.
                                BuildNotesHelper.BuildNotes buildNotesHelper = BuildNotesHelper.DeserializeNotes(line.Notes);
                                lines[j] = new CreateOrderTypePos();
                                lines[j].LineNum = j;
                                // A NewProductCode from the notes overrides the catalogue code,
                                // except for UH, which always sends the ProductBOCode.
                                if (!string.IsNullOrEmpty(buildNotesHelper.NewProductCode))
                                    lines[j].ItemCode = buildNotesHelper.NewProductCode;
                                else
                                    lines[j].ItemCode = line.ProductDetail.ProductBO.ProductBOCode;

                                if (apiPrefix == "UH")
                                {
                                    lines[j].ItemCode = line.ProductDetail.ProductBO.ProductBOCode;
                                }

                                // The unit of measure is sent only with a positive QuantityUOM. A
                                // null QuantityUOM compares as false and skips it.
                                if (line.UnitOfMeasurement != null && line.QuantityUOM > decimal.Zero)
                                {
                                    lines[j].MeasureUnit = line.UnitOfMeasurement.Code;
                                    lines[j].UnitsOfMeasurment = line.QuantityUOM.Value.ToString();
                                }
                                
                                //Start code for ODSUK_SAPB1_AddonV3
                                if (apiPrefix == "ES" || apiPrefix == "IS")
                                    lines[j].U_JC1Answr = buildNotesHelper.ProductDescription;

                                lines[j].Quantity = line.Quantity.Value.ToString();

                                /* Start code to map Orderline DiscountPercentage,UnitPrice and AssignCommercialRoundel's Prices 1 - 3 into sap custom fields u_Price5,u_Price10,u_Price15  */
                                lines[j].DiscountPercent = "";
                                // Without a line discount, the net Price is sent and
                                // DiscountPercent stays empty. With a discount, the list price and
                                // percent are sent instead: a line with Price 90, PriceListPrice
                                // 100 and DiscountPerc 10 goes out as UnitPrice 100 and
                                // DiscountPercent 10.
                                lines[j].UnitPrice = line.Price.Value.ToString();
                                if (line.DiscountPerc != 0)
                                {
                                    lines[j].DiscountPercent = line.DiscountPerc.ToString();
                                    lines[j].UnitPrice = line.PriceListPrice.ToString();
                                }

                                if (apiPrefix == "IS")
                                {
                                    // IS lines fetch commercial prices for the chosen item code
                                    // and this order. Rows typed U_Price5, U_Price10 and U_Price15
                                    // fill the matching fields, and other types are ignored. The
                                    // method's response variable is overwritten on every line.
                                    GetCommPricesNORDEMEXSapB1v1 commPricesNORDEMEXSapB1v1 = new GetCommPricesNORDEMEXSapB1v1(ECommerceConnectionString);
                                    response = commPricesNORDEMEXSapB1v1.GetCommPrices(lines[j].ItemCode, historyHeader.Id);
                                    if (response.Success)
                                    {
                                        foreach (GetCommPricesResponseTypeRow responseTypeRow in commPricesNORDEMEXSapB1v1.CommPriceRows)
                                        {
                                            if (responseTypeRow.PriceType == "U_Price5")
                                            {
                                                lines[j].U_Price5 = responseTypeRow.Price;
                                            }
                                            if (responseTypeRow.PriceType == "U_Price10")
                                            {
                                                lines[j].U_Price10 = responseTypeRow.Price;
                                            }
                                            if (responseTypeRow.PriceType == "U_Price15")
                                            {
                                                lines[j].U_Price15 = responseTypeRow.Price;
                                            }
                                        }
                                    }
                                }
                                /* End code to map Orderline DiscountPercentage,UnitPrice and AssignCommercialRoundel's Prices 1 - 3 into sap custom fields u_Price5,u_Price10,u_Price15  */

                                if (useAvalaraTax)
                                    lines[j].TaxCode = "Avatax";
                                // Lines without a warehouse, or with an empty warehouse code, are
                                // sent with an empty WarehouseCode.
                                if (line.WareHouse != null && !string.IsNullOrEmpty(line.WareHouse.WareHouseCode))
                                    lines[j].WarehouseCode = line.WareHouse.WareHouseCode;
                                else
                                    lines[j].WarehouseCode = "";

                                j++;
                            }
                            sapB1v1WS.Lines = lines;

                            if (useAvalaraTax)
                            {
                                // With Avalara, the order's VatValue is carried in the header and
                                // flagged as calculated, and every line has already been given
                                // TaxCode Avatax.
                                sapB1v1WS.Header.U_ARGNS_TAXSATAX = historyHeader.VatValue.ToString();
                                sapB1v1WS.Header.U_ARGNS_ATCAL = "Y";
                            }

                            // i counts from 1 and each row goes into slot i-1. Rows are packed in
                            // this order: discount, shipping, special-order charge, Avalara tax.
                            // Only one of the two shipping blocks and one of the two charge blocks
                            // can run, and unused slots stay null. For example, with the discount
                            // switch on, DiscountAmnt 5, ShippingCharge 10 and no Avalara, slot 0
                            // gets LineTotal -5, slot 1 gets 10 and slot 2 stays null.
                            int i = 1;
                            CreateOrderTypeRow[] documentAdditionalExpenses = new CreateOrderTypeRow[3];
                            if (enableAssignDiscountCode == true)
                            {
                                if (historyHeader.DiscountAmnt != decimal.Zero)
                                {
                                    // The discount leaves the header percent and becomes an
                                    // expense row with a negative total, so DiscountAmnt 12.50
                                    // becomes LineTotal -12.50.
                                    sapB1v1WS.Header.DiscountPercent = "0";
                                    documentAdditionalExpenses[i - 1] = new CreateOrderTypeRow();

                                    // With Avalara, the discount row is coded Avatax with no VAT
                                    // group or rate. Otherwise it takes the VAT group and rate
                                    // from the discount configuration row.
                                    if (useAvalaraTax)
                                    {
                                        documentAdditionalExpenses[i - 1].ExpenseCode = assignDiscountExpenseCode;
                                        documentAdditionalExpenses[i - 1].LineTotal = historyHeader.DiscountAmnt * -1;
                                        documentAdditionalExpenses[i - 1].TaxCode = "Avatax";
                                        documentAdditionalExpenses[i - 1].TaxLiable = "N";
                                        documentAdditionalExpenses[i - 1].VatGroup = "";
                                        documentAdditionalExpenses[i - 1].TaxPercent = decimal.Zero;
                                        documentAdditionalExpenses[i - 1].TaxSum = decimal.Zero;
                                        documentAdditionalExpenses[i - 1].TaxType = "Y";
                                    }
                                    else
                                    {
                                        documentAdditionalExpenses[i - 1].ExpenseCode = assignDiscountExpenseCode;
                                        documentAdditionalExpenses[i - 1].LineTotal = historyHeader.DiscountAmnt * -1;
                                        documentAdditionalExpenses[i - 1].TaxCode = "";
                                        documentAdditionalExpenses[i - 1].TaxLiable = "N";
                                        documentAdditionalExpenses[i - 1].VatGroup = strVatGroupPurchaseReturn;
                                        decimal decVatRatePR = 0;
                                        // An unparseable rate text leaves the 0 that TryParse
                                        // assigns on failure.
                                        decimal.TryParse(strVatRatePurchaseReturn, out decVatRatePR);
                                        documentAdditionalExpenses[i - 1].TaxPercent = decVatRatePR;
                                        documentAdditionalExpenses[i - 1].TaxSum = decimal.Zero;
                                        documentAdditionalExpenses[i - 1].TaxType = "Y";
                                    }
                                    i++;
                                }
                            }

                            // Each column of the ship-charge configuration holds a "Name,Value"
                            // pair matched by name: column 2 ExpenseCode, 3 TaxLiable, 4 TaxType,
                            // and 5 to 7 VatGroup. For example, column 2 holding "ExpenseCode,7"
                            // gives ExpenseCode "7". A value with any other first part, or with a
                            // part count other than two, is ignored.
                            SystemConfiguration systemConfigurationShipCharge = GetConfigShipCharge(systemConfigurationRepository);
                            if (historyHeader.ShippingCharge > decimal.Zero && !useAvalaraTax)
                            {
                                documentAdditionalExpenses[i - 1] = new CreateOrderTypeRow();
                                // The standard VAT rate comes from the first VAT code row whose
                                // column 2 is "Standard", parsed from its column 3, with 0 if that
                                // text is unparseable.
                                var TaxTypes = GetVatCodes(systemConfigurationRepository).FirstOrDefault(d => d.SystemConfigColumn2 == "Standard");
                                if (systemConfigurationShipCharge != null && !string.IsNullOrEmpty(systemConfigurationShipCharge.SystemConfigColumn2))
                                {
                                    var tempCompanyNameSplit = systemConfigurationShipCharge.SystemConfigColumn2.Split(",".ToCharArray(), StringSplitOptions.RemoveEmptyEntries);
                                    if (tempCompanyNameSplit.Count() == 2 && tempCompanyNameSplit[0] == "ExpenseCode")
                                        documentAdditionalExpenses[i - 1].ExpenseCode = tempCompanyNameSplit[1];
                                }
                                documentAdditionalExpenses[i - 1].LineTotal = historyHeader.ShippingCharge.Value;
                                documentAdditionalExpenses[i - 1].TaxCode = "";
                                if (systemConfigurationShipCharge != null && !string.IsNullOrEmpty(systemConfigurationShipCharge.SystemConfigColumn3))
                                {
                                    var tempCompanyNameSplit = systemConfigurationShipCharge.SystemConfigColumn3.Split(",".ToCharArray(), StringSplitOptions.RemoveEmptyEntries);
                                    if (tempCompanyNameSplit.Count() == 2 && tempCompanyNameSplit[0] == "TaxLiable")
                                        documentAdditionalExpenses[i - 1].TaxLiable = tempCompanyNameSplit[1];
                                }
                                if (TaxTypes != null)
                                {
                                    decimal taxvat = 0;
                                    decimal.TryParse(TaxTypes.SystemConfigColumn3, out taxvat);
                                    decimal shipCharge = historyHeader.ShippingCharge.Value;

                                    // For delivery countries with TaxType H, the VAT group comes
                                    // from column 5. When the order carries VAT, TaxSum is
                                    // ShippingCharge times rate divided by 100, so 20 at a rate of
                                    // 20 gives 4. With no VAT on the order, percent and sum stay
                                    // 0.
                                    if (historyHeader.DeliveryAddress != null && historyHeader.DeliveryAddress.Country != null
                                            && historyHeader.DeliveryAddress.Country.TaxType == "H")
                                    {
                                        documentAdditionalExpenses[i - 1].TaxPercent = decimal.Zero;
                                        documentAdditionalExpenses[i - 1].TaxSum = decimal.Zero;
                                        if (systemConfigurationShipCharge != null && !string.IsNullOrEmpty(systemConfigurationShipCharge.SystemConfigColumn5))
                                        {
                                            var tempCompanyNameSplit = systemConfigurationShipCharge.SystemConfigColumn5.Split(",".ToCharArray(), StringSplitOptions.RemoveEmptyEntries);
                                            if (tempCompanyNameSplit.Count() == 2 && tempCompanyNameSplit[0] == "VatGroup")
                                                documentAdditionalExpenses[i - 1].VatGroup = tempCompanyNameSplit[1];
                                        }
                                        if (historyHeader.VatValue != decimal.Zero)
                                        {
                                            decimal TotalTaxSum = (shipCharge * taxvat) / 100;
                                            documentAdditionalExpenses[i - 1].TaxPercent = taxvat;
                                            documentAdditionalExpenses[i - 1].TaxSum = TotalTaxSum;
                                        }
                                    }
                                    else
                                    {
                                        documentAdditionalExpenses[i - 1].TaxPercent = decimal.Zero;
                                        documentAdditionalExpenses[i - 1].TaxSum = decimal.Zero;
                                        // Countries whose TaxType is not H get 0 percent and 0
                                        // sum, with the VAT group taken from column 6 for TaxType
                                        // M or from column 7 for TaxType E.
                                        if (systemConfigurationShipCharge != null && !string.IsNullOrEmpty(systemConfigurationShipCharge.SystemConfigColumn6) && historyHeader.DeliveryAddress != null
                                            && historyHeader.DeliveryAddress.Country != null && historyHeader.DeliveryAddress.Country.TaxType == "M")
                                        {
                                            var tempCompanyNameSplit = systemConfigurationShipCharge.SystemConfigColumn6.Split(",".ToCharArray(), StringSplitOptions.RemoveEmptyEntries);
                                            if (tempCompanyNameSplit.Count() == 2 && tempCompanyNameSplit[0] == "VatGroup")
                                                documentAdditionalExpenses[i - 1].VatGroup = tempCompanyNameSplit[1];

                                        }
                                        else if (systemConfigurationShipCharge != null && !string.IsNullOrEmpty(systemConfigurationShipCharge.SystemConfigColumn7) && historyHeader.DeliveryAddress != null
                                                        && historyHeader.DeliveryAddress.Country.TaxType == "E")
                                        {
                                            var tempCompanyNameSplit = systemConfigurationShipCharge.SystemConfigColumn7.Split(",".ToCharArray(), StringSplitOptions.RemoveEmptyEntries);
                                            if (tempCompanyNameSplit.Count() == 2 && tempCompanyNameSplit[0] == "VatGroup")
                                                documentAdditionalExpenses[i - 1].VatGroup = tempCompanyNameSplit[1];
                                        }
                                    }
                                }
                                // The column 4 TaxType is applied whether or not a standard VAT
                                // code row was found.
                                if (systemConfigurationShipCharge != null && !string.IsNullOrEmpty(systemConfigurationShipCharge.SystemConfigColumn4))
                                {
                                    var tempCompanyNameSplit = systemConfigurationShipCharge.SystemConfigColumn4.Split(",".ToCharArray(), StringSplitOptions.RemoveEmptyEntries);
                                    if (tempCompanyNameSplit.Any() && tempCompanyNameSplit[0] == "TaxType")
                                        documentAdditionalExpenses[i - 1].TaxType = tempCompanyNameSplit[1];
                                }
                                i++;
                            }
                            if (historyHeader.ShippingCharge > decimal.Zero && useAvalaraTax)
                            {
                                // With Avalara, shipping goes out Avatax-coded with no VAT
                                // figures. Only its expense code comes from configuration.
                                documentAdditionalExpenses[i - 1] = new CreateOrderTypeRow();
                                if (systemConfigurationShipCharge != null && !string.IsNullOrEmpty(systemConfigurationShipCharge.SystemConfigColumn2))
                                {
                                    var tempCompanyNameSplit = systemConfigurationShipCharge.SystemConfigColumn2.Split(",".ToCharArray(), StringSplitOptions.RemoveEmptyEntries);
                                    if (tempCompanyNameSplit.Count() == 2 && tempCompanyNameSplit[0] == "ExpenseCode")
                                        documentAdditionalExpenses[i - 1].ExpenseCode = tempCompanyNameSplit[1];
                                }
                                documentAdditionalExpenses[i - 1].LineTotal = historyHeader.ShippingCharge.Value;
                                documentAdditionalExpenses[i - 1].TaxCode = "Avatax";
                                documentAdditionalExpenses[i - 1].TaxLiable = "N";
                                documentAdditionalExpenses[i - 1].VatGroup = "";
                                documentAdditionalExpenses[i - 1].TaxPercent = decimal.Zero;
                                documentAdditionalExpenses[i - 1].TaxSum = decimal.Zero;
                                documentAdditionalExpenses[i - 1].TaxType = "Y";
                                i++;
                            }

                            //Handling changes to accommodate Special order savings as an addition expense 
                            if (historyHeader.ChargeGoodsAmount > decimal.Zero && orderAdditionalCharge != null && !useAvalaraTax)
                            {
                                // The special-order charge row uses ExpenseCodeERP and
                                // ChargeGoodsAmount, and is marked tax-liable only when
                                // ChargeVatAmount is positive.
                                documentAdditionalExpenses[i - 1] = new CreateOrderTypeRow();
                                documentAdditionalExpenses[i - 1].ExpenseCode = orderAdditionalCharge.ExpenseCodeERP;
                                documentAdditionalExpenses[i - 1].LineTotal = historyHeader.ChargeGoodsAmount;
                                documentAdditionalExpenses[i - 1].TaxCode = "";
                                if (historyHeader.ChargeVatAmount > decimal.Zero)
                                    documentAdditionalExpenses[i - 1].TaxLiable = "Y";
                                else
                                    documentAdditionalExpenses[i - 1].TaxLiable = "N";

                                // The rate comes from the VAT code row whose column 2 equals the
                                // order's ChargeTaxCode. With no such row, percent, sum and VAT
                                // group stay unset.
                                var TaxTypes = GetVatCodes(systemConfigurationRepository).FirstOrDefault(d => d.SystemConfigColumn2 == historyHeader.ChargeTaxCode);
                                if (TaxTypes != null)
                                {
                                    decimal taxvat = 0;
                                    decimal.TryParse(TaxTypes.SystemConfigColumn3, out taxvat);
                                    // For TaxType H, the order's own ChargeVatAmount becomes the
                                    // TaxSum, not a recomputed figure, and the row uses
                                    // SAPVatGroup1. Other countries get 0, with SAPVatGroup2 for
                                    // TaxType M or SAPVatGroup3 for TaxType E.
                                    if (historyHeader.DeliveryAddress != null && historyHeader.DeliveryAddress.Country.TaxType == "H")
                                    {
                                        if (historyHeader.ChargeVatAmount != decimal.Zero)
                                        {
                                            decimal TotalTaxSum = historyHeader.ChargeVatAmount;
                                            documentAdditionalExpenses[i - 1].TaxPercent = taxvat;
                                            documentAdditionalExpenses[i - 1].TaxSum = TotalTaxSum;
                                            documentAdditionalExpenses[i - 1].VatGroup = orderAdditionalCharge.SAPVatGroup1;
                                        }
                                        else
                                        {
                                            documentAdditionalExpenses[i - 1].TaxPercent = decimal.Zero;
                                            documentAdditionalExpenses[i - 1].TaxSum = decimal.Zero;
                                            documentAdditionalExpenses[i - 1].VatGroup = orderAdditionalCharge.SAPVatGroup1;
                                        }
                                    }
                                    else
                                    {
                                        documentAdditionalExpenses[i - 1].TaxPercent = decimal.Zero;
                                        documentAdditionalExpenses[i - 1].TaxSum = decimal.Zero;
                                        if (orderAdditionalCharge != null && historyHeader.DeliveryAddress != null
                                            && historyHeader.DeliveryAddress.Country.TaxType == "M")
                                            documentAdditionalExpenses[i - 1].VatGroup = orderAdditionalCharge.SAPVatGroup2;
                                        else if (orderAdditionalCharge != null && historyHeader.DeliveryAddress != null && 
                                            historyHeader.DeliveryAddress.Country.TaxType == "E")
                                            documentAdditionalExpenses[i - 1].VatGroup = orderAdditionalCharge.SAPVatGroup3;
                                    }
                                }
                                // Follows the same column 4 TaxType rule as the non-Avalara
                                // shipping row.
                                if (systemConfigurationShipCharge != null && !string.IsNullOrEmpty(systemConfigurationShipCharge.SystemConfigColumn4))
                                {
                                    var tempCompanyNameSplit = systemConfigurationShipCharge.SystemConfigColumn4.Split(",".ToCharArray(), StringSplitOptions.RemoveEmptyEntries);
                                    if (tempCompanyNameSplit.Any() && tempCompanyNameSplit[0] == "TaxType")
                                        documentAdditionalExpenses[i - 1].TaxType = tempCompanyNameSplit[1];
                                }
                                i++;
                            }
                            if (historyHeader.ChargeGoodsAmount > decimal.Zero && orderAdditionalCharge != null && useAvalaraTax)
                            {
                                documentAdditionalExpenses[i - 1] = new CreateOrderTypeRow();
                                documentAdditionalExpenses[i - 1].ExpenseCode = orderAdditionalCharge.ExpenseCodeERP;
                                documentAdditionalExpenses[i - 1].LineTotal = historyHeader.ChargeGoodsAmount;
                                documentAdditionalExpenses[i - 1].TaxCode = "Avatax";
                                documentAdditionalExpenses[i - 1].TaxLiable = "N";
                                documentAdditionalExpenses[i - 1].VatGroup = "";
                                documentAdditionalExpenses[i - 1].TaxPercent = decimal.Zero;
                                documentAdditionalExpenses[i - 1].TaxSum = decimal.Zero;
                                documentAdditionalExpenses[i - 1].TaxType = "Y";
                                i++;
                            }

                            //Append Avalara tax to customer if any available
                            if (useAvalaraTax && historyHeader.VatValue.Value > decimal.Zero)
                            {
                                // Avalara tax, when positive, becomes its own expense row under
                                // the expense code returned alongside the Avalara flag.
                                documentAdditionalExpenses[i - 1] = new CreateOrderTypeRow();
                                documentAdditionalExpenses[i - 1].ExpenseCode = taxExpenseCode;
                                documentAdditionalExpenses[i - 1].LineTotal = historyHeader.VatValue.Value;
                                documentAdditionalExpenses[i - 1].TaxCode = "Avatax";
                                documentAdditionalExpenses[i - 1].TaxLiable = "N";
                                documentAdditionalExpenses[i - 1].VatGroup = "";
                                documentAdditionalExpenses[i - 1].TaxPercent = decimal.Zero;
                                documentAdditionalExpenses[i - 1].TaxSum = decimal.Zero;
                                documentAdditionalExpenses[i - 1].TaxType = "Y";
                                i++;
                            }

                            sapB1v1WS.DocumentsAdditionalExpenses = documentAdditionalExpenses;

                            // The series and the payment group override are applied last, just
                            // before the company code.
                            if (historyHeader.OrderSeries != null)
                                sapB1v1WS.Header.Series = historyHeader.OrderSeries.SeriesNumber;
                            if (historyHeader.AllPaymentMethod != null
                                && !string.IsNullOrEmpty(historyHeader.AllPaymentMethod.PaymentMethodBONum))
                            {
                                sapB1v1WS.Header.PaymentGroupCode = historyHeader.AllPaymentMethod.PaymentMethodBONum;
                            }
                            sapB1v1WS.Company = companyCode;

                            ODSUKCreateOrderRequest odsukCreateOrderRequest = new ODSUKCreateOrderRequest();
                            odsukCreateOrderRequest.CreateOrder = sapB1v1WS;
                            // The logged request is the XML of the ODSUKCreateOrderRequest
                            // wrapper, while the call below sends the inner CreateOrderType.
                            requestMessage = utility.ObjectToXmlString(odsukCreateOrderRequest);
                            if (dataExchange.Status != DataExchangeStatusType.Failed)
                            {
                                //Web Order API call here to push sales orders to SAP.
                                conformationResponse = service.ODSUKCreateOrder(sapB1v1WS);
                                this.m_ConformationResponse = conformationResponse;
                                if (conformationResponse != null)
                                {
                                    MessageLog.AppendLine($"------ Summary -------</br>");

                                    string SONumber = "";
                                    // success and SONumber are logged only when they have content.
                                    if (conformationResponse.success != null && conformationResponse.success.Any())
                                    {
                                        MessageLog.AppendLine("Success code :" + conformationResponse.success + "</br>");
                                        logger.Info($"Success code :" + conformationResponse.success);
                                    }

                                    if (conformationResponse.SONumber != null && conformationResponse.SONumber.Any())
                                    {
                                        MessageLog.AppendLine("Response SONumber :" + conformationResponse.SONumber + "</br>");
                                        logger.Info($"Response SONumber :" + conformationResponse.SONumber);
                                        SONumber = conformationResponse.SONumber;
                                    }

                                    int documentEntryNumber = 0;
                                    // Only a numeric SONumber counts as an export. "12345" gives
                                    // 12345 and the success branch, while an empty or non-numeric
                                    // value gives 0 and the failure branch.
                                    Int32.TryParse(SONumber, out documentEntryNumber);
                                    responseMessage = utility.ObjectToXmlString(conformationResponse);

                                    if (documentEntryNumber > 0)
                                    {
                                        added = 1;
                                        // The SAP number goes onto the header and onto every line,
                                        // with BODocLine 0, 1, 2 and so on in OrderLineNo order,
                                        // matching the LineNum sent. Both repositories are saved
                                        // before insertSuccess is set, so a save error reaches the
                                        // general catch with insertSuccess still false.
                                        historyHeader.BODocNumber = documentEntryNumber.ToString();
                                        int documentLineNumber = 0;
                                        foreach (UserOrderHistoryLineDetail line in historyHeader.UserOrderHistoryLines.OrderBy(ol => ol.OrderLineNo))
                                        {
                                            line.BODocNumber = documentEntryNumber.ToString();
                                            line.BODocLine = documentLineNumber;
                                            documentLineNumber = documentLineNumber + 1;
                                        }
                                        userOrderHistoryHeaderRepository.SaveChanges();
                                        userOrderHistoryLineRepository.SaveChanges();
                                        insertSuccess = true;
                                        MessageLog.AppendLine($"<b style='color: green;'>Successfully exported Sales Order Id :" + dataExchange.OrderId + " , SAP Order Number : " + documentEntryNumber + "</b></br>");
                                        logger.Info("Successfully exported Sales Order Id :" + dataExchange.OrderId + " , SAP Order Number : " + documentEntryNumber);

                                        // Processed is set and saved only here.
                                        dataExchange.Status = DataExchangeStatusType.Processed;
                                        dataExchangeRepository.SaveChanges();
                                    }
                                    else
                                    {
                                        MessageLog.AppendLine($"<b style='color: red;'>Failed to export Sales Order Id :" + dataExchange.OrderId + "</b></br>");
                                        logger.Error($"Failed to export Sales Order Id : " + dataExchange.OrderId + " Response is null.");
                                    }
                                }
                                else
                                {
                                    responseMessage = "";
                                    logger.Error($"Failed to export Sales Order Id : " + dataExchange.OrderId + " Response is null.");
                                    MessageLog.AppendLine($"<b style='color: red;'>Failed to export Sales Order Id : " + dataExchange.OrderId + " Response is null.</b></br>");
                                }
                            }
                        }
                        else
                        {
                            responseMessage = "";
                            logger.Error($"Failed to export Sales Order Id : " + dataExchange.OrderId + " Error Creating Product Builds." + response.Message);
                            MessageLog.AppendLine($"<b style='color: red;'>Failed to export Sales Order Id : " + dataExchange.OrderId + " Error Creating Product Builds." + response.Message + "</b></br>");
                        }
                    }
                    else
                    {
                        dataExchange.Status = DataExchangeStatusType.Failed;
                        MessageLog.AppendLine($"<b style='color: red;'>Failed to identify Sales Order on Ecom system with sales order Id :" + dataExchange.OrderId + "</b></br>");
                        logger.Error($"Failed to Identify Sales Order with ID : " + dataExchange.OrderId);
                    }
                }
                catch (FaultException ex)
                {
                    // For a SOAP fault, the detail XML is walked node by node until an element
                    // named reason is found. Its text becomes the response message and the record
                    // is marked Failed. Without a reason element the status stays as it was, and
                    // the finally block marks it Failed because insertSuccess is false.
                    responseMessage = "";
                    var fault = ex.CreateMessageFault();
                    if (fault.HasDetail)
                    {
                        using (var reader = fault.GetReaderAtDetailContents())
                        {
                            while (!reader.EOF)
                            {
                                // End elements are consumed with ReadEndElement and all other
                                // nodes with Read, so the loop advances on every pass until EOF or
                                // the break.
                                if (reader.NodeType != XmlNodeType.EndElement)
                                {
                                    string currentName = reader.LocalName;
                                    if (!string.IsNullOrEmpty(currentName) && currentName == "reason")
                                    {
                                        string v = reader.ReadElementString();
                                        logger.Error($"Error : " + v);
                                        responseMessage = "Error on Order : " + dataExchange.OrderId + "  : " + v;
                                        MessageLog.AppendLine($"<b style='color: red;'>Error on Order : " + dataExchange.OrderId + " : " + v + "</b></br>");
                                        dataExchange.Status = DataExchangeStatusType.Failed;
                                        break;
                                    }
                                    reader.Read();
                                }
                                else
                                {
                                    reader.ReadEndElement();
                                }
                            }
                        }
                    }
                }
                catch (Exception ex)
                {
                    // Any other exception writes its full text to both the log and the message and
                    // fails the record.
                    responseMessage = "";
                    logger.Error($"Failed SOInbound request. Please check the Sales Order details (" + dataExchange.OrderId + "). Exception : " + ex);
                    MessageLog.AppendLine($"<b style='color: red;'>Failed SOInbound request. Please check the Sales Order details (" + dataExchange.OrderId + "). " + ex + "</b></br>");
                    dataExchange.Status = DataExchangeStatusType.Failed;
                }
                finally
                {
                    // A fresh context backs new data exchange, audit, service configuration,
                    // message and system configuration repositories. These fields stay replaced,
                    // so later records, including their licence check and prefix lookup, use them.
                    // The order, address, web content and communication repositories keep the
                    // constructor's context.
                    NORDEMEXDbContext eCommerceDbContextLocal = GetNORDEMEXDbContext();
                    dataExchangeRepository = new DataExchangeRepository(eCommerceDbContextLocal);
                    dataExchangeAuditRepository = new DataExchangeAuditRepository(eCommerceDbContextLocal);
                    serviceConfigurationRepository = new ServiceConfigurationRepository(eCommerceDbContextLocal);
                    dataExchangeMessageRepository = new DataExchangeMessageRepository(eCommerceDbContextLocal);
                    systemConfigurationRepository = new SystemConfigurationRepository(eCommerceDbContextLocal);

                    try
                    {
                        // send error notification
                        if (!insertSuccess)
                        {
                            // Whenever the record was neither exported nor found in SAP, it is
                            // forced to Failed and the "Order Failure Notification" template is
                            // mailed to the company's sales address. Empty template content logs a
                            // setup message instead of sending mail.
                            dataExchange.Status = DataExchangeStatusType.Failed;
                            var emailWebContent = GetCommonUtils().GetEmailContent("Order Failure Notification", webContentRepository, defaultCompanyDetail, defaultCompanyDetail.CompanyEmailSales);
                            var Content = emailWebContent.Content;
                            if (!string.IsNullOrEmpty(Content))
                            {
                                var messageSent = GetCommonUtils().SendOrderFailureMail(dataExchange.OrderId.ToString(), Content, defaultCompanyDetail, communicationRepository, emailWebContent);
                                if (messageSent)
                                    MessageLog.AppendLine("Sent order failure mail.</br>");
                                else
                                    MessageLog.AppendLine("<b style='color: red;'>Error Send Order Failure Email Notification: To : " + defaultCompanyDetail.CompanyEmailSales + ".</b></br>");
                            }
                            else
                            {
                                logger.Error($"Failed to send Mail : Please add correct root directory path for EmailTemplatePath location in dictionarylookup.");
                                MessageLog.AppendLine("<b style='color: red;'>Failed to send Mail : Please add correct root directory path for EmailTemplatePath location in dictionarylookup.</b></br>");
                            }
                        }

                        // Counts written onto the record. Deleted and Failed are always 0 here.
                        dataExchange.Added = added;
                        dataExchange.Updated = updated;
                        dataExchange.Deleted = 0;
                        dataExchange.Failed = 0;

                        string messageLog = MessageLog.ToString();
                        // Saves status, counts, request, response and log through the shared
                        // helper, with the run's startDate and the current time as the end.
                        // messageLog is passed by ref, so the helper can change its text.
                        GetCommonUtils().UpdateSystemConfigurationAndDataExchange(insertSuccess, serviceConfiguration, requestMessage, responseMessage, startDate, DateTime.Now, dataExchange, ref messageLog, dataExchangeRepository, dataExchangeAuditRepository, serviceConfigurationRepository, dataExchangeMessageRepository, null, true);
                        // After Clear the log is empty, so the helper's possibly changed text is
                        // put back unless that text is empty.
                        MessageLog.Clear();
                        if (MessageLog.ToString() != messageLog)
                            MessageLog.AppendLine(messageLog);
                    }
                    catch (System.Data.Entity.Core.EntityException dbException)
                    {
                        // Only EntityException is caught here. It marks the returned response
                        // unsuccessful but lets the loop continue; other exceptions from the
                        // finally block leave the method.
                        logger.Error($"Database operation failed : " + dbException);
                        MessageLog.AppendLine("<b style='color: red;'>Database operation failed : " + dbException + "</b></br>");
                        response.Success = false;
                    }
                }
                // Each record's log is appended to the message the method returns.
                messages = messages + MessageLog.ToString();
            }

            response.Message = messages;
            return response;
        }

        /// <summary>
        /// Finds the end user linked to the order through the header's custom fields. It then
        /// builds business partner, contact and ship-to rows from the end user's custom table
        /// records and asks the business-partner manager to create the partner. With no linked end
        /// user it returns a success reply without a CardCode; otherwise it returns the manager's
        /// reply and sets endUserHistoryAddressCode as a side effect.
        /// </summary>
        private ConfirmationCreateBPType CreateBusinessPartner(BuissnessPartnerManagementNORDEMEXSapB1v2 buissnessPartnetManagement, UserOrderHistoryHeaderDetail historyHeader, string apiPrefix)
        {
            //get custom fields for user
            DisplayCustomField customFieldDisplayModel = new DisplayCustomField()
            {
                CoreTableDetail = new CoreTableDetail()
                {
                    TableName = "User_Order_History_Header_Details",
                    PK_Name = "OrderId",
                    PK_Id = historyHeader.Id
                }
            };
            CoreTableHelper coreTableHelper = new CoreTableHelper(ECommerceConnectionString);
            int endUserId = 0;
            int endUserAddressId = 0;
            // The U_EndUser and U_EndUserShipToAddresses custom columns hold the linked ids as
            // text. TryParse leaves 0 when a column is missing or non-numeric.
            var coreTableColumnsForHistoryHeader = coreTableHelper.GetCustomColumnsWithValues(historyHeader.User, customFieldDisplayModel,false,false,false);

            if (coreTableColumnsForHistoryHeader.CoreTableColumns.Columns.Any())
            {
                var endUserIdCoreTable = coreTableColumnsForHistoryHeader.CoreTableColumns.Columns.Where(s => s.CustomColumn.ColumnName == "U_EndUser").FirstOrDefault();
                if (endUserIdCoreTable != null)
                    int.TryParse(endUserIdCoreTable.Value, out endUserId);

                var endUserAddressIdCoreTable = coreTableColumnsForHistoryHeader.CoreTableColumns.Columns.Where(s => s.CustomColumn.ColumnName == "U_EndUserShipToAddresses").FirstOrDefault();
                if (endUserAddressIdCoreTable != null)
                    int.TryParse(endUserAddressIdCoreTable.Value, out endUserAddressId);
            }

            // Without an end user id nothing is sent to SAP, the reply counts as success, and
            // endUserHistoryAddressCode is left untouched.
            if (endUserId == 0)
                return new ConfirmationCreateBPType { success = "success", ResponseDIMsg = "No end user or address linked to this order." };

            CreateBPTypeRow[] bp_CreateBPTypeRow = new CreateBPTypeRow[1];
            CreateBPTypeRow2[] bp_CreateBPTypeRow2 = new CreateBPTypeRow2[1];
            string cardCode = "";
            string cardName = "";
            string memberType = "";
            string PhoneNumber = "";
            string emailAddress = "";
            // Loads the end user record by id from the first page of 20 results, and uses the
            // first record returned.
            DisplayRecord customFieldsResponseMgtApi = coreTableHelper.GetLinkTableRecords("U_EndUser", searchTerm: "", searchIds: endUserId.ToString(), isAdmin: false, page: 1, size: 20);
            if (customFieldsResponseMgtApi != null && customFieldsResponseMgtApi.UpdateRecordModelInput != null && customFieldsResponseMgtApi.UpdateRecordModelInput.Records != null
                && customFieldsResponseMgtApi.UpdateRecordModelInput.Records.Any())
            {
                CustomTableRecord customTableRecord = customFieldsResponseMgtApi.UpdateRecordModelInput.Records.FirstOrDefault();
                // Column positions come from the table definition. Each record's Values has an
                // extra leading entry, which the address loop below reads as the record id, so the
                // value for column k is at k+1. A missing column gives FindIndex -1 and therefore
                // reads that leading entry.
                int accountCodeIndex = customFieldsResponseMgtApi.CustomTable.Columns.FindIndex(s => s.ColumnName == "U_AccountCode");
                int companyNameIndex = customFieldsResponseMgtApi.CustomTable.Columns.FindIndex(s => s.ColumnName == "U_CompanyName");
                int emailAddressIndex = customFieldsResponseMgtApi.CustomTable.Columns.FindIndex(s => s.ColumnName == "U_EmailAddress");
                int pricelistCodeIndex = customFieldsResponseMgtApi.CustomTable.Columns.FindIndex(s => s.ColumnName == "U_PriceListCode");
                int telephoneIndex = customFieldsResponseMgtApi.CustomTable.Columns.FindIndex(s => s.ColumnName == "U_Telephone");
                int payTermsGrpCodeIndex = customFieldsResponseMgtApi.CustomTable.Columns.FindIndex(s => s.ColumnName == "U_PayTermsGrpCode");
                int userNameIndex = customFieldsResponseMgtApi.CustomTable.Columns.FindIndex(s => s.ColumnName == "U_SalesPersonUserName");
                int seriesIndex = customFieldsResponseMgtApi.CustomTable.Columns.FindIndex(s => s.ColumnName == "U_Series");
                int passwordIndex = customFieldsResponseMgtApi.CustomTable.Columns.FindIndex(s => s.ColumnName == "U_Password");
                int firstNameIndex = customFieldsResponseMgtApi.CustomTable.Columns.FindIndex(s => s.ColumnName == "U_FirstName");
                int lastNameIndex = customFieldsResponseMgtApi.CustomTable.Columns.FindIndex(s => s.ColumnName == "U_LastName");
                int designationIndex = customFieldsResponseMgtApi.CustomTable.Columns.FindIndex(s => s.ColumnName == "U_Title_Role");


                // Card name, designation and phone are kept for the ship-to address rows built
                // below.
                cardCode = customTableRecord.Values[accountCodeIndex + 1];
                cardName = customTableRecord.Values[companyNameIndex + 1];
                memberType = customTableRecord.Values[designationIndex + 1];
                PhoneNumber = customTableRecord.Values[telephoneIndex + 1];
                emailAddress = customTableRecord.Values[emailAddressIndex + 1];

                // CardType is C, notes and website are empty, and PayTermsGrpCode and Series are
                // converted through GetEndUserLongData.
                CreateBPTypeRow createBPTypeRow = new CreateBPTypeRow
                {
                    CardCode = cardCode,
                    CardName = customTableRecord.Values[companyNameIndex + 1],
                    CardType = "C",
                    EmailAddress = emailAddress,
                    Notes = "",
                    PriceListCode = customTableRecord.Values[pricelistCodeIndex + 1],
                    Phone1 = customTableRecord.Values[telephoneIndex + 1],
                    PayTermsGrpCode = GetEndUserLongData(customTableRecord.Values[payTermsGrpCodeIndex + 1]),
                    SalesPersonUserName = customTableRecord.Values[userNameIndex + 1],
                    Website = "",
                    Series = GetEndUserLongData(customTableRecord.Values[seriesIndex + 1])
                };
                bp_CreateBPTypeRow[0] = createBPTypeRow;

                // The contact row is active and named "First Last" from the two name columns, with
                // the designation as its title.
                CreateBPTypeRow2 createBPTypeRow2 = new CreateBPTypeRow2
                {
                    Active = "Y",
                    E_Mail = emailAddress,
                    Password = customTableRecord.Values[passwordIndex + 1],
                    FirstName = customTableRecord.Values[firstNameIndex + 1],
                    LastName = customTableRecord.Values[lastNameIndex + 1],
                    Name = customTableRecord.Values[firstNameIndex + 1] + " " + customTableRecord.Values[lastNameIndex + 1],
                    Title = customTableRecord.Values[designationIndex + 1]
                };
                bp_CreateBPTypeRow2[0] = createBPTypeRow2;
            }

            // When no end user record was found, the one-slot partner and contact arrays keep a
            // null entry and emailAddress stays empty for the address lookup below.
            List<CommonClasses.ManagementEndUserAddress> managementEndUserAddresses = new List<CommonClasses.ManagementEndUserAddress>();
            // Address ids tied to the end user's email are joined with commas, so 4 and 9 become
            // "4,9". The matching U_ShipToAddress records are then loaded from the first page of
            // 20 results.
            var endUserAddressIds = coreTableHelper.GetIntegerColumnValues("U_EndUser", "U_EmailAddress", "U_ShipToAddress", emailAddress, dbContext);
            var addressIds = string.Join(",", endUserAddressIds);
            DisplayRecord customFieldsResponseMgtApiAddress = coreTableHelper.GetLinkTableRecords("U_ShipToAddress", searchTerm: "", searchIds: addressIds, isAdmin: false, page: 1, size: 20);
            if (customFieldsResponseMgtApiAddress != null && customFieldsResponseMgtApiAddress.UpdateRecordModelInput != null && customFieldsResponseMgtApiAddress.UpdateRecordModelInput.Records != null
               && customFieldsResponseMgtApiAddress.UpdateRecordModelInput.Records.Any())
            {
                int U_AddressLine1Index = customFieldsResponseMgtApiAddress.CustomTable.Columns.FindIndex(s => s.ColumnName == "U_AddressLine1");
                int U_AddressLine2Index = customFieldsResponseMgtApiAddress.CustomTable.Columns.FindIndex(s => s.ColumnName == "U_AddressLine2");
                int U_AddressLine3Index = customFieldsResponseMgtApiAddress.CustomTable.Columns.FindIndex(s => s.ColumnName == "U_AddressLine3");
                int U_CityIndex = customFieldsResponseMgtApiAddress.CustomTable.Columns.FindIndex(s => s.ColumnName == "U_City");
                int U_StateIndex = customFieldsResponseMgtApiAddress.CustomTable.Columns.FindIndex(s => s.ColumnName == "U_State");
                int U_ZipCodeIndex = customFieldsResponseMgtApiAddress.CustomTable.Columns.FindIndex(s => s.ColumnName == "U_ZipCode");
                int U_CountryIndex = customFieldsResponseMgtApiAddress.CustomTable.Columns.FindIndex(s => s.ColumnName == "U_Country");
                int U_AddressNameIndex = customFieldsResponseMgtApiAddress.CustomTable.Columns.FindIndex(s => s.ColumnName == "U_AddressName");
                int U_BlockIndex = customFieldsResponseMgtApiAddress.CustomTable.Columns.FindIndex(s => s.ColumnName == "U_Block");

                foreach (CustomTableRecord customTableRecord in customFieldsResponseMgtApiAddress.UpdateRecordModelInput.Records.ToList())
                {
                    int id = 0;
                    int.TryParse(customTableRecord.Values[0], out id);

                    // The country column holds a JSON list of link records. Country takes the
                    // first entry's name, or empty when the text deserializes to null.
                    var values = Newtonsoft.Json.JsonConvert.DeserializeObject
                                        <List<LinkCoreTableRecord>>(customTableRecord.Values[U_CountryIndex + 1]);

                    // Each address becomes a bo_ShipTo row. AddressLine1 goes to
                    // BuildingFloorRoom, AddressLine2 to Street and the state to County, with the
                    // partner's card name, designation and phone in AddressName2, AddressName3 and
                    // GlobalLocationNumber.
                    managementEndUserAddresses.Add(new CommonClasses.ManagementEndUserAddress
                    {
                        Id = id,
                        CreateBPTypeRow1 = new CreateBPTypeRow1
                        {
                            AddressName = customTableRecord.Values[U_AddressNameIndex + 1],
                            Street = customTableRecord.Values[U_AddressLine2Index + 1],
                            Block = customTableRecord.Values[U_BlockIndex + 1],
                            BuildingFloorRoom = customTableRecord.Values[U_AddressLine1Index + 1],
                            City = customTableRecord.Values[U_CityIndex + 1],
                            County = customTableRecord.Values[U_StateIndex + 1],
                            ZipCode = customTableRecord.Values[U_ZipCodeIndex + 1],
                            Country = ((values != null) ? values.FirstOrDefault().name : ""),
                            AddressType = "bo_ShipTo",
                            AddressName2 = cardName,
                            AddressName3 = memberType,
                            GlobalLocationNumber = PhoneNumber
                        }

                    });
                }
            }
            List<CreateBPTypeRow1> CreateBPTypeRow1 = managementEndUserAddresses.Select(s => s.CreateBPTypeRow1).ToList();
            ConfirmationCreateBPType confirmationCreateBuissnesPartnerResponse = buissnessPartnetManagement.CreateBuissnessPartner(historyHeader.Id, bp_CreateBPTypeRow, bp_CreateBPTypeRow2, CreateBPTypeRow1);
            // The reply's CardCode is set from the end user record whatever the manager returned,
            // and the caller uses it for U_TWBS_End_User.
            confirmationCreateBuissnesPartnerResponse.CardCode = cardCode;

            //hack for client, in case we pass ship to name as a address name
            CommonClasses.ManagementEndUserAddress endUserAddress = managementEndUserAddresses.Where(s => s.Id == endUserAddressId).FirstOrDefault();
            // Reset on every call that gets this far, then set from the address whose Id matches
            // the order's U_EndUserShipToAddresses value. With no match it stays empty.
            endUserHistoryAddressCode = "";
            if (endUserAddress != null)
                endUserHistoryAddressCode = endUserAddress.CreateBPTypeRow1.AddressName;
            return confirmationCreateBuissnesPartnerResponse;
        }


        /// <summary>
        /// Null gives 0, and any other text goes to Convert.ToInt64. "12" gives 12, while empty or
        /// non-numeric text throws, and the caller's general catch then fails the record.
        /// </summary>
        private static long GetEndUserLongData(string value)
        {
            if (value != null)
                return Convert.ToInt64(value);
            return 0;
        }

        /// <summary>
        /// Only orders that are not quotes and whose status is not "U" are checked; quotes and
        /// status U return false without calling SAP. A reply whose first result has a non-empty
        /// DocEntry saves that DocEntry as the order's BODocNumber. It also fills the request XML,
        /// the response XML and the success flag through the ref parameters, and returns true so
        /// the caller skips the export.
        /// </summary>
        private bool SAPCheckOrderExist(ref string requestMessage, ref string responseMessage, ref bool bOperationStatusFinal, ipostep_vP0010000101in_WCSX_comsapb1ivplatformruntime_INB_WS_CALL_SYNC_XPT_INB_WS_CALL_SYNC_XPTipo_procClient nordemexReference, UserOrderHistoryHeaderDetail historyHeader)
        {
            if (historyHeader.OrderType != OrderType.Quote && historyHeader.OrderStatus != "U")
            {
                CheckOrderExistType checkOrderExistType = new CheckOrderExistType
                {
                    Company = companyCode,
                    WebOrderId = historyHeader.Id.ToString()
                };
                CheckOrderExistResponseType result = nordemexReference.ODSUKCheckOrderExist(checkOrderExistType);
                if (result != null && result.CheckOrderExistResult != null && result.CheckOrderExistResult.Any()
                        && !string.IsNullOrEmpty(result.CheckOrderExistResult.FirstOrDefault().DocEntry))
                {
                    MessageLog.AppendLine($"<b style='color: #b78a02;'>Order already exist in SAP : " + result.CheckOrderExistResult.FirstOrDefault().DocEntry + "</b></br>");
                    bOperationStatusFinal = true;
                    requestMessage = utility.ObjectToXmlString(checkOrderExistType);
                    responseMessage = utility.ObjectToXmlString(result);
                    historyHeader.BODocNumber = result.CheckOrderExistResult.FirstOrDefault().DocEntry;
                    userOrderHistoryHeaderRepository.SaveChanges();
                    return true;
                }
            }
            return false;
        }

        /// <summary>
        /// Joins the enabled parts with single spaces in a fixed order: service description,
        /// delivery contact, delivery name, instructions, telephone. Empty parts are skipped, so
        /// with only service and instructions enabled, "Next Day" and "Leave at door" give "Next
        /// Day Leave at door". The joined text is then passed through StripXMLEncodingChars.
        /// </summary>
        private string GetHeaderComments(UserOrderHistoryHeaderDetail historyHeader, string serviceDescription)
        {
            ExportSalesOrderFields result = GetExportSalesOrderFields(systemConfigurationRepository);

            string comments = string.Empty;
            if (result.ServiceDescription && !string.IsNullOrEmpty(serviceDescription))
                comments = serviceDescription;
            if (result.DeliveryContactName && !string.IsNullOrEmpty(historyHeader.DeliveryContactName))
                comments += string.IsNullOrEmpty(comments) ? historyHeader.DeliveryContactName : " " + historyHeader.DeliveryContactName;
            if (result.DeliveryName && !string.IsNullOrEmpty(historyHeader.DeliveryName))
                comments += string.IsNullOrEmpty(comments) ? historyHeader.DeliveryName : " " + historyHeader.DeliveryName;
            if (result.DeliveryInstructions && !string.IsNullOrEmpty(historyHeader.DeliveryInstructions))
                comments += string.IsNullOrEmpty(comments) ? historyHeader.DeliveryInstructions : " " + historyHeader.DeliveryInstructions;
            if (result.DeliveryTelephoneNumber && historyHeader.DeliveryTelephoneNumber != "")
                comments += string.IsNullOrEmpty(comments) ? historyHeader.DeliveryTelephoneNumber : " " + historyHeader.DeliveryTelephoneNumber;

            return comments.StripXMLEncodingChars();
        }
    }
}
