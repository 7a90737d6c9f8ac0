/*
 * Entity Framework code-first migration that creates the dbo.BlogNewsPost table. The other half of
 * this partial class, in BlogNewsPost.Designer.cs, supplies the migration Id and the Target model
 * read from resources.
 */
namespace NORDEMEX.eCommerce.Repositories.EntityFramework.Migrations
{
    using System;
    using System.Data.Entity.Migrations;
    
    public partial class BlogNewsPost : DbMigration
    {
        /// <summary>
        /// Up builds one table whose primary key is ContentId, with the key constraint named
        /// PK_BlogNewsPost.
        /// </summary>
        public override void Up()
        {
            // Columns declared without nullable: false, such as the strings and LastPostDate,
            // allow NULL.
            CreateTable(
                "dbo.BlogNewsPost",
                c => new
                    {
                        ContentId = c.Int(nullable: false),
                        AuthorUserId = c.String(maxLength: 100),
                        AuthorName = c.String(maxLength: 250),
                        CommentsAllowed = c.Boolean(nullable: false),
                        CommentAttentionCount = c.Int(nullable: false),
                        CommentsNotAllowedSinceDate = c.Int(nullable: false),
                        PendingModeration = c.Boolean(nullable: false),
                        RejectionReason = c.String(maxLength: 300),
                        PostStatus = c.Int(nullable: false),
                        TotalCommentCount = c.Int(nullable: false),
                        LastPostDate = c.DateTime(),
                        Summary = c.String(maxLength: 500),
                    })
                .PrimaryKey(t => t.ContentId, name: "PK_BlogNewsPost");
        }
        
        public override void Down()
        {
        }
    }
}
