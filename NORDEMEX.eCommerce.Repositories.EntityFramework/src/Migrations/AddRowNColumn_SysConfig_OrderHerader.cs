/*
 * Seeds an OrderAdditionalCharges configuration row, then adds charge columns to the basket and
 * history order header tables, in three raw SQL batches run in order. Down issues no commands, so
 * rolling back leaves the row and the columns in place.
 */
using System.Data.Entity.Migrations;
    
namespace NORDEMEX.eCommerce.Repositories.EntityFramework.Migrations
{
    public partial class AddRowNColumn_SysConfig_OrderHerader : DbMigration
    {
        public override void Up()
        {
            // Values follow the Notes key: charge name Handling Fee, ERP code 4, amount 3.95, not
            // vatable, tax code 3, and Y in column 6 as the free-shipping rule. All of them are
            // stored as text.
            Sql(@"Insert Into System_Configuration(
                    SystemConfigType,
                    SystemConfigColumn1,
                    SystemConfigColumn2,
                    SystemConfigColumn3,
                    SystemConfigColumn4,
                    SystemConfigColumn5,
                    SystemConfigColumn6,
                    Notes,
                    DateTimeStamp) 
                    Values(
                    'OrderAdditionalCharges',
                    'Handling Fee',
                    '4',
                    '3.95',
                    'false',
                    '3',
                    'Y',
                    '1=Name of Charge, 2=Code in ERP, 3=Charge Amount, 4=Vatable(True or False),5=TaxCode(Applicable if Vatable is set to True), 6=User_Order_History_Header_Details.FreeShipping = Y(Rule)',
                    GETDate()
                    )");

            // Both amounts keep four decimal places and default to 0, so existing headers get 0,
            // while ChargeTaxCode stays NULL. The next batch adds the same three columns to the
            // history table.
            Sql(@"ALTER TABLE User_Order_Basket_Header_Details 
                 ADD ChargeGoodsAmount Decimal(28,4) NOT NULL Default 0,
                 ChargeVatAmount Decimal(28,4) NOT NULL Default 0,
                 ChargeTaxCode NVARCHAR(10)");

            Sql(@" ALTER TABLE User_Order_History_Header_Details 
                 ADD ChargeGoodsAmount Decimal(28,4) NOT NULL Default 0,
                 ChargeVatAmount Decimal(28,4) NOT NULL Default 0,
                 ChargeTaxCode NVARCHAR(10)");
        }
        
        public override void Down()
        {
        }
    }
}
