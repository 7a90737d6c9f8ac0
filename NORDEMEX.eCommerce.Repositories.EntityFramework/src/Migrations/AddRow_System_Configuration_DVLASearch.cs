/*
 * Inserts the DVLASearch configuration row with the same full 15-column layout as the
 * CarrierDeliveryInstructions and SapB1PDFPath inserts, and sets DateTimeStamp to the server's
 * current time.
 */
using System.Data.Entity.Migrations;
    
namespace NORDEMEX.eCommerce.Repositories.EntityFramework.Migrations
{
    public partial class AddRow_System_Configuration_DVLASearch : DbMigration
    {
        public override void Up()
        {
            // Per Notes, column 1 holds the API key, column 2 the types of goods, and column 3
            // true to turn the search on. Columns 1 to 3 are seeded here and columns 4 to 15 stay
            // NULL. The Notes literal keeps its line breaks as stored text.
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
VALUES  ( N'DVLASearch' , 
          N'DvlaSearchDemoAccount' ,
          N'Chevron Kits' ,
          N'true' , 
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
          N'Please add configuration values like below : 
SystemConfigColumn1 = API Key of DVLA,
SystemConfigColumn2 = Types of good
SystemConfigColumn3 = true (if you want to use)'
        )");
        }
        
        public override void Down()
        {
        }
    }
}
