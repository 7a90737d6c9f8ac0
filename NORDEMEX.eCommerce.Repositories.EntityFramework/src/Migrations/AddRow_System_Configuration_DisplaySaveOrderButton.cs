/*
 * Adds a System_Configuration row for the DisplaySaveOrderButton setting, stored as the text yes,
 * with Notes giving yes and no as its allowed values.
 */
namespace NORDEMEX.eCommerce.Repositories.EntityFramework.Migrations
{
    using System.Data.Entity.Migrations;
    
    public partial class AddRow_System_Configuration_DisplaySaveOrderButton : DbMigration
    {
        public override void Up()
        {
            // The column list and VALUES list match by position: the type first, yes in column 1,
            // NULL for columns 2 to 5, the server time for DateTimeStamp, NULL for 6 to 15, and
            // Notes last.
            Sql(@"INSERT  INTO dbo.System_Configuration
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
VALUES  ( N'DisplaySaveOrderButton' ,
          N'yes' ,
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
          N'yes/no'
        )");
        }
        
        public override void Down()
        {
        }
    }
}
