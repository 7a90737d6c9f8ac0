/*
 * Seeds the WebContent table with eight email templates, one row per message: store credit, alert,
 * email-a-friend, media upload results, order confirmation, despatch, order import failure and
 * order re-send. Every row shares the same fixed values (ContentType 25, Area 0, ItemId 0, Active
 * 1, BranchNumber 1, ItemType 'E', SortOrder 0, CustomerTypeId 0, PageAccess NULL). The rows
 * differ only in Content and in the name stored in both ItemDescription and DocumentName. Content
 * holds HTML with @-prefixed placeholder tokens, which SQL keeps as plain text because they sit
 * inside the N'...' literal.
 */
namespace NORDEMEX.eCommerce.Repositories.EntityFramework.Migrations
{
    using System.Data.Entity.Migrations;
    
    public partial class AddRows_WebContent_EmailTemplate : DbMigration
    {
        public override void Up()
        {
            // Store credit notice: the amount, date, note and resulting balance arrive as
            // @CreditAmount, @CreditDate, @CreditNote and @CreditBalance. The @FooterCompany,
            // @FooterNumber and @FooterEmail trio recurs in most of the customer-facing templates
            // below.
            Sql(@"INSERT [dbo].[WebContent] ([ContentType], [Area], [ItemId], [Content], [Active], [BranchNumber], [ItemDescription], [ItemType], [SortOrder], [DocumentName], [CustomerTypeId], [PageAccess]) VALUES (25, 0, 0, N'<p>Dear @UserName, <br /> <br /> Your account has been credited <strong>@CreditAmount</strong> on @CreditDate. <br /> <br /> Message : @CreditNote <br /> <br /> You now have a total of <strong>@CreditBalance</strong> available in store credit with us. <br /> <br /> Regards, <br /> @FooterCompany <br /> @FooterNumber <br /> Sales Email Address : @FooterEmail</p>', 1, 1, N'Add Credit', N'E', 0, N'Add Credit', 0, NULL)");
            // Alert email: @LastRunDate marks the start of the reported window, and @EmailContent
            // is dropped in whole, with no greeting or footer.
            Sql(@"INSERT [dbo].[WebContent] ([ContentType], [Area], [ItemId], [Content], [Active], [BranchNumber], [ItemDescription], [ItemType], [SortOrder], [DocumentName], [CustomerTypeId], [PageAccess]) VALUES (25, 0, 0, N'<p>We have found following errors since : <strong>@LastRunDate</strong> . @EmailContent <br /> </p>', 1, 1, N'Alert Email', N'E', 0, N'Alert Email', 0, NULL)");
            // In the verbatim C# string a doubled quote becomes a single one, so SQL receives
            // href="@ProductUrl". @UserName appears twice, and both places take the same token.
            Sql(@"INSERT [dbo].[WebContent] ([ContentType], [Area], [ItemId], [Content], [Active], [BranchNumber], [ItemDescription], [ItemType], [SortOrder], [DocumentName], [CustomerTypeId], [PageAccess]) VALUES (25, 0, 0, N'<p>Dear @FriendEmail, <br /> <br /> Email From : <strong>@UserName</strong> <br /> <br /> @UserName suggested you to buy the product. <br /> <br /> Please click <a href=""@ProductUrl"" target=""_blank"">here</a> to view product. <br /> <br /> Message : @Message <br /> <br /> Regards, <br /> @FooterCompany <br /> @FooterNumber <br /> Sales Email Address : @FooterEmail</p>', 1, 1, N'Email Friend', N'E', 0, N'Email Friend', 0, NULL)");
            // Media upload report addressed to @Emailaddress, with @Source, @Destination and
            // @ResultMessage filling the body and a fixed signature in place of the footer tokens.
            Sql(@"INSERT [dbo].[WebContent] ([ContentType], [Area], [ItemId], [Content], [Active], [BranchNumber], [ItemDescription], [ItemType], [SortOrder], [DocumentName], [CustomerTypeId], [PageAccess]) VALUES (25, 0, 0, N'<p>Dear @Emailaddress, <br /> <br /> The images are uploaded successfully on<strong> @Date </strong> . <br /> <br /> Source : @Source <br /> <br /> Destination : @Destination <br /> <br /> @ResultMessage <br /> <br /> Regards, <br /> eCommerce Support</p>', 1, 1, N'Media Upload Results', N'E', 0, N'Media Upload Results', 0, NULL)");
            // This literal spans several lines, so its line breaks and leading spaces are stored
            // in Content as they stand. The table has six header cells, and the @OrderItems and
            // @DeliveryAndStoreCreditLines rows use colspan 6 so each token fills the full width.
            // The last row puts Sub Total and @GoodsValue under the fifth and sixth columns.
            Sql(@"INSERT [dbo].[WebContent] ([ContentType], [Area], [ItemId], [Content], [Active], [BranchNumber], [ItemDescription], [ItemType], [SortOrder], [DocumentName], [CustomerTypeId], [PageAccess]) VALUES (25, 0, 0, N'<p></p>
                    @ReviewHtml
                    <h2>Thank you for shopping with @CompanyName</h2>
                    <p><br /> Dear @UserFullName <br /> @OrderHeader <br /> <b>Your Booking Reference is @OrderId</b><br /><br /> <b>Delivery Address</b> <br /> @UserAdd1 <br /> @UserAdd2 <br /> @UserAdd3 <br /> @UserTown <br /> @UserCounty <br /> @UserPostCode <br /><br /> Your order details that we have received are:<br /><br /><br /></p>
                    <table style=""border-style: none;"">
                    <tbody>
                    <tr>
                    <td style=""width: 400px; border-style: none;""><b>Product</b></td>
                    <td style=""width: 400px; border-style: none;""><b>Description</b></td>
                    <td style=""width: 100px; border-style: none;""><b>Quantity</b></td>
                    <td style=""width: 100px; border-style: none;""><b>Gross Price</b></td>
                    <td style=""width: 100px; border-style: none;""><b>Disc. Amnt.</b></td>
                    <td style=""width: 100px; border-style: none;""><b>Price</b></td>
                    </tr>
                    <tr>
                    <td style=""border-style: none;"" colspan=""6"">@OrderItems</td>
                    </tr>
                    <tr>
                    <td style=""border-style: none;"" colspan=""6"">@DeliveryAndStoreCreditLines</td>
                    </tr>
                    <tr>
                    <td style=""border-style: none;""></td>
                    <td style=""border-style: none;""></td>
                    <td style=""border-style: none;""></td>
                    <td style=""border-style: none;""></td>
                    <td style=""border-style: none;""><b>Sub Total</b></td>
                    <td style=""border-style: none;""><b>@GoodsValue</b></td>
                    </tr>
                    </tbody>
                    </table>
                    <p><br /> <br /> <label class=""lblDictionaryColumn3""> @OrderFooter </label> <br class=""DictionaryColumn3"" /> <br class=""DictionaryColumn3"" /> Regards, <br /> @FooterCompany <br /> @FooterNumber <br /> Sales Email Address : @FooterEmail</p>', 1, 1, N'Order Confirmation', N'E', 0, N'Order Confirmation', 0, NULL)");
            // The apostrophe is written as &rsquo; because a bare ' would end the N'...' literal.
            // @TrackingURL and @ShipRef are joined with no separator, so the link is the tracking
            // URL followed directly by the reference.
            Sql(@"INSERT [dbo].[WebContent] ([ContentType], [Area], [ItemId], [Content], [Active], [BranchNumber], [ItemDescription], [ItemType], [SortOrder], [DocumentName], [CustomerTypeId], [PageAccess]) VALUES (25, 0, 0, N'<p>Dear @UserName, <br /> <br /> Your order : <strong>@OrderNO</strong> is now ready to be despatched. <br /> <br /> <strong> Despatch Date : @DespatchDate</strong> <br /> <br /> To track your order, please visit <strong>@Shipper&rsquo;s</strong> tracking website : <a href=""@TrackingURL@ShipRef"">@TrackingURL@ShipRef</a> <br /> <br /> Your Tracking number is : <strong>@ShipRef</strong> <br /> <br /> Regards, <br /> @FooterCompany <br /> @FooterNumber <br /> Sales Email Address : @FooterEmail</p>', 1, 1, N'Order Despatch', N'E', 0, N'Order Despatch', 0, NULL)");
            // Failure notice for an order that did not import. The support link is fixed text, not
            // a token. This row spells the token @OrderNo, while the despatch row above uses
            // @OrderNO, so names must be matched exactly as each row writes them.
            Sql(@"INSERT [dbo].[WebContent] ([ContentType], [Area], [ItemId], [Content], [Active], [BranchNumber], [ItemDescription], [ItemType], [SortOrder], [DocumentName], [CustomerTypeId], [PageAccess]) VALUES (25, 0, 0, N'<p>Dear @Emailaddress, <br /> <br /> The Order Number <strong>@OrderNo</strong> has failed to be imported. <br /> <br /> You can try and re-submit this order by following the instructions on the link below. <br /> <br /> <a href=""https://support.example/customer/en/portal/articles/2337411-re-sending-an-order-to-sage"" target=""_blank"">https://support.example/customer/en/portal/articles/2337411-re-sending-an-order-to-sage</a> <br /> <br /> If you still have an issue please contact your support department. <br /> <br /> Regards, <br /> eCommerce Support</p>', 1, 1, N'Order Failure Notification', N'E', 0, N'Order Failure Notification', 0, NULL)");
            // Re-send confirmation that uses the same @Emailaddress and @OrderNo tokens as the
            // failure notice.
            Sql(@"INSERT [dbo].[WebContent] ([ContentType], [Area], [ItemId], [Content], [Active], [BranchNumber], [ItemDescription], [ItemType], [SortOrder], [DocumentName], [CustomerTypeId], [PageAccess]) VALUES (25, 0, 0, N'<p>Dear @Emailaddress, <br /> <br /> The Order Number <strong>@OrderNo</strong> has been re-sent. <br /> <br /> Regards, <br /> eCommerce Support</p>', 1, 1, N'Order ReSent Notification', N'E', 0, N'Order ReSent Notification', 0, NULL)");
        }
        
        /// <summary>
        /// Down runs no statements, so reverting this migration leaves all eight rows in
        /// WebContent.
        /// </summary>
        public override void Down()
        {
        }
    }
}
