/*
 * Seeds five WebContent rows that hold the HTML bodies for the site's error pages. All five share
 * ContentType 37, Active 1, BranchNumber 1, SortOrder 0, CustomerTypeId 0 and PageAccess 'All'.
 * They differ only in Area (1 to 5), the message markup and DocumentName. Each row goes in through
 * its own Sql call, so each INSERT is a separate statement. MediaId and PageURL are left NULL.
 */
namespace NORDEMEX.eCommerce.Repositories.EntityFramework.Migrations
{
    using System.Data.Entity.Migrations;
    
    public partial class AddRow_WebContent_CustomErrorPages : DbMigration
    {
        public override void Up()
        {
            // In a C# verbatim string, "" becomes one double quote, so SQL receives
            // class="container". An apostrophe anywhere in the HTML would end the N'' literal
            // early, so it would have to be written as two single quotes.
            Sql(
               @"INSERT [dbo].[WebContent] ([ContentType], [Area], [ItemId], [Content], [Active], [BranchNumber], [ItemDescription], [ItemType], [SortOrder], [DocumentName], [CustomerTypeId], [PageAccess], [MediaId], [PageURL]) VALUES (37, 1, NULL, N'<div class=""container"">
                    <div class=""errorpages"">
                    <h1>Gone Walkies?</h1>
                    <div class=""row"">
                    <div class=""col-md-12"">
                    <h1>The file you are looking for could not be found.</h1>
                    </div>
                    </div>
                    </div>
                    </div>', 1, 1, N'', N'', 0, N'File Not Found', 0, N'All', NULL, NULL)"
            );
            // Area 2 with DocumentName 'Internal Server' uses the same wrapper markup as Area 1.
            // Only the h1 message differs.
            Sql(
              @"INSERT [dbo].[WebContent] ([ContentType], [Area], [ItemId], [Content], [Active], [BranchNumber], [ItemDescription], [ItemType], [SortOrder], [DocumentName], [CustomerTypeId], [PageAccess], [MediaId], [PageURL]) VALUES (37, 2, NULL, N'<div class=""container"">
                    <div class=""errorpages"">
                    <h1>Gone Walkies?</h1>
                    <div class=""row"">
                    <div class=""col-md-12"">
                    <h1>Sorry, an internal error occurred while processing your request.</h1>
                    </div>
                    </div>
                    </div>
                    </div>', 1, 1, N'', N'', 0, N'Internal Server', 0, N'All', NULL, NULL)"
            );
            // Area 3, 'Unhandled', uses the same layout with the unexpected-error message.
            Sql(
              @"INSERT [dbo].[WebContent] ([ContentType], [Area], [ItemId], [Content], [Active], [BranchNumber], [ItemDescription], [ItemType], [SortOrder], [DocumentName], [CustomerTypeId], [PageAccess], [MediaId], [PageURL]) VALUES (37, 3, NULL, N'<div class=""container"">
                    <div class=""errorpages"">
                    <h1>Gone Walkies?</h1>
                    <div class=""row"">
                    <div class=""col-md-12"">
                    <h1>Sorry, an unexpected error occurred while processing your request.</h1>
                    </div>
                    </div>
                    </div>
                    </div>', 1, 1, N'', N'', 0, N'Unhandled', 0, N'All', NULL, NULL)"
            );
            // Area 4, 'Not Authorised', uses the same layout with the authorisation message.
            Sql(
               @"INSERT [dbo].[WebContent] ([ContentType], [Area], [ItemId], [Content], [Active], [BranchNumber], [ItemDescription], [ItemType], [SortOrder], [DocumentName], [CustomerTypeId], [PageAccess], [MediaId], [PageURL]) VALUES (37, 4, NULL, N'<div class=""container"">
                    <div class=""errorpages"">
                    <h1>Gone Walkies?</h1>
                    <div class=""row"">
                    <div class=""col-md-12"">
                    <h1>Sorry, you are not authorised.</h1>
                    </div>
                    </div>
                    </div>
                    </div>', 1, 1, N'', N'', 0, N'Not Authorised', 0, N'All', NULL, NULL)"
            );
            // Area 5, 'Page Not Found', is the only row with extra guidance. It uses an h2 instead
            // of a second h1 and adds a bulleted list. The homepage link "../../" is relative, so
            // the browser resolves it two levels above the URL the page is served from.
            Sql(
               @"INSERT [dbo].[WebContent] ([ContentType], [Area], [ItemId], [Content], [Active], [BranchNumber], [ItemDescription], [ItemType], [SortOrder], [DocumentName], [CustomerTypeId], [PageAccess], [MediaId], [PageURL]) VALUES (37, 5, NULL, N'<div class=""container"">
                <div class=""errorpages"">
                <h1>Gone Walkies?</h1>
                <div class=""row"">
                <div class=""col-md-12"">
                <h2>We are sorry, but the page you are looking for cannot be found.</h2>
                <div><br />
                <ul class=""disc"">
                <li>If you typed the URL directly, please make sure the spelling is correct.</li>
                <li>If you clicked on a link to get here, we must have moved the content. Please try our store search box above to search for an item.</li>
                <li>If you are not sure how you got here,go back to the previous page or return to our <a href=""../../"">store homepage</a>.</li>
                </ul>
                </div>
                </div>
                </div>
                </div>
                </div>', 1, 1, N'', N'', 0, N'Page Not Found', 0, N'All', NULL, NULL)"
            );
        }
        
        public override void Down()
        {
        }
    }
}
