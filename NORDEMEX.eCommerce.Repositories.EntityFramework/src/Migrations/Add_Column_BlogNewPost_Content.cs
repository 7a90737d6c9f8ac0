/*
 * Adds a nullable Content column to BlogNewsPost when it is missing. It then moves each unfilled
 * post's Description into Content and its Title into Description.
 */
namespace NORDEMEX.eCommerce.Repositories.EntityFramework.Migrations
{
    using System.Data.Entity.Migrations;
    
    public sealed partial class Add_Column_BlogNewPost_Content : DbMigration
    {
        public override void Up()
        {
            // In one UPDATE, each SET reads the row's prior values, so Content gets the old
            // Description before Description is replaced by Title. Only rows with a NULL Content
            // change, so running it again skips posts already moved.
            Sql(@"IF NOT EXISTS(SELECt 1 FROM INFORMATION_SCHEMA.COLUMNS
	            WHERE COLUMN_NAME = 'Content' and TABLE_NAME = 'BlogNewsPost')
                BEGIN
	                ALTER TABLE BlogNewsPost
		                ADD Content NVARCHAR(MAX) NULL
                END
                GO

            Update BlogNewsPost SET Content = [Description], [Description] = Title WHERE Content IS NULL"
                );
        }

        public override void Down()
        {
        }
    }
}
