/*
 * Creates the dbo.SiteMap table of titled links, each with a target, an image, a parent reference
 * and a timestamp, and drops it again on rollback.
 */
namespace NORDEMEX.eCommerce.Repositories.EntityFramework.Migrations
{
    using System;
    using System.Data.Entity.Migrations;
    
    public partial class SitemapTable : DbMigration
    {
        public override void Up()
        {
            // String columns are required and non-Unicode with no length, so they map to
            // varchar(max). ParentId is stored as text rather than as an integer key. LastUpdated
            // defaults to the server's GetDate() when an insert omits it.
            CreateTable(
                "dbo.SiteMap",
                c => new
                    {
                        Id = c.Int(nullable: false, identity: true),
                        Title = c.String(nullable: false, unicode: false),
                        Link = c.String(nullable: false, unicode: false),
                        Target = c.String(nullable: false, unicode: false),
                        Image = c.String(nullable: false, unicode: false),
                        ParentId = c.String(nullable: false, unicode: false),
                        LastUpdated = c.DateTime(nullable: false, defaultValueSql: "GetDate()"),
                    })
                .PrimaryKey(t => t.Id);
            
        }
        
        public override void Down()
        {
            // The unqualified name resolves to the default dbo schema used by CreateTable.
            DropTable("SiteMap");
        }
    }
}
