namespace NORDEMEX.eCommerce.Repositories.EntityFramework.Migrations
{
    using System.CodeDom.Compiler;
    using System.Data.Entity.Migrations;
    
    [GeneratedCode("EntityFramework.Migrations", "6.1.0-30225")]
    public sealed partial class Add_SystemConfiguration_PriceTypeSaleConfiguration : DbMigration
    {
        public override void Up()
        {
            Sql(@"IF NOT EXISTS(SELECT 1 FROM System_Configuration WHERE SystemConfigType = 'PriceTypeSaleConfiguration')
                BEGIN
                INSERT INTO System_Configuration(
	                MainCategory,
	                SubCategory,
	                SystemConfigType,
                    RoleId,
	                SystemConfigColumn1,
	                SystemConfigColumn2,
	                SystemConfigColumn3,
	                SystemConfigColumn4,
	                SystemConfigColumn5,
	                Notes,
	                DateTimeStamp)
                VALUES (
	                'Pricing and Promotions Settings',
	                'Configuration',
	                'PriceTypeSaleConfiguration',
                    (SELECT TOP 1 RoleId FROM aspnet_Roles WHERE RoleName='Administrator'),
	                'true',
	                'true',
	                'true',
                    'true',
                    'true',
	                '1. Special Price (true/false)' + char(13) + '2. Discount - Item Level (true/false)' + CHAR(13) + '3. Discount - Specific Group (true/false)' + CHAR(13) + '4. Discount - Specific Manufacturer (true/false)' + CHAR(13) + '5. Volume Price (true/false)',
	                GETDATE())
                END");
        }

        public override void Down()
        {
        }
    }
}
