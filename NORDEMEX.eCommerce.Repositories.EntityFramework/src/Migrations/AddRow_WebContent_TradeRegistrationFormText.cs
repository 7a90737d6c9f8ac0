/*
 * Replaces the Trade Registration Form Text web content, ContentType 34, with a single active HTML
 * paragraph. The paragraph invites trade enquiries and has PageAccess set to All.
 */
using System;
using System.Data.Entity.Migrations;

namespace NORDEMEX.eCommerce.Repositories.EntityFramework.Migrations
{
    public partial class AddRow_WebContent_TradeRegistrationFormText : DbMigration
    {
        /// <summary>
        /// All ContentType 34 rows are deleted first, so a rerun leaves one row of that type rather
        /// than duplicates. The new row sets Active 1, BranchNumber 1, Area 0, SortOrder 0 and
        /// CustomerTypeId 0. ItemId, ItemDescription, ItemType, MediaId and PageURL are NULL.
        /// </summary>
        public override void Up()
        {
            //Add row into [WebContent].Trade Registration Form Text
            Sql("DELETE  FROM dbo.WebContent WHERE ContentType = 34");

            // Update or insert new row into [WebContent].Trade Registration Form Text where ItemType = Area and Content Type = 34
            Sql(@"INSERT  [dbo].[WebContent]
        ( [ContentType] ,
          [Area] ,
          [ItemId] ,
          [Content] ,
          [Active] ,
          [BranchNumber] ,
          [ItemDescription] ,
          [ItemType] ,
          [SortOrder] ,
          [DocumentName] ,
          [CustomerTypeId] ,
          [PageAccess] ,
          [MediaId] ,
          [PageURL]
        )
VALUES  ( 34 ,
          0 ,
          NULL ,
          N'<p>
This is trade enquiry form. here you can make enquiry for trade. for that you have to enter your details and your company details.
</p>' ,
          1 ,
          1 ,
          NULL ,
          NULL ,
          0 ,
          N'Trade Registration Form Text' ,
          0 ,
          N'All' ,
          NULL ,
          NULL
        )");
        }

        public override void Down()
        {
        }
    }
}
