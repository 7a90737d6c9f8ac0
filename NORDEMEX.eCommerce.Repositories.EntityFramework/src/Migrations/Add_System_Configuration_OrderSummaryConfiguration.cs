/*
 * Seeds the 'Order Summary Display' row in System_Configuration under Page Settings and My Account
 * Page, with Copy Order and Tracking both off. The insert only runs when no row of that
 * SystemConfigType exists, so running it again leaves an existing row and its edited values alone.
 */
namespace NORDEMEX.eCommerce.Repositories.EntityFramework.Migrations
{
    using System.Data.Entity.Migrations;
    
    public partial class Add_System_Configuration_OrderSummaryConfiguration : DbMigration
    {
        public override void Up()
        {
            // Only SystemConfigColumn1 and SystemConfigColumn2 carry values, matching the two
            // items in Notes, and both start as 'false'. The other twelve columns are left empty.
            // RoleId is taken from the 'Administrator' role, unlike the Avalara rows, which use
            // 'Consultant'. If no role has that name, the subquery gives NULL.
            Sql(@"IF Not EXISTS(SELECT 1 FROM System_Configuration
                WHERE SystemConfigType = N'Order Summary Display')
                BEGIN
                INSERT[dbo].[System_Configuration]
                ([MainCategory], 
                [SubCategory], 
                [SystemConfigType], 
                [Notes],
                [SystemConfigColumn1],
                [SystemConfigColumn2], 
                [SystemConfigColumn3], 
                [SystemConfigColumn4],
                [SystemConfigColumn5], 
                [SystemConfigColumn6], 
                [SystemConfigColumn7], 
                [SystemConfigColumn8], 
                [SystemConfigColumn9],
                [SystemConfigColumn10], 
                [SystemConfigColumn11],
                [SystemConfigColumn12],
                [SystemConfigColumn13], 
                [SystemConfigColumn14],
                [DateTimeStamp],
                [RoleId]) 
                  VALUES(
                N'Page Settings', 
                N'My Account Page',
                N'Order Summary Display',
                N'1 - Copy Order (True/False),
2 - Tracking (True/False)
',
                N'false', 
                N'false', 
                N'', 
                N'', 
                N'',
                N'', 
                N'',
                N'',
                N'', 
                N'',
                N'', 
                N'', 
                N'',
                N'',
                GETDATE(),
                (SELECT RoleId from aspnet_Roles where rolename = 'Administrator')) 
                END");
        }
        
        public override void Down()
        {
        }
    }
}
