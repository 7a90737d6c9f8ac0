/*
 * Inserts an SapB1PDFPath configuration row whose column 1 holds the base folder path of invoice
 * documents, per Notes. Every other numbered column is left NULL.
 */
using System.Data.Entity.Migrations;
    
namespace NORDEMEX.eCommerce.Repositories.EntityFramework.Migrations
{
    public partial class AddRow_System_Configuration_SapB1PDFPath : DbMigration
    {
        public override void Up()
        {
            // The column 1 value ends with a slash, so a file name appended to it lands inside
            // that folder. DateTimeStamp sits seventh in both the column list and the value list.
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
VALUES  ( N'SapB1PDFPath' ,
          N'http://203.0.113.92/SAP_Documents/' ,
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
          N'Path where SapB1 stored their invoice documents. 1=FolderPath' 
        )");
        }
        
        public override void Down()
        {
        }
    }
}
