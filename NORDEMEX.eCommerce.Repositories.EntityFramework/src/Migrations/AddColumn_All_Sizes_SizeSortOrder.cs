namespace NORDEMEX.eCommerce.Repositories.EntityFramework.Migrations
{
    using System.CodeDom.Compiler;
    using System.Data.Entity.Migrations;

    public sealed partial class AddColumn_All_Sizes_SizeSortOrder : DbMigration
    {
        public override void Up()
        {
            // c.Int() with no nullable argument makes the column nullable, so existing All_Sizes
            // rows get NULL.
            AddColumn("dbo.All_Sizes", "SizeSortOrder", c => c.Int());
        }
        
        public override void Down()
        {
        }
    }
}
