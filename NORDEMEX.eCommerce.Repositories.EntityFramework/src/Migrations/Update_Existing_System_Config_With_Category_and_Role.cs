/*
 * Entity Framework migration that regroups rows of the System_Configuration table: each setting
 * type gets a RoleId taken from aspnet_Roles by role name, plus a MainCategory and SubCategory,
 * and some also get new Notes text. Up queues its SQL batches with Sql, and they run in the order
 * written. Three batches do more than relabel: they fold several old rows of one setting into a
 * single new row, one value per numbered column, and then delete the old rows. Nearly all other
 * batches are plain UPDATEs keyed on SystemConfigType, so a type with no rows is left untouched.
 * Down is empty.
 */
namespace NORDEMEX.eCommerce.Repositories.EntityFramework.Migrations
{
    using System.Data.Entity.Migrations;
    
    public sealed partial class Update_Existing_System_Config_With_Category_and_Role : DbMigration
    {
        /// <summary>
        /// Every role lookup here is a scalar subquery on RoleName. If the role does not exist it
        /// yields NULL, so RoleId is set to NULL. If more than one role has that name the statement
        /// fails. Merge batches must run before anything that relies on the merged rows existing,
        /// because they create those rows.
        /// </summary>
        public override void Up()
        {
            // Folds the one-row-per-card-type SagePay rows into a single row. The guard skips the
            // merge when a row whose SystemConfigColumn1 holds a comma already exists, since that
            // row shows the merge has run. @j counts the old rows before the insert, so the new
            // row is not counted. SCOPE_IDENTITY picks up the id of the insert in this batch. The
            // loop numbers the comma-free rows by SystemConfigId. The new row's
            // SystemConfigColumn1 starts NULL, and NULL NOT LIKE gives unknown, so that row is
            // excluded from both the numbering and the final delete. Example: old rows
            // ('A','Alpha') and ('B','Beta') give 'A,Alpha' in SystemConfigColumn1 and 'B,Beta' in
            // SystemConfigColumn2. The column name changes on each pass, so it is built as text
            // and run with sp_executesql, and the values are passed as parameters. If either
            // source column is NULL, the concatenation is NULL under the default setting, so that
            // slot gets NULL. The delete sits outside the guarded block, so it runs every time.
            Sql(@"If Not Exists (Select * from System_Configuration where SystemConfigType = 'AcceptedSagepayCardTypes' and SystemConfigColumn1 like '%,%')
                    Begin
	                    DECLARE @cnt INT = 1,
	                    @SystemConfigId int,
	                    @NewSystemConfigId int= 0,
	                    @Column varchar(2),
	                    @NewSystemConfigIdStr varchar(5),
	                    @Data nvarchar(1000),
	                    @sqlcommand nvarchar(max),
	                    @j int = (Select Count(*) from System_Configuration where SystemConfigType='AcceptedSagepayCardTypes');

	                    --Insert new SystemConfigType='AcceptedSagepayCardTypes'
	                    Insert into System_Configuration
		                    (SystemConfigType, MainCategory, SubCategory,
		                    RoleId,
		                    DateTimeStamp, Notes)
		                    Values('AcceptedSagepayCardTypes', 'Card Payments', 'SagePay',
		                    (select RoleId from aspnet_Roles  where RoleName = 'Administrator'),
		                    GetDate(), 'Add comma separated value' + CHAR(13) + 'CardCode,CardName')

	                    --Get @NewSystemConfigId
	                    Set @NewSystemConfigId = SCOPE_IDENTITY();
			                    Set @NewSystemConfigIdStr = CAST(@NewSystemConfigId AS varchar(5));				

	                    WHILE @cnt <= @j
	                    BEGIN
		                    select @SystemConfigId = SystemConfigId from
			                    (select  ROW_NUMBER() over(order by System_Configuration.SystemConfigId) as 'RowId', *
				                    from System_Configuration where SystemConfigType = 'AcceptedSagepayCardTypes' and SystemConfigColumn1 not like '%,%') as tbl1 where tbl1.RowId = @cnt
			
		                    Select @Data = SystemConfigColumn1 + ',' + SystemConfigColumn2  from System_Configuration where SystemConfigId = @SystemConfigId				
		                    Set @Column = CAST(@cnt AS varchar(5));
		                    --Exec sqlCommand
                            --Update Row
		                    Set @sqlcommand = 'Update System_Configuration set SystemConfigColumn' + @Column + ' = @Data where SystemConfigId = @NewSystemConfigId';
		                    Exec sp_executesql @sqlcommand, N'@Data nvarchar(1000), @NewSystemConfigId int', @Data, @NewSystemConfigId		
		                    SET @cnt = @cnt + 1;
	                    End;
                    END
                    --Delete Old Existing Row 
                    Delete from System_Configuration where SystemConfigType = 'AcceptedSagepayCardTypes' and SystemConfigColumn1  not like '%,%';");

            // Like the updates that follow, this only relabels the rows of one SystemConfigType
            // with a role and category pair, and leaves their column values alone.
            Sql(@"update System_Configuration set 
	                RoleId = (select RoleId from aspnet_Roles  where RoleName = 'Consultant'),
	                MainCategory = 'Shipping Settings',
	                SubCategory = 'Alternative Address'
		                where SystemConfigType='AlternativeAddress'");

            // APIOrderPrefix goes to the Administrator role, under the Order API subcategory.
            Sql(@"update System_Configuration set 
	                RoleId = (select RoleId from aspnet_Roles  where RoleName = 'Administrator'),
	                MainCategory = '3rd Party Integrations',
	                SubCategory = 'Order API'
		                where SystemConfigType='APIOrderPrefix'");

            // AuthorizeNetPayment is grouped with the other card payment settings, such as the
            // SagePay row created above.
            Sql(@"update System_Configuration set 
	                RoleId = (select RoleId from aspnet_Roles  where RoleName = 'Administrator'),
	                MainCategory = 'Card Payments',
	                SubCategory = 'Authorize.Net'
		                where SystemConfigType='AuthorizeNetPayment'");

            Sql(@"update System_Configuration set 
	                RoleId = (select RoleId from aspnet_Roles  where RoleName = 'Administrator'),
	                MainCategory = 'Checkout Settings',
	                SubCategory = 'Delivery'
		                where SystemConfigType='CarrierDeliveryInstructions'");

            // ChannelUtility uses its own type name as its subcategory.
            Sql(@"update System_Configuration set 
	                RoleId = (select RoleId from aspnet_Roles  where RoleName = 'Consultant'),
	                MainCategory = '3rd Party Integrations',
	                SubCategory = 'ChannelUtility'
		                where SystemConfigType='ChannelUtility'");

            // Merges CustomerOrderReference and CheckoutPageConfiguration into one CheckoutPage
            // row, guarded by whether CheckoutPage already exists. Column 1 maps the old 'Yes' to
            // 'true' and 'No' to 'false'. Any other value, including NULL when no
            // CustomerOrderReference row exists, becomes 'true'. Column 2 copies
            // CheckoutPageConfiguration's first column, or 'false' when that row is missing or
            // NULL. The insert must read the old rows before the two deletes below. The deletes
            // are outside the guard, so they also run when CheckoutPage already existed.
            Sql(@"If Not Exists (Select * from System_Configuration where SystemConfigType = 'CheckoutPage')
                    Begin                   			
                    --Insert new SystemConfigType='CheckoutPage'
					Declare @CusOrderRefMandatory varchar(10)
					Select top 1 @CusOrderRefMandatory = SystemConfigColumn2 from System_Configuration where SystemConfigType = 'CustomerOrderReference'
					if @CusOrderRefMandatory = 'Yes'
					Begin 
						Set @CusOrderRefMandatory = 'true'
					End
					else if @CusOrderRefMandatory = 'No'
					Begin 
						Set @CusOrderRefMandatory = 'false'
					End
					else
						Set @CusOrderRefMandatory = 'true'
					
					Insert into System_Configuration
                        (SystemConfigType,
						SystemConfigColumn1,SystemConfigColumn2,
						 MainCategory, SubCategory,
                            RoleId,
                            DateTimeStamp, Notes)
                            Values('CheckoutPage',@CusOrderRefMandatory,							
							Isnull((Select top 1 SystemConfigColumn1 from System_Configuration where SystemConfigType = 'CheckoutPageConfiguration'),'false'),						
							 'System', 'Page Settings',
                            (select RoleId from aspnet_Roles  where RoleName = 'Consultant'),
                            GetDate(), '1 = Checkout CustomerOrderRef Mandatory  (true/false)'+ CHAR(13) +'
                            2 = Hide delivery date (true/false)')                   				
                    End					
					--Delete Old Existing Row					
					Delete From System_Configuration where SystemConfigType = 'CheckoutPageConfiguration'
					Delete From System_Configuration where SystemConfigType = 'CustomerOrderReference'");

            // CustomFieldSalesReport is grouped under Field Sales, the same main category as the
            // FieldSalesDashboard row built further down.
            Sql(@"update System_Configuration set 
	                RoleId = (select RoleId from aspnet_Roles  where RoleName = 'Consultant'),
	                MainCategory = 'Field Sales',
	                SubCategory = 'Field Sales Report'
		                where SystemConfigType='CustomFieldSalesReport'");

            Sql(@"update System_Configuration set 
	                RoleId = (select RoleId from aspnet_Roles  where RoleName = 'Administrator'),
	                MainCategory = 'Shipping Settings',
	                SubCategory = 'Configuration'
		                where SystemConfigType='DeliveryHolidayDates'");

            Sql(@"update System_Configuration set 
	                RoleId = (select RoleId from aspnet_Roles  where RoleName = 'Consultant'),
	                MainCategory = 'System',
	                SubCategory = 'Stock'
		                where SystemConfigType='DisplayCustomStockLabel'");

            Sql(@"update System_Configuration set 
	                RoleId = (select RoleId from aspnet_Roles  where RoleName = 'Administrator'),
	                MainCategory = 'Checkout Settings',
	                SubCategory = 'Display Options'
		                where SystemConfigType='DisplaySaveOrderButton'");

            Sql(@"update System_Configuration set 
	                RoleId = (select RoleId from aspnet_Roles  where RoleName = 'Consultant'),
	                MainCategory = '3rd Party Integrations',
	                SubCategory = 'DVLA'
		                where SystemConfigType='DVLASearch'");

            // Besides relabelling, this overwrites Notes to describe column 1 as a featured panel
            // number from 1 to 3 and column 2 as an active flag.
            Sql(@"update System_Configuration set 
	                RoleId = (select RoleId from aspnet_Roles  where RoleName = 'Administrator'),
	                MainCategory = 'System',
	                SubCategory = 'Configuration',
                    Notes = '1=Featured Panel 1 to 3, 2=Active (true/false)'
		                where SystemConfigType='FeaturedMergeBestSellingProduct'");

            // Builds one FieldSalesDashboard row from the four old rows keyed by
            // SystemConfigColumn1 'FieldSalesDash1' to 'FieldSalesDash4'. Slot N is that row's
            // SystemConfigColumn2 joined to SystemConfigColumn3 with a comma. Example: old row
            // FieldSalesDash2 holding '5' and 'Shipped' gives '5,Shipped' in SystemConfigColumn2.
            // A missing source row, or a NULL in either part, leaves that slot NULL. The guard
            // looks for a comma in SystemConfigColumn1 as its sign of an earlier run. The delete
            // afterwards matches only Column1 values starting with 'FieldSalesDash', so the new
            // comma-joined row survives.
            Sql(@"If Not Exists (Select * from System_Configuration where SystemConfigType = 'FieldSalesDashboard' and SystemConfigColumn1 like '%,%')
                    Begin                   			
                    --Insert new SystemConfigType='FieldSalesDashboard'
                    Insert into System_Configuration
                        (SystemConfigType,
						SystemConfigColumn1,SystemConfigColumn2,SystemConfigColumn3,SystemConfigColumn4,
						 MainCategory, SubCategory,
                            RoleId,
                            DateTimeStamp, Notes)
                            Values('FieldSalesDashboard',
							(Select top 1 SystemConfigColumn2+','+SystemConfigColumn3 from System_Configuration where SystemConfigType = 'FieldSalesDashboard' and SystemConfigColumn1='FieldSalesDash1'),
							(Select top 1 SystemConfigColumn2+','+SystemConfigColumn3 from System_Configuration where SystemConfigType = 'FieldSalesDashboard' and SystemConfigColumn1='FieldSalesDash2'),
							(Select top 1 SystemConfigColumn2+','+SystemConfigColumn3 from System_Configuration where SystemConfigType = 'FieldSalesDashboard' and SystemConfigColumn1='FieldSalesDash3'),
							(Select top 1 SystemConfigColumn2+','+SystemConfigColumn3 from System_Configuration where SystemConfigType = 'FieldSalesDashboard' and SystemConfigColumn1='FieldSalesDash4'),
							 'Field Sales', 'Field Sales Custom Dashboard',
                            (select RoleId from aspnet_Roles  where RoleName = 'Consultant'),
                            GetDate(), 'Add comma separated OrderStatus,OrderDescription' + CHAR(13) + '
                            1 = FieldSalesDash1  OrderStatus, OrderDescription'+ CHAR(13) +'
                            2 = FieldSalesDash2  OrderStatus, OrderDescription'+ CHAR(13) +'
                            3 = FieldSalesDash3  OrderStatus, OrderDescription'+ CHAR(13) +'
                            4 = FieldSalesDash4  OrderStatus, OrderDescription')                   				
                    End					
					--Delete Old Existing Row					
					Delete From System_Configuration where SystemConfigType = 'FieldSalesDashboard' and SystemConfigColumn1 like 'FieldSalesDash%'");

            // FormBuilder and FormBuilderMailAndAmazon, in the next batch, get the same role and
            // categories.
            Sql(@"update System_Configuration set 
	                RoleId = (select RoleId from aspnet_Roles  where RoleName = 'Consultant'),
	                MainCategory = 'System',
	                SubCategory = 'Configuration'
		                where SystemConfigType='FormBuilder'");

            Sql(@"update System_Configuration set 
	                RoleId = (select RoleId from aspnet_Roles  where RoleName = 'Consultant'),
	                MainCategory = 'System',
	                SubCategory = 'Configuration'
		                where SystemConfigType='FormBuilderMailAndAmazon'");

            // GenericProductAllFilterItem joins KittedProduct and ProductListingPagingAndSorting
            // under the Listing Page Settings display options.
            Sql(@"update System_Configuration set 
	                RoleId = (select RoleId from aspnet_Roles  where RoleName = 'Consultant'),
	                MainCategory = 'Listing Page Settings',
	                SubCategory = 'Display Options'
		                where SystemConfigType='GenericProductAllFilterItem'");

            // GoogleAdword and GoogleVerificationandAnalytics share the Google Analytics
            // subcategory.
            Sql(@"update System_Configuration set 
	                RoleId = (select RoleId from aspnet_Roles  where RoleName = 'Administrator'),
	                MainCategory = '3rd Party Integrations',
	                SubCategory = 'Google Analytics'
		                where SystemConfigType='GoogleAdword'");

            Sql(@"update System_Configuration set 
	                RoleId = (select RoleId from aspnet_Roles  where RoleName = 'Administrator'),
	                MainCategory = '3rd Party Integrations',
	                SubCategory = 'Google Analytics'
		                where SystemConfigType='GoogleVerificationandAnalytics'");

            Sql(@"update System_Configuration set 
	                RoleId = (select RoleId from aspnet_Roles  where RoleName = 'Administrator'),
	                MainCategory = 'Listing Page Settings',
	                SubCategory = 'Display Options'
		            where SystemConfigType='KittedProduct'");

            // LicencedNumberOfLines and the two MaxUsers settings after it are licensing limits.
            // All three go to the Consultant role under Basic Settings.
            Sql(@"update System_Configuration set 
	                RoleId = (select RoleId from aspnet_Roles  where RoleName = 'Consultant'),
	                MainCategory = 'System',
	                SubCategory = 'Basic Settings'
		                where SystemConfigType='LicencedNumberOfLines'");

            Sql(@"update System_Configuration set 
	                RoleId = (select RoleId from aspnet_Roles  where RoleName = 'Consultant'),
	                MainCategory = 'System',
	                SubCategory = 'Basic Settings'
		                where SystemConfigType='MaxUsersFieldSales'");

            Sql(@"update System_Configuration set 
	                RoleId = (select RoleId from aspnet_Roles  where RoleName = 'Consultant'),
	                MainCategory = 'System',
	                SubCategory = 'Basic Settings'
		                where SystemConfigType='MaxUsersTelesales'");

            Sql(@"update System_Configuration set 
	                RoleId = (select RoleId from aspnet_Roles  where RoleName = 'Administrator'),
	                MainCategory = 'System',
	                SubCategory = 'Page Settings'
		                where SystemConfigType='MyAccountLinks'");

            // OrderAdditionalCharges uses the same text for main category and subcategory.
            Sql(@"update System_Configuration set 
	                RoleId = (select RoleId from aspnet_Roles  where RoleName = 'Consultant'),
	                MainCategory = 'ERP System Setup',
	                SubCategory = 'ERP System Setup'
		                where SystemConfigType='OrderAdditionalCharges'");

            // OrderEmailConfirmation and OrderEmailShowHideFeatures are both placed under the
            // System Email subcategory.
            Sql(@"update System_Configuration set 
	                RoleId = (select RoleId from aspnet_Roles  where RoleName = 'Administrator'),
	                MainCategory = 'System',
	                SubCategory = 'Email'
		                where SystemConfigType='OrderEmailConfirmation'");

            Sql(@"update System_Configuration set 
	                RoleId = (select RoleId from aspnet_Roles  where RoleName = 'Administrator'),
	                MainCategory = 'System',
	                SubCategory = 'Email'
		                where SystemConfigType='OrderEmailShowHideFeatures'");

            Sql(@"update System_Configuration set 
	                RoleId = (select RoleId from aspnet_Roles  where RoleName = 'Consultant'),
	                MainCategory = 'System',
	                SubCategory = 'Configuration'
		                where SystemConfigType='OrderRetryTransferCount'");

            // Notes are replaced with a note on column 1 for the admin maintenance screens. The
            // first line of the note sits before CHAR(13), and the explanation follows it.
            Sql(@"update System_Configuration set 
	                RoleId = (select RoleId from aspnet_Roles  where RoleName = 'Administrator'),
	                MainCategory = 'System',
	                SubCategory = 'Admin Settings',
					Notes = '1 = 10'+CHAR(13)+
					'No of row display in paing admin side maintenance screen'
		                where SystemConfigType='PagingNoofRowsDisplay'");

            // PaymentGateway goes under Card Payments, with PaymentGatewayLogPath as its
            // subcategory.
            Sql(@"update System_Configuration set 
	                RoleId = (select RoleId from aspnet_Roles  where RoleName = 'Administrator'),
	                MainCategory = 'Card Payments',
	                SubCategory = 'PaymentGatewayLogPath'
		                where SystemConfigType='PaymentGateway'");

            Sql(@"update System_Configuration set 
	                RoleId = (select RoleId from aspnet_Roles  where RoleName = 'Consultant'),
	                MainCategory = 'System',
	                SubCategory = 'Basic Settings'
		                where SystemConfigType='ProductIndexAndCache'");

            // ProductGroupWidget is filed with the listing page widgets. The Widget* types further
            // down go to the home page and product detail page widget groups.
            Sql(@"update System_Configuration set 
	                RoleId = (select RoleId from aspnet_Roles  where RoleName = 'Consultant'),
	                MainCategory = 'Listing Page Settings',
	                SubCategory = 'Widgets'
		                where SystemConfigType='ProductGroupWidget'");

            Sql(@"update System_Configuration set 
	                RoleId = (select RoleId from aspnet_Roles  where RoleName = 'Administrator'),
	                MainCategory = 'Listing Page Settings',
	                SubCategory = 'Display Options'
		                where SystemConfigType='ProductListingPagingAndSorting'");

            Sql(@"update System_Configuration set 
	                RoleId = (select RoleId from aspnet_Roles  where RoleName = 'Administrator'),
	                MainCategory = 'Shipping Settings',
	                SubCategory = 'Configuration'
		                where SystemConfigType='PromoFreeShippingRules'");

            // RecentlyViewProductCount goes to the Administrator role, while the other product
            // detail widgets go to Consultant.
            Sql(@"update System_Configuration set 
	                RoleId = (select RoleId from aspnet_Roles  where RoleName = 'Administrator'),
	                MainCategory = 'Product Detail Page Settings',
	                SubCategory = 'Widgets'
		                where SystemConfigType='RecentlyViewProductCount'");

            // SapB1PDFPath is placed under ERP System Setup with an SAP B1 subcategory.
            Sql(@"update System_Configuration set 
	                RoleId = (select RoleId from aspnet_Roles  where RoleName = 'Consultant'),
	                MainCategory = 'ERP System Setup',
	                SubCategory = 'SAP B1 Integration'
		                where SystemConfigType='SapB1PDFPath'");

            Sql(@"update System_Configuration set 
	                RoleId = (select RoleId from aspnet_Roles  where RoleName = 'Administrator'),
	                MainCategory = '3rd Party Integrations',
	                SubCategory = 'Mailchimp'
		                where SystemConfigType='SubscribeNewsletterAndTermsCondition'");

            Sql(@"update System_Configuration set 
	                RoleId = (select RoleId from aspnet_Roles  where RoleName = 'Administrator'),
	                MainCategory = '3rd Party Integrations',
	                SubCategory = 'Reviews'
		                where SystemConfigType='UKReviews'");

            // Notes are rewritten as eight CHAR(13)-separated lines, one per numbered column. They
            // cover the parcel-weight switch, maximum parcel weight, weight unit, carrier API
            // flag, rate service endpoints, and the carrier account credential fields.
            Sql(@"update System_Configuration set 
	                RoleId = (select RoleId from aspnet_Roles  where RoleName = 'Consultant'),
	                MainCategory = 'Shipping Settings',
	                SubCategory = 'UPS',
                    Notes = '1=Calculate Shipping Weight based on Parcel Weight (true/false)'+CHAR(13)+
						'2=MaximumParcelWeight Value'+CHAR(13)+
						'3=Weight Unit'+CHAR(13)+
						'4=UPS Carrier API in use (True/False)'+CHAR(13)+
						'5=UPS URL Test Url =https://wwwcie.ups.com/webservices/Rate Production Url=https://onlinetools.ups.com/webservices/Rate '+CHAR(13)+
						'6=username'+CHAR(13)+
						'7=password'+CHAR(13)+
						'8=AccessLicenseNumber'
		                where SystemConfigType='UPSParcelWeightCalculation'");

            // UserTimeouts goes to the Consultant role under System Configuration.
            Sql(@"update System_Configuration set 
	                RoleId = (select RoleId from aspnet_Roles  where RoleName = 'Consultant'),
	                MainCategory = 'System',
	                SubCategory = 'Configuration'
		                where SystemConfigType='UserTimeouts'");

            // Notes describe column 1 as 'On', then explain what Off and On mean for which
            // products are shown.
            Sql(@"update System_Configuration set 
	                RoleId = (select RoleId from aspnet_Roles  where RoleName = 'Consultant'),
	                MainCategory = 'System',
	                SubCategory = 'Basic Settings',
					Notes ='1=On'+CHAR(13)+
					'Off - All Product Display Active and Sale'+ CHAR(13)+
					'On - VisibilityGroup Only From Product_Visibility and CustomerTypeId'
		                where SystemConfigType='VisibilityGroup'");

            // WidgetInstagram is the only setting here placed under Home Page Settings.
            Sql(@"update System_Configuration set 
	                RoleId = (select RoleId from aspnet_Roles  where RoleName = 'Consultant'),
	                MainCategory = 'Home Page Settings',
	                SubCategory = 'Widgets'
		                where SystemConfigType='WidgetInstagram'");

            Sql(@"update System_Configuration set 
	            RoleId = (select RoleId from aspnet_Roles  where RoleName = 'Consultant'),
	            MainCategory = 'Product Detail Page Settings',
	            SubCategory = 'Widgets'
		            where SystemConfigType='WidgetUpsellProduct'"); 

            Sql(@"update System_Configuration set 
	                RoleId = (select RoleId from aspnet_Roles  where RoleName = 'Consultant'),
	                MainCategory = 'Product Detail Page Settings',
	                SubCategory = 'Widgets'
		                where SystemConfigType='WidgetYouMayAlsoLike'");

            // Notes name column 1 as the website URL and column 2 as the password. The CHAR(13)
            // splits the first label inside the word pair.
            Sql(@"update System_Configuration set 
	                RoleId = (select RoleId from aspnet_Roles  where RoleName = 'Consultant'),
	                MainCategory = 'System',
	                SubCategory = 'Basic Settings',
                    Notes = '1-WebSite' +CHAR(13)+'URL,2-Password'
		                where SystemConfigType='ERPOrderAPI'");

            // AlertEmail notes describe column 1 as DataExchange and column 2 as comma-separated
            // email addresses.
            Sql(@"update System_Configuration set
	                RoleId = (select RoleId from aspnet_Roles  where RoleName = 'Administrator'),
	                MainCategory = 'System',
	                SubCategory = 'Email',
                    Notes='1=DataExchange'+CHAR(13)+
                    '2=Email Comma separated'
		                where SystemConfigType='AlertEmail'");

            // Notes state that column 1 holds the site's physical path and that it is updated when
            // the application starts.
            Sql(@"update System_Configuration set
	                RoleId = (select RoleId from aspnet_Roles  where RoleName = 'Consultant'),
	                MainCategory = 'System',
	                SubCategory = 'Basic Settings',
                    Notes='1=Site Physical Path'+CHAR(13)+
                    'When appication start path auto update in system config 1'
		                where SystemConfigType='SitePhysicalPath'");

            // AmendOrder and the next two types, GoogleMerchantAPI and DisplaySearchJson, get
            // identical Administrator, System and Basic Settings values. Their Notes are left
            // unchanged.
            Sql(@"update System_Configuration set
	                RoleId = (select RoleId from aspnet_Roles  where RoleName = 'Administrator'),
	                MainCategory = 'System',
	                SubCategory = 'Basic Settings'                  
		                where SystemConfigType='AmendOrder'");

            Sql(@"update System_Configuration set
	                RoleId = (select RoleId from aspnet_Roles  where RoleName = 'Administrator'),
	                MainCategory = 'System',
	                SubCategory = 'Basic Settings'                  
		                where SystemConfigType='GoogleMerchantAPI'");
            Sql(@"update System_Configuration set
	                RoleId = (select RoleId from aspnet_Roles  where RoleName = 'Administrator'),
	                MainCategory = 'System',
	                SubCategory = 'Basic Settings'                  
		                where SystemConfigType='DisplaySearchJson'");
        }
        
        /// <summary>
        /// Has no body, so rolling this migration back leaves the merged rows, the deleted old rows
        /// and the new categories as they are.
        /// </summary>
        public override void Down()
        {
        }
    }
}
