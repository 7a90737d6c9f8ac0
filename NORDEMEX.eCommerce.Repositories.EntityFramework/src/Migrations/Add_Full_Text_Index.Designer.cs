using System.CodeDom.Compiler;
using System.Data.Entity.Migrations;
using System.Data.Entity.Migrations.Infrastructure;
using System.Resources;

namespace NORDEMEX.eCommerce.Repositories.EntityFramework.Migrations
{
    [GeneratedCode("EntityFramework.Migrations", "6.1.0-30225")]
    public sealed class Add_Full_Text_Index : DbMigration, IMigrationMetadata
    {
        string IMigrationMetadata.Id
        {
            get { return "202004081200096_Add_Full_Text_Index"; }
        }

        string IMigrationMetadata.Source
        {
            get { return null; }
        }
        
        string IMigrationMetadata.Target
        {
            get { return Resources.GetString("Target"); }
        }

        private readonly ResourceManager Resources = new ResourceManager(typeof(Add_Full_Text_Index));

        public override void Up()
        {
            Sql("CREATE FULLTEXT STOPLIST [NORDEMEX_Stoplist] FROM SYSTEM STOPLIST;", suppressTransaction:true);
            Sql("CREATE FULLTEXT CATALOG [FC_Product_Search];", suppressTransaction: true);

            Sql(@"CREATE FULLTEXT INDEX ON [dbo].[Product_Detail] 
                (
                     [ProductDetailCode] LANGUAGE 1033,
	                 [ProductDetailName] LANGUAGE 1033,
	                 [ProductDetailDescription_Search] LANGUAGE 1033,
	                 [ProductDetailDescription2_Search] LANGUAGE 1033
                ) 
                KEY INDEX XPKProduct_Detail ON FC_Product_Search
                WITH
                    CHANGE_TRACKING = AUTO,
                    STOPLIST= NORDEMEX_Stoplist
                ;
            ", suppressTransaction: true);

            Sql(@"CREATE FULLTEXT INDEX ON [dbo].[Product_Generic]
                (
                    [ProductGenericName] LANGUAGE 1033,
	                [ProductGenericDescription_Search] LANGUAGE 1033
                ) 
                KEY INDEX XPKProduct_Generic ON FC_Product_Search
                WITH
                    CHANGE_TRACKING = AUTO,
                    STOPLIST= NORDEMEX_Stoplist
                ;
            ", suppressTransaction: true);

            Sql(@"CREATE FULLTEXT INDEX ON [dbo].[SEODetails]
                (
                    [SEOTitle] LANGUAGE 1033,
	                [MetaKeyword] LANGUAGE 1033,
	                [MetaDescription] LANGUAGE 1033
                ) 
                KEY INDEX PK_SEODetails ON FC_Product_Search
                WITH
                    CHANGE_TRACKING = AUTO,
                    STOPLIST= NORDEMEX_Stoplist
                ;
            ", suppressTransaction: true);

            Sql(@"sp_configure 'show advanced options', 1;
                RECONFIGURE;
                GO
                sp_configure 'transform noise words', 1;
                RECONFIGURE;
                GO
            ", suppressTransaction: true);
        }
        
        public override void Down()
        {
        }
    }
}
