/*
 * Replaces each GetReviewWidget() in the WebContent row with ContentType 1 and Area 1 by
 * reviewsWidget.
 */
using System.Data.Entity.Migrations;

namespace NORDEMEX.eCommerce.Repositories.EntityFramework.Migrations
{
    /// <summary>
    /// GetReviewWidget
    /// </summary>
    public partial class Update_WebContent_TopHeader_GetReviewWidget : DbMigration
    {
        public override void Up()
        {
            // The SET from a subquery raises an error if several rows match. With no match,
            // @newContent is NULL and the update touches no rows.
            Sql(@"DECLARE @oldContent NVARCHAR(max);
DECLARE @newContent NVARCHAR(max);
SET @oldContent = (Select Content from WebContent where ContentType=1 and Area = 1)
SET @newContent = (Select REPLACE(@oldContent, 'GetReviewWidget()', 'reviewsWidget'))

Update WebContent Set Content = @newContent
where ContentType=1 and Area = 1");
        }
        
        public override void Down()
        {
           
        }
    }
}
