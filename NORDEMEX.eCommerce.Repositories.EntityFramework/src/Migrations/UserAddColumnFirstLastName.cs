namespace NORDEMEX.eCommerce.Repositories.EntityFramework.Migrations
{
    using System;
    
    using System.Data.Entity.Migrations;
    using System.Data.Entity.Migrations.Infrastructure;
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("EntityFramework.Migrations", "6.1.0-30225")]
    public sealed class UserAddColumnFirstLastName : DbMigration, IMigrationMetadata
    {
        private readonly System.Resources.ResourceManager Resources = new System.Resources.ResourceManager(typeof(UserAddColumnFirstLastName));
        
        string IMigrationMetadata.Id
        {
            get { return "201510090541190_UserAddColumnFirstLastName"; }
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
            this.DropColumn("dbo.Users", "LastName");
            this.DropColumn("dbo.Users", "FirstName");
        }
        
        public override void Up()
        {
            this.AddColumn("dbo.Users", "FirstName", c => c.String());
            this.AddColumn("dbo.Users", "LastName", c => c.String());
        }
    }
}
