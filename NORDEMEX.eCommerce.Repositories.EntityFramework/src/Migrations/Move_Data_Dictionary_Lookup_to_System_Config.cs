/*
 * Moves configuration entries out of Dictionary_Lookup into System_Configuration by running raw
 * T-SQL batches from Up, one batch per entry type. Most batches follow the same order: test that
 * source rows exist, insert System_Configuration rows copied from them with fixed MainCategory,
 * SubCategory and Notes, a role looked up by name and the current time, then delete the source
 * rows. Where other tables hold Dictionary_Lookup ids (Product_Detail tax codes,
 * Product_BackOffice_Links analysis codes and groups), those ids are rewritten to the new
 * SystemConfigID before the delete, because the rewrite joins on the rows being removed. The other
 * half of this partial class supplies the migration Id and a Target read from resources.
 */
namespace NORDEMEX.eCommerce.Repositories.EntityFramework.Migrations
{
    using System;
    using System.Data.Entity.Migrations;
    
    public partial class Move_Data_Dictionary_Lookup_to_System_Config : DbMigration
    {
        /// <summary>
        /// Each batch is guarded by IF EXISTS, so types absent from a given database are skipped.
        /// Whole-type moves keep DictionaryType as SystemConfigType, while 'Back Office System
        /// Codes' entries use DictionaryColumn1, the setting name, as SystemConfigType and shift
        /// the values one column left. AlternativeAddress updates an existing row instead of
        /// inserting, and its delete runs outside the guard. The Group step sets ProductBOGroupId
        /// on every Product_BackOffice_Links row from a correlated subquery, so a row whose id
        /// matches no Group entry gets NULL. Most rows get the Consultant role, and the last two
        /// batches use Administrator.
        /// </summary>
        public override void Up()
        {
            // Transform ShipCharge Data
            Sql(@"IF EXISTS (SELECT 1 FROM Dictionary_Lookup WHERE DictionaryType='Back Office System Codes' and DictionaryColumn1='ShipCharge')
                    BEGIN
                    --Insert new SystemConfigType='Back Office System Codes' and  SystemConfigColumn1='ShipCharge'
                    INSERT INTO System_Configuration(
	                    SystemConfigType,
	                    SystemConfigColumn1,
	                    SystemConfigColumn2,
	                    SystemConfigColumn3,
	                    SystemConfigColumn4,
	                    SystemConfigColumn5,
	                    MainCategory,
	                    SubCategory,
	                    RoleId,
	                    DateTimeStamp,
	                    Notes)
                    VALUES (
	                    'Back Office System Codes',
	                    'ShipCharge',
	                    (SELECT TOP 1 DictionaryColumn2+','+DictionaryColumn3 FROM Dictionary_Lookup WHERE DictionaryType='Back Office System Codes' and DictionaryColumn1='ShipCharge' and DictionaryColumn2='ExpenseCode'),
	                    (SELECT TOP 1 DictionaryColumn2+','+DictionaryColumn3 FROM Dictionary_Lookup WHERE DictionaryType='Back Office System Codes' and DictionaryColumn1='ShipCharge' and DictionaryColumn2='TaxLiable'),
	                    (SELECT TOP 1 DictionaryColumn2+','+DictionaryColumn3 FROM Dictionary_Lookup WHERE DictionaryType='Back Office System Codes' and DictionaryColumn1='ShipCharge' and DictionaryColumn2='TaxType'),
	                    (SELECT TOP 1 DictionaryColumn2+','+DictionaryColumn3 FROM Dictionary_Lookup WHERE DictionaryType='Back Office System Codes' and DictionaryColumn1='ShipCharge' and DictionaryColumn2='VatGroup'),
	                    'ERP System Setup',
	                    'ERP System Setup',
	                    (SELECT RoleId from aspnet_Roles where RoleName = 'Consultant'),
	                    GetDate(),
	                    '1=ShipCharge,'+ CHAR(13) +'Add comma separated Code,Value'+ CHAR(13) +'2=ExpenseCode,  ExpenseCode,3'+ CHAR(13) +'
		                    3=TaxLiable,	TaxLiable,N'+ CHAR(13) +'
		                    4=VatGroup,		VatGroup=,O1'+ CHAR(13) +'
		                    5=TaxType       TaxType,Y')                  
                    END");
            //Delete Old Data row Dictionary_Lookup
            Sql("Delete from Dictionary_Lookup where DictionaryType = 'Shipping Charge'");
            // Only the ShipCharge entries of 'Back Office System Codes' were copied above, each
            // config column built as DictionaryColumn2+','+DictionaryColumn3 (an ExpenseCode row
            // holding 3 gives 'ExpenseCode,3'). These two types are deleted with no copy. In the
            // Tax Codes batch below, the Product_Detail update follows END, so it runs even with
            // no tax rows and then matches nothing. It maps ids through SystemConfigColumn1 =
            // DictionaryColumn1: a row with DictionaryId 12 and Column1 'S', copied to
            // SystemConfigID 40, turns ProductDetailTaxCodeLookupId 12 into 40. Analysis Code
            // repeats this join for columns 0 to 9.
            Sql("Delete from Dictionary_Lookup where DictionaryType='Shipping Method'");

            //Transform Tax Codes Data
            //Database Changes => Product_Detail Set ProductDetailTaxCodeLookupId to System_Configuration ProductDetailTaxCodeLookupId
            Sql(@"IF EXISTS (SELECT * FROM Dictionary_Lookup where DictionaryType='Tax Codes')
                    BEGIN
                    --Insert new SystemConfigType='Tax Codes'
                    Insert into System_Configuration
	                    (SystemConfigType,
	                    SystemConfigColumn1,
	                    SystemConfigColumn2,
	                    SystemConfigColumn3,
	                    MainCategory,
	                    SubCategory,
	                    RoleId,
	                    DateTimeStamp,
	                    Notes)
                    SELECT
	                    DictionaryType,
	                    DictionaryColumn1,
	                    DictionaryColumn2,
	                    DictionaryColumn3,
	                    'System',
	                    'Vat',
	                    (SELECT RoleId FROM aspnet_Roles WHERE RoleName = 'Consultant'),
	                    GetDate(),
	                    '1=TaxCodeType (1,2,3)'+CHAR(13)+'2=TaxCodeDescription'+CHAR(13)+'3=TaxCodeRate'
                    FROM Dictionary_Lookup Where DictionaryType='Tax Codes'
                    END

                    UPDATE Product_Detail set ProductDetailTaxCodeLookupId = sc.SystemConfigID
                    FROM System_Configuration sc 
                    JOIN Dictionary_Lookup dl on dl.DictionaryType = sc.SystemConfigType 
                    and sc.SystemConfigColumn1 = dl.DictionaryColumn1
                    WHERE ProductDetailTaxCodeLookupId = dl.DictionaryId

                    --Delete Existing Row Dictionary_Lookup
                    Delete from Dictionary_Lookup where DictionaryType='Tax Codes'
                    GO");

            //Delete Dictionary_Lookup DictionaryType = 'EmailBody'
            Sql("Delete from Dictionary_Lookup Where DictionaryType = 'EmailBody'");

            //Transform Analysis Code Data
            Sql(@"If Exists(Select * from Dictionary_Lookup Where DictionaryType = 'Analysis Code')
                Begin    
                Insert Into System_Configuration (SystemConfigType,
                SystemConfigColumn1,
                SystemConfigColumn2,
                SystemConfigColumn3,
                RoleId,
                MainCategory,SubCategory,DateTimeStamp,
                Notes)
                Select DictionaryType,DictionaryColumn1,DictionaryColumn2,DictionaryColumn3,
                (select RoleId from aspnet_Roles where RoleName='Consultant'),
                'ERP System Setup','ERP System Setup',GETDATE(),
                '1=.NA'+CHAR(13)+'2=Not Applicable'+CHAR(13)+'3=0'
                from Dictionary_Lookup Where DictionaryType = 'Analysis Code'
                
                --Update Product_BackOffice_Links 'Analysis Code' Data                
                UPDATE Product_BackOffice_Links set 
                ProductBoAnalysisCode0Id = sc.SystemConfigID FROM System_Configuration sc 
                JOIN Dictionary_Lookup dl on dl.DictionaryType = sc.SystemConfigType 
                AND sc.SystemConfigColumn1 = dl.DictionaryColumn1 
                AND dl.DictionaryType = 'Analysis Code' 
                AND sc.SystemConfigType = 'Analysis Code'
                WHERE ProductBoAnalysisCode0Id = dl.DictionaryId

                UPDATE Product_BackOffice_Links set 
                ProductBoAnalysisCode1Id = sc.SystemConfigID FROM System_Configuration sc 
                JOIN Dictionary_Lookup dl on dl.DictionaryType = sc.SystemConfigType 
                AND sc.SystemConfigColumn1 = dl.DictionaryColumn1 
                AND dl.DictionaryType = 'Analysis Code' 
                AND sc.SystemConfigType = 'Analysis Code'
                WHERE ProductBoAnalysisCode1Id = dl.DictionaryId

                UPDATE Product_BackOffice_Links set 
                ProductBoAnalysisCode2Id = sc.SystemConfigID FROM System_Configuration sc 
                JOIN Dictionary_Lookup dl on dl.DictionaryType = sc.SystemConfigType 
                AND sc.SystemConfigColumn1 = dl.DictionaryColumn1 
                AND dl.DictionaryType = 'Analysis Code' 
                AND sc.SystemConfigType = 'Analysis Code'
                WHERE ProductBoAnalysisCode2Id = dl.DictionaryId

                UPDATE Product_BackOffice_Links set 
                ProductBoAnalysisCode3Id = sc.SystemConfigID FROM System_Configuration sc 
                JOIN Dictionary_Lookup dl on dl.DictionaryType = sc.SystemConfigType 
                AND sc.SystemConfigColumn1 = dl.DictionaryColumn1 
                AND dl.DictionaryType = 'Analysis Code' 
                AND sc.SystemConfigType = 'Analysis Code'
                WHERE ProductBoAnalysisCode3Id = dl.DictionaryId

                UPDATE Product_BackOffice_Links set 
                ProductBoAnalysisCode4Id = sc.SystemConfigID FROM System_Configuration sc 
                JOIN Dictionary_Lookup dl on dl.DictionaryType = sc.SystemConfigType 
                AND sc.SystemConfigColumn1 = dl.DictionaryColumn1 
                AND dl.DictionaryType = 'Analysis Code' 
                AND sc.SystemConfigType = 'Analysis Code'
                WHERE ProductBoAnalysisCode4Id = dl.DictionaryId

                UPDATE Product_BackOffice_Links set 
                ProductBoAnalysisCode5Id = sc.SystemConfigID FROM System_Configuration sc 
                JOIN Dictionary_Lookup dl on dl.DictionaryType = sc.SystemConfigType 
                AND sc.SystemConfigColumn1 = dl.DictionaryColumn1 
                AND dl.DictionaryType = 'Analysis Code' 
                AND sc.SystemConfigType = 'Analysis Code'
                WHERE ProductBoAnalysisCode5Id = dl.DictionaryId

                UPDATE Product_BackOffice_Links set 
                ProductBoAnalysisCode6Id = sc.SystemConfigID FROM System_Configuration sc 
                JOIN Dictionary_Lookup dl on dl.DictionaryType = sc.SystemConfigType 
                AND sc.SystemConfigColumn1 = dl.DictionaryColumn1 
                AND dl.DictionaryType = 'Analysis Code' 
                AND sc.SystemConfigType = 'Analysis Code'
                WHERE ProductBoAnalysisCode6Id = dl.DictionaryId

                UPDATE Product_BackOffice_Links set 
                ProductBoAnalysisCode7Id = sc.SystemConfigID FROM System_Configuration sc 
                JOIN Dictionary_Lookup dl on dl.DictionaryType = sc.SystemConfigType 
                AND sc.SystemConfigColumn1 = dl.DictionaryColumn1 
                AND dl.DictionaryType = 'Analysis Code' 
                AND sc.SystemConfigType = 'Analysis Code'
                WHERE ProductBoAnalysisCode7Id = dl.DictionaryId

                UPDATE Product_BackOffice_Links set 
                ProductBoAnalysisCode8Id = sc.SystemConfigID FROM System_Configuration sc 
                JOIN Dictionary_Lookup dl on dl.DictionaryType = sc.SystemConfigType 
                AND sc.SystemConfigColumn1 = dl.DictionaryColumn1 
                AND dl.DictionaryType = 'Analysis Code' 
                AND sc.SystemConfigType = 'Analysis Code'
                WHERE ProductBoAnalysisCode8Id = dl.DictionaryId

                UPDATE Product_BackOffice_Links set 
                ProductBoAnalysisCode9Id = sc.SystemConfigID FROM System_Configuration sc 
                JOIN Dictionary_Lookup dl on dl.DictionaryType = sc.SystemConfigType 
                AND sc.SystemConfigColumn1 = dl.DictionaryColumn1 
                AND dl.DictionaryType = 'Analysis Code' 
                AND sc.SystemConfigType = 'Analysis Code'
                WHERE ProductBoAnalysisCode9Id = dl.DictionaryId

                --Delete Dictionary_Lookup DictionaryType = 'Analysis Code'
                Delete from Dictionary_Lookup Where DictionaryType = 'Analysis Code'
                END
                Go");

            //Transform BasePriceList Data
            Sql(@"If Exists(Select * from Dictionary_Lookup Where DictionaryType='Back Office System Codes' and DictionaryColumn1='BasePriceList')
                    Begin
	                    Insert Into System_Configuration (SystemConfigType,
	                    SystemConfigColumn1,
	                    RoleId,
	                    MainCategory,SubCategory,DateTimeStamp,
	                    Notes)
	                    Select DictionaryColumn1,DictionaryColumn2,
	                    (select RoleId from aspnet_Roles where RoleName='Consultant'),
	                    'ERP System Setup','ERP System Setup',GETDATE(),
	                    '1=Price List 01'+CHAR(13)+'Back Office System Codes BasePriceList'
	                    from Dictionary_Lookup Where DictionaryType='Back Office System Codes' and DictionaryColumn1='BasePriceList'

	                    --Delete Dictionary_Lookup DictionaryType = 'Analysis Code'
	                    Delete from Dictionary_Lookup Where DictionaryType='Back Office System Codes' and DictionaryColumn1='BasePriceList'
                    End
                    Go");


            //Transform ProductSingleVariationsQuantitySetOne Data
            Sql(@"If Exists(Select * from Dictionary_Lookup Where DictionaryType='Back Office System Codes' and DictionaryColumn1='ProductSingleVariationsQuantitySetOne')
                    Begin
                    Insert Into System_Configuration (SystemConfigType,
                    SystemConfigColumn1,
                    RoleId,
                    MainCategory,SubCategory,DateTimeStamp,
                    Notes)
                    Select DictionaryColumn1,DictionaryColumn2,
                    (select RoleId from aspnet_Roles where RoleName='Consultant'),
                    'ERP System Setup','ERP System Setup',GETDATE(),
                    '1=true'+CHAR(13)+
                    'Back Office System Codes Single product variation active quantity set to one.'
                    from Dictionary_Lookup Where DictionaryType='Back Office System Codes' and DictionaryColumn1='ProductSingleVariationsQuantitySetOne'

                    --Delete Dictionary_Lookup DictionaryType='Back Office System Codes' and DictionaryColumn1='ProductSingleVariationsQuantitySetOne'
                    Delete from Dictionary_Lookup Where DictionaryType='Back Office System Codes' and DictionaryColumn1='ProductSingleVariationsQuantitySetOne'
                    END
                    Go");


            //Transform Company Data
            Sql(@"If Exists(Select * from Dictionary_Lookup Where DictionaryType='Back Office System Codes' and DictionaryColumn1='Company')
                Begin
                Insert Into System_Configuration (SystemConfigType,
                SystemConfigColumn1,
                RoleId,
                MainCategory,SubCategory,DateTimeStamp,
                Notes)
                Select DictionaryColumn1,DictionaryColumn2,
                (select RoleId from aspnet_Roles where RoleName='Consultant'),
                'ERP System Setup','ERP System Setup',GETDATE(),
                '1=0010000101'+CHAR(13)+
                'Back Office System Codes CompanyCode'
                from Dictionary_Lookup Where DictionaryType='Back Office System Codes' and DictionaryColumn1='Company'

                --Delete Dictionary_Lookup DictionaryType='Back Office System Codes' and DictionaryColumn1='Company'
                Delete from Dictionary_Lookup Where DictionaryType='Back Office System Codes' and DictionaryColumn1='Company'
                END
                Go");


            //Transform InTestMode Data
            Sql(@"If Exists(Select * from Dictionary_Lookup Where DictionaryType='Back Office System Codes' and DictionaryColumn1='InTestMode')
                Begin
                Insert Into System_Configuration (SystemConfigType,
                SystemConfigColumn1,SystemConfigColumn2,
                RoleId,
                MainCategory,SubCategory,DateTimeStamp,
                Notes)
                Select DictionaryColumn1,DictionaryColumn2,DictionaryColumn3,
                (select RoleId from aspnet_Roles where RoleName='Consultant'),
                'ERP System Setup','ERP System Setup',GETDATE(),
                '1=N	inTestMode'+CHAR(13)+
                '2=50	testModeMaxRows'
                from Dictionary_Lookup Where DictionaryType='Back Office System Codes' and DictionaryColumn1='InTestMode'

                --Delete Dictionary_Lookup DictionaryType='Back Office System Codes' and DictionaryColumn1='InTestMode'
                Delete from Dictionary_Lookup Where DictionaryType='Back Office System Codes' and DictionaryColumn1='InTestMode'
                END
                Go");


            //Transform Default Cash Account Code Data
            Sql(@"If Exists(Select * from Dictionary_Lookup Where DictionaryType='Back Office System Codes' and DictionaryColumn1='Default Cash Account Code')
                    Begin
                    Insert Into System_Configuration (SystemConfigType,
                    SystemConfigColumn1,SystemConfigColumn2,SystemConfigColumn3,SystemConfigColumn4,
                    RoleId,
                    MainCategory,SubCategory,DateTimeStamp,
                    Notes)
                    Select DictionaryColumn1,DictionaryColumn2,DictionaryColumn3,DictionaryColumn4,DictionaryColumn5,
                    (select RoleId from aspnet_Roles where RoleName='Consultant'),
                    'Pricing Settings','Configuration',GETDATE(),
                    '1=GBP	CurrencyCode'+CHAR(13)+
                    '2=B2CWORK	AccountCode'+CHAR(13)+
                    '3=21499	UserId'+CHAR(13)+
                    '4=true	Default Cash Account Code Back Office System Codes'
                    from Dictionary_Lookup Where DictionaryType='Back Office System Codes' and DictionaryColumn1='Default Cash Account Code'

                    --Delete Dictionary_Lookup DictionaryType='Back Office System Codes' and DictionaryColumn1='Default Cash Account Code'
                    Delete from Dictionary_Lookup Where DictionaryType='Back Office System Codes' and DictionaryColumn1='Default Cash Account Code'
                    END
                    Go");


            //Transform QuickOrderQuantityLevelLimit Data
            Sql(@"If Exists(Select * from Dictionary_Lookup Where DictionaryType='Back Office System Codes' and DictionaryColumn1='QuickOrderQuantityLevelLimit')
                Begin
                Insert Into System_Configuration (SystemConfigType,
                SystemConfigColumn1,
                RoleId,
                MainCategory,SubCategory,DateTimeStamp,
                Notes)
                Select DictionaryColumn1,DictionaryColumn2,
                (select RoleId from aspnet_Roles where RoleName='Consultant'),
                'System','Quick Order',GETDATE(),
                '1=50'+CHAR(13)+'Quick Order Quantity Level Limit'
                from Dictionary_Lookup Where DictionaryType='Back Office System Codes' and DictionaryColumn1='QuickOrderQuantityLevelLimit'

                --Delete Dictionary_Lookup DictionaryType='Back Office System Codes' and DictionaryColumn1='QuickOrderQuantityLevelLimit'
                Delete from Dictionary_Lookup Where DictionaryType='Back Office System Codes' and DictionaryColumn1='QuickOrderQuantityLevelLimit'
                END
                Go");


            //Transform Mailchimp Data
            Sql(@"If Exists(Select * from Dictionary_Lookup Where DictionaryType='Mailchimp')
                    Begin
                    Insert Into System_Configuration (SystemConfigType,
                    SystemConfigColumn1,SystemConfigColumn2,
                    RoleId,
                    MainCategory,SubCategory,DateTimeStamp,
                    Notes)
                    Select DictionaryType,DictionaryColumn1,DictionaryColumn2,
                    (select RoleId from aspnet_Roles where RoleName='Consultant'),
                    '3rd Party Integrations','Mailchimp',GETDATE(),
                    '1=ExcludeTypes	ExcludeTypes'+CHAR(13)+
                    '2=All	All'
                    from Dictionary_Lookup Where DictionaryType='Mailchimp'

                    --Delete Dictionary_Lookup DictionaryType='Mailchimp'
                    Delete from Dictionary_Lookup Where DictionaryType='Mailchimp'
                    END
                    Go");


            //Transform GenericItemShouldbeFlaggedIsOnPromotion Data
            Sql(@"If Exists(Select * from Dictionary_Lookup Where DictionaryType='Back Office System Codes' and DictionaryColumn1='GenericItemShouldbeFlaggedIsOnPromotion')
                    Begin
                    Insert Into System_Configuration (SystemConfigType,
                    SystemConfigColumn1,
                    RoleId,
                    MainCategory,SubCategory,DateTimeStamp,
                    Notes)
                    Select DictionaryColumn1,DictionaryColumn2,
                    (select RoleId from aspnet_Roles where RoleName='Consultant'),
                    'System','Generic Items',GETDATE(),
                    '1=Yes'+CHAR(13)+
                    'if Generic Items should be flagged when a variation item is on Promotion'
                    from Dictionary_Lookup Where DictionaryType='Back Office System Codes' and DictionaryColumn1='GenericItemShouldbeFlaggedIsOnPromotion'

                    --Delete Dictionary_Lookup DictionaryType='Back Office System Codes' and DictionaryColumn1='GenericItemShouldbeFlaggedIsOnPromotion'
                    Delete from Dictionary_Lookup Where DictionaryType='Back Office System Codes' and DictionaryColumn1='GenericItemShouldbeFlaggedIsOnPromotion'
                    END
                    Go");


            //Transform AlternativeAddressServiceId Data
            Sql(@"Declare @SystemConfigId int = 0 ;
                    If Exists(Select * from Dictionary_Lookup Where DictionaryType='Back Office System Codes' and DictionaryColumn1='AlternativeAddressServiceId')
                    Begin
	                    If Not Exists (Select * from System_Configuration where SystemConfigType='AlternativeAddress') 
	                    Begin		
		                    Insert Into System_Configuration (SystemConfigType,
		                    SystemConfigColumn1,SystemConfigColumn2,
		                    RoleId,
		                    MainCategory,SubCategory,DateTimeStamp,
		                    Notes)
		                    Select 'AlternativeAddress','true',DictionaryColumn2,
		                    (select RoleId from aspnet_Roles where RoleName='Consultant'),
		                    'Shipping Settings','Alternative Address',GETDATE(),
		                    '1=true Show Alternative Address (false/true)'+CHAR(13)+
		                    '2=0	AlternativeAddressServiceId'		
		                    from Dictionary_Lookup Where DictionaryType='Back Office System Codes' and DictionaryColumn1='AlternativeAddressServiceId'
	                    End
	                    Else
	                    Begin
		                    Select @SystemConfigId = SystemConfigID from System_Configuration where SystemConfigType='AlternativeAddress'
		                    Update System_Configuration set 
			                    SystemConfigColumn2 = (Select top 1 DictionaryColumn2 from Dictionary_Lookup Where DictionaryType='Back Office System Codes' and DictionaryColumn1='AlternativeAddressServiceId'),
			                    RoleId = (select RoleId from aspnet_Roles where RoleName='Consultant'),
			                    MainCategory ='Alternative Address',SubCategory='Shipping Settings',DateTimeStamp=GetDate(),
			                    Notes ='1=true Show Alternative Address(false/true)'+CHAR(13)+'2=0	AlternativeAddressServiceId'
		                    Where SystemConfigId = @SystemConfigId
	                    End
                    END
                    --Delete Dictionary_Lookup DictionaryType='Back Office System Codes' and DictionaryColumn1='AlternativeAddressServiceId'
                    Delete from Dictionary_Lookup Where DictionaryType='Back Office System Codes' and DictionaryColumn1='AlternativeAddressServiceId'
                    Go");



            //Transform MaintenanceMode Data
            Sql(@"If Exists(Select * from Dictionary_Lookup Where DictionaryType='MaintenanceMode')
                Begin
                Insert Into System_Configuration (SystemConfigType,
                SystemConfigColumn1,SystemConfigColumn2,SystemConfigColumn3,SystemConfigColumn4,
                RoleId,
                MainCategory,SubCategory,DateTimeStamp,
                Notes)
                Select DictionaryType,'false',DictionaryColumn2,DictionaryColumn3,DictionaryColumn4,
                (select RoleId from aspnet_Roles where RoleName='Consultant'),
                'System','Configuration',GETDATE(),
                '1=false	(true/false)'+CHAR(13)+
                '2=MaintenanceModeMessage'+CHAR(13)+
                '3=FromDate'+CHAR(13)+
                '4=ToDate'
                from Dictionary_Lookup Where DictionaryType='MaintenanceMode'

                --Delete Dictionary_Lookup DictionaryType='MaintenanceMode'
                Delete from Dictionary_Lookup Where DictionaryType='MaintenanceMode'
                END
                Go");


            //Transform MediaLibrarySlaveDB Data
            Sql(@"If Exists(Select * from Dictionary_Lookup Where DictionaryType='MediaLibrarySlaveDB')
                    Begin
                    Insert Into System_Configuration (SystemConfigType,
                    SystemConfigColumn1,SystemConfigColumn2,SystemConfigColumn3,
                    RoleId,
                    MainCategory,SubCategory,DateTimeStamp,
                    Notes)
                    Select DictionaryType,DictionaryColumn1,DictionaryColumn2,DictionaryColumn3,
                    (select RoleId from aspnet_Roles where RoleName='Consultant'),
                    'System','Theme and Content',GETDATE(),
                    '1=No	(yes/no)'+CHAR(13)+
                    '2=SlaveDBName'+CHAR(13)+
                    '3=Master Master/Slave'
                    from Dictionary_Lookup Where DictionaryType='MediaLibrarySlaveDB'

                    --Delete Dictionary_Lookup DictionaryType='MediaLibrarySlaveDB'
                    Delete from Dictionary_Lookup Where DictionaryType='MediaLibrarySlaveDB'
                    END
                    Go");


            //Transform Group Data
            Sql(@"If Exists(Select * from Dictionary_Lookup Where DictionaryType='Group')
                    Begin
                    Insert Into System_Configuration (SystemConfigType,
                    SystemConfigColumn1,SystemConfigColumn2,
                    RoleId,
                    MainCategory,SubCategory,DateTimeStamp,
                    Notes)
                    Select DictionaryType,DictionaryColumn1,DictionaryColumn2,
                    (select RoleId from aspnet_Roles where RoleName='Consultant'),
                    'ERP System Setup','ERP System Setup',GETDATE(),
                    '1=GroupCode'+CHAR(13)+
                    '2=GroupName'
                    from Dictionary_Lookup Where DictionaryType='Group'

                    --Update systemconfigID in Product_BackOffice_Links 
                    update Product_BackOffice_Links set ProductBOGroupId = (Select s.SystemConfigID
	                     from Dictionary_Lookup as d 	 
	                     Join System_Configuration as s on s.SystemConfigColumn1 = d.DictionaryColumn1
		                    where d.DictionaryType = 'Group' and s.SystemConfigType = 'Group' and
		                    d.DictionaryId = Product_BackOffice_Links.ProductBOGroupId)

                    --Delete Dictionary_Lookup DictionaryType='Group'
                    Delete from Dictionary_Lookup Where DictionaryType='Group'
                    END
                    Go");

            //Transform StockLevel Qty Break Data
            Sql(@"If Exists(Select * from Dictionary_Lookup Where DictionaryType='StockLevel Qty Break')
                    Begin
                    Insert Into System_Configuration(SystemConfigType,
                    SystemConfigColumn1, SystemConfigColumn2,
                    RoleId,
                    MainCategory, SubCategory, DateTimeStamp,
                    Notes)
                    Select DictionaryType, DictionaryColumn1, DictionaryColumn2,
                    (select RoleId from aspnet_Roles where RoleName = 'Administrator'),
                    'System','Stock',GETDATE(),
                    '1=5' + CHAR(13) + 'Stock Level Qty Break'
                    from Dictionary_Lookup Where DictionaryType = 'StockLevel Qty Break'

                    --Delete Dictionary_Lookup DictionaryType = 'StockLevel Qty Break'
                    Delete from Dictionary_Lookup Where DictionaryType = 'StockLevel Qty Break'
                    END
                    Go");

            //Transform PriceOverFreeDelivery Data
            Sql(@" If Exists(Select * from Dictionary_Lookup Where DictionaryType='Price Over Free Delivery')
                    Begin
                    Insert Into System_Configuration(SystemConfigType,
                    SystemConfigColumn1, SystemConfigColumn2,
                    RoleId,
                    MainCategory, SubCategory, DateTimeStamp,
                    Notes)
                    Select DictionaryType, DictionaryColumn1, DictionaryColumn2,
                    (select RoleId from aspnet_Roles where RoleName = 'Administrator'),
                    'Pricing Settings','Configuration',GETDATE(),
                    '1=25   ProductPrice' + CHAR(13) +
					'2=4.50  ShippingCharges'
                    from Dictionary_Lookup Where DictionaryType = 'Price Over Free Delivery'

                    --Delete Dictionary_Lookup DictionaryType = 'Group'
                    Delete from Dictionary_Lookup Where DictionaryType = 'Price Over Free Delivery'
                    END
                    Go");
        }
        
        /// <summary>
        /// Down issues no SQL, so migrating below this point keeps the inserted
        /// System_Configuration rows and the rewritten foreign key ids, and does not restore the
        /// deleted Dictionary_Lookup rows.
        /// </summary>
        public override void Down()
        {

        }
    }
}
