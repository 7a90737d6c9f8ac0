using System;
using System.Data.Entity.Migrations;
 
namespace NORDEMEX.eCommerce.Repositories.EntityFramework.Migrations
{
    using System;
    using System.Data.Entity.Migrations;
    using System.Resources;
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("EntityFramework.Migrations", "6.1.0-30225")]
    public sealed class SearchSynonym : DbMigration, System.Data.Entity.Migrations.Infrastructure.IMigrationMetadata
    {
        private readonly ResourceManager Resources = new ResourceManager(typeof(SearchSynonym));
        
        public override void Up()
        {
            CreateTable(
                "dbo.Search_Synonym",
                c => new
                    {
                        Synonym_Id = c.Int(nullable: false, identity: true),
                        Synonym = c.String(maxLength: 200),
                        Origin = c.Int(),
                        Synonym_Stem_Id = c.Int(),
                        SynonomType = c.Int(),
                        Enabled = c.Boolean(),
                        DateTimeStamp = c.DateTime(defaultValueSql: "GetDate()"),
                    })
                .PrimaryKey(t => t.Synonym_Id, name: "PK_Synonym_Id");

        }
        
        public override void Down()
        {
            DropTable("dbo.Search_Synonym");
        }

        string System.Data.Entity.Migrations.Infrastructure.IMigrationMetadata.Id
        {
            get { return "201516101200059_SearchSynonym"; }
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
