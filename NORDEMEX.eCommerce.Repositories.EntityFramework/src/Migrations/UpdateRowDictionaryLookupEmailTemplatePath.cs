/*
 * Replaces the EmailTemplatePath lookup entry with one whose DictionaryColumn2 points at an
 * EmailTemplates subfolder. It deletes and reinserts rather than updating in place.
 */
namespace NORDEMEX.eCommerce.Repositories.EntityFramework.Migrations
{
    using System.Data.Entity.Migrations;
    
    public partial class UpdateRowDictionaryLookupEmailTemplatePath : DbMigration
    {
        public override void Up()
        {
            // The delete matches on DictionaryColumn1 alone, so it removes EmailTemplatePath rows
            // under any DictionaryType. The two Ids share a timestamp prefix and sort Add before
            // Update, so this runs after that migration's insert.
            Sql(@"DELETE FROM dbo.Dictionary_Lookup where DictionaryColumn1 ='EmailTemplatePath' ");

            // The new row has empty strings in columns 3 to 5 and is stamped with the current
            // time.
            Sql(@"INSERT INTO dbo.Dictionary_Lookup
        ( DictionaryType ,
          DictionaryColumn1 ,
          DictionaryColumn2 ,
          DictionaryColumn3 ,
          DictionaryColumn4 ,
          DictionaryColumn5 ,
          DateTimeStamp
        )
VALUES  ( 'Back Office System Codes' , -- DictionaryType - varchar(250)
          'EmailTemplatePath' , -- DictionaryColumn1 - varchar(250)
          'D:\DevUser\Projects\3.0.1\NORDEMEX.eCommerce.Web\EmailTemplates' , -- DictionaryColumn2 - varchar(500)
          '' , -- DictionaryColumn3 - varchar(500)
          '' , -- DictionaryColumn4 - varchar(250)
          '' , -- DictionaryColumn5 - varchar(250)
          GETDATE()  -- DateTimeStamp - datetime
        )");
        }
        
        public override void Down()
        {
        }
    }
}
