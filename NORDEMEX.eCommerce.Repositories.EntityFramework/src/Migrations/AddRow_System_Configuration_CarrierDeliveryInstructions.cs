/*
 * Inserts a CarrierDeliveryInstructions configuration row whose only set value is Other in column
 * 1. Every other numbered column is left NULL.
 */
using System.Data.Entity.Migrations;
    
namespace NORDEMEX.eCommerce.Repositories.EntityFramework.Migrations
{
    public partial class AddRow_System_Configuration_CarrierDeliveryInstructions : DbMigration
    {
        public override void Up()
        {
            // The column list puts DateTimeStamp between columns 5 and 6, so GETDATE() is the
            // seventh value. Any column added or moved must keep both lists in the same order.
            // Notes reads columns 1 to 3 as service codes.
            Sql(@"INSERT INTO dbo.System_Configuration
        ( SystemConfigType ,
          SystemConfigColumn1 ,
          SystemConfigColumn2 ,
          SystemConfigColumn3 ,
          SystemConfigColumn4 ,
          SystemConfigColumn5 ,
          DateTimeStamp ,
          SystemConfigColumn6 ,
          SystemConfigColumn7 ,
          SystemConfigColumn8 ,
          SystemConfigColumn9 ,
          SystemConfigColumn10 ,
          SystemConfigColumn11 ,
          SystemConfigColumn12 ,
          SystemConfigColumn13 ,
          SystemConfigColumn14 ,
          SystemConfigColumn15 ,
          Notes
        )
VALUES  ( N'CarrierDeliveryInstructions' ,
          N'Other' ,
          NULL ,
          NULL ,
          NULL ,
          NULL ,
          GETDATE() ,
          NULL ,
          NULL ,
          NULL ,
          NULL ,
          NULL ,
          NULL ,
          NULL ,
          NULL ,
          NULL ,
          NULL ,
          N'1 = ServiceCode, 2 = ServiceCode, 3 = ServiceCode' 
        )");
        }
        
        public override void Down()
        {
        }
    }
}
