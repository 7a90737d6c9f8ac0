namespace NORDEMEX.eCommerce.Repositories.EntityFramework.Migrations
{
    using System.CodeDom.Compiler;
    using System.Data.Entity.Migrations;
    using System.Data.Entity.Migrations.Infrastructure;
    using System.Resources;
    
    [GeneratedCode("EntityFramework.Migrations", "6.1.0-30225")]
    public sealed class DictionaryLookup : DbMigration, IMigrationMetadata
    {
        private readonly ResourceManager Resources = new ResourceManager(typeof(DictionaryLookup));

        string IMigrationMetadata.Id
        {
            get { return "201507221200030_DictionaryLookup"; }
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
            Sql(@"insert Dictionary_Lookup values('Back Office System Codes','ShipCharge','ExpenseCode','3','','','22 Jul 2015')");
            Sql(@"insert Dictionary_Lookup values('Back Office System Codes','ShipCharge','TaxLiable','N','','','22 Jul 2015')");
            Sql(@"insert Dictionary_Lookup values('Back Office System Codes','ShipCharge','VatGroup','O1','','','22 Jul 2015')");
            Sql(@"insert Dictionary_Lookup values('Back Office System Codes','ShipCharge','TaxType','Y','','','22 Jul 2015')");
        }
        
        public override void Down()
        {
        }
    }
}
