namespace NORDEMEX.eCommerce.Repositories.EntityFramework.Migrations
{
    using System.Data.Entity.Migrations;
    using System.CodeDom.Compiler;
    
    public sealed partial class GoogleTaxonomyGroupAndSubGroup : DbMigration
    {
        public override void Up()
        {
            AddColumn("dbo.All_Groups", "GoogleTaxonomyGroupId", c => c.Int(nullable: false));
            AddColumn("dbo.All_SubGroups", "GoogleTaxonomySubGroupId", c => c.Int(nullable: false));
            
        }
        
        /// <summary>
        /// Reverting drops both columns, so any taxonomy ids stored in them are lost and a later Up
        /// does not restore them.
        /// </summary>
        public override void Down()
        {
            DropColumn("dbo.All_Groups", "GoogleTaxonomyGroupId");
            DropColumn("dbo.All_SubGroups", "GoogleTaxonomySubGroupId");
        }
    }
}
