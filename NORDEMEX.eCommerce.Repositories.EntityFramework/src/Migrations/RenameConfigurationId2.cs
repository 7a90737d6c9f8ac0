/*
 * Renames two Product_Detail columns in place, keeping their data: ConfigurationId2 becomes
 * SizeGroupingId and TextField5 becomes Style.
 */
namespace NORDEMEX.eCommerce.Repositories.EntityFramework.Migrations
{
    using System.Data.Entity.Migrations;
    
    public partial class RenameConfigurationId2 : DbMigration
    {
        public override void Up()
        {
            Sql("sp_rename 'Product_Detail.ConfigurationId2', 'SizeGroupingId', 'COLUMN'");
            Sql("sp_rename 'Product_Detail.TextField5', 'Style', 'COLUMN'");
        }
        
        public override void Down()
        {
            // Down reverses both renames. sp_rename needs the source column to exist, so Down only
            // works after Up has run.
            Sql("sp_rename 'Product_Detail.SizeGroupingId', 'ConfigurationId2', 'COLUMN'");
            Sql("sp_rename 'Product_Detail.Style', 'TextField5', 'COLUMN'");
        }
    }
}
