namespace NORDEMEX.eCommerce.Repositories.EntityFramework.Migrations
{
    using System;
    
    using System.Data.Entity.Migrations;
    using System.Data.Entity.Migrations.Infrastructure;
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("EntityFramework.Migrations", "6.1.0-30225")]
    public sealed class UserAddColumDateNewsOptIn : DbMigration, IMigrationMetadata
    {
        private readonly System.Resources.ResourceManager Resources = new System.Resources.ResourceManager(typeof(UserAddColumDateNewsOptIn));
        
        string IMigrationMetadata.Id
        {
            get { return "201510090601367_UserAddColumDateNewsOptIn"; }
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
            this.DropColumn("dbo.Users", "DateNewsOptIn");
        }
        
        public override void Up()
        {
            this.AddColumn("dbo.Users", "DateNewsOptIn", c => c.DateTime(nullable: false));
        }
    }
}
