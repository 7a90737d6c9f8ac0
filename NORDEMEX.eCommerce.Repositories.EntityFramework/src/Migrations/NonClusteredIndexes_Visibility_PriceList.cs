namespace NORDEMEX.eCommerce.Repositories.EntityFramework.Migrations
{
    using System.CodeDom.Compiler;
    using System.Data.Entity.Migrations;
    
    [GeneratedCode("EntityFramework.Migrations", "6.1.0-30225")]
    public sealed partial class NonClusteredIndexes_Visibility_PriceList : DbMigration
    {
        public override void Up()
        {
            Sql(@"CREATE NONCLUSTERED INDEX [IX_Visibility_PriceList_ProductBOId_NonClustered] ON [dbo].[Visibility_PriceList] ( ProductBOId ASC )");
            Sql(@"CREATE NONCLUSTERED INDEX [IX_Visibility_PriceList_CustomerId_NonClustered] ON [dbo].[Visibility_PriceList] ( CustomerId ASC )");
        }
        
        public override void Down()
        {
        }
    }
}
