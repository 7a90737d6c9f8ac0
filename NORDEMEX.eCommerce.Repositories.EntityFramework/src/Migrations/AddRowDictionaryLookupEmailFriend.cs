/*
 * Seeds the EmailBody lookup row keyed EmailFriend, with header, footer and subject texts in
 * DictionaryColumn2 to 4.
 */
namespace NORDEMEX.eCommerce.Repositories.EntityFramework.Migrations
{
    using System.Data.Entity.Migrations;
    
    public partial class AddRowDictionaryLookupEmailFriend : DbMigration
    {
        public override void Up()
        {
            // The insert is guarded by IF NOT EXISTS on DictionaryType and DictionaryColumn1. An
            // existing EmailFriend row blocks it whatever its texts and is not updated.
            // DictionaryColumn5 gets an empty string.
            Sql(@"IF NOT EXISTS(SELECT * FROM dbo.Dictionary_Lookup WHERE DictionaryType='EmailBody' AND DictionaryColumn1='EmailFriend')
BEGIN
INSERT INTO dbo.Dictionary_Lookup
        ( DictionaryType ,
          DictionaryColumn1 ,
          DictionaryColumn2 ,
          DictionaryColumn3 ,
          DictionaryColumn4 ,
          DictionaryColumn5 ,
          DateTimeStamp
        )
VALUES  ( 'EmailBody' , -- DictionaryType - varchar(250)
          'EmailFriend' , -- DictionaryColumn1 - varchar(250)
          'Header Content' , -- DictionaryColumn2 - varchar(500)
          'Footer Content' , -- DictionaryColumn3 - varchar(500)
          'Subject' , -- DictionaryColumn4 - varchar(250)
          '' , -- DictionaryColumn5 - varchar(250)
          GETDATE()  -- DateTimeStamp - datetime
        )
END");
        }
        
        public override void Down()
        {
        }
    }
}
