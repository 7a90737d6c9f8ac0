using System.CodeDom.Compiler;
using System.Data.Entity.Migrations;
using System.Data.Entity.Migrations.Infrastructure;
using System.Resources;

namespace NORDEMEX.eCommerce.Repositories.EntityFramework.Migrations
{
    [GeneratedCode("EntityFramework.Migrations", "6.1.0-30225")]
    public sealed class Add_Column_SellerCode_IN_ALLBrands_Table : DbMigration, IMigrationMetadata
    {
        private readonly ResourceManager Resources = new ResourceManager(typeof(Add_Column_SellerCode_IN_ALLBrands_Table));

        string IMigrationMetadata.Id
        {
            get { return "202402021200164_Add_Column_SellerCode_IN_ALLBrands_Table"; }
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
            Sql(
                @"IF NOT EXISTS (SELECT 1 FROM INFORMATION_SCHEMA.COLUMNS WHERE TABLE_NAME = 'All_Brands' AND COLUMN_NAME = 'SellerCode')
                BEGIN    
	                ALTER TABLE All_Brands
                    ADD SellerCode NVARCHAR(MAX) NULL
                END");
        }
        
        public override void Down()
        {
        }
    }
}
