/*
 * Replaces the Voucher Page Message web content, ContentType 33, with one active centred HTML
 * paragraph. The text explains that voucher discounts come off the total of the whole order.
 */
using System;
using System.Data.Entity.Migrations;

namespace NORDEMEX.eCommerce.Repositories.EntityFramework.Migrations
{
    public partial class AddRow_WebContent_VoucherPageMessage : DbMigration
    {
        /// <summary>
        /// All ContentType 33 rows are deleted before the insert, so repeated runs keep a single
        /// row of that type. Inside the SQL literal, each doubled single quote around text-align:
        /// center; stands for one quote, so the stored HTML reads style='text-align: center;'. The
        /// other columns match the trade form text row: Active 1, BranchNumber 1 and PageAccess
        /// All.
        /// </summary>
        public override void Up()
        {
            //Add row into [WebContent].[VoucherPageMessage]
            Sql("DELETE  FROM dbo.WebContent WHERE ContentType = 33");

            // Update or insert new row into [WebContent].[VoucherPageMessage] where ItemType = Area and Content Type = 33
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
VALUES  ( 33 ,
          0 ,
          NULL ,
          N'<p style=''text-align: center;''>
Voucher discounts will be deducted from the order total of the complete order. if you have finished shopping please progress to checkout. If you have not finished shopping, please complete your shopping. You will need to re-enter the discount Voucher.
</p>' ,
          1 ,
          1 ,
          NULL ,
          NULL ,
          0 ,
          N'Voucher Page Message' ,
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
