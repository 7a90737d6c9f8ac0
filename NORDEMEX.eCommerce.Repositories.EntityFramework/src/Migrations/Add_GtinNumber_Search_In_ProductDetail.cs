using System.CodeDom.Compiler;
using System.Data.Entity.Migrations;
using System.Data.Entity.Migrations.Infrastructure;
using System.Resources;

namespace NORDEMEX.eCommerce.Repositories.EntityFramework.Migrations
{
    [GeneratedCode("EntityFramework.Migrations", "6.1.0-30225")]
    public sealed class Add_GtinNumber_Search_In_ProductDetail : DbMigration, IMigrationMetadata
    {
        private readonly ResourceManager Resources = new ResourceManager(typeof(Add_GtinNumber_Search_In_ProductDetail));

        string IMigrationMetadata.Id
        {
            get { return "202401311200159_Add_GtinNumber_Search_In_ProductDetail"; }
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
                @"IF NOT EXISTS(SELECT 1 FROM sys.columns WHERE Name = N'GtinNumber_Search' AND Object_ID = Object_ID(N'dbo.Product_Detail'))
                BEGIN
                    ALTER TABLE Product_Detail
	                ADD GtinNumber_Search NVARCHAR(MAX) NULL
                END");

            Sql(@"IF EXISTS (SELECT * FROM sys.fulltext_indexes fti 	
                    WHERE fti.OBJECT_ID = OBJECT_ID(N'[dbo].[Product_Detail]') )
	                    DROP FULLTEXT INDEX ON [dbo].[Product_Detail]
                    GO ", true);

            Sql(
                @"CREATE FULLTEXT INDEX ON [dbo].[Product_Detail] 
                (
                     [ProductDetailCode_Search] LANGUAGE 1033,
	                 [ProductDetailName_Search] LANGUAGE 1033,
	                 [ProductDetailDescription_Search] LANGUAGE 1033,
	                 [ProductDetailDescription2_Search] LANGUAGE 1033,
                     [ProductDetailSKUCode_Search] LANGUAGE 1033,
                     [GtinNumber_Search] LANGUAGE 1033
                ) 
                KEY INDEX XPKProduct_Detail ON FC_Product_Search
                WITH
                    CHANGE_TRACKING = AUTO,
                    STOPLIST= NORDEMEX_Stoplist
                ;
            ", true);

            Sql(
                @"UPDATE PD
                  SET GtinNumber_Search = [dbo].[RemoveSpecialChars](PD_Main.GtinNumber)
                  FROM dbo.Product_Detail AS PD_Main
                  INNER JOIN dbo.Product_Detail AS PD
                  ON PD.ProductDetailId = PD_Main.ProductDetailId");

            Sql(
                @"UPDATE PD
                SET GtinNumber_Search = 
                [dbo].[ReplaceSpecialCharsWithSpace](PD_Main.GtinNumber)
                FROM dbo.Product_Detail AS PD_Main
                INNER JOIN dbo.Product_Detail AS PD
                ON PD.ProductDetailId = PD_Main.ProductDetailId");

        }
        
        public override void Down()
        {
        }
    }
}
