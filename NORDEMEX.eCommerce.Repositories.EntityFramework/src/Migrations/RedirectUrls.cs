/*
 * Creates the Redirect_Url table, whose rows map a source key for a language and country to a
 * target URL, flag whether the redirect is permanent, and record who entered it and when.
 */
namespace NORDEMEX.eCommerce.Repositories.EntityFramework.Migrations
{
    using System;
    using System.Data.Entity.Migrations;
    
    public partial class RedirectUrls : DbMigration
    {
        public override void Up()
        {
            // EntryDate falls back to the server's GetDate() when an insert omits it, and the key
            // constraint is explicitly named PK_Id.
            CreateTable(
                "dbo.Redirect_Url",
                c => new
                    {
                        Id = c.Int(nullable: false, identity: true),
                        LanguageId = c.Int(nullable: false),
                        CountryId = c.Int(nullable: false),
                        SourceKey = c.String(nullable: false, maxLength: 500),
                        TargetUrl = c.String(nullable: false, maxLength: 500),
                        IsPermanent = c.Boolean(nullable: false),
                        EntryDate = c.DateTime(nullable: false, defaultValueSql: "GetDate()"),
                        EntryUser = c.String(nullable: false, maxLength: 20),
                    })
                .PrimaryKey(t => t.Id, name: "PK_Id");
        }
        
        public override void Down()
        {
        }
    }
}
