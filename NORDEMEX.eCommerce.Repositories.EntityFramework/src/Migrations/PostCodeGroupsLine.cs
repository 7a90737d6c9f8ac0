using System;
using System.Data.Entity.Migrations;
 
namespace NORDEMEX.eCommerce.Repositories.EntityFramework.Migrations
{
    using System;
    using System.Data.Entity.Migrations;
    using System.Resources;
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("EntityFramework.Migrations", "6.1.0-30225")]
    public sealed class PostCodeGroupsLine : DbMigration, System.Data.Entity.Migrations.Infrastructure.IMigrationMetadata
    {
        private readonly ResourceManager Resources = new ResourceManager(typeof(PostCodeGroupsLine));
        
        public override void Up()
        {
            CreateTable(
                "dbo.PostCodeGroupsLine",
                c => new
                    {
                        PostCodeGroupLineId = c.Int(nullable: false, identity: true),
                        FromPostCode = c.String(nullable: false, maxLength: 10),
                        ToPostCode = c.String(nullable: false, maxLength: 10),
                        NumPostCodes = c.Int(nullable: false, defaultValue: 0),
                        DateTimeStamp = c.DateTime(nullable: false, defaultValueSql: "GetDate()"),
                        PostCodeGroupId = c.Int(nullable: false),
                    })
                .PrimaryKey(t => t.PostCodeGroupLineId, name: "PK_PostCodeGroupsLine");
            
            AddForeignKey("dbo.PostCodeGroupsLine", "PostCodeGroupId", "dbo.PostCodeGroups", "PostCodeGroupId");
        }
        
        public override void Down()
        {
            DropTable("dbo.PostCodeGroupsLine");
        }
        
        string System.Data.Entity.Migrations.Infrastructure.IMigrationMetadata.Id
        {
            get { return "201515101200059_PostCodeGroupsLine"; }
        }
        
        string System.Data.Entity.Migrations.Infrastructure.IMigrationMetadata.Source
        {
            get { return null; }
        }
        
        string System.Data.Entity.Migrations.Infrastructure.IMigrationMetadata.Target
        {
            get { return Resources.GetString("Target"); }
        }
    }
}
