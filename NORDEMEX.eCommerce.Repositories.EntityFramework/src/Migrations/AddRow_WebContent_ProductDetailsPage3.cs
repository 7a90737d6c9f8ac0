namespace NORDEMEX.eCommerce.Repositories.EntityFramework.Migrations
{
    using System.Data.Entity.Migrations;
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("EntityFramework.Migrations", "6.1.0-30225")]
    public sealed partial class AddRow_WebContent_ProductDetailsPage3 : DbMigration
    {
        public override void Up()
        {
            Sql(@"IF NOT EXISTS (SELECT * FROM WebContent WHERE ContentType=42)
                    INSERT INTO WebContent (ContentType,Area,Content,Active,BranchNumber,SortOrder,DocumentName,PageAccess)
                    VALUES (42, 0, '<div class=""send - quote - block"">
                            <button type = ""button"" class=""btn btn-primary btn-sendQuote"" data-toggle=""modal"" data-target=""#ModalProductQuote"">
                               Request A Quote
                            </button>
                        </div>', 1, 1, 0, 'Product Details Page 3', 'All')");

        }
        
        public override void Down()
        {
            
        }
    }
}
