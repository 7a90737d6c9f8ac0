/*
 * Inserts the OrderConfiguration row into System_Configuration under Order Settings /
 * Configuration, with both flags false, unless a row of that type already exists.
 */
using System.Data.Entity.Migrations;

namespace NORDEMEX.eCommerce.Repositories.EntityFramework.Migrations
{
    /// <summary>
    /// Add_Sys_Config_OrderConfiguration
    /// </summary>
    public partial class Add_Sys_Config_OrderConfiguration_Tax_And_SupplyProduct : DbMigration
    {
        public override void Up()
        {
            // Top 1 picks one Administrator RoleId from aspnet_Roles, or NULL if there is none.
            // CHAR(13) separates the two numbered notes, which describe columns 1 and 2.
            Sql(@"If Not Exists (Select * from System_Configuration where SystemConfigType='OrderConfiguration')
                    BEGIn
                    Insert into System_Configuration (SystemConfigType,MainCategory,SubCategory,SystemConfigColumn1,SystemConfigColumn2,RoleId,DateTimeStamp,Notes)
                    Values ('OrderConfiguration','Order Settings','Configuration','false','false',
                    (Select Top 1 RoleId from aspnet_Roles where RoleName='Administrator'),GETDATE(),'
                    1 - Credit Card Payment Amount to be based Supply Quantity (true/false)'+CHAR(13)+'
                    2 - Display Vat/Tax (true/false)')
                    END
                    ");
        }
        
        public override void Down()
        {
           
        }
    }
}
