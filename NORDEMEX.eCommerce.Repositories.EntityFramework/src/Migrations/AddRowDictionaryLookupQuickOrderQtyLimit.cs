/*
 * Seeds a Dictionary_Lookup row under 'Back Office System Codes' that holds the quick-order
 * quantity limit, with the value stored as text in DictionaryColumn2.
 */
namespace NORDEMEX.eCommerce.Repositories.EntityFramework.Migrations
{
    using System.Data.Entity.Migrations;
    
    public partial class AddRowDictionaryLookupQuickOrderQtyLimit : DbMigration
    {
        public override void Up()
        {
            // The IF NOT EXISTS guard matches only on type and key, so rerunning leaves an
            // existing row and its value unchanged. The limit is '50', and the other columns are
            // empty strings rather than NULL.
            Sql(@"IF NOT EXISTS (SELECT * FROM dbo.Dictionary_Lookup WHERE  DictionaryType='Back Office System Codes' AND DictionaryColumn1='QuickOrderQuantityLevelLimit')
Begin
	INSERT INTO dbo.Dictionary_Lookup
        ( DictionaryType ,
          DictionaryColumn1 ,
          DictionaryColumn2 ,
          DictionaryColumn3 ,
          DictionaryColumn4 ,
          DictionaryColumn5 ,
          DateTimeStamp
        )
VALUES  ( 'Back Office System Codes' , -- DictionaryType - varchar(250)
          'QuickOrderQuantityLevelLimit' , -- DictionaryColumn1 - varchar(250)
          '50' , -- DictionaryColumn2 - varchar(500)
          '' , -- DictionaryColumn3 - varchar(500)
          '' , -- DictionaryColumn4 - varchar(250)
          '' , -- DictionaryColumn5 - varchar(250)
          GETDATE()  -- DateTimeStamp - datetime
        )
END"
);
        }
        
        public override void Down()
        {
        }
    }
}
