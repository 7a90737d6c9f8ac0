using System.CodeDom.Compiler;
using System.Data.Entity.Migrations;
using System.Data.Entity.Migrations.Infrastructure;
using System.Resources;
    
namespace NORDEMEX.eCommerce.Repositories.EntityFramework.Migrations
{
    [GeneratedCode("EntityFramework.Migrations", "6.1.0-30225")]
    public sealed partial class DictionaryLookupBackOfficeSystemCodes : DbMigration, IMigrationMetadata
    {
        private readonly ResourceManager Resources = new ResourceManager(typeof(DictionaryLookupBackOfficeSystemCodes));
        
        string IMigrationMetadata.Id
        {
            get { return "201512291200079_DictionaryLookupBackOfficeSystemCodes"; }
        }
        
        string IMigrationMetadata.Source
        {
            get { return null; }
        }
        
        string IMigrationMetadata.Target
        {
            get { return Resources.GetString("Target"); }
        }
        
        public override void Up()
        {
            Sql("INSERT INTO dbo.Dictionary_Lookup\r\n                        ( DictionaryType ,\r\n                          DictionaryColumn1 ,\r\n                          DictionaryColumn2 ,\r\n                          DictionaryColumn3 ,\r\n                          DictionaryColumn4 ,\r\n                          DictionaryColumn5 ,\r\n                          DateTimeStamp\r\n                        )\r\n                VALUES  ( 'Back Office System Codes' ,\r\n                          'Default Cash Account Code' ,\r\n                          'GBP' ,\r\n                          'PET087' ,\r\n                          '' ,\r\n                          '' ,\r\n                          GETDATE()\r\n                        )");
        }
        
        public override void Down()
        {
        }
    }
}
