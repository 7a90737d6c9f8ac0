/*
 * Creates the API_Traffic table; each row holds an ApiId, a RefId, a success flag, an optional
 * retry reason, response text and a timestamp.
 */
namespace NORDEMEX.eCommerce.Repositories.EntityFramework.Migrations
{
    using System;
    using System.Data.Entity.Migrations;
    
    public partial class AddTable_API_Traffic : DbMigration
    {
        public override void Up()
        {
            // APITrafficId is an identity key, so the database numbers rows itself; DateTimeStamp
            // defaults to GetDate() on the server when an insert leaves it out.
            CreateTable(
                "dbo.API_Traffic",
                c => new
                    {
                        APITrafficId = c.Int(nullable: false, identity: true),
                        ApiId = c.Int(nullable: false),
                        RefId = c.Int(nullable: false),
                        Successful = c.Boolean(nullable: false),
                        RetryReason = c.String(nullable: true),
                        ResponseMessage = c.String(nullable: true),
                        DateTimeStamp = c.DateTime(nullable: false, defaultValueSql: "GetDate()"),
                    })
                .PrimaryKey(t => t.APITrafficId, name: "PK_API_Traffic");
            
        }
        
        public override void Down()
        {
        }
    }
}
