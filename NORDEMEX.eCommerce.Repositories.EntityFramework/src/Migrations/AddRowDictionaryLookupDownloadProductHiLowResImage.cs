/*
 * Seeds the ProductResolutionImagePath entry under Back Office System Codes in Dictionary_Lookup,
 * with a share path in DictionaryColumn2.
 */
namespace NORDEMEX.eCommerce.Repositories.EntityFramework.Migrations
{
    using System.Data.Entity.Migrations;
    
    public partial class AddRowDictionaryLookupDownloadProductHiLowResImage : DbMigration
    {
        public override void Up()
        {
            // The IF NOT EXISTS guard matches type and key together. If that pair already exists,
            // the database is left untouched, existing path included. Otherwise one row is
            // inserted, with empty strings in columns 3 to 5.
            Sql(@"IF NOT EXISTS(SELECT * FROM dbo.Dictionary_Lookup WHERE DictionaryType='Back Office System Codes' AND DictionaryColumn1='ProductResolutionImagePath')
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
VALUES  ( 'Back Office System Codes' , -- DictionaryType - varchar(250)
          'ProductResolutionImagePath' , -- DictionaryColumn1 - varchar(250)
          '\\images-host.example\ProductImages' , -- DictionaryColumn2 - varchar(500)
          '' , -- DictionaryColumn3 - varchar(500)
          '' , -- DictionaryColumn4 - varchar(250)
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
