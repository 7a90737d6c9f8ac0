namespace NORDEMEX.eCommerce.Repositories.EntityFramework.Migrations
{
    using System.CodeDom.Compiler;
    using System.Data.Entity.Migrations;
    using System.Data.Entity.Migrations.Infrastructure;
    using System.Resources;
    
    [GeneratedCode("EntityFramework.Migrations", "6.1.0-30225")]
    public sealed partial class DropProductSearch : DbMigration, IMigrationMetadata
    {
        private readonly ResourceManager Resources = new ResourceManager(typeof(DropProductSearch));
        
        string IMigrationMetadata.Id
        {
            get { return "201708281200217_DropProductSearch"; }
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
            Sql(@"if Exists (SELECT * FROM sys.triggers where name = 'Tr_NORDEMEX_Delete_Product_Detail_to_ProductSearch')
                    BEGIN
	                    DROP TRIGGER Tr_NORDEMEX_Delete_Product_Detail_to_ProductSearch
                    END");

            Sql(@"if Exists (SELECT * FROM sys.triggers where name = 'Tr_NORDEMEX_Insert_Product_Detail_to_ProductSearch')
                    BEGIN
	                    DROP TRIGGER Tr_NORDEMEX_Insert_Product_Detail_to_ProductSearch
                    END");

            Sql(@"if Exists (SELECT * FROM sys.triggers where name = 'Tr_NORDEMEX_Update_Product_Detail_to_ProductSearch')
                    BEGIN
	                    DROP TRIGGER Tr_NORDEMEX_Update_Product_Detail_to_ProductSearch
                    END");

            Sql(@"if Exists (SELECT * FROM sys.triggers where name = 'Tr_NORDEMEX_Update_Product_Generic_to_ProductSearch')
                    BEGIN
	                    DROP TRIGGER Tr_NORDEMEX_Update_Product_Generic_to_ProductSearch
                    END");

            Sql(@"if Exists (SELECT * FROM sys.procedures  where name = 'Sp_NORDEMEX_eCommerce_ProductSearch')
                    BEGIN
	                    DROP PROCEDURE [dbo].[Sp_NORDEMEX_eCommerce_ProductSearch]
                    END");

            Sql(@"if Exists (SELECT * FROM INFORMATION_SCHEMA.TABLES 
                               WHERE TABLE_NAME = N'ProductSearch')
                    BEGIN
	                    DROP TABLE ProductSearch
                    END");
        }
        
        public override void Down()
        {
        }
    }
}
