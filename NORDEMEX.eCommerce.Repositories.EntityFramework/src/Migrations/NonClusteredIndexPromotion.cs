using System.CodeDom.Compiler;
using System.Data.Entity.Migrations;
using System.Data.Entity.Migrations.Infrastructure;
using System.Resources;
    
namespace NORDEMEX.eCommerce.Repositories.EntityFramework.Migrations
{
    [GeneratedCode("EntityFramework.Migrations", "6.1.0-30225")]
    public sealed partial class NonClusteredIndexPromotion : DbMigration, IMigrationMetadata
    {
        private readonly ResourceManager Resources = new ResourceManager(typeof(NonClusteredIndexPromotion));
        
        string IMigrationMetadata.Id
        {
            get { return "201512311200080_NonClusteredIndexPromotion"; }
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
            Sql("CREATE NONCLUSTERED INDEX [NonClusteredIndex-20151230-194954] ON [dbo].[Promotion_Line] (\t[PromotionHeaderId] ASC\t)");
            Sql("CREATE NONCLUSTERED INDEX [NonClusteredIndex-20151230-194709] ON [dbo].[Promotion_Header] ( [ProductBOId] ASC, [CustomerTypeFlag] ASC, [PromotionHeaderId] ASC )");
            Sql("CREATE NONCLUSTERED INDEX [NonClusteredIndex-20151230-194321] ON [dbo].[Price_Break] ( [PriceDetailId] ASC )");
            Sql("CREATE NONCLUSTERED INDEX [NonClusteredIndex-20151230-193939] ON [dbo].[Price_Detail] ( [PriceListId] ASC, [ProductCode] ASC )");
        }
        
        public override void Down()
        {
            Sql("DROP INDEX [NonClusteredIndex-20151230-194954] ON [dbo].[Promotion_Line]");
            Sql("DROP INDEX [NonClusteredIndex-20151230-194709] ON [dbo].[Promotion_Header]");
            Sql("DROP INDEX [NonClusteredIndex-20151230-194321] ON [dbo].[Price_Break]");
            Sql("DROP INDEX [NonClusteredIndex-20151230-193939] ON [dbo].[Price_Detail]");
        }
    }
}
