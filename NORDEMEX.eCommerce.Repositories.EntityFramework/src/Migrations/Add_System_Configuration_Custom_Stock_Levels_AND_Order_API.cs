/*
 * Seeds configuration for two third-party integrations. It reshapes the existing order API
 * configuration row, adds an HTML email template for failed order imports, and inserts one stock
 * level configuration row plus five stock range rows. Apart from the first UPDATE, each statement
 * checks for its own row before inserting, so Up can be rerun without duplicating them. The range
 * rows are told apart by their From value in SystemConfigColumn2, which lets each range be checked
 * on its own. Every inserted configuration row takes its RoleId from the Administrator role.
 */
namespace NORDEMEX.eCommerce.Repositories.EntityFramework.Migrations
{
    using System.Data.Entity.Migrations;
    
    public partial class Add_System_Configuration_Custom_Stock_Levels_AND_Order_API : DbMigration
    {
        public override void Up()
        {
            // Selects the row whose SystemConfigType is 'ERP Order API' and changes that type to
            // 'Configuration', so a second run matches no row and does nothing. The Notes literal
            // spans several source lines, so the stored text carries the source file's line breaks
            // instead of CHAR(13). Columns 3 to 5 are reset to 'false', one for each of the three
            // mail switches listed in Notes.
            Sql(@"UPDATE System_Configuration SET
MainCategory = '3rd Party Integrations',
SubCategory = 'LorviVia Order API',
SystemConfigType = 'Configuration',
SystemConfigColumn3='false',
SystemConfigColumn4='false',
SystemConfigColumn5='false',
Notes='1 - WebSite URL,
2 - API Password
3 - Send mail for every order (true/false)
4 - Send mail for every failed order (true/false)
5 - Send mail for out of stock order (true/false)'
where SystemConfigType='ERP Order API'");

            // The guard keys on ContentType 25 plus ItemDescription, so a type-25 row with a
            // different description does not block the insert. The @CompanyName,
            // @OrderFailureReasons and @Footer tokens sit inside an N'' literal, so SQL stores
            // them as plain text and does not bind them as parameters.
            Sql(
                @"IF NOT EXISTS(SELECT 1 FROM WebContent WHERE ContentType = 25 AND ItemDescription = 'LorviVia API Order Failure Notification')
                BEGIN
	                INSERT [dbo].[WebContent] ([ContentType], [Area], [ItemId], [Content], [Active], [BranchNumber], [ItemDescription], [ItemType], [SortOrder], [DocumentName], [CustomerTypeId], [PageAccess]) VALUES (25, 0, 0, 
                N'<p>
                        Dear @CompanyName,
                        <br />
                        <br />
                        Orders has failed to be imported, we have attached request and response message.
                        <br />
                        @OrderFailureReasons
                        <br />
                        If you still have an issue please contact your support department.
                        <br />
                        <br />
                        Regards,
                        <br />
                        @FooterCompany
                        <br />
                        @FooterNumber
                        <br />
                        Sales Email Address : @FooterEmail
                    </p>', 1, 1, N'LorviVia API Order Failure Notification', N'E', 0, N'LorviVia API Order Failure Notification', 0, 'All')
                END");

            // Inserts the base row of the stock level integration. Per its Notes, column 1 is the
            // limit-quantity switch, stored as 'false', and column 2 is the API password. The
            // RoleId subquery yields NULL when no role is named Administrator and raises an error
            // when more than one is.
            Sql(@"IF NOT EXISTS(SELECT 1 FROM System_Configuration WHERE MainCategory = '3rd Party Integrations' AND SubCategory= 'LorviVia Stock Level API' AND SystemConfigType = 'Configuration')
                BEGIN
	                INSERT INTO dbo.System_Configuration
                    (   MainCategory, 
                        SubCategory, 
                        SystemConfigType, 
		                SystemConfigColumn1,
                        SystemConfigColumn2,
		                DateTimeStamp, 
                        RoleId,
		                Notes
	                )
                VALUES  ('3rd Party Integrations' , 
                            'LorviVia Stock Level API' , 
                            'Configuration', 
                            'false',
                            'StockLevelAPIPassword',
                            GETDATE(),
                            (SELECT RoleId from aspnet_Roles where rolename = 'Administrator'),
                            N'1 = Limit Qty (true/false)' + char(13) + '2 = API Password'
                        )
                END");

            // First of five range rows that step by 100. They run From 1 To 100 with Value 50,
            // then 101 to 200 with 150, and so on up to 401 to 500 with 450. Per the Notes, column
            // 1 chooses percentage ('true') or maximum value ('false'), and a Value of 0 shows the
            // stock returned; all five rows store 'false'. The guard matches on the From value, so
            // if a row's From is changed in the database, a rerun inserts a fresh copy of that
            // range.
            Sql(@"IF NOT EXISTS(SELECT 1 FROM System_Configuration WHERE MainCategory = '3rd Party Integrations' AND SubCategory= 'LorviVia Stock Level API' AND SystemConfigType = 'Stock Ranges' AND SystemConfigColumn2 = '1')
                BEGIN
	                INSERT INTO dbo.System_Configuration
	                ( MainCategory, 
		                SubCategory, 
		                SystemConfigType, 
		                SystemConfigColumn1,
		                SystemConfigColumn2,
		                SystemConfigColumn3,
		                SystemConfigColumn4,    
		                DateTimeStamp, 
		                RoleId,
		                Notes
	                )
	                VALUES  ( '3rd Party Integrations' , 
			                'LorviVia Stock Level API' , 
			                'Stock Ranges' ,
			                'false' ,
			                '1',
			                '100',
			                '50',
			                GETDATE(),
			                (SELECT RoleId from aspnet_Roles where rolename = 'Administrator'),
			                N'1 - Limit Qty Settings (true,false) (true - Percentage, false - MaxValue)' + char(13) +  '2 - From ' + char(13) +  '3 - To ' + char(13) +  '4 - Value (set to zero if you want to display stock returned)'
		                )
                END");

            // Same shape as the first range; only From, To and Value differ, here 101, 200 and
            // 150.
            Sql(@"IF NOT EXISTS(SELECT 1 FROM System_Configuration WHERE MainCategory = '3rd Party Integrations' AND SubCategory= 'LorviVia Stock Level API' AND SystemConfigType = 'Stock Ranges' AND SystemConfigColumn2 = '101')
                BEGIN
	                INSERT INTO dbo.System_Configuration
                    ( MainCategory, 
                        SubCategory, 
                        SystemConfigType, 
		                SystemConfigColumn1,
                        SystemConfigColumn2,
                        SystemConfigColumn3,
                        SystemConfigColumn4,    
		                DateTimeStamp, 
                        RoleId,
		                Notes
	                )
                VALUES  ( '3rd Party Integrations' , 
                            'LorviVia Stock Level API' , 
                            'Stock Ranges' ,
                            'false' ,
                            '101',
                            '200',
                            '150',
                            GETDATE(),
                            (SELECT RoleId from aspnet_Roles where rolename = 'Administrator'),
                            N'1 - Limit Qty Settings (true,false) (true - Percentage, false - MaxValue)' + char(13) +  '2 - From ' + char(13) +  '3 - To ' + char(13) +  '4 - Value (set to zero if you want to display stock returned)'
                        )
                END");

            // Range 201 to 300 with Value 250. From this row on, Notes is written as a single line
            // with no CHAR(13) separators.
            Sql(@"IF NOT EXISTS(SELECT 1 FROM System_Configuration WHERE MainCategory = '3rd Party Integrations' AND SubCategory= 'LorviVia Stock Level API' AND SystemConfigType = 'Stock Ranges' AND SystemConfigColumn2 = '201')
                BEGIN
	                INSERT INTO dbo.System_Configuration
                    ( MainCategory, 
                        SubCategory, 
                        SystemConfigType, 
		                SystemConfigColumn1,
                        SystemConfigColumn2,
                        SystemConfigColumn3,
                        SystemConfigColumn4,    
		                DateTimeStamp, 
                        RoleId,
		                Notes
	                )
                VALUES  ('3rd Party Integrations' , 
                            'LorviVia Stock Level API' , 
                            'Stock Ranges' ,
                            'false' ,
                            '201',
                            '300',
                            '250',
                            GETDATE(),
                            (SELECT RoleId from aspnet_Roles where rolename = 'Administrator'),
                            N'1 - Limit Qty Settings (true,false) (true - Percentage, false - MaxValue)  2 - From  3 - To  4 - Value (set to zero if you want to display stock returned)'
                        )
                END");

            // Range 301 to 400 with Value 350.
            Sql(@"IF NOT EXISTS(SELECT 1 FROM System_Configuration WHERE MainCategory = '3rd Party Integrations' AND SubCategory= 'LorviVia Stock Level API' AND SystemConfigType = 'Stock Ranges' AND SystemConfigColumn2 = '301')
                BEGIN	 
                    INSERT INTO dbo.System_Configuration
                    ( MainCategory, 
                        SubCategory, 
                        SystemConfigType, 
		                SystemConfigColumn1,
                        SystemConfigColumn2,
                        SystemConfigColumn3,
                        SystemConfigColumn4,    
		                DateTimeStamp, 
                        RoleId,
		                Notes
	                )
                VALUES  ( '3rd Party Integrations' , 
                            'LorviVia Stock Level API' ,  
                            'Stock Ranges' ,
                            'false' ,
                            '301',
                            '400',
                            '350',
                            GETDATE(),
                            (SELECT RoleId from aspnet_Roles where rolename = 'Administrator'),
                            N'1 - Limit Qty Settings (true,false) (true - Percentage, false - MaxValue)  2 - From  3 - To  4 - Value (set to zero if you want to display stock returned)'
                        )
                END");

            // Last range, 401 to 500 with Value 450; no range row is added above 500.
            Sql(@"IF NOT EXISTS(SELECT 1 FROM System_Configuration WHERE MainCategory = '3rd Party Integrations' AND SubCategory= 'LorviVia Stock Level API' AND SystemConfigType = 'Stock Ranges' AND SystemConfigColumn2 = '401')
                BEGIN	 
                    INSERT INTO dbo.System_Configuration
                    ( MainCategory, 
                        SubCategory, 
                        SystemConfigType, 
		                SystemConfigColumn1,
                        SystemConfigColumn2,
                        SystemConfigColumn3,
                        SystemConfigColumn4,    
		                DateTimeStamp,
                        RoleId,
		                Notes
	                )
                VALUES  ( '3rd Party Integrations' , 
                            'LorviVia Stock Level API' ,  
                            'Stock Ranges' , 
                            'false' ,
                            '401',
                            '500',
                            '450',
                            GETDATE(),
                            (SELECT RoleId from aspnet_Roles where rolename = 'Administrator'),
                            N'1 - Limit Qty Settings (true,false) (true - Percentage, false - MaxValue)  2 - From  3 - To  4 - Value (set to zero if you want to display stock returned)'
                        )
                END");
        }
        
        /// <summary>
        /// Down issues no SQL, so migrating below this migration removes only its history entry;
        /// the template and configuration rows stay.
        /// </summary>
        public override void Down()
        {
        }
    }
}
