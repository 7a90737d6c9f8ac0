-- NORDEMEXDbContext's tables as its EF6 model gives them (ObjectContext.CreateDatabaseScript,
-- SQL Server provider). stubs/SqlServer makes its database from this script. Decimal columns
-- whose precision a migration gives keep the migration's (the model leaves them at 18, 2).
-- The defaults that MigrationRows.sql's statements rely on are the migrations' too, as is the
-- null WebContent.MediaId (AddColumn_MediaId_WebContent).
create table [dbo].[Abandon_Email] (
    [AbandonId] [int] not null identity,
    [SendTime] [nvarchar](max) null,
    [UserType] [nvarchar](max) null,
    [Reminder] [int] not null,
    [EmailTemplateId] [int] not null,
    [Subject] [nvarchar](max) null,
    [DateTimeStamp] [datetime] not null,
    primary key ([AbandonId])
);
create table [dbo].[Abandon_Email_History] (
    [AbandonHistoryId] [int] not null identity,
    [OrderId] [int] not null,
    [Status] [bit] not null,
    [Message] [nvarchar](max) null,
    [DateTimeStamp] [datetime] not null,
    primary key ([AbandonHistoryId])
);
create table [dbo].[Accounts] (
    [AccountId] [int] not null identity,
    [Type] [nvarchar](max) null,
    [AccountCode] [nvarchar](max) null,
    [AccountName] [nvarchar](max) null,
    [WebSite] [nvarchar](max) null,
    [CreditLimit] [nvarchar](max) null,
    [CreditHold] [nvarchar](max) null,
    [VatAmount] [nvarchar](max) null,
    [PromoPassword] [nvarchar](max) null,
    [PromoAuthorize] [bit] not null,
    [PromoOverridePrice] [int] not null,
    [PromoDefaultUserId] [int] null,
    [DefaultOrderType] [int] null,
    [TradeplaceGLNCode] [nvarchar](max) null,
    [TradeDefaultUserId] [int] null,
    [TradeplaceCustomerId] [nvarchar](max) null,
    [TradeplaceBrandId] [int] null,
    [DateTimeStamp] [datetime] not null,
    primary key ([AccountId])
);
create table [dbo].[Areas] (
    [AreaId] [int] not null identity,
    [Code] [nvarchar](max) null,
    [Description] [nvarchar](max) null,
    [DateTimeStamp] [datetime] not null,
    [DeliverSunFlag] [bit] not null,
    [DeliverMonFlag] [bit] not null,
    [DeliverTueFlag] [bit] not null,
    [DeliverWedFlag] [bit] not null,
    [DeliverThurFlag] [bit] not null,
    [DeliverFriFlag] [bit] not null,
    [DeliverSatFlag] [bit] not null,
    primary key ([AreaId])
);
create table [dbo].[All_Payment_Methods] (
    [PaymentMethodID] [int] not null identity,
    [PaymentMethodBOCode] [nvarchar](max) null,
    [PaymentGateway] [nvarchar](max) null,
    [PaymentMethodDescription] [nvarchar](max) null,
    [PaymentMethodBONum] [nvarchar](max) null,
    primary key ([PaymentMethodID])
);
create table [dbo].[PostCodeGroups] (
    [PostCodeGroupId] [int] not null identity,
    [Code] [nvarchar](10) null,
    [Description] [nvarchar](50) null,
    [AreaId] [int] not null,
    [MaximumOrderWeight] [decimal](28, 4) not null,
    [DateTimeStamp] [datetime] not null,
    [BillToSurcharge] [decimal](28, 2) not null,
    [ShipToSurcharge] [decimal](28, 2) not null,
    [AlternativeSurcharge] [decimal](28, 2) not null,
    [CollectionAddressSurcharge] [decimal](28, 2) not null,
    primary key ([PostCodeGroupId])
);
create table [dbo].[Services] (
    [ServiceId] [int] not null identity,
    [ServiceCode] [varchar](max) null,
    [Description] [varchar](max) null,
    [OutofStock] [nvarchar](max) null,
    [DeliverSunFlag] [bit] not null,
    [DeliverMonFlag] [bit] not null,
    [DeliverTueFlag] [bit] not null,
    [DeliverWedFlag] [bit] not null,
    [DeliverThurFlag] [bit] not null,
    [DeliverFriFlag] [bit] not null,
    [DeliverSatFlag] [bit] not null,
    [LeadTime] [int] not null,
    [CutOffTime] [time](7) not null,
    [AllowFreeDelivery] [bit] not null,
    [FreeDeliveryQualifyingValue] [decimal](28, 2) not null,
    [CalculationType] [int] not null,
    [CustomerSpecific] [bit] not null,
    [CustomerOverride] [bit] not null,
    [ServiceBOId] [nvarchar](max) null,
    [CarrierServiceCode] [nvarchar](max) null,
    [ShipAnyProduct] [bit] null,
    [CanShipSetting] [bit] null,
    primary key ([ServiceId])
);
create table [dbo].[API_Traffic] (
    [APITrafficId] [int] not null identity,
    [MessageType] [int] not null,
    [Status] [bit] not null,
    [UserId] [int] null,
    [RequestMessage] [nvarchar](max) null,
    [ResponseMessage] [nvarchar](max) null,
    [DateTimeStamp] [datetime] not null,
    primary key ([APITrafficId])
);
create table [dbo].[AsSysDataTransferIn] (
    [ASDKeyId] [int] not null identity,
    [ASDMethod] [char](128) null,
    [ASDType] [char](128) null,
    [ASDData] [varchar](max) null,
    [ASDDateTime] [datetime] null,
    [ASDStatus] [char](128) null,
    primary key ([ASDKeyId])
);
create table [dbo].[AsSysDataTransferInCopy] (
    [ASDKeyId] [int] not null identity,
    [ASDMethod] [char](128) null,
    [ASDType] [char](128) null,
    [ASDData] [varchar](max) null,
    [ASDDateTime] [datetime] null,
    [ASDStatus] [char](128) null,
    primary key ([ASDKeyId])
);
create table [dbo].[AsSysDataTransferOut] (
    [ASDKeyId] [int] not null identity,
    [ASDMethod] [char](128) null,
    [ASDType] [char](128) null,
    [ASDData] [varchar](max) null,
    [ASDDateTime] [datetime] null,
    [ASDStatus] [char](128) null,
    primary key ([ASDKeyId])
);
create table [dbo].[AsSysDataTransferOutCopy] (
    [ASDKeyId] [int] not null identity,
    [ASDMethod] [char](128) null,
    [ASDType] [char](128) null,
    [ASDData] [varchar](max) null,
    [ASDDateTime] [datetime] null,
    [ASDStatus] [char](128) null,
    primary key ([ASDKeyId])
);
create table [dbo].[BlogComment] (
    [CommentId] [int] not null identity,
    [ReferenceId] [int] null,
    [ReferenceType] [bit] not null,
    [Title] [varchar](max) null,
    [Comment] [varchar](max) null,
    [Email] [varchar](max) null,
    [Name] [varchar](max) null,
    [CommentDate] [datetime] not null,
    [IsApproved] [bit] not null,
    [Rating] [int] not null,
    [IsNotifySubsequentComments] [bit] not null,
    [UserId] [int] null,
    primary key ([CommentId])
);
create table [dbo].[BlogNewsPost] (
    [ContentId] [int] not null identity,
    [Title] [nvarchar](max) null,
    [Description] [nvarchar](max) null,
    [Content] [nvarchar](max) null,
    [PublishedOn] [bit] not null,
    [AuthorId] [int] null,
    [LanguageId] [int] null,
    [IsActive] [bit] not null,
    [Tags] [nvarchar](max) null,
    [CategoryId] [int] null,
    [MediaId] [int] null,
    [DocumentType] [nvarchar](max) null,
    [CreatedDate] [datetime] null,
    primary key ([ContentId])
);
create table [dbo].[Bom_Build] (
    [BomBuildId] [int] not null identity,
    [ABBUniqueId] [varchar](max) null,
    [BomFPId] [int] not null,
    [BomCompId] [int] not null,
    [ASLCodeFP] [varchar](max) null,
    [ALAAccountFP] [varchar](max) null,
    [ASLCodeComp] [varchar](max) null,
    [ALAAccountComp] [varchar](max) null,
    [ABBLevel] [int] null,
    [ABBItemNo] [int] null,
    [ABBKey] [varchar](max) null,
    [ABBQtyRequired] [decimal](28, 4) null,
    [ABBSubAssembly] [varchar](max) null,
    [ADTType] [varchar](max) null,
    [ABBAddToOrder] [varchar](max) null,
    [ABCDescription] [varchar](max) null,
    [ABCSequence] [int] null,
    [DateTimeStamp] [datetime] null,
    primary key ([BomBuildId])
);
create table [dbo].[Bom_Components] (
    [BomCompId] [int] not null identity,
    [BomFPId] [int] not null,
    [ASLCode] [varchar](max) null,
    [ALAAccount] [varchar](max) null,
    [ASLCodeComp] [varchar](max) null,
    [ALAAccountComp] [varchar](max) null,
    [ABCDescription] [varchar](max) null,
    [ABCSequence] [int] null,
    [ABCGroup] [varchar](max) null,
    [ABCGroupType] [varchar](max) null,
    [ABCDefaultChoice] [varchar](max) null,
    [ABCMandatory] [varchar](max) null,
    [ABCType] [varchar](max) null,
    [ABCMethod] [varchar](max) null,
    [ABCQuantity] [decimal](28, 4) null,
    [ABCUnit] [varchar](max) null,
    [ABCPerQuantity] [decimal](28, 4) null,
    [ABCPerUnit] [varchar](max) null,
    [ABCValue] [decimal](28, 2) null,
    [ABCValueUnit] [varchar](max) null,
    [ABCDebitCredit] [varchar](max) null,
    [ABCVisibility] [varchar](max) null,
    [ABCExpGLLedger] [varchar](max) null,
    [ABCExpGLAccount] [varchar](max) null,
    [ABCContraGLLedger] [varchar](max) null,
    [ABCContraGLAccount] [varchar](max) null,
    [ABCShipWithout] [varchar](max) null,
    [ABCExpSign] [varchar](max) null,
    [ABCContraSign] [varchar](max) null,
    [ASCCurrCode] [varchar](max) null,
    [ABCSalesGLLedger] [varchar](max) null,
    [ABCSalesGLAccount] [varchar](max) null,
    [DateTimeStamp] [datetime] null,
    primary key ([BomCompId])
);
create table [dbo].[Bom_Header] (
    [BomFPId] [int] not null identity,
    [ASLCode] [varchar](max) null,
    [ALAAccount] [varchar](max) null,
    [ABHReference] [varchar](max) null,
    [ABHDateCreated] [datetime] null,
    [ABHDrawingRef] [varchar](max) null,
    [ABHVersionNumber] [varchar](max) null,
    [ABHVersionDate] [datetime] null,
    [ABHAssignSales] [varchar](max) null,
    [ABHAssignCosts] [varchar](max) null,
    [ABHAllowAdditions] [varchar](max) null,
    [DateTimeStamp] [datetime] null,
    primary key ([BomFPId])
);
create table [dbo].[All_Brands] (
    [BrandId] [int] not null identity,
    [BrandName] [varchar](max) null,
    [BrandShortDescription] [varchar](max) null,
    [BrandDescription] [varchar](max) null,
    [BrandHyperLink] [varchar](max) null,
    [BrandSortOrder] [int] null,
    [BrandDisplayOnHomePageFlag] [varchar](max) null,
    [DateTimeStamp] [datetime] not null,
    [BrandMediaId] [int] null,
    [BrandDefaultFolderMediaID] [int] null,
    [SellerCode] [nvarchar](max) null,
    primary key ([BrandId])
);
create table [dbo].[BrandGroup_SortOrder] (
    [BrandGroupSortId] [int] not null identity,
    [BrandId] [int] not null,
    [GroupId] [int] not null,
    [SortOrderNumber] [int] not null,
    [DateTimeStamp] [datetime] not null,
    primary key ([BrandGroupSortId])
);
create table [dbo].[Carrier] (
    [CarrierId] [int] not null identity,
    [CarrierName] [varchar](max) null,
    [TrackingURL] [nvarchar](max) null,
    [IsCarrierOwnTransport] [bit] not null,
    [CutOffDespatchTime] [time](7) not null,
    primary key ([CarrierId])
);
create table [dbo].[CarrierAssignmentRules] (
    [CarrierAssignmentRuleId] [int] not null identity,
    [CriteriaSearchOrderNo] [int] not null,
    [IncludeCountries] [nvarchar](max) null,
    [ExcludeCountries] [nvarchar](max) null,
    [Description] [nvarchar](max) null,
    [IncludePostCodeGroups] [nvarchar](max) null,
    [ExcludePostCodeGroups] [nvarchar](max) null,
    [FromWeight] [decimal](18, 2) not null,
    [ToWeight] [decimal](18, 2) not null,
    [CarrierId] [int] not null,
    [AvailableServices] [nvarchar](max) null,
    [DateTimeStamp] [datetime] not null,
    primary key ([CarrierAssignmentRuleId])
);
create table [dbo].[Collection_Request] (
    [CollectionId] [int] not null identity,
    [RequestDate] [datetime] null,
    [CustomerName] [varchar](max) null,
    [CustomerAddress1] [varchar](max) null,
    [CustomerAddress2] [varchar](max) null,
    [CustomerAddress3] [varchar](max) null,
    [CustomerTown] [varchar](max) null,
    [CustomerCounty] [varchar](max) null,
    [CustomerPostCode] [varchar](max) null,
    [CustomerTelephone] [varchar](max) null,
    [CustomerEmail] [varchar](max) null,
    [CustomerAccountNumber] [varchar](max) null,
    [CollectionAddress1] [varchar](max) null,
    [CollectionAddress2] [varchar](max) null,
    [CollectionAddress3] [varchar](max) null,
    [CollectionTown] [varchar](max) null,
    [CollectionCounty] [varchar](max) null,
    [CollectionPostCode] [varchar](max) null,
    [Manufacturer] [varchar](max) null,
    [ModelNumber] [varchar](max) null,
    [SerialNumber] [varchar](max) null,
    [SwiftInvoiceDespatchNumber] [varchar](max) null,
    [OriginalDeliveryDate] [datetime] null,
    [ReasonForRequest] [varchar](max) null,
    [ReplacementDetails] [varchar](max) null,
    [UpliftCode] [varchar](max) null,
    [DateTimeStamp] [datetime] null,
    primary key ([CollectionId])
);
create table [dbo].[All_Colours] (
    [ColourId] [int] not null identity,
    [ColourName] [varchar](max) null,
    [DateTimeStamp] [datetime] not null,
    [ColorCode] [nvarchar](max) null,
    [PatternImage] [int] null,
    primary key ([ColourId])
);
create table [dbo].[Communications] (
    [CommunicationId] [int] not null identity,
    [UserName] [varchar](max) null,
    [EmailAddress] [varchar](max) null,
    [CommunicationType] [int] null,
    [CommunicationStatus] [int] null,
    [ContactName] [varchar](max) null,
    [CompanyName] [varchar](max) null,
    [CompanyAddress1] [varchar](max) null,
    [CompanyAddress2] [varchar](max) null,
    [CompanyAddress3] [varchar](max) null,
    [Town] [varchar](max) null,
    [County] [varchar](max) null,
    [PostCode] [varchar](max) null,
    [CountryId] [int] null,
    [TelephoneNumber] [varchar](max) null,
    [FaxNumber] [varchar](max) null,
    [MobileNumber] [varchar](max) null,
    [AccountNumber] [varchar](max) null,
    [SubjectText] [varchar](max) null,
    [MessageText] [varchar](max) null,
    [DateTimeStamp] [datetime] not null,
    [FormId] [int] null,
    primary key ([CommunicationId])
);
create table [dbo].[Company_Details] (
    [CompanyId] [int] not null identity,
    [CompanyName] [varchar](max) null,
    [CompanyAddress1] [varchar](max) null,
    [CompanyAddress2] [varchar](max) null,
    [CompanyAddress3] [varchar](max) null,
    [CompanyTown] [varchar](max) null,
    [CompanyCounty] [varchar](max) null,
    [CompanyPostCode] [varchar](max) null,
    [CountryId] [int] null,
    [CompanyTelephone] [varchar](max) null,
    [CompanyFax] [varchar](max) null,
    [CompanyEmailEnquiries] [varchar](max) null,
    [CompanyEmailSupport] [varchar](max) null,
    [CompanyEmailSales] [varchar](max) null,
    [CompanyEmailSalesBcc1] [varchar](max) null,
    [CompanyEmailSalesBcc2] [varchar](max) null,
    [CompanyEmailInfo] [varchar](max) null,
    [CompanyEmailAccounts] [varchar](max) null,
    [DateTimeStamp] [datetime] null,
    [AboutUsText] [varchar](max) null,
    [CollectionAddress1] [varchar](max) null,
    [CollectionAddress2] [varchar](max) null,
    [CollectionAddress3] [varchar](max) null,
    [CollectionTown] [varchar](max) null,
    [CollectionCounty] [varchar](max) null,
    [CollectionPostCode] [varchar](max) null,
    [WarehouseCode] [nchar](128) null,
    [DefaultSalesLedger] [nchar](128) null,
    [DealershipName] [nvarchar](max) null,
    [LicenceDate] [datetime] null,
    [LicenceExpiryDate] [datetime] null,
    [LicenceUserCount] [int] null,
    [LicenceVersion] [nvarchar](max) null,
    [LicenceKey] [nvarchar](max) null,
    [SiteId] [varchar](max) null,
    [SupportURL] [varchar](max) null,
    [NewsURL] [varchar](max) null,
    [DealerBrandingText] [varchar](max) null,
    [DealerBrandingColour] [varchar](max) null,
    [DealerBrandingImage] [varchar](max) null,
    primary key ([CompanyId])
);
create table [dbo].[All_ComponentGroups] (
    [ABCGroupID] [int] not null identity,
    [ABCGroup] [varchar](max) null,
    [ABCGroupDescription] [varchar](max) null,
    [ABCGroupType] [varchar](max) null,
    [DateTimeStamp] [datetime] not null,
    primary key ([ABCGroupID])
);
create table [dbo].[Configuration_History] (
    [ConfigurationId] [int] not null identity,
    [ConfigurationCode] [nvarchar](max) null,
    [Price] [decimal](18, 2) not null,
    [DateTimeStamp] [datetime] not null,
    [PriceListId] [int] null,
    primary key ([ConfigurationId])
);
create table [dbo].[All_Configuration_Options] (
    [ConfigurationId] [int] not null identity,
    [ConfigurationDesc] [varchar](max) null,
    [DateTimeStamp] [datetime] not null,
    primary key ([ConfigurationId])
);
create table [dbo].[All_Countries] (
    [CountryId] [int] not null identity,
    [CountryName] [varchar](max) null,
    [ISOCountryCode3] [varchar](max) null,
    [ISOCountryCode2] [varchar](max) null,
    [DateTimeStamp] [datetime] not null,
    [TaxType] [nvarchar](max) null,
    [VatRegistrationNumberInUse] [bit] not null,
    [ApplyVatToRetailCustomers] [bit] not null,
    [ExtraNoOfDaysRequiredForDelivery] [int] not null,
    [MaximumOrderWeight] [decimal](28, 4) not null,
    [AddressValidation] [bit] not null,
    [BillToSurcharge] [decimal](28, 2) not null,
    [ShipToSurcharge] [decimal](28, 2) not null,
    [AlternativeSurcharge] [decimal](28, 2) not null,
    [CollectionAddressSurcharge] [decimal](28, 2) not null,
    primary key ([CountryId])
);
create table [dbo].[All_Currencies] (
    [CurrencyId] [int] not null identity,
    [CurrencyName] [varchar](max) null,
    [ISOCurrencyCode] [varchar](max) null,
    [DateTimeStamp] [datetime] not null,
    primary key ([CurrencyId])
);
create table [dbo].[Currency_Rates] (
    [CurrencyRateId] [int] not null identity,
    [CurrencyId] [int] not null,
    [RateDate] [datetime] not null,
    [ExchangeRate] [decimal](19, 6) not null,
    [DateTimeStamp] [datetime] not null,
    primary key ([CurrencyRateId])
);
create table [dbo].[CustomColumn_Settings] (
    [CustomColumnSettingId] [int] not null identity,
    [TableName] [nvarchar](max) null,
    [ColumnName] [nvarchar](max) null,
    [Description] [nvarchar](max) null,
    [Required] [bit] not null,
    [GeneratedValue] [nvarchar](max) null,
    [DefaultValue] [nvarchar](max) null,
    [SortOrder] [int] not null,
    [ShowAllColumn] [bit] not null,
    [Visible] [bit] not null,
    [DateTimeStamp] [datetime] not null,
    primary key ([CustomColumnSettingId])
);
create table [dbo].[CustomerCards] (
    [CustomerCardId] [int] not null identity,
    [UserId] [int] not null,
    [Token] [nvarchar](max) null,
    [Last4digits] [int] not null,
    [CardType] [nvarchar](max) null,
    primary key ([CustomerCardId])
);
create table [dbo].[Customer_Media] (
    [CustomerMediaId] [int] not null identity,
    [CustomerId] [int] null,
    [ProductDetailId] [int] null,
    [FileName] [varchar](max) null,
    [MediaId] [int] null,
    [DateTimeStamp] [datetime] not null,
    primary key ([CustomerMediaId])
);
create table [dbo].[Customer_PartNumber] (
    [CustomerPartNumberId] [int] not null identity,
    [AccountId] [int] not null,
    [ProductDetailId] [int] not null,
    [CustomerPartNo] [nvarchar](max) null,
    [DateTimeStamp] [datetime] not null,
    primary key ([CustomerPartNumberId])
);
create table [dbo].[Customer_Type] (
    [CustomerTypeId] [int] not null identity,
    [Code] [nvarchar](max) null,
    [Description] [nvarchar](max) null,
    [PromotionGroup] [bit] not null,
    [HomePageFeaturePanel1] [bit] not null,
    [HomePageFeaturePanel2] [bit] not null,
    [HomePageFeaturePanel3] [bit] not null,
    [HomePageFeaturePanel4] [bit] not null,
    [GroupType] [nvarchar](max) null,
    [DateTimeStamp] [datetime] not null,
    primary key ([CustomerTypeId])
);
create table [dbo].[Customer_Type_Link] (
    [CustomerTypeLinkId] [int] not null identity,
    [CustomerTypeId] [int] not null,
    [CustomerId] [int] not null,
    [DateTimeStamp] [datetime] not null,
    primary key ([CustomerTypeLinkId])
);
create table [dbo].[CustomField_Validations] (
    [CustomFieldValidationId] [int] not null identity,
    [EntityId] [int] null,
    [EntityType] [nvarchar](max) null,
    [CoreTableName] [nvarchar](max) null,
    [DateTimeStamp] [datetime] not null,
    primary key ([CustomFieldValidationId])
);
create table [dbo].[CustomTable_Settings] (
    [CustomTableSettingId] [int] not null identity,
    [TableName] [nvarchar](max) null,
    [ConfigType] [int] not null,
    [Config1] [nvarchar](max) null,
    [Config2] [nvarchar](max) null,
    [Config3] [nvarchar](max) null,
    [Config4] [nvarchar](max) null,
    [Config5] [nvarchar](max) null,
    [DateTimeStamp] [datetime] not null,
    primary key ([CustomTableSettingId])
);
create table [dbo].[Data_Exchange] (
    [DataExchangeId] [int] not null identity,
    [ServiceConfigurationId] [int] not null,
    [Status] [int] not null,
    [OrderId] [int] null,
    [FailedAttempts] [int] not null,
    [LastUpdateTimeStamp] [datetime] null,
    [DateTimeStamp] [datetime] not null,
    [Added] [int] null,
    [Updated] [int] null,
    [Deleted] [int] null,
    [Failed] [int] null,
    [SkuCode] [nvarchar](max) null,
    primary key ([DataExchangeId])
);
create table [dbo].[Data_Exchange_Audit] (
    [DataExchangeAuditId] [int] not null identity,
    [DataExchangeId] [int] not null,
    [AuditMessage] [nvarchar](max) not null,
    [DateTimeStamp] [datetime] not null,
    primary key ([DataExchangeAuditId])
);
create table [dbo].[Data_Exchange_Message] (
    [MessageId] [int] not null identity,
    [DataExchangeId] [int] not null,
    [RequestMessage] [nvarchar](max) null,
    [ResponseMessage] [nvarchar](max) null,
    primary key ([MessageId])
);
create table [dbo].[DeliveryCharge] (
    [DeliveryChargeId] [int] not null identity,
    [CarrierId] [int] not null,
    [ServiceId] [int] not null,
    [CountryId] [int] not null,
    [FromValue] [decimal](18, 2) not null,
    [FromVolume] [decimal](18, 2) not null,
    [VolumeUnit] [nvarchar](max) null,
    [FromWeight] [decimal](18, 2) not null,
    [WeightUnit] [nvarchar](max) null,
    [BillToDeliveryCharge] [decimal](28, 2) not null,
    [ShipToDeliveryCharge] [decimal](28, 2) not null,
    [AlternativeDeliveryCharge] [decimal](28, 2) not null,
    [CollectionAddressDeliveryCharge] [decimal](28, 2) not null,
    primary key ([DeliveryChargeId])
);
create table [dbo].[DeliverySurcharge] (
    [DeliverySurchargeId] [int] not null identity,
    [ServiceId] [int] not null,
    [PostCodeGroupId] [int] not null,
    [ApplyBillToSurcharge] [bit] not null,
    [ApplyShipToSurcharge] [bit] not null,
    [ApplyAlternativeSurcharge] [bit] not null,
    [ApplyCollectionAddressSurcharge] [bit] not null,
    primary key ([DeliverySurchargeId])
);
create table [dbo].[DeliveryWeekendHoliday] (
    [DeliveryHolidayId] [int] not null identity,
    [HolidayDate] [nvarchar](max) null,
    [SunFlag] [bit] not null,
    [MonFlag] [bit] not null,
    [TueFlag] [bit] not null,
    [WedFlag] [bit] not null,
    [ThuFlag] [bit] not null,
    [FriFlag] [bit] not null,
    [SatFlag] [bit] not null,
    [DateTimeStamp] [datetime] not null,
    primary key ([DeliveryHolidayId])
);
create table [dbo].[Dictionary_Lookup] (
    [DictionaryId] [int] not null identity,
    [DictionaryType] [varchar](max) null,
    [DictionaryColumn1] [varchar](max) null,
    [DictionaryColumn2] [varchar](max) null,
    [DictionaryColumn3] [varchar](max) null,
    [DictionaryColumn4] [varchar](max) null,
    [DictionaryColumn5] [varchar](max) null,
    [DateTimeStamp] [datetime] null,
    primary key ([DictionaryId])
);
create table [dbo].[ECommerce_Control] (
    [ControlId] [int] not null identity,
    [NodeKey] [varchar](max) null,
    [DatabaseName] [varchar](max) null,
    [CurrencyId] [int] null,
    [CountryId] [int] null,
    [BOCloningProduct] [varchar](max) null,
    [DateTimeStamp] [datetime] not null,
    [DefaultMediaId] [int] not null,
    [DefaultCSSRibbonText] [nvarchar](max) null,
    [IsCreateBrand] [bit] not null,
    [EnabledSalesScoreforProducts] [bit] not null,
    [CustomerDefaultVisibilityGroupId] [int] not null,
    [ProductDefaultVisibilityGroupId] [int] not null,
    [VolumeUnit] [varchar](max) null,
    [WeightUnit] [varchar](max) null,
    [HeightUnit] [varchar](max) null,
    [WidthUnit] [varchar](max) null,
    [LengthUnit] [varchar](max) null,
    primary key ([ControlId])
);
create table [dbo].[All_Filter_Items] (
    [FilterItemId] [int] not null identity,
    [FilterTypeId] [int] not null,
    [FilterItemDesc] [varchar](max) null,
    [FilterItemSortOrder] [int] null,
    [FilterFromRange] [decimal](28, 2) null,
    [FilterToRange] [decimal](28, 2) null,
    [DateTimeStamp] [datetime] not null,
    primary key ([FilterItemId])
);
create table [dbo].[All_Filter_Types] (
    [FilterTypeId] [int] not null identity,
    [FilterTypeDesc] [varchar](max) null,
    [FilterSearchMethod] [int] null,
    [FilterTypeSortOrder] [int] null,
    [DateTimeStamp] [datetime] null,
    primary key ([FilterTypeId])
);
create table [dbo].[FormBuilderTableMap] (
    [FormBuilderTableMapId] [int] not null identity,
    [FormBuilderFieldName] [nvarchar](max) null,
    [FieldId] [int] not null,
    [NORDEMEXTableFiledName] [nvarchar](max) null,
    [NORDEMEXTableName] [nvarchar](max) null,
    [FormId] [int] not null,
    primary key ([FormBuilderTableMapId])
);
create table [dbo].[form_fields] (
    [ID] [int] not null identity,
    [Label] [nvarchar](max) null,
    [Text] [nvarchar](max) null,
    [FieldType] [nvarchar](max) null,
    [IsRequired] [bit] not null,
    [MaxChars] [int] not null,
    [HoverText] [nvarchar](max) null,
    [Hint] [nvarchar](max) null,
    [SubLabel] [nvarchar](max) null,
    [Size] [nvarchar](max) null,
    [SelectedOption] [nvarchar](max) null,
    [Columns] [int] not null,
    [Rows] [int] not null,
    [Options] [nvarchar](max) null,
    [Validation] [nvarchar](max) null,
    [DomId] [int] not null,
    [Order] [int] not null,
    [MinimumAge] [int] not null,
    [MaximumAge] [int] not null,
    [HelpText] [nvarchar](max) null,
    [DateAdded] [datetime] not null,
    [MaxFilesizeInKb] [int] not null,
    [ValidFileExtensions] [nvarchar](max) null,
    [MinFilesizeInKb] [int] not null,
    primary key ([ID])
);
create table [dbo].[form_field_values] (
    [ID] [int] not null identity,
    [FieldId] [int] not null,
    [EntryId] [uniqueidentifier] not null,
    [Value] [nvarchar](max) null,
    [DateAdded] [datetime] not null,
    primary key ([ID])
);
create table [dbo].[form_form_fields] (
    [Id] [int] not null identity,
    [formId] [int] not null,
    [fieldId] [int] not null,
    primary key ([Id])
);
create table [dbo].[form] (
    [ID] [int] not null identity,
    [Title] [nvarchar](max) null,
    [Slug] [nvarchar](max) null,
    [Status] [nvarchar](max) null,
    [ConfirmationMessage] [nvarchar](max) null,
    [DateAdded] [datetime] not null,
    [Theme] [nvarchar](max) null,
    [NotificationEmail] [nvarchar](max) null,
    primary key ([ID])
);
create table [dbo].[All_Groups] (
    [GroupId] [int] not null identity,
    [GroupName] [varchar](max) null,
    [GroupDescription] [varchar](max) null,
    [GroupDescriptionFooter] [varchar](max) null,
    [DateTimeStamp] [datetime] not null,
    [GroupBuyingScheme] [varchar](max) null,
    [GroupMediaId] [int] null,
    [GroupDefaultFolderMediaId] [int] null,
    [GoogleTaxonomyGroupId] [int] null,
    [ProductLayoutType] [int] not null,
    primary key ([GroupId])
);
create table [dbo].[Group_Associations] (
    [GroupAssociationId] [int] not null identity,
    [FromGroupId] [int] not null,
    [ToGroupId] [int] not null,
    [DateTimeStamp] [datetime] not null,
    primary key ([GroupAssociationId])
);
create table [dbo].[Group_Filter_Types] (
    [GroupFilterTypeId] [int] not null identity,
    [FilterTypeId] [int] not null,
    [GroupId] [int] not null,
    [DateTimeStamp] [datetime] not null,
    [IncludeInProductDetail] [char](128) null,
    [Visibility] [char](128) null,
    [ShowAsTechnicalInfo] [char](128) null,
    primary key ([GroupFilterTypeId])
);
create table [dbo].[Group_SortOrder] (
    [GroupSortId] [int] not null identity,
    [TypeofGoodsId] [int] null,
    [GroupId] [int] null,
    [SortOrderNumber] [int] null,
    [DateTimeStamp] [datetime] null,
    primary key ([GroupSortId])
);
create table [dbo].[LanguageDescription] (
    [LanguageDescriptionId] [int] not null identity,
    [LanguageId] [int] null,
    [LookupType] [nvarchar](max) null,
    [DescriptionType] [nvarchar](max) null,
    [EntityId] [int] null,
    [Description] [nvarchar](max) null,
    [Description2] [nvarchar](max) null,
    [Name] [nvarchar](max) null,
    [ShortDescription] [nvarchar](max) null,
    [TextField1] [nvarchar](max) null,
    [TextField2] [nvarchar](max) null,
    [TextField3] [nvarchar](max) null,
    [TextField4] [nvarchar](max) null,
    [TextField5] [nvarchar](max) null,
    [DateTimeStamp] [datetime] null,
    primary key ([LanguageDescriptionId])
);
create table [dbo].[Languages] (
    [LanguageId] [int] not null identity,
    [LanguageISOCode] [nvarchar](max) null,
    [Language] [nvarchar](max) null,
    [Supported] [bit] null,
    [MediaId] [int] null,
    [DateTimeStamp] [datetime] null,
    primary key ([LanguageId])
);
create table [dbo].[Magento_Header] (
    [MagentoHeaderId] [int] not null identity,
    [OrderId] [int] not null,
    [QuoteId] [int] not null,
    [Store] [varchar](max) null,
    [IncrementId] [int] not null,
    [CreatedAt] [datetime] not null,
    [UpdatedAt] [datetime] not null,
    [RemoteIp] [varchar](max) null,
    [CustomerPrefix] [varchar](max) null,
    [CustomerFirstname] [varchar](max) null,
    [CustomerMiddlename] [varchar](max) null,
    [CustomerLastname] [varchar](max) null,
    [CustomerEmail] [varchar](max) null,
    [OrderCompanyName] [varchar](max) null,
    [CustomerReference] [varchar](max) null,
    [TotalItemCount] [int] not null,
    [GiftMessageFrom] [varchar](max) null,
    [GiftMessageTo] [varchar](max) null,
    [GiftMessage] [varchar](max) null,
    [MethodCode] [varchar](max) null,
    [MethodName] [varchar](max) null,
    [OrderSubtotalIncvat] [float] not null,
    [OrderSubtotalExvat] [float] not null,
    [OrderTextAmount] [float] not null,
    [ShippingTextAmount] [float] not null,
    [PaymentCurrency] [varchar](max) null,
    [PaymentGrandTotalPaid] [float] not null,
    [LocalCurrency] [varchar](max) null,
    [LocalGrandTotalPaid] [float] not null,
    [EntityId] [int] not null,
    [PerentId] [int] not null,
    [CustomerAddessId] [int] not null,
    [QuoteAddressId] [int] not null,
    [RegionId] [int] not null,
    [CustomerId] [int] not null,
    [Fax] [varchar](max) null,
    [Region] [varchar](max) null,
    [Postcode] [int] not null,
    [Street] [varchar](max) null,
    [City] [varchar](max) null,
    [Telephone] [varchar](max) null,
    [CountryId] [int] not null,
    [AddressType] [varchar](max) null,
    [Prefix] [varchar](max) null,
    [Suffix] [varchar](max) null,
    [Company] [varchar](max) null,
    [VatId] [int] not null,
    [VatIsValid] [int] not null,
    [VatRequestId] [int] not null,
    [VatRequestDate] [datetime] not null,
    [VatRequestSuccess] [varchar](max) null,
    [ShippingEntityId] [int] not null,
    [ShippingPerentId] [int] not null,
    [ShippingCustomerAddessId] [int] not null,
    [ShippingQuoteAddressId] [int] not null,
    [ShippingRegionId] [int] not null,
    [ShippingCustomerId] [int] not null,
    [ShippingFax] [varchar](max) null,
    [ShippingRegion] [varchar](max) null,
    [ShippingPostcode] [int] not null,
    [ShippingLastname] [varchar](max) null,
    [ShippingStreet1] [varchar](max) null,
    [ShippingStreet2] [varchar](max) null,
    [ShippingCity] [varchar](max) null,
    [ShippingEmail] [nvarchar](max) null,
    [ShippingTelephone] [varchar](max) null,
    [ShippingCountryId] [int] not null,
    [ShippingFirstname] [varchar](max) null,
    [ShippingAddressType] [varchar](max) null,
    [ShippingPrefix] [varchar](max) null,
    [ShippingMiddlename] [varchar](max) null,
    [ShippingSuffix] [varchar](max) null,
    [ShippingCompany] [varchar](max) null,
    [ShippingVatId] [int] not null,
    [ShippingVativlid] [bit] not null,
    [ShippingVatRequestId] [int] not null,
    [ShippingVatRquestDate] [datetime] not null,
    [ShippingVatRequestSuccess] [varchar](max) null,
    [DeliveryDate] [datetime] not null,
    [DeliveryTime] [datetime] not null,
    [DeliveryComment] [varchar](max) null,
    [Status] [bit] not null,
    primary key ([MagentoHeaderId])
);
create table [dbo].[Magento_Line] (
    [MagentoLineId] [int] not null identity,
    [Sku] [varchar](max) null,
    [ProductId] [int] not null,
    [ProductName] [varchar](max) null,
    [PerItemIncvat] [float] not null,
    [PerItemExvat] [float] not null,
    [PerItemTexPercent] [float] not null,
    [LineQty] [int] not null,
    [RowTotalIncvat] [float] not null,
    [RowTotalExvat] [float] not null,
    [CyoName] [varchar](max) null,
    primary key ([MagentoLineId])
);
create table [dbo].[MediaLibrarys] (
    [MediaId] [int] not null identity,
    [MediaType] [nvarchar](max) null,
    [FolderPath] [nvarchar](max) null,
    [Name] [nvarchar](max) null,
    [FileType] [nvarchar](max) null,
    [ParentMediaId] [int] null,
    [FileSize] [nvarchar](max) null,
    [FileTitle] [nvarchar](max) null,
    [FileAlt] [nvarchar](max) null,
    [FileCaption] [nvarchar](max) null,
    [ImageHeight] [int] null,
    [ImageWidth] [int] null,
    [CreatedTime] [datetime] null,
    [ModifiedTime] [datetime] null,
    [IsSystemFolder] [bit] null,
    primary key ([MediaId])
);
create table [dbo].[MenuBuilder] (
    [MenuBuilderId] [int] not null identity,
    [NavigationLabel] [varchar](max) null,
    [Parent] [int] not null,
    [TargetPage] [int] not null,
    [TargetURL] [varchar](max) null,
    [IsDisplay] [bit] not null,
    [SortOrder] [int] null,
    primary key ([MenuBuilderId])
);
create table [dbo].[MyFavorites] (
    [FavouritesId] [int] not null identity,
    [UserId] [int] not null,
    [ProductDetailId] [int] not null,
    [Quantity] [int] not null,
    [DateAdded] [datetime] not null,
    primary key ([FavouritesId])
);
create table [dbo].[Notes] (
    [NoteId] [int] not null identity,
    [IdentityType] [nvarchar](max) null,
    [IdentityID] [int] null,
    [NoteText] [nvarchar](max) null,
    [NoteType] [nvarchar](max) null,
    [DateTimeStamp] [datetime] not null,
    primary key ([NoteId])
);
create table [dbo].[Order_Series] (
    [SeriesId] [int] not null identity,
    [OrderType] [int] null,
    [SeriesNumber] [varchar](max) null,
    [Description] [varchar](max) null,
    [DateTimeStamp] [datetime] not null,
    primary key ([SeriesId])
);
create table [dbo].[PackagingGroups] (
    [PackagingId] [int] not null identity,
    [PackagingDesc] [nvarchar](max) null,
    [NoOfItems] [int] not null,
    primary key ([PackagingId])
);
create table [dbo].[PaymentProfileBO] (
    [PaymentProfileBOID] [int] not null identity,
    [PaymentProfileBOCode] [nvarchar](max) null,
    primary key ([PaymentProfileBOID])
);
create table [dbo].[PaymentProfileBOLines] (
    [PaymentProfileBOLineId] [int] not null identity,
    [PaymentProfileBOID] [int] null,
    [PaymentMethodID] [int] null,
    [DefaultPaymentMethod] [nvarchar](max) null,
    primary key ([PaymentProfileBOLineId])
);
create table [dbo].[All_PostCode_Delivery_Days] (
    [PostCodeId] [int] not null identity,
    [PostCode] [varchar](max) null,
    [AreaCode] [varchar](max) null,
    [DeliverSunFlag] [char](128) null,
    [DeliverMonFlag] [char](128) null,
    [DeliverTuesFlag] [char](128) null,
    [DeliverWedFlag] [char](128) null,
    [DeliverThurFlag] [char](128) null,
    [DeliverFriFlag] [char](128) null,
    [DeliverSatFlag] [char](128) null,
    [DateTimeStamp] [datetime] not null,
    [ApplyCongestionCharge] [char](128) null,
    primary key ([PostCodeId])
);
create table [dbo].[PostCodeGroupsLine] (
    [PostCodeGroupLineId] [int] not null identity,
    [FromPostCode] [nvarchar](max) null,
    [ToPostCode] [nvarchar](max) null,
    [PostCodeGroupId] [int] not null,
    [NoExtraDaysRequiredForDelivery] [int] not null,
    [DateTimeStamp] [datetime] not null,
    primary key ([PostCodeGroupLineId])
);
create table [dbo].[Price_Break] (
    [PriceBreakId] [int] not null identity,
    [PriceDetailId] [int] not null,
    [BreakSortOrderNo] [int] not null,
    [BreakQuantity] [decimal](28, 4) not null,
    [Value] [decimal](28, 4) not null,
    [Discount] [decimal](28, 2) null,
    [Comment] [nvarchar](max) null,
    [DateTimeStamp] [datetime] not null,
    primary key ([PriceBreakId])
);
create table [dbo].[Price_Detail] (
    [PriceDetailId] [int] not null identity,
    [PriceListId] [int] not null,
    [ProductCode] [nvarchar](max) null,
    [LedgerCode] [nvarchar](max) null,
    [Indicator] [nchar](128) null,
    [GroupCode] [nvarchar](max) null,
    [Method] [nchar](128) null,
    [PriceType] [nchar](128) null,
    [DiscountGroupCode] [nvarchar](max) null,
    [DateTimeStamp] [datetime] not null,
    [UnitOfMeasurementId] [int] not null,
    primary key ([PriceDetailId])
);
create table [dbo].[Price_List] (
    [PriceListId] [int] not null identity,
    [Code] [nvarchar](max) null,
    [LedgerCode] [nvarchar](max) null,
    [WarehouseCode] [nvarchar](max) null,
    [Description] [nvarchar](max) null,
    [FromDate] [datetime] not null,
    [ToDate] [datetime] not null,
    [ChainPriceListId] [int] null,
    [CurrencyId] [int] not null,
    [PriceType] [nchar](128) null,
    [DateTimeStamp] [datetime] not null,
    primary key ([PriceListId])
);
create table [dbo].[Price_Pointer] (
    [PricePointerId] [int] not null identity,
    [PriceListId] [int] null,
    [ProductBOId] [int] null,
    [CustomerId] [int] null,
    [Agreement] [nvarchar](max) null,
    [DateTimeStamp] [datetime] not null,
    primary key ([PricePointerId])
);
create table [dbo].[Product_Associations] (
    [ProductAssociationId] [int] not null identity,
    [MainProductId] [int] null,
    [AssociatedProductId] [int] null,
    [DateTimeStamp] [datetime] null,
    [AssociationType] [nvarchar](max) null,
    primary key ([ProductAssociationId])
);
create table [dbo].[Product_BackOffice_Links] (
    [ProductBOId] [int] not null identity,
    [ProductBOCode] [varchar](max) null,
    [ProductBOShortDesc] [varchar](max) null,
    [ProductBOGroupId] [int] null,
    [ProductBOSupplierId] [int] null,
    [ProductBOManagerId] [int] null,
    [ProductBOBaseSalesPrice] [decimal](28, 2) null,
    [ProductBOBaseCostPrice] [decimal](28, 2) null,
    [ProductBOAnalysisCode0Id] [int] null,
    [ProductBOAnalysisCode1Id] [int] null,
    [ProductBOAnalysisCode2Id] [int] null,
    [ProductBOAnalysisCode3Id] [int] null,
    [ProductBOAnalysisCode4Id] [int] null,
    [ProductBOAnalysisCode5Id] [int] null,
    [ProductBOAnalysisCode6Id] [int] null,
    [ProductBOAnalysisCode7Id] [int] null,
    [ProductBOAnalysisCode8Id] [int] null,
    [ProductBOAnalysisCode9Id] [int] null,
    [ProductBOFreeStockAlertLevel] [decimal](28, 6) null,
    [DateTimeStamp] [datetime] null,
    primary key ([ProductBOId])
);
create table [dbo].[Product_Build] (
    [BuildId] [int] not null identity,
    [BuildName] [nvarchar](max) null,
    [DateTimeStamp] [datetime] not null,
    [BOIdentity] [int] null,
    primary key ([BuildId])
);
create table [dbo].[Product_Build_Options] (
    [OptionId] [int] not null identity,
    [Code] [nvarchar](max) null,
    [Description] [nvarchar](max) null,
    [Price] [decimal](18, 2) not null,
    [OptionGroupId] [int] not null,
    [DateTimeStamp] [datetime] not null,
    [MediaId] [int] null,
    [SortOrder] [int] null,
    [EntityId] [int] null,
    [IsPriceIncluded] [bit] null,
    [IsVisibleByDefault] [bit] null,
    [BOIdentity] [int] null,
    primary key ([OptionId])
);
create table [dbo].[Product_Build_OptionGroup] (
    [OptionGroupId] [int] not null identity,
    [OptionGroupName] [nvarchar](max) null,
    [SortOrder] [int] not null,
    [LookupType] [nvarchar](max) null,
    [BuildId] [int] not null,
    [BOIdentity] [int] null,
    [Required] [bit] not null,
    [DateTimeStamp] [datetime] not null,
    primary key ([OptionGroupId])
);
create table [dbo].[Product_Build_Option_Rules] (
    [RuleId] [int] not null identity,
    [BuildId] [int] not null,
    [WhenOptionIdsSelected] [nvarchar](max) null,
    [ThenShowOptionIds] [nvarchar](max) null,
    [ThenHideOptionIds] [nvarchar](max) null,
    primary key ([RuleId])
);
create table [dbo].[Product_Build_Options_Settings] (
    [OptionSettingId] [int] not null identity,
    [OptionId] [int] not null,
    [AssociatedOptionId] [int] not null,
    [DateTimeStamp] [datetime] not null,
    primary key ([OptionSettingId])
);
create table [dbo].[Product_Customer_Price] (
    [ProductCustomerPriceId] [int] not null identity,
    [AccountId] [int] not null,
    [ProductDetailId] [int] not null,
    [ProductBOId] [int] not null,
    [ProductDetailTaxCodeLookupId] [int] not null,
    [InitialPriceExVat] [decimal](28, 2) not null,
    [InitialPriceIncVat] [decimal](28, 2) not null,
    [PriceListPriceExVat] [decimal](28, 2) not null,
    [PriceListPriceIncVat] [decimal](28, 2) not null,
    [SalesPriceExVat] [decimal](28, 2) not null,
    [SalesPriceIncVat] [decimal](28, 2) not null,
    [DiscountPercentage] [decimal](28, 2) not null,
    [DiscountAmount] [decimal](28, 2) not null,
    [VatPercentage] [decimal](28, 2) not null,
    [VatAmount] [decimal](28, 2) not null,
    [RRPIncVat] [decimal](28, 2) not null,
    [HasPricePromotion] [nvarchar](max) null,
    [PORPercentage] [decimal](28, 2) not null,
    [SpecialPriceFound] [nvarchar](max) null,
    [UnitOfMeasurementId] [int] not null,
    primary key ([ProductCustomerPriceId])
);
create table [dbo].[ProductCustomerPromotion] (
    [ProductCustomerPromotionId] [int] not null identity,
    [CustomerLookupId] [int] null,
    [ProductDetailId] [int] null,
    [OfferType] [nvarchar](max) null,
    [PromotionHeaderId] [int] not null,
    primary key ([ProductCustomerPromotionId])
);
create table [dbo].[Product_Detail] (
    [ProductDetailId] [int] not null identity,
    [ProductGenericId] [int] null,
    [ProductDetailCode] [varchar](max) null,
    [ProductDetailName] [varchar](max) null,
    [ProductDetailDescription] [varchar](max) null,
    [ProductDetailSKUCode] [varchar](max) null,
    [ProductDetailStockAvailableFlag] [char](128) null,
    [ProductDetailHyperLink] [varchar](max) null,
    [ProductDetailTaxCodeLookupId] [int] null,
    [ProductType] [varchar](max) null,
    [ProductDetailAvailableForSaleFlag] [varchar](max) null,
    [ProductDetailGenericDefaultFlag] [varchar](max) null,
    [ProductDetailActiveFlag] [varchar](max) null,
    [Discontinued] [varchar](max) null,
    [ProductDetailBOExistsFlag] [varchar](max) null,
    [ColourId] [int] null,
    [BuildId] [int] null,
    [SizeId] [int] null,
    [DefaultMediaId] [int] null,
    [ConfigurationId] [int] null,
    [SizeGroupingId] [int] null,
    [BrandId] [int] null,
    [DvpId] [int] null,
    [DateTimeStamp] [datetime] not null,
    [CreationDate] [datetime] not null,
    [IsOnPromotion] [bit] null,
    [ProductBOId] [int] not null,
    [HoldSalesScore] [int] not null,
    [CaseSize] [int] not null,
    [WeightUnit] [nvarchar](max) null,
    [Weight] [decimal](19, 6) not null,
    [Height] [decimal](19, 6) not null,
    [HeightUnit] [nvarchar](max) null,
    [VolumeUnit] [nvarchar](max) null,
    [Volume] [decimal](19, 6) not null,
    [WidthUnit] [nvarchar](max) null,
    [Width] [decimal](19, 6) not null,
    [Length] [decimal](19, 6) not null,
    [LengthUnit] [nvarchar](max) null,
    [ProductDetailDescription2] [nvarchar](max) null,
    [TextField1] [nvarchar](max) null,
    [TextField2] [nvarchar](max) null,
    [TextField3] [nvarchar](max) null,
    [TextField4] [nvarchar](max) null,
    [Style] [nvarchar](max) null,
    [GtinNumber] [nvarchar](max) null,
    [AltImage] [nvarchar](max) null,
    [YNField1] [nvarchar](max) null,
    [PackagingId] [int] null,
    [UnitOfMeasurementGroupId] [int] not null,
    [UnitOfMeasurementId] [int] not null,
    primary key ([ProductDetailId])
);
create table [dbo].[Product_FilterItems] (
    [ProductFilterItemId] [int] not null identity,
    [ProductDetailId] [int] null,
    [FilterItemId] [int] null,
    [DateTimeStamp] [datetime] null,
    primary key ([ProductFilterItemId])
);
create table [dbo].[Product_Generic] (
    [ProductGenericId] [int] not null identity,
    [ProductGenericCode] [varchar](max) null,
    [ProductGenericName] [varchar](max) null,
    [ProductGenericDescription] [varchar](max) null,
    [ProductGenericHyperLink] [varchar](max) null,
    [DateTimeStamp] [datetime] not null,
    primary key ([ProductGenericId])
);
create table [dbo].[Product_Links] (
    [ProductDetailLinkId] [int] not null identity,
    [ProductDetailId] [int] null,
    [SubGroupId] [int] null,
    [GroupId] [int] null,
    [TypeofGoodsId] [int] null,
    [ProductLinkPrimaryRecordFlag] [varchar](max) null,
    [DateTimeStamp] [datetime] null,
    primary key ([ProductDetailLinkId])
);
create table [dbo].[Product_Lookup] (
    [ProductLookupId] [int] not null identity,
    [Make] [nvarchar](max) null,
    [Model] [nvarchar](max) null,
    [FromYear] [int] null,
    [ToYear] [int] null,
    [UsageCount] [int] not null,
    [LookupPartNumber] [nvarchar](max) null,
    [DateTimeStamp] [datetime] not null,
    [ProductDetailId] [int] null,
    primary key ([ProductLookupId])
);
create table [dbo].[Product_Media] (
    [ProductImageId] [int] not null identity,
    [ProductDetailId] [int] null,
    [ProductImageTypeFlag] [int] not null,
    [ProductMediaType] [int] null,
    [ProductMediasequence] [int] null,
    [MediaId] [int] null,
    [DateTimeStamp] [datetime] not null,
    [EmbeddedUrl] [nvarchar](max) null,
    primary key ([ProductImageId])
);
create table [dbo].[Product_Prices] (
    [ProductPriceId] [int] not null identity,
    [ProductDetailId] [int] not null,
    [CurrencyId] [int] null,
    [ProductPriceValue] [decimal](28, 2) null,
    [DateTimeStamp] [datetime] not null,
    [UnitType] [nchar](128) null,
    [WarehouseCode] [nchar](128) null,
    primary key ([ProductPriceId])
);
create table [dbo].[Product_Services] (
    [ProductServiceId] [int] not null identity,
    [ProductDetailId] [int] not null,
    [ServiceId] [int] not null,
    [DateTimeStamp] [datetime] not null,
    primary key ([ProductServiceId])
);
create table [dbo].[Product_Visibility] (
    [ProductVisibilityId] [int] not null identity,
    [CustomerTypeId] [int] null,
    [ProductDetailId] [int] null,
    [DateTimeStamp] [datetime] null,
    primary key ([ProductVisibilityId])
);
create table [dbo].[Promotion] (
    [PromotionId] [int] not null identity,
    [PromotionCode] [nvarchar](max) null,
    [Description] [nvarchar](max) null,
    [FromDate] [datetime] not null,
    [ToDate] [datetime] not null,
    [WarehouseCode] [nvarchar](max) null,
    [CurrencyId] [int] not null,
    [BackOfficeReference] [nvarchar](max) null,
    [DateTimeStamp] [datetime] not null,
    primary key ([PromotionId])
);
create table [dbo].[Promotion_Group] (
    [PromotionGroupId] [int] not null identity,
    [Code] [nvarchar](max) null,
    [Description] [nvarchar](max) null,
    [DateTimeStamp] [datetime] not null,
    primary key ([PromotionGroupId])
);
create table [dbo].[Promotion_Group_Link] (
    [PromotionGroupLinkId] [int] not null identity,
    [PromotionGroupId] [int] not null,
    [ProductBOId] [int] not null,
    [DateTimeStamp] [datetime] not null,
    primary key ([PromotionGroupLinkId])
);
create table [dbo].[Promotion_Header] (
    [PromotionHeaderId] [int] not null identity,
    [PromotionId] [int] not null,
    [Description] [nvarchar](max) null,
    [PromotionTypeId] [int] not null,
    [ProductBOId] [int] null,
    [PromotionGroupId] [int] null,
    [PromotionList1Id] [int] null,
    [PromotionList2Id] [int] null,
    [PromotionList3Id] [int] null,
    [QualifyingValue] [decimal](28, 2) null,
    [NumberOfMatches1] [int] null,
    [NumberOfMatches2] [int] null,
    [NumberOfMatches3] [int] null,
    [CustomerTypeFlag] [nvarchar](max) null,
    [CustomerId] [int] null,
    [CustomerTypeId] [int] null,
    [OverrideSpecialPrices] [bit] not null,
    [MediaId] [int] null,
    [CSSRibbonText] [nvarchar](max) null,
    [WebOnly] [bit] not null,
    [BackOfficeReference] [nvarchar](max) null,
    [DateTimeStamp] [datetime] not null,
    [OrderLevelOnly] [nvarchar](max) null,
    [FreeShippingPromotion] [nvarchar](max) null,
    [VoucherPromotion] [nvarchar](max) null,
    [CalculateQtysOrderOrLineLevel] [nvarchar](max) null,
    [DisplayDescriptionOnDetailPage] [bit] null,
    [DisplayBannerImageOnListingPage] [bit] null,
    [DisplayBannerOnViewBasketPage] [bit] null,
    primary key ([PromotionHeaderId])
);
create table [dbo].[Promotion_Line] (
    [PromotionLineId] [int] not null identity,
    [PromotionHeaderId] [int] not null,
    [PromotionOfferTypeId] [int] not null,
    [Quantity1] [decimal](28, 6) not null,
    [Quantity2] [decimal](28, 6) not null,
    [Quantity3] [decimal](28, 6) not null,
    [Quantity4] [decimal](28, 6) not null,
    [Quantity5] [decimal](28, 6) not null,
    [Quantity6] [decimal](28, 6) not null,
    [Quantity7] [decimal](28, 6) not null,
    [Quantity8] [decimal](28, 6) not null,
    [Quantity9] [decimal](28, 6) not null,
    [Unit1] [nvarchar](max) null,
    [Unit2] [nvarchar](max) null,
    [Unit3] [nvarchar](max) null,
    [Unit4] [nvarchar](max) null,
    [Unit5] [nvarchar](max) null,
    [Unit6] [nvarchar](max) null,
    [Unit7] [nvarchar](max) null,
    [Unit8] [nvarchar](max) null,
    [Unit9] [nvarchar](max) null,
    [PriceOrDiscount1] [decimal](28, 6) not null,
    [PriceOrDiscount2] [decimal](28, 6) not null,
    [PriceOrDiscount3] [decimal](28, 6) not null,
    [PriceOrDiscount4] [decimal](28, 6) not null,
    [PriceOrDiscount5] [decimal](28, 6) not null,
    [PriceOrDiscount6] [decimal](28, 6) not null,
    [PriceOrDiscount7] [decimal](28, 6) not null,
    [PriceOrDiscount8] [decimal](28, 6) not null,
    [PriceOrDiscount9] [decimal](28, 6) not null,
    [PriceUnit1] [nvarchar](max) null,
    [PriceUnit2] [nvarchar](max) null,
    [PriceUnit3] [nvarchar](max) null,
    [PriceUnit4] [nvarchar](max) null,
    [PriceUnit5] [nvarchar](max) null,
    [PriceUnit6] [nvarchar](max) null,
    [PriceUnit7] [nvarchar](max) null,
    [PriceUnit8] [nvarchar](max) null,
    [PriceUnit9] [nvarchar](max) null,
    [ProductBOId] [int] null,
    [Quantity] [decimal](28, 4) not null,
    [PromotionPriceOfferTypeId] [int] null,
    [Price] [decimal](28, 6) not null,
    [PriceUnitCode] [nvarchar](max) null,
    [Multiples] [bit] not null,
    [QuantityLimit] [decimal](28, 4) not null,
    [QuantityTaken] [decimal](28, 4) not null,
    [PromotionList1Id] [int] null,
    [PromotionList2Id] [int] null,
    [PromotionList3Id] [int] null,
    [PromotionList1Selection] [int] null,
    [PromotionList2Selection] [int] null,
    [PromotionList3Selection] [int] null,
    [BackOfficeReference] [nvarchar](max) null,
    [DateTimeStamp] [datetime] not null,
    [MaximumOrderQty] [int] null,
    [UnitOfMeasurementId] [int] not null,
    primary key ([PromotionLineId])
);
create table [dbo].[Promotion_List] (
    [PromotionListId] [int] not null identity,
    [Code] [nchar](128) null,
    [Description] [nvarchar](max) null,
    [Type] [nchar](128) null,
    [DateTimeStamp] [datetime] not null,
    [AnyCombinationAllowed] [bit] null,
    primary key ([PromotionListId])
);
create table [dbo].[Promotion_List_Header] (
    [PromotionListHeaderId] [int] not null identity,
    [PromotionListId] [int] not null,
    [TableNumber] [int] not null,
    [DateTimeStamp] [datetime] not null,
    primary key ([PromotionListHeaderId])
);
create table [dbo].[Promotion_List_Line] (
    [PromotionListLineId] [int] not null identity,
    [PromotionListHeaderId] [int] not null,
    [LineNumber] [int] not null,
    [ProductOrPromotionCategory] [nchar](128) null,
    [PromotionGroupId] [int] null,
    [ProductBOId] [int] null,
    [PromotionPriceOfferTypeId] [int] null,
    [QuantityValue] [decimal](28, 2) not null,
    [QuantityLimit] [decimal](28, 4) not null,
    [QuantityTaken] [decimal](28, 4) not null,
    [DateTimeStamp] [datetime] not null,
    primary key ([PromotionListLineId])
);
create table [dbo].[Promotion_Offer_Type] (
    [PromotionOfferTypeId] [int] not null identity,
    [Code] [nvarchar](max) null,
    [Description] [nvarchar](max) null,
    [DateTimeStamp] [datetime] not null,
    primary key ([PromotionOfferTypeId])
);
create table [dbo].[Promotion_Price_Offer_Type] (
    [PromotionPriceOfferTypeId] [int] not null identity,
    [Code] [nvarchar](max) null,
    [Description] [nvarchar](max) null,
    [DateTimeStamp] [datetime] not null,
    primary key ([PromotionPriceOfferTypeId])
);
create table [dbo].[Promotion_ProductList] (
    [PromotionProductListId] [int] not null identity,
    [SessionId] [varchar](max) null,
    [PromotionId] [int] not null,
    [ProductDetailId] [int] not null,
    [DateTimeStamp] [datetime] not null,
    primary key ([PromotionProductListId])
);
create table [dbo].[Promotion_Result] (
    [PromotionResultId] [int] not null identity,
    [SessionId] [varchar](max) null,
    [CallType] [char](128) null,
    [PromotionOfferType] [char](128) null,
    [ProductBOId] [int] not null,
    [PromotionOfferQuantity] [decimal](28, 2) null,
    [PromotionOfferPrice] [decimal](28, 2) null,
    [PromotionOfferPriceUnit] [char](128) null,
    [PromotionId] [int] not null,
    [PromotionHeaderId] [int] not null,
    [PromotionLineId] [int] not null,
    [PromotionList1Id] [int] null,
    [PromotionList1Selection] [int] null,
    [PromotionList2Id] [int] null,
    [PromotionList2Selection] [int] null,
    [PromotionList3Id] [int] null,
    [PromotionList3Selection] [int] null,
    [DateTimeStamp] [datetime] not null,
    [FreeShipping] [nvarchar](max) null,
    [VoucherId] [int] null,
    [VoucherApplied] [nvarchar](max) null,
    [DiscountAmnt] [decimal](28, 2) not null,
    [DiscountPerc] [decimal](20, 6) not null,
    [GrossPrice] [decimal](28, 2) not null,
    [OrderDiscountAmnt] [decimal](28, 2) not null,
    [OrderDiscountPerc] [decimal](20, 6) not null,
    [UnitOfMeasurementId] [int] not null,
    primary key ([PromotionResultId])
);
create table [dbo].[Promotion_Type] (
    [PromotionTypeId] [int] not null identity,
    [Code] [nvarchar](max) null,
    [Description] [nvarchar](max) null,
    [DateTimeStamp] [datetime] not null,
    primary key ([PromotionTypeId])
);
create table [dbo].[Promotion_Vouchers] (
    [VoucherId] [int] not null identity,
    [Voucher_Code] [nvarchar](max) null,
    [PromotionHeaderId] [int] not null,
    [MaxUses_Voucher] [int] not null,
    [MaxUses_Customer] [int] not null,
    [UserId] [int] not null,
    [SampleOrder] [bit] null,
    [DateTimeStamp] [datetime] not null,
    primary key ([VoucherId])
);
create table [dbo].[RecentlyViewedProduct] (
    [RecentlyViewedProductId] [int] not null identity,
    [UserId] [int] not null,
    [ProductDetailId] [int] not null,
    [DateTimeStamp] [datetime] not null,
    primary key ([RecentlyViewedProductId])
);
create table [dbo].[Redirect_Url] (
    [Id] [int] not null identity,
    [UrlTypeId] [int] not null,
    [EntityName] [varchar](max) null,
    [EntityId] [int] null,
    [RedirectTypeId] [int] null,
    [OldUrl] [varchar](max) null,
    [NewUrl] [varchar](max) null,
    [IsActive] [bit] null,
    [DateTimeStamp] [datetime] null,
    primary key ([Id])
);
create table [dbo].[Rep_link] (
    [RepLinkId] [int] not null identity,
    [UserId] [int] not null,
    [DictionaryLookUpId] [int] not null,
    [DateTimeStamp] [datetime] not null,
    primary key ([RepLinkId])
);
create table [dbo].[Resellers] (
    [ResellerId] [int] not null identity,
    [URL] [nvarchar](max) null,
    [Email] [nvarchar](max) null,
    [PhoneNumber] [nvarchar](max) null,
    [Region] [nvarchar](max) null,
    [AccountId] [int] null,
    [MediaId] [int] null,
    [DateTimeStamp] [datetime] not null,
    primary key ([ResellerId])
);
create table [dbo].[Reseller_Address] (
    [ResellerAddressId] [int] not null identity,
    [AccountId] [int] null,
    [AddressId] [int] null,
    [DateTimeStamp] [datetime] not null,
    primary key ([ResellerAddressId])
);
create table [dbo].[Search_Synonym] (
    [Synonym_Id] [int] not null identity,
    [SearchTerm] [varchar](max) null,
    [RedirectUrlId] [int] not null,
    [ResultsCount] [int] not null,
    [UsageCount] [int] not null,
    [IsActive] [bit] not null,
    [DateTimeStamp] [datetime] null,
    primary key ([Synonym_Id])
);
create table [dbo].[SEODetails] (
    [SEODetailId] [int] not null identity,
    [SEOType] [varchar](max) null,
    [EntityId] [int] null,
    [SEOTitle] [varchar](max) null,
    [MetaKeyword] [varchar](max) null,
    [MetaDescription] [varchar](max) null,
    primary key ([SEODetailId])
);
create table [dbo].[Service_Configuration] (
    [ServiceConfigurationId] [int] not null identity,
    [ServiceType] [varchar](max) null,
    [ServiceName] [varchar](max) null,
    [Enabled] [bit] not null,
    [PurgeNoOfDays] [int] not null,
    [UpdateDateTimeOnFailure] [int] not null,
    [DateTimeStamp] [datetime] not null,
    [LatestServiceUpdateDateTimeStamp] [datetime] not null,
    [LoggingEnabled] [bit] not null,
    [IntervalMinutes] [int] not null,
    [IntervalHours] [nvarchar](max) null,
    [Flag] [nvarchar](max) null default 'I',
    [Alert] [bit] not null default 0,
    [FetchRecordsByTypeFlag] [nvarchar](max) null default 'D',
    [LastUniqueId] [nvarchar](max) null,
    [AlertEmailAddress] [nvarchar](max) null,
    primary key ([ServiceConfigurationId])
);
create table [dbo].[SiteMap] (
    [SiteMapId] [int] not null identity,
    [SearchEngineName] [nvarchar](max) null,
    [WebPageType] [nvarchar](max) null,
    [ChangeFrequency] [nvarchar](max) null,
    [Priority] [nvarchar](max) null,
    [DateTimeStamp] [datetime] not null,
    primary key ([SiteMapId])
);
create table [dbo].[All_Sizes] (
    [SizeId] [int] not null identity,
    [SizeCode] [nvarchar](max) null,
    [SizeDesc] [varchar](max) null,
    [DateTimeStamp] [datetime] not null,
    [SizeSortOrder] [int] null,
    primary key ([SizeId])
);
create table [dbo].[SizeGrouping] (
    [SizeGroupingId] [int] not null identity,
    [SizeGroupingDesc] [varchar](max) null,
    [DateTimeStamp] [datetime] not null,
    primary key ([SizeGroupingId])
);
create table [dbo].[StoreCredit] (
    [CreditId] [int] not null identity,
    [UserId] [int] null,
    [TransactionType] [varchar](max) null,
    [Amount] [decimal](18, 2) null,
    [CreditBalance] [decimal](18, 2) null,
    [OrderId] [int] null,
    [Note] [varchar](max) null,
    [DateTimeStamp] [datetime] null,
    primary key ([CreditId])
);
create table [dbo].[All_SubGroups] (
    [SubGroupId] [int] not null identity,
    [SubGroupName] [varchar](max) null,
    [SubGroupDescription] [varchar](max) null,
    [DateTimeStamp] [datetime] null,
    [SubGroupMediaId] [int] null,
    [SubGroupDefaultFolderMediaId] [int] null,
    [GoogleTaxonomySubGroupId] [int] null,
    [ProductLayoutType] [int] not null,
    primary key ([SubGroupId])
);
create table [dbo].[SubGroup_SortOrder] (
    [SubGroupSortId] [int] not null identity,
    [GroupId] [int] not null,
    [SubGroupId] [int] not null,
    [SortOrderNumber] [int] not null,
    [DateTimeStamp] [datetime] not null,
    primary key ([SubGroupSortId])
);
create table [dbo].[System_Configuration] (
    [SystemConfigID] [int] not null identity,
    [SystemConfigType] [nvarchar](max) null,
    [SystemConfigColumn1] [nvarchar](max) null,
    [SystemConfigColumn2] [nvarchar](max) null,
    [SystemConfigColumn3] [nvarchar](max) null,
    [SystemConfigColumn4] [nvarchar](max) null,
    [SystemConfigColumn5] [nvarchar](max) null,
    [SystemConfigColumn6] [nvarchar](max) null,
    [SystemConfigColumn7] [nvarchar](max) null,
    [SystemConfigColumn8] [nvarchar](max) null,
    [SystemConfigColumn9] [nvarchar](max) null,
    [SystemConfigColumn10] [nvarchar](max) null,
    [SystemConfigColumn11] [nvarchar](max) null,
    [SystemConfigColumn12] [nvarchar](max) null,
    [SystemConfigColumn13] [nvarchar](max) null,
    [SystemConfigColumn14] [nvarchar](max) null,
    [SystemConfigColumn15] [nvarchar](max) null,
    [Notes] [nvarchar](max) null,
    [DateTimeStamp] [datetime] not null default getdate(),
    [MainCategory] [nvarchar](max) null,
    [SubCategory] [nvarchar](max) null,
    [RoleId] [uniqueidentifier] null,
    [HelpTextHyperLink] [nvarchar](max) null,
    [ReleaseVersion] [nvarchar](max) null,
    [SetupOnSite] [bit] null,
    primary key ([SystemConfigID])
);
create table [dbo].[TagDetail] (
    [TagDetailId] [int] not null identity,
    [TagId] [int] null,
    [ContentId] [int] null,
    primary key ([TagDetailId])
);
create table [dbo].[TagMaster] (
    [TagId] [int] not null identity,
    [TagTitle] [varchar](max) null,
    primary key ([TagId])
);
create table [dbo].[All_Type_of_Goods_Categories] (
    [TypeofGoodsId] [int] not null identity,
    [TypeofGoodsName] [varchar](max) null,
    [TypeofGoodsDesc] [varchar](max) null,
    [DateTimeStamp] [datetime] not null,
    [TypeofGoodsMediaId] [int] null,
    [TypeofGoodsDefaultFolderMediaId] [int] null,
    [IsActive] [bit] not null,
    [TypesofGoodSortOrder] [int] not null,
    [Color1] [nvarchar](max) null,
    [Color2] [nvarchar](max) null,
    [Color3] [nvarchar](max) null,
    primary key ([TypeofGoodsId])
);
create table [dbo].[UnitOfMeasurement] (
    [UnitOfMeasurementId] [int] not null identity,
    [Code] [varchar](max) null,
    [Name] [varchar](max) null,
    primary key ([UnitOfMeasurementId])
);
create table [dbo].[UnitOfMeasurement_Group] (
    [UnitOfMeasurementGroupId] [int] not null identity,
    [Name] [varchar](max) null,
    [Description] [varchar](max) null,
    primary key ([UnitOfMeasurementGroupId])
);
create table [dbo].[UnitOfMeasurement_Group_Detail] (
    [UnitOfMeasurementGroupDetailId] [int] not null identity,
    [UnitOfMeasurementGroupId] [int] not null,
    [UnitOfMeasurementId] [int] not null,
    [Qty] [decimal](28, 2) not null,
    primary key ([UnitOfMeasurementGroupDetailId])
);
create table [dbo].[Url_Lookup] (
    [UrlId] [int] not null identity,
    [BrandId] [int] null,
    [GroupId] [int] null,
    [SubGroupId] [int] null,
    [ProductDetailId] [int] null,
    [TypeofGoodsId] [int] null,
    [EntityId] [int] not null,
    [EntityName] [nvarchar](max) null,
    [Slug] [nvarchar](max) null,
    [DateTimeStamp] [datetime] not null,
    [IsActive] [bit] not null,
    primary key ([UrlId])
);
create table [dbo].[Users] (
    [UserId] [int] not null identity,
    [UserName] [varchar](max) null,
    [UserEmailAddress] [varchar](max) null,
    [UserCompanyName] [varchar](max) null,
    [MediaId] [int] null,
    [PaymentProfileBOID] [int] null,
    [CurrencyId] [int] null,
    [CountryId] [int] null,
    [CustomerLookupId] [int] null,
    [UserTypeFlag] [varchar](max) null,
    [DateTimeStamp] [datetime] not null,
    [UserTelephone] [varchar](max) null,
    [Telephone2] [nvarchar](max) null,
    [Mobile] [nvarchar](max) null,
    [ShippingCharge] [decimal](28, 2) null,
    [FreeDeliveryFlag] [char](128) null,
    [UserFullName] [varchar](max) null,
    [InActive] [char](128) null,
    [BOUserId] [int] null,
    [DateNewsOptIn] [datetime] null,
    [FirstName] [nvarchar](max) null,
    [LastName] [nvarchar](max) null,
    [PaymentGatewayProfileID] [nvarchar](max) null,
    primary key ([UserId])
);
create table [dbo].[User_Addresses] (
    [AddressId] [int] not null identity,
    [UserId] [int] null,
    [DeliveryCode] [varchar](max) null,
    [UserAdd1] [varchar](max) null,
    [UserAdd2] [varchar](max) null,
    [UserAdd3] [varchar](max) null,
    [UserTown] [varchar](max) null,
    [UserCounty] [varchar](max) null,
    [UserPostCode] [varchar](max) null,
    [PostCodeId] [int] null,
    [CountryId] [int] null,
    [DateTimeStamp] [datetime] not null,
    [LocationId] [nvarchar](max) null,
    [AreaCodeId] [int] null,
    [DeliveryServiceId] [int] null,
    [DefaultShipTo] [nvarchar](max) null,
    [Latitude] [decimal](9, 6) null,
    [Longitude] [decimal](9, 6) null,
    [ShipToCompany] [nvarchar](250) null,
    [ShipToContact] [nvarchar](250) null,
    [ShipToTelephone] [nvarchar](250) null,
    [ShipToAddressActive] [bit] null,
    [ShipToMobileNo] [nvarchar](max) null,
    [ShipToEmailAddress] [nvarchar](max) null,
    [ProofOfDeliveryNotifcationEmailAddress] [nvarchar](max) null,
    primary key ([AddressId])
);
create table [dbo].[User_BuyingSchemes] (
    [BuyingSchemeId] [int] not null identity,
    [DictionaryARCustomerId] [int] null,
    [DictionaryBuyingSchemeId] [int] null,
    [DateTimeStamp] [datetime] null,
    primary key ([BuyingSchemeId])
);
create table [dbo].[User_NewsLetterCategorys] (
    [UserCategoryId] [int] not null identity,
    [UserId] [int] not null,
    [TypeofGoodsId] [int] not null,
    [DateTimeStamp] [datetime] not null,
    primary key ([UserCategoryId])
);
create table [dbo].[User_Order_Basket_Header_Details] (
    [OrderId] [int] not null identity,
    [UserId] [int] null,
    [EnteredBy] [int] null,
    [OrderDate] [datetime] null,
    [BillAddressId] [int] null,
    [DeliveryAddressId] [int] null,
    [DeliveryInstructions] [varchar](max) null,
    [DeliveryContactName] [varchar](max) null,
    [DeliveryName] [varchar](max) null,
    [OrderStatus] [varchar](max) null,
    [DeliveryTelephoneNumber] [varchar](max) null,
    [OrderReference] [varchar](max) null,
    [ShippingCharge] [decimal](28, 2) null,
    [ShippingMethod] [int] null,
    [PaymentMethod] [int] null,
    [DeliveryDate] [datetime] null,
    [GoodsValue] [decimal](28, 2) null,
    [VatValue] [decimal](28, 2) null,
    [TotalValue] [decimal](28, 2) null,
    [DateTimeStamp] [datetime] not null,
    [CanEdit] [bit] not null,
    [DeliveryChargeId] [int] null,
    [DeliveryCharge] [decimal](19, 6) null,
    [TotalWeight] [decimal](19, 6) null,
    [TotalVolume] [decimal](19, 6) null,
    [FreeShipping] [nvarchar](max) null,
    [VoucherId] [int] null,
    [DiscountAmnt] [decimal](28, 2) not null,
    [DiscountPerc] [decimal](20, 6) not null,
    [DiscountText] [nvarchar](max) null,
    [DiscountVatRate] [decimal](28, 2) null,
    [BODocumentId] [varchar](max) null,
    [OrderType] [int] null,
    [SeriesId] [int] not null,
    [BODocNumber] [nvarchar](max) null,
    [ChargeGoodsAmount] [decimal](28, 4) not null,
    [ChargeVatAmount] [decimal](28, 4) not null,
    [ChargeTaxCode] [nvarchar](max) null,
    [PaymentGoods] [decimal](28, 2) null,
    [PaymentVat] [decimal](28, 2) null,
    [PaymentValue] [decimal](28, 2) null,
    primary key ([OrderId])
);
create table [dbo].[User_Order_Basket_Line_Details] (
    [OrderLineId] [int] not null identity,
    [OrderId] [int] not null,
    [OrderLineNo] [int] null,
    [OrderSubLineNo] [int] null,
    [ProductDetailId] [int] null,
    [FinishedProductFlag] [char](128) null,
    [Quantity] [decimal](28, 2) null,
    [QuantityUOM] [decimal](28, 2) null,
    [Price] [decimal](28, 2) null,
    [DateTimeStamp] [datetime] not null,
    [PromotionType] [char](128) null,
    [PromotionLineId] [int] null,
    [ParentOrderLineId] [int] null,
    [PromotionPriceFlag] [char](128) null,
    [PriceListPrice] [decimal](18, 2) not null,
    [DiscountPerc] [decimal](20, 6) not null,
    [DiscountAmnt] [decimal](28, 2) not null,
    [IsAmendItem] [bit] null,
    [AllocationQty] [int] null,
    [BODocNumber] [nvarchar](max) null,
    [Notes] [nvarchar](max) null,
    [ConfigurationHistoryId] [int] null,
    [QtyToSupply] [decimal](28, 2) null,
    [PriceListId] [int] null,
    [WareHouseId] [int] null,
    [UnitOfMeasurementId] [int] not null,
    primary key ([OrderLineId])
);
create table [dbo].[User_Order_History_Header_Details] (
    [OrderId] [int] not null identity,
    [UserId] [int] null,
    [EnteredBy] [int] null,
    [OrderDate] [datetime] null,
    [BillAddressId] [int] null,
    [DeliveryAddressId] [int] null,
    [DeliveryInstructions] [varchar](max) null,
    [DeliveryContactName] [varchar](max) null,
    [OrderStatus] [varchar](max) null,
    [DeliveryName] [varchar](max) null,
    [DeliveryTelephoneNumber] [varchar](max) null,
    [OrderReference] [varchar](max) null,
    [ShippingCharge] [decimal](28, 2) null,
    [ShippingMethod] [int] null,
    [PaymentMethod] [int] null,
    [DeliveryDate] [datetime] null,
    [GoodsValue] [decimal](28, 2) null,
    [VatValue] [decimal](28, 2) null,
    [TotalValue] [decimal](28, 2) null,
    [TransferFlag] [varchar](max) null,
    [OrderType] [int] null,
    [OrderStatusType] [int] null,
    [SeriesId] [int] not null,
    [BODocumentId] [varchar](max) null,
    [BODocNumber] [nvarchar](max) null,
    [BOCustomerLedger] [varchar](max) null,
    [BOCustomerAccountCode] [varchar](max) null,
    [DateTimeStamp] [datetime] not null,
    [CanEdit] [bit] not null,
    [DeliveryChargeId] [int] null,
    [DeliveryCharge] [decimal](19, 6) null,
    [TotalWeight] [decimal](19, 6) null,
    [TotalVolume] [decimal](19, 6) null,
    [FreeShipping] [nvarchar](max) null,
    [VoucherId] [int] null,
    [DiscountAmnt] [decimal](28, 2) not null,
    [DiscountPerc] [decimal](20, 6) not null,
    [PaymentResponse] [nvarchar](max) null,
    [RefundResponse] [nvarchar](max) null,
    [DiscountText] [nvarchar](max) null,
    [DiscountVatRate] [decimal](28, 2) null,
    [StoreCreditAmount] [decimal](28, 2) null,
    [ChargeGoodsAmount] [decimal](28, 4) not null,
    [ChargeVatAmount] [decimal](28, 4) not null,
    [ChargeTaxCode] [nvarchar](max) null,
    [PaymentGoods] [decimal](28, 2) null,
    [PaymentVat] [decimal](28, 2) null,
    [PaymentValue] [decimal](28, 2) null,
    primary key ([OrderId])
);
create table [dbo].[User_Order_History_Line_Details] (
    [OrderLineId] [int] not null identity,
    [OrderId] [int] not null,
    [OrderLineNo] [int] null,
    [OrderSubLineNo] [int] null,
    [ProductDetailId] [int] null,
    [FinishedProductFlag] [char](128) null,
    [Quantity] [decimal](28, 2) null,
    [QuantityUOM] [decimal](28, 2) null,
    [Price] [decimal](28, 2) null,
    [BOProductCode] [varchar](max) null,
    [BODocIdentity] [varchar](max) null,
    [BODocNumber] [nvarchar](max) null,
    [BODocLine] [int] null,
    [BODocSubLine] [int] null,
    [DateTimeStamp] [datetime] not null,
    [PromotionType] [char](128) null,
    [PromotionLineId] [int] null,
    [ParentOrderLineId] [int] null,
    [PromotionPriceFlag] [char](128) null,
    [PriceListPrice] [decimal](18, 2) not null,
    [DiscountPerc] [decimal](20, 6) not null,
    [DiscountAmnt] [decimal](28, 2) not null,
    [Notes] [nvarchar](max) null,
    [ConfigurationHistoryId] [int] null,
    [QtyToSupply] [decimal](28, 2) null,
    [PriceListId] [int] null,
    [WareHouseId] [int] null,
    [UnitOfMeasurementId] [int] not null,
    primary key ([OrderLineId])
);
create table [dbo].[WareHouses] (
    [WareHouseId] [int] not null identity,
    [WareHouseCode] [varchar](max) null,
    [Address1] [varchar](max) null,
    [Address2] [varchar](max) null,
    [Address3] [varchar](max) null,
    [Town] [varchar](max) null,
    [County] [varchar](max) null,
    [PostCode] [varchar](max) null,
    [CountryId] [int] null,
    [DateTimeStamp] [datetime] null,
    primary key ([WareHouseId])
);
create table [dbo].[WebContent] (
    [WebContentId] [int] not null identity,
    [BranchNumber] [int] not null,
    [ContentType] [int] not null,
    [Area] [int] null,
    [ItemId] [int] null,
    [ItemDescription] [nvarchar](max) null,
    [ItemType] [nvarchar](max) null,
    [Content] [nvarchar](max) null,
    [Active] [bit] not null,
    [SortOrder] [int] not null,
    [DocumentName] [nvarchar](max) null,
    [CustomerTypeId] [int] null,
    [PageAccess] [nvarchar](max) null,
    [PageURL] [nvarchar](max) null,
    [MediaId] [int] null,
    [Email_From] [nvarchar](max) null,
    [Email_To] [nvarchar](max) null,
    [Email_CC] [nvarchar](max) null,
    [Email_BCC] [nvarchar](max) null,
    [DeliveryAddrees] [nvarchar](max) null,
    [OrderType] [int] not null default 0,
    primary key ([WebContentId])
);
alter table [dbo].[User_BuyingSchemes] add constraint [Account_AccountARCustomerBuyingSchemes] foreign key ([DictionaryARCustomerId]) references [dbo].[Accounts]([AccountId]);
alter table [dbo].[Customer_PartNumber] add constraint [Account_CustomerPartNumbers] foreign key ([AccountId]) references [dbo].[Accounts]([AccountId]) on delete cascade;
alter table [dbo].[Customer_Type_Link] add constraint [Account_CustomerTypeLinks] foreign key ([CustomerId]) references [dbo].[Accounts]([AccountId]);
alter table [dbo].[Notes] add constraint [Account_Notes] foreign key ([IdentityID]) references [dbo].[Accounts]([AccountId]);
alter table [dbo].[Price_Pointer] add constraint [Account_PricePointers] foreign key ([CustomerId]) references [dbo].[Accounts]([AccountId]);
alter table [dbo].[Promotion_Header] add constraint [Account_PromotionHeaders] foreign key ([CustomerId]) references [dbo].[Accounts]([AccountId]);
alter table [dbo].[Rep_link] add constraint [Account_RepLinks] foreign key ([DictionaryLookUpId]) references [dbo].[Accounts]([AccountId]);
alter table [dbo].[Resellers] add constraint [Account_Reseller] foreign key ([AccountId]) references [dbo].[Accounts]([AccountId]);
alter table [dbo].[Reseller_Address] add constraint [Account_ResellerAddress] foreign key ([AccountId]) references [dbo].[Accounts]([AccountId]);
alter table [dbo].[Users] add constraint [Account_Users] foreign key ([CustomerLookupId]) references [dbo].[Accounts]([AccountId]);
alter table [dbo].[PostCodeGroups] add constraint [AllAreas_PostCodeGroups] foreign key ([AreaId]) references [dbo].[Areas]([AreaId]) on delete cascade;
alter table [dbo].[User_Addresses] add constraint [AllAreas_UserAddresses] foreign key ([AreaCodeId]) references [dbo].[Areas]([AreaId]);
alter table [dbo].[PaymentProfileBOLines] add constraint [AllPaymentMethod_PaymentProfileBOLines] foreign key ([PaymentMethodID]) references [dbo].[All_Payment_Methods]([PaymentMethodID]);
alter table [dbo].[User_Order_History_Header_Details] add constraint [AllPaymentMethod_UserOrderHistoryHeaderDetails] foreign key ([PaymentMethod]) references [dbo].[All_Payment_Methods]([PaymentMethodID]);
alter table [dbo].[DeliverySurcharge] add constraint [AllPostCodeGroup_DeliverySurcharges] foreign key ([PostCodeGroupId]) references [dbo].[PostCodeGroups]([PostCodeGroupId]) on delete cascade;
alter table [dbo].[PostCodeGroupsLine] add constraint [AllPostCodeGroup_PostCodeGroupLines] foreign key ([PostCodeGroupId]) references [dbo].[PostCodeGroups]([PostCodeGroupId]) on delete cascade;
alter table [dbo].[DeliveryCharge] add constraint [AllService_DeliveryCharges] foreign key ([ServiceId]) references [dbo].[Services]([ServiceId]) on delete cascade;
alter table [dbo].[DeliverySurcharge] add constraint [AllService_DeliverySurcharges] foreign key ([ServiceId]) references [dbo].[Services]([ServiceId]) on delete cascade;
alter table [dbo].[Product_Services] add constraint [AllService_ProductServices] foreign key ([ServiceId]) references [dbo].[Services]([ServiceId]) on delete cascade;
alter table [dbo].[User_Addresses] add constraint [AllService_UserAddresses] foreign key ([DeliveryServiceId]) references [dbo].[Services]([ServiceId]);
alter table [dbo].[BlogComment] add constraint [BlogNewsPost_BlogComment] foreign key ([ReferenceId]) references [dbo].[BlogNewsPost]([ContentId]);
alter table [dbo].[TagDetail] add constraint [BlogNewsPost_TagDetail] foreign key ([ContentId]) references [dbo].[BlogNewsPost]([ContentId]);
alter table [dbo].[Url_Lookup] add constraint [BlogNewsPost_UrlLookup] foreign key ([EntityId]) references [dbo].[BlogNewsPost]([ContentId]) on delete cascade;
alter table [dbo].[Bom_Build] add constraint [BomComponent_BomBuilds] foreign key ([BomCompId]) references [dbo].[Bom_Components]([BomCompId]) on delete cascade;
alter table [dbo].[Bom_Build] add constraint [BomHeader_BomBuilds] foreign key ([BomFPId]) references [dbo].[Bom_Header]([BomFPId]) on delete cascade;
alter table [dbo].[Bom_Components] add constraint [BomHeader_BomComponents] foreign key ([BomFPId]) references [dbo].[Bom_Header]([BomFPId]) on delete cascade;
alter table [dbo].[LanguageDescription] add constraint [Brand_LanguageDescriptions] foreign key ([EntityId]) references [dbo].[All_Brands]([BrandId]);
alter table [dbo].[Url_Lookup] add constraint [Brand_UrlLookups] foreign key ([BrandId]) references [dbo].[All_Brands]([BrandId]);
alter table [dbo].[BrandGroup_SortOrder] add constraint [BrandGroupSortOrder_Brand] foreign key ([BrandId]) references [dbo].[All_Brands]([BrandId]) on delete cascade;
alter table [dbo].[DeliveryCharge] add constraint [Carrier_DeliveryCharges] foreign key ([CarrierId]) references [dbo].[Carrier]([CarrierId]) on delete cascade;
alter table [dbo].[CarrierAssignmentRules] add constraint [CarrierAssignmentRule_Carrier] foreign key ([CarrierId]) references [dbo].[Carrier]([CarrierId]) on delete cascade;
alter table [dbo].[Product_Detail] add constraint [Colour_ProductDetails] foreign key ([ColourId]) references [dbo].[All_Colours]([ColourId]);
alter table [dbo].[Company_Details] add constraint [CompanyDetail_Country] foreign key ([CountryId]) references [dbo].[All_Countries]([CountryId]);
alter table [dbo].[User_Order_Basket_Line_Details] add constraint [ConfigurationHistory_UserOrderBasketLines] foreign key ([ConfigurationHistoryId]) references [dbo].[Configuration_History]([ConfigurationId]);
alter table [dbo].[User_Order_History_Line_Details] add constraint [ConfigurationHistory_UserOrderHistoryLineDetails] foreign key ([ConfigurationHistoryId]) references [dbo].[Configuration_History]([ConfigurationId]);
alter table [dbo].[Product_Detail] add constraint [ConfigurationOption_ProductDetails] foreign key ([ConfigurationId]) references [dbo].[All_Configuration_Options]([ConfigurationId]);
alter table [dbo].[Communications] add constraint [Country_Communications] foreign key ([CountryId]) references [dbo].[All_Countries]([CountryId]);
alter table [dbo].[Users] add constraint [Country_Users] foreign key ([CountryId]) references [dbo].[All_Countries]([CountryId]);
alter table [dbo].[WareHouses] add constraint [Country_WareHouses] foreign key ([CountryId]) references [dbo].[All_Countries]([CountryId]);
alter table [dbo].[Price_List] add constraint [Currency_PriceLists] foreign key ([CurrencyId]) references [dbo].[All_Currencies]([CurrencyId]);
alter table [dbo].[Promotion] add constraint [Currency_Promotions] foreign key ([CurrencyId]) references [dbo].[All_Currencies]([CurrencyId]);
alter table [dbo].[Users] add constraint [Currency_Users] foreign key ([CurrencyId]) references [dbo].[All_Currencies]([CurrencyId]);
alter table [dbo].[Currency_Rates] add constraint [CurrencyRate_Currency] foreign key ([CurrencyId]) references [dbo].[All_Currencies]([CurrencyId]) on delete cascade;
alter table [dbo].[Customer_Type_Link] add constraint [CustomerType_CustomerTypeLinks] foreign key ([CustomerTypeId]) references [dbo].[Customer_Type]([CustomerTypeId]);
alter table [dbo].[Promotion_Header] add constraint [CustomerType_PromotionHeaders] foreign key ([CustomerTypeId]) references [dbo].[Customer_Type]([CustomerTypeId]);
alter table [dbo].[Data_Exchange_Audit] add constraint [DataExchange_DataExchangeAudits] foreign key ([DataExchangeId]) references [dbo].[Data_Exchange]([DataExchangeId]);
alter table [dbo].[Data_Exchange_Message] add constraint [DataExchange_DataExchangeMessages] foreign key ([DataExchangeId]) references [dbo].[Data_Exchange]([DataExchangeId]) on delete cascade;
alter table [dbo].[DeliveryCharge] add constraint [DeliveryCharges_Country] foreign key ([CountryId]) references [dbo].[All_Countries]([CountryId]) on delete cascade;
alter table [dbo].[User_Order_Basket_Header_Details] add constraint [DeliveryCharges_UserOrderBasketHeader] foreign key ([DeliveryChargeId]) references [dbo].[DeliveryCharge]([DeliveryChargeId]);
alter table [dbo].[User_Order_History_Header_Details] add constraint [DeliveryCharges_UserOrderHistoryHeaderDetail] foreign key ([DeliveryChargeId]) references [dbo].[DeliveryCharge]([DeliveryChargeId]);
alter table [dbo].[ECommerce_Control] add constraint [ECommerceControl_Country] foreign key ([CountryId]) references [dbo].[All_Countries]([CountryId]);
alter table [dbo].[ECommerce_Control] add constraint [ECommerceControl_Currency] foreign key ([CurrencyId]) references [dbo].[All_Currencies]([CurrencyId]);
alter table [dbo].[All_Filter_Items] add constraint [FilterType_FilterItems] foreign key ([FilterTypeId]) references [dbo].[All_Filter_Types]([FilterTypeId]);
alter table [dbo].[Group_Filter_Types] add constraint [FilterType_GroupFilterTypes] foreign key ([FilterTypeId]) references [dbo].[All_Filter_Types]([FilterTypeId]);
alter table [dbo].[FormBuilderTableMap] add constraint [FormFieldsTable_FormBuilderTableMaps] foreign key ([FieldId]) references [dbo].[form_fields]([ID]) on delete cascade;
alter table [dbo].[form_field_values] add constraint [FormFieldsTable_FormFieldValuesTables] foreign key ([FieldId]) references [dbo].[form_fields]([ID]) on delete cascade;
alter table [dbo].[form_form_fields] add constraint [FormFieldsTable_FormFormFieldsTables] foreign key ([fieldId]) references [dbo].[form_fields]([ID]) on delete cascade;
alter table [dbo].[form_form_fields] add constraint [FormTable_FormFormFieldsTables] foreign key ([formId]) references [dbo].[form]([ID]) on delete cascade;
alter table [dbo].[BrandGroup_SortOrder] add constraint [Group_BrandGroupSortOrders] foreign key ([GroupId]) references [dbo].[All_Groups]([GroupId]) on delete cascade;
alter table [dbo].[Group_Associations] add constraint [Group_FromGroupAssociations] foreign key ([FromGroupId]) references [dbo].[All_Groups]([GroupId]);
alter table [dbo].[All_Groups] add constraint [Group_GoogleTaxonomyGroup] foreign key ([GoogleTaxonomyGroupId]) references [dbo].[Dictionary_Lookup]([DictionaryId]);
alter table [dbo].[Group_Filter_Types] add constraint [Group_GroupFilterTypes] foreign key ([GroupId]) references [dbo].[All_Groups]([GroupId]);
alter table [dbo].[LanguageDescription] add constraint [Group_LanguageDescriptions] foreign key ([EntityId]) references [dbo].[All_Groups]([GroupId]);
alter table [dbo].[Group_Associations] add constraint [Group_ToGroupAssociations] foreign key ([ToGroupId]) references [dbo].[All_Groups]([GroupId]);
alter table [dbo].[Url_Lookup] add constraint [Group_UrlLookups] foreign key ([GroupId]) references [dbo].[All_Groups]([GroupId]);
alter table [dbo].[Group_SortOrder] add constraint [GroupSortOrder_Group] foreign key ([GroupId]) references [dbo].[All_Groups]([GroupId]);
alter table [dbo].[Group_SortOrder] add constraint [GroupSortOrder_TypeofGoods] foreign key ([TypeofGoodsId]) references [dbo].[All_Type_of_Goods_Categories]([TypeofGoodsId]);
alter table [dbo].[LanguageDescription] add constraint [Languages_LanguageDescription] foreign key ([LanguageId]) references [dbo].[Languages]([LanguageId]);
alter table [dbo].[BlogNewsPost] add constraint [MediaLibrary_BlogNewsPost] foreign key ([MediaId]) references [dbo].[MediaLibrarys]([MediaId]);
alter table [dbo].[All_Brands] add constraint [MediaLibrary_Brand] foreign key ([BrandMediaId]) references [dbo].[MediaLibrarys]([MediaId]);
alter table [dbo].[All_Brands] add constraint [MediaLibrary_BrandFolder] foreign key ([BrandDefaultFolderMediaID]) references [dbo].[MediaLibrarys]([MediaId]);
alter table [dbo].[All_Colours] add constraint [MediaLibrary_Colours] foreign key ([PatternImage]) references [dbo].[MediaLibrarys]([MediaId]);
alter table [dbo].[All_Groups] add constraint [MediaLibrary_Group] foreign key ([GroupMediaId]) references [dbo].[MediaLibrarys]([MediaId]);
alter table [dbo].[Languages] add constraint [MediaLibrary_Languages] foreign key ([MediaId]) references [dbo].[MediaLibrarys]([MediaId]);
alter table [dbo].[Product_Build_Options] add constraint [MediaLibrary_ProductBuildOptions] foreign key ([MediaId]) references [dbo].[MediaLibrarys]([MediaId]);
alter table [dbo].[Product_Detail] add constraint [MediaLibrary_ProductDetails] foreign key ([DefaultMediaId]) references [dbo].[MediaLibrarys]([MediaId]);
alter table [dbo].[Product_Media] add constraint [MediaLibrary_Productmedia] foreign key ([MediaId]) references [dbo].[MediaLibrarys]([MediaId]);
alter table [dbo].[Promotion_Header] add constraint [MediaLibrary_PromotionHeader] foreign key ([MediaId]) references [dbo].[MediaLibrarys]([MediaId]);
alter table [dbo].[Resellers] add constraint [MediaLibrary_Reseller] foreign key ([MediaId]) references [dbo].[MediaLibrarys]([MediaId]);
alter table [dbo].[All_SubGroups] add constraint [MediaLibrary_SubGroup] foreign key ([SubGroupMediaId]) references [dbo].[MediaLibrarys]([MediaId]);
alter table [dbo].[All_Type_of_Goods_Categories] add constraint [MediaLibrary_TypeofGood] foreign key ([TypeofGoodsMediaId]) references [dbo].[MediaLibrarys]([MediaId]);
alter table [dbo].[WebContent] add constraint [MediaLibrary_WebContent] foreign key ([MediaId]) references [dbo].[MediaLibrarys]([MediaId]) on delete cascade;
alter table [dbo].[BlogNewsPost] add constraint [MenuBuilder_BlogNewsPost] foreign key ([CategoryId]) references [dbo].[MenuBuilder]([MenuBuilderId]);
alter table [dbo].[Url_Lookup] add constraint [MenuBuilder_UrlLookups] foreign key ([EntityId]) references [dbo].[MenuBuilder]([MenuBuilderId]) on delete cascade;
alter table [dbo].[User_Order_Basket_Header_Details] add constraint [OrderSeries_UserOrderBasketHeaderDetails] foreign key ([SeriesId]) references [dbo].[Order_Series]([SeriesId]) on delete cascade;
alter table [dbo].[User_Order_History_Header_Details] add constraint [OrderSeries_UserOrderHistoryHeaderDetails] foreign key ([SeriesId]) references [dbo].[Order_Series]([SeriesId]) on delete cascade;
alter table [dbo].[Product_Detail] add constraint [PackagingGroup_ProductDetails] foreign key ([PackagingId]) references [dbo].[PackagingGroups]([PackagingId]);
alter table [dbo].[PaymentProfileBOLines] add constraint [PaymentProfileBO_PaymentProfileBOLines] foreign key ([PaymentProfileBOID]) references [dbo].[PaymentProfileBO]([PaymentProfileBOID]);
alter table [dbo].[Users] add constraint [PaymentProfileBO_Users] foreign key ([PaymentProfileBOID]) references [dbo].[PaymentProfileBO]([PaymentProfileBOID]);
alter table [dbo].[User_Addresses] add constraint [PostCodeDelDay_UserAddresses] foreign key ([PostCodeId]) references [dbo].[All_PostCode_Delivery_Days]([PostCodeId]);
alter table [dbo].[Price_Break] add constraint [PriceDetail_PriceBreaks] foreign key ([PriceDetailId]) references [dbo].[Price_Detail]([PriceDetailId]);
alter table [dbo].[Price_List] add constraint [PriceList_ChainPriceLists] foreign key ([ChainPriceListId]) references [dbo].[Price_List]([PriceListId]);
alter table [dbo].[Price_Detail] add constraint [PriceList_PriceDetails] foreign key ([PriceListId]) references [dbo].[Price_List]([PriceListId]);
alter table [dbo].[User_Order_Basket_Line_Details] add constraint [PriceList_UserOrderBasketLines] foreign key ([PriceListId]) references [dbo].[Price_List]([PriceListId]);
alter table [dbo].[User_Order_History_Line_Details] add constraint [PriceList_UserOrderHistoryLineDetails] foreign key ([PriceListId]) references [dbo].[Price_List]([PriceListId]);
alter table [dbo].[Price_Pointer] add constraint [PricePointer_PriceList] foreign key ([PriceListId]) references [dbo].[Price_List]([PriceListId]);
alter table [dbo].[Price_Pointer] add constraint [PricePointer_ProductBO] foreign key ([ProductBOId]) references [dbo].[Product_BackOffice_Links]([ProductBOId]);
alter table [dbo].[Product_Detail] add constraint [ProductBackOfficeLink_ProductDetails] foreign key ([ProductBOId]) references [dbo].[Product_BackOffice_Links]([ProductBOId]) on delete cascade;
alter table [dbo].[Promotion_Group_Link] add constraint [ProductBackOfficeLink_PromotionGroupLinks] foreign key ([ProductBOId]) references [dbo].[Product_BackOffice_Links]([ProductBOId]);
alter table [dbo].[Promotion_Header] add constraint [ProductBackOfficeLink_PromotionHeaders] foreign key ([ProductBOId]) references [dbo].[Product_BackOffice_Links]([ProductBOId]);
alter table [dbo].[Promotion_Line] add constraint [ProductBackOfficeLink_PromotionLines] foreign key ([ProductBOId]) references [dbo].[Product_BackOffice_Links]([ProductBOId]);
alter table [dbo].[Promotion_Result] add constraint [ProductBackOfficeLink_PromotionResults] foreign key ([ProductBOId]) references [dbo].[Product_BackOffice_Links]([ProductBOId]);
alter table [dbo].[Product_Build_OptionGroup] add constraint [ProductBuild_ProductBuildOptionGroups] foreign key ([BuildId]) references [dbo].[Product_Build]([BuildId]) on delete cascade;
alter table [dbo].[Product_Build_Option_Rules] add constraint [ProductBuild_ProductBuildOptionRules] foreign key ([BuildId]) references [dbo].[Product_Build]([BuildId]) on delete cascade;
alter table [dbo].[Product_Detail] add constraint [ProductBuild_ProductDetails] foreign key ([BuildId]) references [dbo].[Product_Build]([BuildId]);
alter table [dbo].[Product_Build_Options_Settings] add constraint [ProductBuildOption_AssociatedProductBuildOptionsSettings] foreign key ([AssociatedOptionId]) references [dbo].[Product_Build_Options]([OptionId]) on delete cascade;
alter table [dbo].[Product_Build_Options_Settings] add constraint [ProductBuildOption_ProductBuildOptionsSettings] foreign key ([OptionId]) references [dbo].[Product_Build_Options]([OptionId]) on delete cascade;
alter table [dbo].[Product_Build_Options] add constraint [ProductBuildOptionGroup_ProductBuildOptions] foreign key ([OptionGroupId]) references [dbo].[Product_Build_OptionGroup]([OptionGroupId]) on delete cascade;
alter table [dbo].[BlogComment] add constraint [ProductDetail_BlogComments] foreign key ([ReferenceId]) references [dbo].[Product_Detail]([ProductDetailId]);
alter table [dbo].[Product_Detail] add constraint [ProductDetail_Brand] foreign key ([BrandId]) references [dbo].[All_Brands]([BrandId]);
alter table [dbo].[Customer_PartNumber] add constraint [ProductDetail_CustomerPartNumbers] foreign key ([ProductDetailId]) references [dbo].[Product_Detail]([ProductDetailId]) on delete cascade;
alter table [dbo].[LanguageDescription] add constraint [ProductDetail_LanguageDescriptions] foreign key ([EntityId]) references [dbo].[Product_Detail]([ProductDetailId]);
alter table [dbo].[Product_Associations] add constraint [ProductDetail_MainProductAssociations] foreign key ([MainProductId]) references [dbo].[Product_Detail]([ProductDetailId]);
alter table [dbo].[MyFavorites] add constraint [ProductDetail_MyFavorites] foreign key ([ProductDetailId]) references [dbo].[Product_Detail]([ProductDetailId]) on delete cascade;
alter table [dbo].[Product_Associations] add constraint [ProductDetail_ProductAssociations] foreign key ([AssociatedProductId]) references [dbo].[Product_Detail]([ProductDetailId]);
alter table [dbo].[ProductCustomerPromotion] add constraint [ProductDetail_ProductCustomerPromotions] foreign key ([ProductDetailId]) references [dbo].[Product_Detail]([ProductDetailId]);
alter table [dbo].[Product_FilterItems] add constraint [ProductDetail_ProductFilterItems] foreign key ([ProductDetailId]) references [dbo].[Product_Detail]([ProductDetailId]);
alter table [dbo].[Product_Lookup] add constraint [ProductDetail_ProductLookups] foreign key ([ProductDetailId]) references [dbo].[Product_Detail]([ProductDetailId]);
alter table [dbo].[Product_Prices] add constraint [ProductDetail_ProductPrices] foreign key ([ProductDetailId]) references [dbo].[Product_Detail]([ProductDetailId]) on delete cascade;
alter table [dbo].[Product_Services] add constraint [ProductDetail_ProductServices] foreign key ([ProductDetailId]) references [dbo].[Product_Detail]([ProductDetailId]) on delete cascade;
alter table [dbo].[Promotion_Header] add constraint [ProductDetail_PromotionHeaders] foreign key ([ProductBOId]) references [dbo].[Product_Detail]([ProductDetailId]);
alter table [dbo].[Promotion_Line] add constraint [ProductDetail_PromotionLines] foreign key ([ProductBOId]) references [dbo].[Product_Detail]([ProductDetailId]);
alter table [dbo].[SEODetails] add constraint [ProductDetail_SEODetails] foreign key ([EntityId]) references [dbo].[Product_Detail]([ProductDetailId]);
alter table [dbo].[Url_Lookup] add constraint [ProductDetail_UrlLookups] foreign key ([ProductDetailId]) references [dbo].[Product_Detail]([ProductDetailId]);
alter table [dbo].[Product_FilterItems] add constraint [ProductFilterItem_FilterItem] foreign key ([FilterItemId]) references [dbo].[All_Filter_Items]([FilterItemId]);
alter table [dbo].[Product_Detail] add constraint [ProductGeneric_ProductDetails] foreign key ([ProductGenericId]) references [dbo].[Product_Generic]([ProductGenericId]);
alter table [dbo].[Product_Links] add constraint [ProductLink_Group] foreign key ([GroupId]) references [dbo].[All_Groups]([GroupId]);
alter table [dbo].[Product_Links] add constraint [ProductLink_ProductDetail] foreign key ([ProductDetailId]) references [dbo].[Product_Detail]([ProductDetailId]);
alter table [dbo].[Product_Links] add constraint [ProductLink_SubGroup] foreign key ([SubGroupId]) references [dbo].[All_SubGroups]([SubGroupId]);
alter table [dbo].[Product_Links] add constraint [ProductLink_TypeofGoods] foreign key ([TypeofGoodsId]) references [dbo].[All_Type_of_Goods_Categories]([TypeofGoodsId]);
alter table [dbo].[Product_Media] add constraint [ProductMedia_ProductDetail] foreign key ([ProductDetailId]) references [dbo].[Product_Detail]([ProductDetailId]);
alter table [dbo].[Product_Prices] add constraint [ProductPrice_Currency] foreign key ([CurrencyId]) references [dbo].[All_Currencies]([CurrencyId]);
alter table [dbo].[Product_Visibility] add constraint [ProductVisibility_CustomerType] foreign key ([CustomerTypeId]) references [dbo].[Customer_Type]([CustomerTypeId]);
alter table [dbo].[Product_Visibility] add constraint [ProductVisibility_ProductDetail] foreign key ([ProductDetailId]) references [dbo].[Product_Detail]([ProductDetailId]);
alter table [dbo].[Promotion_Header] add constraint [Promotion_PromotionHeaders] foreign key ([PromotionId]) references [dbo].[Promotion]([PromotionId]);
alter table [dbo].[Promotion_Result] add constraint [Promotion_PromotionResults] foreign key ([PromotionId]) references [dbo].[Promotion]([PromotionId]);
alter table [dbo].[Promotion_Group_Link] add constraint [PromotionGroup_PromotionGroupLinks] foreign key ([PromotionGroupId]) references [dbo].[Promotion_Group]([PromotionGroupId]);
alter table [dbo].[Promotion_Header] add constraint [PromotionGroup_PromotionHeaders] foreign key ([PromotionGroupId]) references [dbo].[Promotion_Group]([PromotionGroupId]);
alter table [dbo].[LanguageDescription] add constraint [PromotionHeader_LanguageDescriptions] foreign key ([EntityId]) references [dbo].[Promotion_Header]([PromotionHeaderId]);
alter table [dbo].[ProductCustomerPromotion] add constraint [PromotionHeader_ProductCustomerPromotions] foreign key ([PromotionHeaderId]) references [dbo].[Promotion_Header]([PromotionHeaderId]) on delete cascade;
alter table [dbo].[Promotion_Line] add constraint [PromotionHeader_PromotionLines] foreign key ([PromotionHeaderId]) references [dbo].[Promotion_Header]([PromotionHeaderId]);
alter table [dbo].[Promotion_Result] add constraint [PromotionHeader_PromotionResults] foreign key ([PromotionHeaderId]) references [dbo].[Promotion_Header]([PromotionHeaderId]);
alter table [dbo].[Promotion_Vouchers] add constraint [PromotionHeader_PromotionVouchers] foreign key ([PromotionHeaderId]) references [dbo].[Promotion_Header]([PromotionHeaderId]) on delete cascade;
alter table [dbo].[Promotion_Result] add constraint [PromotionLine_PromotionResults] foreign key ([PromotionLineId]) references [dbo].[Promotion_Line]([PromotionLineId]);
alter table [dbo].[User_Order_Basket_Line_Details] add constraint [PromotionLine_UserOrderBasketLineDetails] foreign key ([PromotionLineId]) references [dbo].[Promotion_Line]([PromotionLineId]);
alter table [dbo].[User_Order_History_Line_Details] add constraint [PromotionLine_UserOrderHistoryLineDetails] foreign key ([PromotionLineId]) references [dbo].[Promotion_Line]([PromotionLineId]);
alter table [dbo].[LanguageDescription] add constraint [PromotionList_LanguageDescriptions] foreign key ([EntityId]) references [dbo].[Promotion_List]([PromotionListId]);
alter table [dbo].[Promotion_Header] add constraint [PromotionList_PromotionHeader1s] foreign key ([PromotionList1Id]) references [dbo].[Promotion_List]([PromotionListId]);
alter table [dbo].[Promotion_Header] add constraint [PromotionList_PromotionHeader2s] foreign key ([PromotionList2Id]) references [dbo].[Promotion_List]([PromotionListId]);
alter table [dbo].[Promotion_Header] add constraint [PromotionList_PromotionHeader3s] foreign key ([PromotionList3Id]) references [dbo].[Promotion_List]([PromotionListId]);
alter table [dbo].[Promotion_Line] add constraint [PromotionList_PromotionLine1s] foreign key ([PromotionList1Id]) references [dbo].[Promotion_List]([PromotionListId]);
alter table [dbo].[Promotion_Line] add constraint [PromotionList_PromotionLine2s] foreign key ([PromotionList2Id]) references [dbo].[Promotion_List]([PromotionListId]);
alter table [dbo].[Promotion_Line] add constraint [PromotionList_PromotionLine3s] foreign key ([PromotionList3Id]) references [dbo].[Promotion_List]([PromotionListId]);
alter table [dbo].[Promotion_List_Header] add constraint [PromotionList_PromotionListHeaders] foreign key ([PromotionListId]) references [dbo].[Promotion_List]([PromotionListId]);
alter table [dbo].[Promotion_Result] add constraint [PromotionList_PromotionResult1s] foreign key ([PromotionList1Id]) references [dbo].[Promotion_List]([PromotionListId]);
alter table [dbo].[Promotion_Result] add constraint [PromotionList_PromotionResult2s] foreign key ([PromotionList2Id]) references [dbo].[Promotion_List]([PromotionListId]);
alter table [dbo].[Promotion_Result] add constraint [PromotionList_PromotionResult3s] foreign key ([PromotionList3Id]) references [dbo].[Promotion_List]([PromotionListId]);
alter table [dbo].[Promotion_List_Line] add constraint [PromotionListHeader_PromotionListLines] foreign key ([PromotionListHeaderId]) references [dbo].[Promotion_List_Header]([PromotionListHeaderId]);
alter table [dbo].[Promotion_List_Line] add constraint [PromotionListLine_ProductBO] foreign key ([ProductBOId]) references [dbo].[Product_BackOffice_Links]([ProductBOId]);
alter table [dbo].[Promotion_List_Line] add constraint [PromotionListLine_PromomotionGroup] foreign key ([PromotionGroupId]) references [dbo].[Promotion_Group]([PromotionGroupId]);
alter table [dbo].[Promotion_Line] add constraint [PromotionOfferType_PromotionLines] foreign key ([PromotionOfferTypeId]) references [dbo].[Promotion_Offer_Type]([PromotionOfferTypeId]);
alter table [dbo].[Promotion_Line] add constraint [PromotionPriceOfferType_PromotionLines] foreign key ([PromotionPriceOfferTypeId]) references [dbo].[Promotion_Price_Offer_Type]([PromotionPriceOfferTypeId]);
alter table [dbo].[Promotion_List_Line] add constraint [PromotionPriceOfferType_PromotionListLines] foreign key ([PromotionPriceOfferTypeId]) references [dbo].[Promotion_Price_Offer_Type]([PromotionPriceOfferTypeId]);
alter table [dbo].[Promotion_ProductList] add constraint [PromotionProductList_ProductDetail] foreign key ([ProductDetailId]) references [dbo].[Product_Detail]([ProductDetailId]) on delete cascade;
alter table [dbo].[Promotion_ProductList] add constraint [PromotionProductList_Promotion] foreign key ([PromotionId]) references [dbo].[Promotion]([PromotionId]) on delete cascade;
alter table [dbo].[Promotion_Header] add constraint [PromotionType_PromotionHeaders] foreign key ([PromotionTypeId]) references [dbo].[Promotion_Type]([PromotionTypeId]);
alter table [dbo].[User_Order_Basket_Header_Details] add constraint [PromotionVoucher_UserOrderBasketHeaders] foreign key ([VoucherId]) references [dbo].[Promotion_Vouchers]([VoucherId]);
alter table [dbo].[User_Order_History_Header_Details] add constraint [PromotionVoucher_UserOrderHistoryHeaderDetails] foreign key ([VoucherId]) references [dbo].[Promotion_Vouchers]([VoucherId]);
alter table [dbo].[RecentlyViewedProduct] add constraint [RecentlyViewedProduct_ProductDetail] foreign key ([ProductDetailId]) references [dbo].[Product_Detail]([ProductDetailId]) on delete cascade;
alter table [dbo].[RecentlyViewedProduct] add constraint [RecentlyViewedProduct_User] foreign key ([UserId]) references [dbo].[Users]([UserId]) on delete cascade;
alter table [dbo].[Search_Synonym] add constraint [RedirectUrl_SearchSynonyms] foreign key ([RedirectUrlId]) references [dbo].[Redirect_Url]([Id]) on delete cascade;
alter table [dbo].[Data_Exchange] add constraint [ServiceConfiguration_DataExchanges] foreign key ([ServiceConfigurationId]) references [dbo].[Service_Configuration]([ServiceConfigurationId]);
alter table [dbo].[Product_Detail] add constraint [Size_ProductDetails] foreign key ([SizeId]) references [dbo].[All_Sizes]([SizeId]);
alter table [dbo].[Product_Detail] add constraint [SizeGrouping_ProductDetails] foreign key ([SizeGroupingId]) references [dbo].[SizeGrouping]([SizeGroupingId]);
alter table [dbo].[All_SubGroups] add constraint [SubGroup_GoogleTaxonomySubGroup] foreign key ([GoogleTaxonomySubGroupId]) references [dbo].[Dictionary_Lookup]([DictionaryId]);
alter table [dbo].[LanguageDescription] add constraint [SubGroup_LanguageDescriptions] foreign key ([EntityId]) references [dbo].[All_SubGroups]([SubGroupId]);
alter table [dbo].[Url_Lookup] add constraint [SubGroup_UrlLookups] foreign key ([SubGroupId]) references [dbo].[All_SubGroups]([SubGroupId]);
alter table [dbo].[SubGroup_SortOrder] add constraint [SubGroupSortOrder_Group] foreign key ([GroupId]) references [dbo].[All_Groups]([GroupId]) on delete cascade;
alter table [dbo].[SubGroup_SortOrder] add constraint [SubGroupSortOrder_SubGroup] foreign key ([SubGroupId]) references [dbo].[All_SubGroups]([SubGroupId]) on delete cascade;
alter table [dbo].[User_BuyingSchemes] add constraint [SystemConfiguration_DictionaryUserBuyingSchemes] foreign key ([DictionaryBuyingSchemeId]) references [dbo].[System_Configuration]([SystemConfigID]);
alter table [dbo].[TagDetail] add constraint [TagMaster_TagDetail] foreign key ([TagId]) references [dbo].[TagMaster]([TagId]);
alter table [dbo].[Url_Lookup] add constraint [TagMaster_UrlLookup] foreign key ([EntityId]) references [dbo].[TagMaster]([TagId]) on delete cascade;
alter table [dbo].[SEODetails] add constraint [TypeofGood_SEODetails] foreign key ([EntityId]) references [dbo].[All_Type_of_Goods_Categories]([TypeofGoodsId]);
alter table [dbo].[Url_Lookup] add constraint [TypeofGood_UrlLookups] foreign key ([TypeofGoodsId]) references [dbo].[All_Type_of_Goods_Categories]([TypeofGoodsId]);
alter table [dbo].[User_NewsLetterCategorys] add constraint [TypeofGood_UserNewsLetterCategorys] foreign key ([TypeofGoodsId]) references [dbo].[All_Type_of_Goods_Categories]([TypeofGoodsId]) on delete cascade;
alter table [dbo].[Price_Detail] add constraint [UnitOfMeasurement_PriceDetails] foreign key ([UnitOfMeasurementId]) references [dbo].[UnitOfMeasurement]([UnitOfMeasurementId]) on delete cascade;
alter table [dbo].[Product_Detail] add constraint [UnitOfMeasurement_ProductDetails] foreign key ([UnitOfMeasurementId]) references [dbo].[UnitOfMeasurement]([UnitOfMeasurementId]) on delete cascade;
alter table [dbo].[Promotion_Line] add constraint [UnitOfMeasurement_PromotionLines] foreign key ([UnitOfMeasurementId]) references [dbo].[UnitOfMeasurement]([UnitOfMeasurementId]) on delete cascade;
alter table [dbo].[Promotion_Result] add constraint [UnitOfMeasurement_PromotionResults] foreign key ([UnitOfMeasurementId]) references [dbo].[UnitOfMeasurement]([UnitOfMeasurementId]) on delete cascade;
alter table [dbo].[UnitOfMeasurement_Group_Detail] add constraint [UnitOfMeasurement_UnitOfMeasurementGroupDetail] foreign key ([UnitOfMeasurementId]) references [dbo].[UnitOfMeasurement]([UnitOfMeasurementId]) on delete cascade;
alter table [dbo].[User_Order_Basket_Line_Details] add constraint [UnitOfMeasurement_UserOrderBasketLines] foreign key ([UnitOfMeasurementId]) references [dbo].[UnitOfMeasurement]([UnitOfMeasurementId]) on delete cascade;
alter table [dbo].[User_Order_History_Line_Details] add constraint [UnitOfMeasurement_UserOrderHistoryLineDetails] foreign key ([UnitOfMeasurementId]) references [dbo].[UnitOfMeasurement]([UnitOfMeasurementId]) on delete cascade;
alter table [dbo].[Product_Detail] add constraint [UnitOfMeasurementGroup_ProductDetails] foreign key ([UnitOfMeasurementGroupId]) references [dbo].[UnitOfMeasurement_Group]([UnitOfMeasurementGroupId]) on delete cascade;
alter table [dbo].[UnitOfMeasurement_Group_Detail] add constraint [UnitOfMeasurementGroup_UnitOfMeasurementGroupDetail] foreign key ([UnitOfMeasurementGroupId]) references [dbo].[UnitOfMeasurement_Group]([UnitOfMeasurementGroupId]) on delete cascade;
alter table [dbo].[BlogComment] add constraint [User_BlogComment] foreign key ([UserId]) references [dbo].[Users]([UserId]);
alter table [dbo].[BlogNewsPost] add constraint [User_BlogNewsPost] foreign key ([AuthorId]) references [dbo].[Users]([UserId]);
alter table [dbo].[CustomerCards] add constraint [User_CustomerCards] foreign key ([UserId]) references [dbo].[Users]([UserId]) on delete cascade;
alter table [dbo].[User_Order_Basket_Header_Details] add constraint [User_EnteredByUserOrderBasketHeaderDetails] foreign key ([EnteredBy]) references [dbo].[Users]([UserId]);
alter table [dbo].[User_Order_History_Header_Details] add constraint [User_EnteredByUserOrderHistoryHeaderDetails] foreign key ([EnteredBy]) references [dbo].[Users]([UserId]);
alter table [dbo].[Users] add constraint [User_Media] foreign key ([MediaId]) references [dbo].[MediaLibrarys]([MediaId]);
alter table [dbo].[MyFavorites] add constraint [User_MyFavorites] foreign key ([UserId]) references [dbo].[Users]([UserId]) on delete cascade;
alter table [dbo].[Notes] add constraint [User_Notes] foreign key ([IdentityID]) references [dbo].[Users]([UserId]);
alter table [dbo].[Promotion_Vouchers] add constraint [User_PromotionVouchers] foreign key ([UserId]) references [dbo].[Users]([UserId]) on delete cascade;
alter table [dbo].[Rep_link] add constraint [User_RepLinks] foreign key ([UserId]) references [dbo].[Users]([UserId]);
alter table [dbo].[StoreCredit] add constraint [User_StoreCredits] foreign key ([UserId]) references [dbo].[Users]([UserId]);
alter table [dbo].[User_NewsLetterCategorys] add constraint [User_UserNewsLetterCategory] foreign key ([UserId]) references [dbo].[Users]([UserId]) on delete cascade;
alter table [dbo].[User_Order_Basket_Header_Details] add constraint [UserAddress_BillToUserOrderBasketHeaderDetails] foreign key ([BillAddressId]) references [dbo].[User_Addresses]([AddressId]);
alter table [dbo].[User_Order_History_Header_Details] add constraint [UserAddress_BillToUserOrderHistoryHeaderDetail] foreign key ([BillAddressId]) references [dbo].[User_Addresses]([AddressId]);
alter table [dbo].[User_Addresses] add constraint [UserAddress_Country] foreign key ([CountryId]) references [dbo].[All_Countries]([CountryId]);
alter table [dbo].[User_Order_Basket_Header_Details] add constraint [UserAddress_DeliverToUserOrderBasketHeaderDetails] foreign key ([DeliveryAddressId]) references [dbo].[User_Addresses]([AddressId]);
alter table [dbo].[User_Order_History_Header_Details] add constraint [UserAddress_DeliverToUserOrderHistoryHeaderDetail] foreign key ([DeliveryAddressId]) references [dbo].[User_Addresses]([AddressId]);
alter table [dbo].[Reseller_Address] add constraint [UserAddress_ResellerAddress] foreign key ([AddressId]) references [dbo].[User_Addresses]([AddressId]);
alter table [dbo].[User_Addresses] add constraint [UserAddress_User] foreign key ([UserId]) references [dbo].[Users]([UserId]);
alter table [dbo].[Abandon_Email_History] add constraint [UserOrderBasketHeader_AbandonEmailHistorys] foreign key ([OrderId]) references [dbo].[User_Order_Basket_Header_Details]([OrderId]) on delete cascade;
alter table [dbo].[User_Order_Basket_Header_Details] add constraint [UserOrderBasketHeader_User] foreign key ([UserId]) references [dbo].[Users]([UserId]);
alter table [dbo].[User_Order_Basket_Line_Details] add constraint [UserOrderBasketHeader_UserOrderBasketLines] foreign key ([OrderId]) references [dbo].[User_Order_Basket_Header_Details]([OrderId]);
alter table [dbo].[User_Order_Basket_Line_Details] add constraint [UserOrderBasketLine_ProductDetail] foreign key ([ProductDetailId]) references [dbo].[Product_Detail]([ProductDetailId]);
alter table [dbo].[Data_Exchange] add constraint [UserOrderHistoryHeaderDetail_DataExchanges] foreign key ([OrderId]) references [dbo].[User_Order_History_Header_Details]([OrderId]);
alter table [dbo].[StoreCredit] add constraint [UserOrderHistoryHeaderDetail_StoreCredits] foreign key ([OrderId]) references [dbo].[User_Order_History_Header_Details]([OrderId]);
alter table [dbo].[User_Order_History_Header_Details] add constraint [UserOrderHistoryHeaderDetail_User] foreign key ([UserId]) references [dbo].[Users]([UserId]);
alter table [dbo].[User_Order_History_Line_Details] add constraint [UserOrderHistoryHeaderDetail_UserOrderHistoryLines] foreign key ([OrderId]) references [dbo].[User_Order_History_Header_Details]([OrderId]);
alter table [dbo].[User_Order_History_Line_Details] add constraint [UserOrderHistoryLineDetail_ProductDetail] foreign key ([ProductDetailId]) references [dbo].[Product_Detail]([ProductDetailId]);
alter table [dbo].[User_Order_Basket_Line_Details] add constraint [WareHouse_UserOrderBasketLines] foreign key ([WareHouseId]) references [dbo].[WareHouses]([WareHouseId]);
alter table [dbo].[User_Order_History_Line_Details] add constraint [WareHouse_UserOrderHistoryLines] foreign key ([WareHouseId]) references [dbo].[WareHouses]([WareHouseId]);
alter table [dbo].[Abandon_Email] add constraint [WebContent_AbandonEmails] foreign key ([EmailTemplateId]) references [dbo].[WebContent]([WebContentId]) on delete cascade;
alter table [dbo].[LanguageDescription] add constraint [WebContent_LanguageDescriptions] foreign key ([EntityId]) references [dbo].[WebContent]([WebContentId]);
alter table [dbo].[SEODetails] add constraint [WebContent_SEODetails] foreign key ([EntityId]) references [dbo].[WebContent]([WebContentId]);
