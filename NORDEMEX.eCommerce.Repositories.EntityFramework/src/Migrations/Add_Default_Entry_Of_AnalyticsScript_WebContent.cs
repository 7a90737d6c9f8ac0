/*
 * Seeds one active WebContent row of ContentType 48, named Analytics Scripts, with empty content,
 * area 1, branch 1 and page access All, unless a row of that type already exists.
 */
namespace NORDEMEX.eCommerce.Repositories.EntityFramework.Migrations
{
    using System.Data.Entity.Migrations;
    
    public sealed partial class Add_Default_Entry_Of_AnalyticsScript_WebContent : DbMigration
    {
        public override void Up()
        {
            // The check looks at ContentType alone, so any existing type 48 row stops the insert,
            // whatever its other values.
            Sql(@"IF NOT EXISTS (SELECT 1 FROM WebContent WHERE ContentType = 48)
                BEGIN
	                Insert INTO WebContent
                    (ContentType,Area,ItemId,Content,Active,BranchNumber,ItemDescription,ItemType,SortOrder,DocumentName,CustomerTypeId,PageAccess,MediaId,
                    PageURL,Email_From,Email_To,Email_CC,Email_BCC,DeliveryAddrees,OrderType)
                    VALUES (48,1,null,'',1,1,null,null,0,'Analytics Scripts',null,'All',null,null,null,null,null,null,null,0)
                END");
        }

        public override void Down()
        {
        }
    }
}
