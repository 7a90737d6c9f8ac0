/*
 * Inserts the EmailTemplatePath entry under Back Office System Codes, with a fixed local directory
 * in DictionaryColumn2.
 */
namespace NORDEMEX.eCommerce.Repositories.EntityFramework.Migrations
{
    using System.Data.Entity.Migrations;
    
    public partial class AddRowDictionaryLookupEmailTemplatePath : DbMigration
    {
        public override void Up()
        {
            // Unlike the guarded seed migrations, this insert runs unconditionally. The
            // UpdateRowDictionaryLookupEmailTemplatePath migration deletes every row with this key
            // before inserting its own.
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
          'D:\DevUser\Projects\3.0.1\NORDEMEX.eCommerce.Web' , -- DictionaryColumn2 - varchar(500)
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
