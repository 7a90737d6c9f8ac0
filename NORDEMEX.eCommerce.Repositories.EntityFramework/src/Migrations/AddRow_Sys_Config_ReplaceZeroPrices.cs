/*
 * Adds one PriceConfiguration row to System_Configuration, filed under Pricing and Promotions
 * Settings. Its SystemConfigColumn1 holds a single true/false setting that starts as false, and
 * its Notes text describes that setting.
 */
namespace NORDEMEX.eCommerce.Repositories.EntityFramework.Migrations
{
    using System.Data.Entity.Migrations;
    
    public partial class AddRow_Sys_Config_ReplaceZeroPrices : DbMigration
    {
        public override void Up()
        {
            // The If Not Exists guard checks only SystemConfigType. Any existing
            // PriceConfiguration row, whatever its categories or value, therefore blocks the
            // insert and keeps its current setting.
            Sql(
            @"If Not Exists (Select * from System_Configuration where SystemConfigType='PriceConfiguration')
                    Begin
	                  Insert Into System_Configuration 
                            (SystemConfigType,
                            MainCategory, 
                            SubCategory,
                            SystemConfigColumn1,
                            DateTimeStamp,
                            Notes) 
                      Values 
                            ('PriceConfiguration',
                            'Pricing and Promotions Settings',
                            'Configuration',
                            'false',
                            GETDATE(),
                            '1=Replace Zero Prices(true/false)')
                    End");
        }
        
        public override void Down()
        {
        }
    }
}
