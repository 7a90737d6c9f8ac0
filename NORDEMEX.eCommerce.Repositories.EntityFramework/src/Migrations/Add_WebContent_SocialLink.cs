/*
 * Seeds one WebContent row with a social-links HTML snippet (an email-a-friend link that opens a
 * modal, plus a "No Pricing Displayed" note). It does this only when no row with ContentType 38
 * and Area 2 exists yet.
 */
using System.Data.Entity.Migrations;

namespace NORDEMEX.eCommerce.Repositories.EntityFramework.Migrations
{
    public partial class Add_WebContent_SocialLink : DbMigration
    {
        public override void Up()
        {
            // The NOT EXISTS guard checks only ContentType and Area, so a rerun never adds a
            // second row and leaves any existing row there unchanged.
            Sql(@"IF NOT EXISTS (SELECT * FROM WebContent WHERE ContentType = 38 and Area=2)
            INSERT INTO WebContent (
			ContentType,
			Area,			
			Content,
			Active,
			BranchNumber,
			ItemDescription,			
			SortOrder,
			DocumentName,
			CustomerTypeId,
			PageAccess)
            VALUES (38, 2,
            '<div class=""detail - links""><a href=""#ModalEmailFriend"" data-toggle=""modal"" ><span class=""glyphicon glyphicon-envelope"" aria -hidden=""true"" ></span>  Email a friend</a></div>
            <div><span>No Pricing Displayed</span></div>'
            ,1, 1, '', 0, 'Social Links', 0, 'All')");

        }

        /// <summary>
        /// Down is empty, so rolling back past this migration keeps the inserted row.
        /// </summary>
        public override void Down()
        {
        }
    }
}
