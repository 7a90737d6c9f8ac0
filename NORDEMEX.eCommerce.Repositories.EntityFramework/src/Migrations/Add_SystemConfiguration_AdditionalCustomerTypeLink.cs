namespace NORDEMEX.eCommerce.Repositories.EntityFramework.Migrations
{
    using System.CodeDom.Compiler;
    using System.Data.Entity.Migrations;
    
    [GeneratedCode("EntityFramework.Migrations", "6.1.0-30225")]
    public sealed partial class Add_SystemConfiguration_AdditionalCustomerTypeLink : DbMigration
    {
        public override void Up()
        {
            Sql(@"IF NOT EXISTS(SELECT 1 FROM System_Configuration WHERE SystemConfigType = N'AdditionalCustomerTypeLink')
                BEGIN
                INSERT[dbo].[System_Configuration]
		                ([MainCategory], 
		                [SubCategory], 
		                [SystemConfigType], 		
		                [SystemConfigColumn1],
		                [SystemConfigColumn2],
		                [SystemConfigColumn3],
		                [Notes],
		                [DateTimeStamp],
		                [RoleId]) 
                VALUES(
		                N'System', 
		                N'User Setting',
		                N'AdditionalCustomerTypeLink',
		                N'false',
		                N'B2CPromo',
		                N'B2BPromo',
		                N'1 - Add additional customer type link (true/false)' + CHAR(13) + '2 - CustomerType Code For Retail User' + CHAR(13) + '3 - CustomerType Code For Trade User',
		                GETDATE(),
		                (SELECT RoleId from aspnet_Roles where rolename = 'Consultant')) 
                END");
        }

        public override void Down()
        {
        }
    }
}
