/*
 * Creates dbo.Languages and dbo.LanguageDescription, links the second to the first through a named
 * foreign key on LanguageId, and seeds three enabled languages. Down removes that foreign key and
 * the two indexes created by Up.
 */
namespace NORDEMEX.eCommerce.Repositories.EntityFramework.Migrations
{
    using System;
    using System.Data.Entity.Migrations;
    
    public partial class MultiLingual : DbMigration
    {
        public override void Up()
        {
            // LanguageId is an identity key, so the seed inserts below leave it out; MediaId is
            // nullable and indexed but gets no foreign key here.
            CreateTable(
                "dbo.Languages",
                c => new
                    {
                        LanguageId = c.Int(nullable: false, identity: true),
                        LanguageCode = c.String(nullable: false, maxLength: 3),
                        Description = c.String(nullable: false, maxLength: 250),
                        Enabled = c.Boolean(nullable: false),
                        MediaId = c.Int(),
                        DateTimeStamp = c.DateTime(),
                    })
                .PrimaryKey(t => t.LanguageId, name:"PK_Languages")
                .Index(t => t.MediaId);
            
            // LanguageId is nullable here, so a description row can exist without a language;
            // Enabled is an int, unlike the boolean on Languages.
            CreateTable(
                "dbo.LanguageDescription",
                c => new
                    {
                        LanguageDescriptionId = c.Int(nullable: false, identity: true),
                        LanguageId = c.Int(),
                        Description = c.String(maxLength: 250),
                        CultureCode = c.String(maxLength: 30),
                        Enabled = c.Int(),
                        ShortMonthName1 = c.String(maxLength: 10),
                        ShortMonthName2 = c.String(maxLength: 10),
                        ShortMonthName3 = c.String(maxLength: 10),
                        DateTimeStamp = c.DateTime(),
                    })
                .PrimaryKey(t => t.LanguageDescriptionId, name:"PK_LanguageDescription")
                .Index(t => t.LanguageId);

            // Added only after both tables exist; its name matches the one that Down drops.
            this.AddForeignKey("dbo.LanguageDescription", "LanguageId", "dbo.Languages", "LanguageId", name: "FK_LanguageDescription_Languages");
            
            // Values follow the column order LanguageCode, Description, Enabled, MediaId,
            // DateTimeStamp, skipping the identity column; each code must fit the three-character
            // limit.
            this.Sql("INSERT dbo.Languages VALUES('en','English',1, NULL,'01 Jan 2015')");
            this.Sql("INSERT dbo.Languages VALUES('sv','Swedish',1, NULL,'01 Jan 2015')");
            this.Sql("INSERT dbo.Languages VALUES('ja','Japanese',1, NULL,'01 Jan 2015')");

        }
        
        public override void Down()
        {
            DropForeignKey("dbo.LanguageDescription", "FK_LanguageDescription_Languages");
            DropIndex("dbo.Languages", new[] { "MediaId" });
            DropIndex("dbo.LanguageDescription", new[] { "LanguageId" });
        }
    }
}
