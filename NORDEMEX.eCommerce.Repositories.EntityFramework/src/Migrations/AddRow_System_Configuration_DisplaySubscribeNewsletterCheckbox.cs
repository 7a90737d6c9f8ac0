/*
 * Adds a System_Configuration row that sets DisplaySubscribeNewsletterCheckbox to yes, with the
 * same column layout as the DisplaySaveOrderButton row.
 */
namespace NORDEMEX.eCommerce.Repositories.EntityFramework.Migrations
{
    using System.Data.Entity.Migrations;
    
    public partial class AddRow_System_Configuration_DisplaySubscribeNewsletterCheckbox : DbMigration
    {
        public override void Up()
        {
            // The column and VALUES lists pair up by position, so adding or removing a column
            // means editing both in step; DateTimeStamp sits between columns 5 and 6 and gets
            // GETDATE().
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
VALUES  ( N'DisplaySubscribeNewsletterCheckbox' ,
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
        
        /// <summary>
        /// Down does nothing, so rolling back leaves the inserted row in the table.
        /// </summary>
        public override void Down()
        {
        }
    }
}
