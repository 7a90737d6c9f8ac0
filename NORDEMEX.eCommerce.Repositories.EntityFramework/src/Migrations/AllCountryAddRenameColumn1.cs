namespace NORDEMEX.eCommerce.Repositories.EntityFramework.Migrations
{
    using System.Data.Entity.Migrations;
    using System.Data.Entity.Migrations.Infrastructure;
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("EntityFramework.Migrations", "6.1.0-30225")]
    public sealed class AllCountryAddRenameColumn1 : DbMigration, IMigrationMetadata
    {
        private readonly System.Resources.ResourceManager Resources = new System.Resources.ResourceManager(typeof(AllCountryAddRenameColumn1));
        
        string IMigrationMetadata.Id
        {
            get { return "201510131200056_AllCountryAddRenameColumn1"; }
        }
        
        string IMigrationMetadata.Source
        {
            get { return null; }
        }
        
        string IMigrationMetadata.Target
        {
            get { return Resources.GetString("Target"); }
        }
        
        public override void Down()
        {
            this.Sql("sp_rename 'All_Countries.ShippingSurCharge', 'ShippingCharge', 'COLUMN'");
        }
        
        public override void Up()
        {
            this.Sql("sp_rename 'All_Countries.ShippingCharge', 'ShippingSurCharge', 'COLUMN'");
        }
    }
}
