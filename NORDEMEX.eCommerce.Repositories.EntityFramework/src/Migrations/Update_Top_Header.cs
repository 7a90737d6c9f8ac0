namespace NORDEMEX.eCommerce.Repositories.EntityFramework.Migrations
{
    using System.CodeDom.Compiler;
    using System.Data.Entity.Migrations;
    using System.Data.Entity.Migrations.Infrastructure;
    using System.Resources;
    
    [GeneratedCode("EntityFramework.Migrations", "6.1.0-30225")]
    public sealed class Update_Top_Header : DbMigration, IMigrationMetadata
    {
        private readonly ResourceManager Resources = new ResourceManager(typeof(Update_Top_Header));
        
        string IMigrationMetadata.Id
        {
            get { return "201903071200076_Update_Top_Header"; }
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
            Sql(@"Update WebContent 
                  set Content = REPLACE(Content, '@Html.HiddenFor(m => m.ciphertext)', '')
                  where Area=1 and ContentType=1");
        }
        
        public override void Down()
        {
        }
    }
}
