/*
 * Reshapes the System_Configuration settings table as an Entity Framework 6 data migration, with
 * the IMigrationMetadata half of the partial class supplying its Id and model Target. Up drops a
 * leftover BOSystemId column, seeds eight settings rows, deletes superseded single-setting rows,
 * and then renames and regroups existing rows by MainCategory, SubCategory and SystemConfigType.
 * In each row, Notes records which value sits in which SystemConfigColumnN. The Sql calls are
 * passed in a fixed order and later ones rely on earlier ones: seeded rows are moved into new
 * categories further down, renamed types are matched by their new names, and the last step
 * rewrites every Notes value. Updates whose old type is absent simply match nothing, but the first
 * inserts run without any existence check.
 */
using System;
using System.Data.Entity.Migrations;

namespace NORDEMEX.eCommerce.Repositories.EntityFramework.Migrations
{
public partial class AddNewSystemConfigurations : DbMigration
{
    /// <summary>
    /// Every step is a raw SQL string queued through DbMigration.Sql in source order, so moving a
    /// statement can change which rows a later WHERE clause finds, since many filters match the
    /// SystemConfigType an earlier statement wrote.
    /// </summary>
    public override void Up()
    {
        // The INFORMATION_SCHEMA check makes the drop conditional, so a database without the
        // column passes this step instead of failing the ALTER. It matches on table and column
        // name only, not on schema.
        Sql(@"IF EXISTS(SELECT * FROM INFORMATION_SCHEMA.COLUMNS WHERE COLUMN_NAME = 'BOSystemId' AND TABLE_NAME = N'ECommerce_Control')
                BEGIN
	                ALTER TABLE ECommerce_Control DROP COLUMN BOSystemId
                END");
        
               // One batch of eight unconditional INSERTs, so each run of this statement adds
               // eight rows. Values follow the positional layout spelled out in each Notes text,
               // e.g. BasicSiteSettings puts SitePhysicalPath in column 1 and BranchNumber in
               // column 12. RoleId comes from a subquery on aspnet_Roles by role name: a missing
               // role leaves RoleId NULL, and two roles with the same name make the subquery fail.
               Sql(@"INSERT [dbo].[System_Configuration] ([MainCategory], [SubCategory], [SystemConfigType], [Notes], [SystemConfigColumn1], [SystemConfigColumn2], [SystemConfigColumn3], [SystemConfigColumn4], [SystemConfigColumn5], [DateTimeStamp], [SystemConfigColumn6], [SystemConfigColumn7], [SystemConfigColumn8], [SystemConfigColumn9], [SystemConfigColumn10], [SystemConfigColumn11], [SystemConfigColumn12], [SystemConfigColumn13], [SystemConfigColumn14], [SystemConfigColumn15], [RoleId]) 
                  VALUES (N'ERP System Setup', N'ERP Credentials', N'ERPCredentials', N'1  - BOSystemId
                    2 - EndPoint
                    3 - UserName
                    4 - Password
                    ', N'Sagev1000v4', N'https://erp.example/v2/Host.svc?singleWsdl', N'erpuser', N'password', NULL, GetDate(), NULL, NULL, NULL, NULL, NULL, NULL, NULL, NULL, NULL, NULL,
                   (SELECT RoleId from aspnet_Roles where rolename = 'Consultant'))
                  
                 
INSERT [dbo].[System_Configuration] ([MainCategory], [SubCategory], [SystemConfigType], [Notes],
 [SystemConfigColumn1], [SystemConfigColumn2], [SystemConfigColumn3], [SystemConfigColumn4],
  [SystemConfigColumn5], [DateTimeStamp], [SystemConfigColumn6], [SystemConfigColumn7], [SystemConfigColumn8], 
  [SystemConfigColumn9], [SystemConfigColumn10], [SystemConfigColumn11], [SystemConfigColumn12], [SystemConfigColumn13],
   [SystemConfigColumn14], [SystemConfigColumn15], [RoleId]) VALUES (N'System', N'Basic Settings', N'BasicSiteSettings', N'1 - SitePhysicalPath
2 - SiteTitle
3 - HostName (ex : shop.example)
4 - DefaultLanguage
5 - IsB2CAvailable (true/false)
6 - VisibilityGroup (true/false)
7 - PVCustomerTypeId (if VisibilityGroup is true, when logged out this customer products will be displayed)
8 - UseAmendOrder (true/false)
9 - IsProductVariationsActive (true/false)
10 - ActivePaymentGateWay
11 - IISLogPath
12 - BranchNumber', N'C:\inetpub\wwwroot', N'Sample Web Shop', N'shop.example', N'en', N'false', CAST(N'2018-01-19 14:52:43.773' AS DateTime), N'true', N'7', N'false', N'false', N'sagepay', N'C:\inetpub\wwwroot', N'1', NULL, NULL, NULL,
                  (SELECT RoleId from aspnet_Roles where rolename = 'Consultant'))
                  

                  INSERT [dbo].[System_Configuration] ([MainCategory], [SubCategory], [SystemConfigType], [Notes], [SystemConfigColumn1], [SystemConfigColumn2], [SystemConfigColumn3], [SystemConfigColumn4], [SystemConfigColumn5], [DateTimeStamp], [SystemConfigColumn6], [SystemConfigColumn7], [SystemConfigColumn8], [SystemConfigColumn9], [SystemConfigColumn10], [SystemConfigColumn11], [SystemConfigColumn12], [SystemConfigColumn13], [SystemConfigColumn14], [SystemConfigColumn15], [RoleId]) 
                  VALUES (N'Listing Page Settings', N'Display Options', N'DisplayOptions', N'1 - ListingPageView (List/Narrow)
2 - genericProductsOnly (true/false)
                  ', N'List', N'false', NULL, NULL, NULL, GetDate(), NULL, NULL, NULL, NULL, NULL, NULL, NULL, NULL, NULL, NULL, 
                  (SELECT RoleId from aspnet_Roles where rolename = 'Consultant'))
                  
                  INSERT [dbo].[System_Configuration] ([MainCategory], [SubCategory], [SystemConfigType], [Notes], [SystemConfigColumn1], [SystemConfigColumn2], [SystemConfigColumn3], [SystemConfigColumn4], [SystemConfigColumn5], [DateTimeStamp], [SystemConfigColumn6], [SystemConfigColumn7], [SystemConfigColumn8], [SystemConfigColumn9], [SystemConfigColumn10], [SystemConfigColumn11], [SystemConfigColumn12], [SystemConfigColumn13], [SystemConfigColumn14], [SystemConfigColumn15], [RoleId]) 
                  VALUES (N'System', N'Page Settings', N'BasketPage', N'1 - DisplayTotalItemsOrQuantity (TotalItems/TotalQuantity)
2 - DisplaySaveOrderButton (true/false)
3 - DisplayDeliveryOption (true/false)
4 - DisplayCustomStockLabel(true/false)', N'TotalItems', N'false', N'false', N'false', NULL, GetDate(), NULL, NULL, NULL, NULL, NULL, NULL, NULL, NULL, NULL, NULL,
                  (SELECT RoleId from aspnet_Roles where rolename = 'Administrator'))
                  
                  INSERT [dbo].[System_Configuration] ([MainCategory], [SubCategory], [SystemConfigType], [Notes], [SystemConfigColumn1], [SystemConfigColumn2], [SystemConfigColumn3], [SystemConfigColumn4], [SystemConfigColumn5], [DateTimeStamp], [SystemConfigColumn6], [SystemConfigColumn7], [SystemConfigColumn8], [SystemConfigColumn9], [SystemConfigColumn10], [SystemConfigColumn11], [SystemConfigColumn12], [SystemConfigColumn13], [SystemConfigColumn14], [SystemConfigColumn15], [RoleId]) 
                  VALUES (N'Shipping Settings', N'Configuration', N'ShippingSettings', N'1 - PostCodeValidation (true/false)
2- MultipleShipTo (true/false)
3 - IncludeVatOnFreeDeliveryCalculation (true/false)
4 - CarrierServiceSelection (radio/dropdown)', N'false', N'false', N'false', N'dropdown', NULL, GetDate(), NULL, NULL, NULL, NULL, NULL, NULL, NULL, NULL, NULL, NULL, 
                  (SELECT RoleId from aspnet_Roles where rolename = 'Consultant'))
                  
                  INSERT [dbo].[System_Configuration] ([MainCategory], [SubCategory], [SystemConfigType], [Notes], [SystemConfigColumn1], [SystemConfigColumn2], [SystemConfigColumn3], [SystemConfigColumn4], [SystemConfigColumn5], [DateTimeStamp], [SystemConfigColumn6], [SystemConfigColumn7], [SystemConfigColumn8], [SystemConfigColumn9], [SystemConfigColumn10], [SystemConfigColumn11], [SystemConfigColumn12], [SystemConfigColumn13], [SystemConfigColumn14], [SystemConfigColumn15], [RoleId]) 
                  VALUES (N'System', N'Page Settings', N'MyFavouritePage', N'1 - EnableMoodBoard (true/false)
2 - PluralFavouritesLabel', N'false', N'Favorite', NULL, NULL, NULL, GetDate(), NULL, NULL, NULL, NULL, NULL, NULL, NULL, NULL, NULL, NULL, 
                  (SELECT RoleId from aspnet_Roles where rolename = 'Administrator'))
                  
                  INSERT [dbo].[System_Configuration] ([MainCategory], [SubCategory], [SystemConfigType], [Notes], [SystemConfigColumn1], [SystemConfigColumn2], [SystemConfigColumn3], [SystemConfigColumn4], [SystemConfigColumn5], [DateTimeStamp], [SystemConfigColumn6], [SystemConfigColumn7], [SystemConfigColumn8], [SystemConfigColumn9], [SystemConfigColumn10], [SystemConfigColumn11], [SystemConfigColumn12], [SystemConfigColumn13], [SystemConfigColumn14], [SystemConfigColumn15], [RoleId])
                  VALUES (N'System', N'Stock', N'StockSettings', N'1 -  StockValidation (true/false)', N'false',NULL, NULL, NULL, NULL, GetDate(), NULL, NULL, NULL, NULL, NULL, NULL, NULL, NULL, NULL, NULL,
                  (SELECT RoleId from aspnet_Roles where rolename = 'Consultant'))
                  
                  INSERT [dbo].[System_Configuration] ([MainCategory], [SubCategory], [SystemConfigType], [Notes], [SystemConfigColumn1], [SystemConfigColumn2], [SystemConfigColumn3], [SystemConfigColumn4], [SystemConfigColumn5], [DateTimeStamp], [SystemConfigColumn6], [SystemConfigColumn7], [SystemConfigColumn8], [SystemConfigColumn9], [SystemConfigColumn10], [SystemConfigColumn11], [SystemConfigColumn12], [SystemConfigColumn13], [SystemConfigColumn14], [SystemConfigColumn15], [RoleId]) 
                  VALUES (N'Card Payments', N'WorldPay', N'WorldPay', N'1 - worldpayIdentification
2 - worldpayURL
3 - worldpayAcceptReturnURL 
4 - worldpayCancelReturnURL', N'WORLDPAY_INSTALLATION_ID', N'https://secure.worldpay.com/wcc/purchase', N'http://localhost/www.shop.example/ShoppingCart/Thankyou/TakeOfHold/?id=', N'http://localhost/www.shop.example/ShoppingCart/Cancelled/Index/?id=', NULL, GetDate(), NULL, NULL, NULL, NULL, NULL, NULL, NULL, NULL, NULL, NULL,
                  (SELECT RoleId from aspnet_Roles where rolename = 'Consultant'))");

        // Removes rows for settings that each held one value under its own type. Several of these
        // names, such as SitePhysicalPath, VisibilityGroup, DisplaySaveOrderButton and
        // DisplayCustomStockLabel, now appear as numbered columns in the Notes of the consolidated
        // rows inserted above or updated below.
        Sql(@"delete from system_configuration where SystemConfigType in ('AmendOrder',
'SitePhysicalPath','DisplaySaveOrderButton','DisplayCustomStockLabel','DisplayEstimatedDeliveryOption',
'VisibilityGroup','GoogleAdword','CustomerOrderReference','StockLevel Qty Break','StockLevelPercentage',
'HideEstimatedDeliveryOption','GenericProductAllFilterItem','CarrierDeliveryInstructions',
'RecentlyViewProductCount','CustomerSpecificDeliveryOptions','ProductSingleVariationsQuantitySetOne')
");
        // Only the Mailchimp row under '3rd Party Integrations' is removed here. The Mailchimp
        // type is recreated further down, either by renaming SubscribeNewsletterAndTermsCondition
        // or by the conditional insert.
        Sql(@"delete FROM System_Configuration WHERE MainCategory = '3rd Party Integrations'
AND SubCategory = 'Mailchimp' AND SystemConfigType = 'Mailchimp'");
        Sql(@"DELETE FROM System_Configuration WHERE MainCategory='System' AND SubCategory='Email' AND SystemConfigType='OrderEmailConfirmation'");
        // This also matches the ERPCredentials row seeded above, moving it from SubCategory 'ERP
        // Credentials' to 'ERP System Setup'.
        Sql(@"update system_configuration set SubCategory='ERP System Setup' where SystemConfigType='ERPCredentials'");
        Sql(@"update system_configuration set 
SubCategory='Configuration',
Notes ='1=true Hide/Show(false/true) 2=AlternativeAddressServiceId'
where SystemConfigType='AlternativeAddress'");
        // Renames the type as well as the subcategory, so code that reads FieldSalesDashboard rows
        // finds none after this.
        Sql(@"
update system_configuration set SystemConfigType='CustomFieldSalesDashboard',
SubCategory='Field Sales Dashboard' where SystemConfigType='FieldSalesDashboard'");
        Sql(@"update system_configuration set 
MainCategory='Page Settings', 
SubCategory='My Account Page',
SystemConfigType='MyAccountPage'
where SystemConfigType='MyAccountLinks'");
        // The type stays the same, so this regroups both old rows and the MyFavouritePage row
        // seeded above, which moves from System / Page Settings to Page Settings / My Favourite
        // Page.
        Sql(@"update system_configuration set 
MainCategory='Page Settings', 
SubCategory='My Favourite Page',
SystemConfigType='MyFavouritePage'
where SystemConfigType='MyFavouritePage'");
        // As with MyFavouritePage, the seeded BasketPage row is included and leaves the System
        // main category.
        Sql(@"update system_configuration set 
MainCategory='Page Settings', 
SubCategory='Basket Page',
SystemConfigType='BasketPage'
where SystemConfigType='BasketPage'");
        Sql(@"update system_configuration set 
MainCategory='Page Settings', 
SubCategory='Checkout Page',
SystemConfigType='CheckoutPage'
where SystemConfigType='CheckoutPage'");

// Two updates in one batch. The FormBuilder rows renamed here to FormBuilderForm are deleted near
// the end of Up, so of the two, only the MailAndAmazon row survives the migration.
Sql(@"
update system_configuration set 
MainCategory='System', 
SubCategory='FormBuilder',
SystemConfigType='MailAndAmazon'
where SystemConfigType='FormBuilderMailAndAmazon'

update system_configuration set 
MainCategory='System', 
SubCategory='FormBuilder',
SystemConfigType='FormBuilderForm'
where SystemConfigType='FormBuilder'
");

// Folds ProductPageWidgets into ProductPage and sets column 3, the recently viewed product count
// per the new Notes, to '15' on every matched row whatever it held before.
Sql(@"update system_configuration set 
MainCategory='Product Detail Page Settings', 
SubCategory='Configuration',
SystemConfigType='ProductPage',
SystemConfigColumn3='15',
Notes =N'1 = Display Recently View Product(true/false), 
2 = Display Best Selling Brand Product(true/false),
3 = RecentlyViewProductCount'
where SystemConfigType='ProductPageWidgets'");

Sql(@"update system_configuration set 
MainCategory='Product Detail Page Settings', 
SubCategory='Configuration',
SystemConfigType='ProductPage',
SystemConfigColumn3='15',
Notes =N'1 = Display Recently View Product(true/false), 
2 = Display Best Selling Brand Product(true/false),
3 = RecentlyViewProductCount'
where SystemConfigType='ProductPageWidgets'");

// Keeps the type and only moves RedirectAfterLogin into Page Settings / Login Page.
Sql(@"update system_configuration set 
MainCategory='Page Settings', 
SubCategory='Login Page',
SystemConfigType='RedirectAfterLogin'
where SystemConfigType='RedirectAfterLogin'");
// The filter matches the ShippingSettings row seeded above, since its categories are exactly
// Shipping Settings / Configuration. That row gains a fifth documented column: column 5 goes from
// NULL to 'false'. The type is written back unchanged.
Sql(@"
update system_configuration set 
Notes=N'1 - PostCodeValidation (true/false)
2- MultipleShipTo (true/false)
3 - IncludeVatOnFreeDeliveryCalculation (true/false)
4 - CarrierServiceSelection (radio/dropdown)
5 - (true/false) Display customer specific delivery options',
SystemConfigColumn5='false',
SystemConfigType='ShippingSettings'
where SystemConfigType='ShippingSettings' and SubCategory='Configuration' and MainCategory='Shipping Settings'");
// Renames the quantity limit setting to QuickOrderPage, so lookups must use the new type and the
// Page Settings grouping.
Sql(@"update system_configuration set 
MainCategory='Page Settings',
SubCategory='Quick Order Page',
SystemConfigType='QuickOrderPage'
where SystemConfigType='QuickOrderQuantityLevelLimit'");
// Moves paging and sorting into the same Listing Page Settings / Display Options group as the
// product listing row, under its own PagingAndSorting type.
Sql(@"update system_configuration set 
MainCategory='Listing Page Settings',
SubCategory='Display Options',
SystemConfigType='PagingAndSorting'
where SystemConfigType='ProductListingPagingAndSorting'");
// Renames DisplayOptions to ProductListing, so the DisplayOptions row seeded at 19 is gone by the
// time 200 runs. Under that order, the update at 200 matches the renamed ProductListing row.
Sql(@"update system_configuration set 
MainCategory='Listing Page Settings',
SubCategory='Display Options',
SystemConfigType='ProductListing'
where SystemConfigType='DisplayOptions'");
// Renames the Google verification row and stores a script fragment in column 3. Each doubled
// single quote inside the verbatim string is a T-SQL escape that stores one quote in the value.
Sql(@"update System_Configuration set Notes ='1 - Google Site Verification Token,
2 - Google Analytics Account Detail, 
3 - Exclude google_conversion_value' ,
SystemConfigColumn3=N'var google_conversion_id = 0000000000; var google_conversion_language = ''en''; var google_conversion_format = ''3''; var google_conversion_color = ''ffffff''; var google_conversion_label = ''GOOGLE_CONVERSION_LABEL''; var google_conversion_currency = ''GBP''; var google_remarketing_only = false;', 
SystemConfigType = 'GoogleAnalyticsAdward',
SubCategory = 'Google Analytics Adward'
where SystemConfigType = 'GoogleVerificationandAnalytics'
");
// Matches the StockSettings row seeded above. It sets columns 2 and 3 from NULL to '0' and also
// resets column 1 to 'false', overwriting any value an existing matching row held.
Sql(@"update System_Configuration set Notes ='1 -  StockValidation (true/false)
2 - StockLevelQtyBreak
3 - StockLevelPercentage',
SystemConfigColumn1=N'false', 
SystemConfigColumn2=N'0',
SystemConfigColumn3=N'0'
where SystemConfigType = 'StockSettings' and maincategory = 'System' and SubCategory = 'Stock'");
// The filter requires the ProductListing type together with both categories, matching the row renamed
// at 180.
Sql(@"update System_Configuration set 
Notes ='1 - ProductListingPageView (List/Narrow)
2 - GenericProductsOnly (true/false)
3 - Search_DisplayAllFilters (including generic products, true/false)',
SystemConfigColumn3=N'false'
where SystemConfigType = 'ProductListing' and MainCategory='Listing Page Settings' and SubCategory='Display Options'
");
// Renaming to Mailchimp keeps this row's old MainCategory and SubCategory, since they are not set
// here. If such a row exists, the later IF NOT EXISTS insert is skipped.
Sql(@"
UPDATE System_Configuration SET 
SystemConfigType='Mailchimp',
Notes='1 = Subscribe Newsletter(true/false), 2 = Display Terms Condition(true/false), 3 = ExcludeTypes(commma seprated value OR all)',
SystemConfigColumn3='NOTYPE'
WHERE SystemConfigType='SubscribeNewsletterAndTermsCondition'");
// This and the next four updates gather order-related settings under MainCategory 'Order
// Settings', each with its own SubCategory.
Sql(@"UPDATE System_Configuration SET 
MainCategory='Order Settings',
SubCategory='AdditionalCharges',
SystemConfigType='AdditionalCharges'
WHERE SystemConfigType='OrderAdditionalCharges'");
Sql(@"UPDATE System_Configuration SET 
MainCategory='Order Settings',
SubCategory='ERP Order API',
SystemConfigType='ERPOrderAPI'
WHERE SystemConfigType='ERPOrderAPI'");
Sql(@"UPDATE System_Configuration SET 
MainCategory='Order Settings',
SubCategory='Order Retry Limit',
SystemConfigType='OrderRetryTransferCount'
WHERE SystemConfigType='OrderRetryTransferCount'");
Sql(@"UPDATE System_Configuration SET 
MainCategory='Order Settings',
SubCategory='Licenced Limit',
SystemConfigType='LicencedNumberOfLines'
WHERE SystemConfigType='LicencedNumberOfLines'");
// Column 3 is set to 'receipt of payment', one of the two send-mail choices the new Notes lists
// for that column.
Sql(@"UPDATE System_Configuration SET 
MainCategory='Order Settings',
SubCategory='Email',
SystemConfigType='OrderConfirmationDisplay',
SystemConfigColumn3='receipt of payment',
Notes='1=Display Columns in OrderEmail(ProductName/ProductDescription/Both) , 2=Free Stock Display (true/false), 3=Send Mail(receipt of payment/creation of order)'
WHERE SystemConfigType='OrderEmailShowHideFeatures'");
Sql(@"UPDATE System_Configuration SET 
MainCategory='Order Settings',
SubCategory='Print Order',
SystemConfigType='OrderConfirmation'
WHERE SystemConfigType='PrintOrderPageConfiguration'");
Sql(@"UPDATE System_Configuration SET
MainCategory='Page Settings',
SubCategory='Login Page'
WHERE SystemConfigType='UserTimeouts'");
// Sets column 1 to 'true' on every matched row, replacing any earlier value, in addition to
// regrouping it.
Sql(@"UPDATE System_Configuration SET
  MainCategory='Promotion Settings',
  SubCategory='Configuration',
  SystemConfigcolumn1='true',
  Notes='1=If Generic Items should be flagged when a variation item is on Promotion(true/false)'
 where SystemConfigType = 'GenericItemShouldbeFlaggedIsOnPromotion'");
Sql(@"UPDATE System_Configuration SET 
MainCategory='Home Page Settings',
SubCategory='Widgets',
SystemConfigType='FeaturedMergeBestSellingProduct',
Notes='1=Featured Panel 1 to 3, 2= Merge BestSellingProduct (true/false)'
WHERE SystemConfigType='FeaturedMergeBestSellingProduct'");
// This and the Field Sales update below rename MaxUsers types to Licenced types, so readers must
// look them up by the new names.
Sql(@"UPDATE System_Configuration SET
  MainCategory='Tele Sales',
  SubCategory='Configuration',
  SystemConfigType='LicencedTeleSales',
  Notes='1=Tele Sales Max.Users '
WHERE SystemConfigType = 'MaxUsersTeleSales'");
Sql(@"UPDATE System_Configuration SET
  MainCategory='Field Sales',
  SubCategory='Configuration',
  SystemConfigType='LicencedFieldSales',
  Notes='1=Field Sales Max.Users '
WHERE SystemConfigType = 'MaxUsersFieldSales'");
Sql(@"UPDATE System_Configuration SET 
MainCategory='System',
SubCategory='Configuration',
SystemConfigType='GoogleMerchantAPI'
WHERE SystemConfigType='GoogleMerchantAPI'");
Sql(@"UPDATE System_Configuration SET   
SubCategory='Configuration',
Notes = '1= false(true/false), 2=SlaveDBName, 3=Master Master/Slave'
WHERE SystemConfigType ='MediaLibrarySlaveDB'");
// This and the next three updates replace types written with spaces by single-word types, e.g.
// 'Tax Codes' becomes 'TaxCodes'.
Sql(@"UPDATE System_Configuration SET   
SystemConfigType='AnalysisCode'
WHERE SystemConfigType ='Analysis Code'");
Sql(@"UPDATE System_Configuration SET   
SystemConfigType='TaxCodes',
Notes ='1=TaxCodeType (1,2,3) ,2=TaxCodeDescription, 3=VatRate'
WHERE SystemConfigType ='Tax Codes'");
Sql(@"UPDATE System_Configuration SET   
SystemConfigType='PriceOverFreeDelivery'
WHERE SystemConfigType ='Price Over Free Delivery'");
Sql(@"UPDATE System_Configuration SET   
SystemConfigType='CustomStockLabels'
WHERE SystemConfigType ='Custom Stock Labels'");
// Besides rewriting Notes, this forces column 1, the test-mode flag, to 'false' on any existing
// InTestMode row.
Sql(@"UPDATE System_Configuration SET   
SystemConfigType='InTestMode',
SystemConfigColumn1='false',
Notes ='1=inTestMode (true/false), 2=testModeMaxRows'
WHERE SystemConfigType ='InTestMode'");
// This update and the next both produce DefaultCashAccountCode. One takes ChannelUtility rows
// under Pricing Settings / Configuration, the other takes 'Default Cash Account Code' rows. A
// database with both ends up with two rows of this type.
Sql(@"UPDATE System_Configuration SET   
SystemConfigType = 'DefaultCashAccountCode',
Notes = '1=CurrencyCode, 2=AccountCode, 3=UserId, 4=Default user (true/false)'
WHERE SystemConfigType = 'ChannelUtility' and SubCategory = 'Configuration' and MainCategory = 'Pricing Settings'");
Sql(@"UPDATE System_Configuration SET   
SystemConfigType = 'DefaultCashAccountCode',
Notes = '1=CurrencyCode, 2=AccountCode, 3=UserId, 4=Default user (true/false)'
WHERE SystemConfigType = 'Default Cash Account Code'");
Sql(@"UPDATE System_Configuration SET   
Notes ='1=(true/false), 2=MaintenanceModeMessage, 3=FromDate, 4=ToDate'
WHERE SystemConfigType ='MaintenanceMode'");
// Matches on the value stored in column 1, not on the type, so any row whose first column is
// 'CustomerSpecific' gets this type whatever type it had before.
Sql(@" UPDATE System_Configuration SET
SystemConfigType = 'CustomerSpecific'
WHERE systemconfigcolumn1 = 'CustomerSpecific'");
Sql(@"UPDATE System_Configuration SET   
SystemConfigType='BackOfficeSystemCodes',
Notes='1=ShipCharge (fixed value) ,2=ExpenseCode(ExpenseCode,3) ,3=TaxLiable(TaxLiable,N), 4=VatGroup(TaxType,Y), 5=TaxType(VatGroup,O1)'
WHERE SystemConfigType ='Back Office System Codes'");


// Inserts a Mailchimp row only when none exists after the delete and rename above. It fills just
// the listed columns, leaving the rest NULL, and assigns the Administrator role.
Sql(@"IF NOT EXISTS (SELECT * FROM System_Configuration  WHERE SystemConfigType ='Mailchimp')
INSERT INTO System_Configuration (MainCategory, SubCategory, SystemConfigType, SystemConfigColumn1, 
   SystemConfigColumn2, SystemConfigColumn3, Notes, DateTimeStamp, RoleId)
VALUES ('3rd Party Integrations','Mailchimp','Mailchimp','true','true','NOTYPE',
  '1 = Subscribe Newsletter(true/false), 2 = Display Terms Condition(true/false), 3 = ExcludeTypes(commma seprated value)',
  GetDate(), (SELECT RoleId from aspnet_Roles where RoleName='Administrator'))");

// Adds a fourth documented column to the ProductPage rows produced by the ProductPageWidgets
// rename, defaulting it to 'false'.
Sql(@"UPDATE System_Configuration SET   
SystemConfigColumn4='false',
Notes='1 = Display Recently View Product(true/false), 2 = Display Best Selling Brand Product(true/false),3 = RecentlyViewProductCount, 4-Single product variation active quantity set to one(true/false).'
WHERE SystemConfigType ='ProductPage' and MainCategory='Product Detail Page Settings' and SubCategory='Configuration'");

// This and the next three updates move ERP lookup types under ERP System Setup for both
// categories, joining the ERPCredentials row. 'Buying Scheme' keeps its spaced type.
Sql(@"
UPDATE System_Configuration SET   
SystemConfigType='APSupplier',
MainCategory='ERP System Setup',
SubCategory='ERP System Setup'
WHERE SystemConfigType ='AP Supplier' ");
Sql(@"UPDATE System_Configuration SET   
SystemConfigType='Manager',
MainCategory='ERP System Setup',
SubCategory='ERP System Setup'
WHERE SystemConfigType ='Manager' ");
Sql(@"
UPDATE System_Configuration SET   
SystemConfigType='BOProduct',
MainCategory='ERP System Setup',
SubCategory='ERP System Setup'
WHERE SystemConfigType ='BO Product' ");
Sql(@"UPDATE System_Configuration SET   
SystemConfigType='Buying Scheme',
MainCategory='ERP System Setup',
SubCategory='ERP System Setup'
WHERE SystemConfigType ='Buying Scheme' ");

// Creates the prefix row only if absent. Column 1 is an empty string, which its Notes text defines
// as no prefix.
Sql(@"IF NOT EXISTS (SELECT * FROM System_Configuration  WHERE SystemConfigType ='APIOrderPrefix')
INSERT INTO System_Configuration (MainCategory, SubCategory, SystemConfigType,
 SystemConfigColumn1, Notes, DateTimeStamp, RoleId)
VALUES ('Order Settings','Order Prefix','APIOrderPrefix','',
'1 = order referance prefix (put empty if no prefix)',
  GetDate(), (SELECT RoleId from aspnet_Roles where RoleName='Administrator'))");
// Puts a pre-existing APIOrderPrefix row into the same Order Settings / Order Prefix grouping that
// the conditional insert uses for a new one.
Sql(@"UPDATE System_Configuration SET   
SystemConfigType='APIOrderPrefix',
MainCategory='Order Settings',
SubCategory='Order Prefix'
WHERE SystemConfigType ='APIOrderPrefix' ");
// The filter is spelled 'MailChimp' while the rows above use 'Mailchimp', so it finds them only
// under a case-insensitive collation. It fills columns 4 to 6 with the key, list id and email type
// and documents them in Notes.
Sql(@"UPDATE System_Configuration SET 
  SystemConfigColumn4='API_KEY',
  SystemConfigColumn5='1',
  SystemConfigColumn6='html',
  Notes='1 = Subscribe Newsletter(true/false), 2 = Display Terms Condition(true/false), 3 = ExcludeTypes(commma seprated value),
    4 = Mailchimp_API_KEY, 5 = Mailchimp_LIST_ID, 6 = Mailchimp_EMAIL_TYPE(html)'
WHERE SystemConfigType= 'MailChimp'");
Sql(@"UPDATE System_Configuration SET   
SystemConfigType='APIOrderPrefix',
MainCategory='Order Settings',
SubCategory='Order Prefix'
WHERE SystemConfigType ='APIOrderPrefix' ");


Sql(@"UPDATE System_Configuration SET   
SystemConfigType='AnalysisCode',
MainCategory='ERP System Setup',
SubCategory='ERP System Setup'
WHERE SystemConfigType ='Analysis Code' ");

// Removes the FormBuilderForm rows produced by the FormBuilder rename earlier in Up, along with
// any BasePriceList rows.
Sql(@"delete from system_configuration where SystemConfigType in 
('FormBuilderForm','BasePriceList')
");
// Runs last and has no WHERE clause, so it strips carriage returns and line feeds from the Notes
// of every row, including all multi-line Notes written above. Numbered entries then run together,
// e.g. '(true/false)' followed directly by '2- MultipleShipTo'. Rows whose Notes is NULL stay
// NULL.
Sql(@"update system_configuration 
SET Notes = Replace(Replace(Notes,CHAR(10),''),CHAR(13),'') from System_Configuration");
}
    
    /// <summary>
    /// Down does nothing, so migrating below this migration leaves the dropped column, the
    /// inserted, deleted and renamed rows and the flattened Notes as they are.
    /// </summary>
    public override void Down()
    {
    }
}
}
