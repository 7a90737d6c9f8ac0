/*
 * Seeds WebContent with one active HTML snippet named Add-to-cart Button, a link carrying the
 * addtocartajax class, and leaves it in place on rollback.
 */
namespace NORDEMEX.eCommerce.Repositories.EntityFramework.Migrations
{
    using System.Data.Entity.Migrations;
    
    public partial class AddRow_Add_To_Cart_Button_Template : DbMigration
    {
        public override void Up()
        {
            // Doubled quotes inside the verbatim string reach SQL as single double quotes, so the
            // class and title attributes are stored as ordinary HTML.
            Sql(@"
                INSERT into [dbo].[WebContent] (
                [ContentType], [Area], [ItemId], [Content], [Active], [BranchNumber], [ItemDescription], [ItemType], [SortOrder], 
                [DocumentName], [CustomerTypeId], [PageAccess], [MediaId], [PageURL]) VALUES
                (32, 1, NULL, N'<p><a class=""btn btn - cart addtocartajax"" href=""#"" title=""Add to Cart"">Add to Cart</a></p>', 1, 1, N'', N'', 0, N'Add-to-cart Button', 0, N'All', NULL, NULL)
                ");
        }
        
        public override void Down()
        {
        }
    }
}
