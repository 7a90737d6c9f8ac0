/*
 * Creates the System_Configuration row for assigning SapB1 discount codes, switched off by
 * default, only when no row of that type exists yet.
 */
using System.Data.Entity.Migrations;

namespace NORDEMEX.eCommerce.Repositories.EntityFramework.Migrations
{
    /// <summary>
    /// Add-Row-Sys_Config_Sap_DiscountCodes
    /// </summary>
    public partial class Add_Row_Sys_Config_Sap_DiscountCodes : DbMigration
    {
        public override void Up()
        {
            // The IF NOT EXISTS guard leaves any existing row of this type untouched. Only column
            // 1 is set, to 'false', although the Notes describe four numbered settings.
            Sql(@"IF NOT EXISTS (SELECT * FROM System_Configuration where SystemConfigType='Assign SapB1 Discount Codes')
                INSERT INTO System_Configuration (
                    SystemConfigType,
                    SystemConfigColumn1,
                    Notes,
                    DateTimeStamp)
                VALUES('Assign SapB1 Discount Codes',
                       'false',
                       '1 = Assign Order Discount to Freight Charge Codes in SAP (True/False) 
                        2 = SAP Freight Charge Code (Discount)
                        3 = DiscountVatGroup = (O1)
                        4 = DiscountTaxPercentage = 20.00',
                       GETDATE())");
        }
        
        public override void Down()
        {
           
        }
    }
}
