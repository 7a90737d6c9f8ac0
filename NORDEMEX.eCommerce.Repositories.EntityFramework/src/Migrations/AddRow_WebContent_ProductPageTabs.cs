/*
 * Replaces part of the site's stored web content with a product-page tab layout when Entity
 * Framework applies this migration. Up sends two raw T-SQL statements in a fixed order: first a
 * delete of WebContent rows of content type 38 in areas 1 and 2, then a guarded insert of one
 * content type 45 row. That row's Content column holds a whole Razor view as plain text. The
 * designer half of this partial class supplies the migration Id, which EF sorts migrations by, so
 * this one runs after Update_SystemConfiguration_BasketPage. EF records that Id in its history
 * table once Up completes, so normal migration runs do not repeat Up on the same database.
 */
namespace NORDEMEX.eCommerce.Repositories.EntityFramework.Migrations
{
    using System;
    using System.Data.Entity.Migrations;
    
    public partial class AddRow_WebContent_ProductPageTabs : DbMigration
    {
        /// <summary>
        /// The stored view draws seven tab links, and each link's href anchor matches a tab-pane
        /// div id, so renaming only one side leaves that tab with nothing to show. Inside the
        /// template, the delivery tab falls back to fixed text when TextField1 is null or empty.
        /// The reviews tab shows an empty productReviews container when the review widget's store
        /// name is set. Otherwise it shows the comment partial, followed by a review button for a
        /// signed-in, non-anonymous session or a login link for everyone else.
        /// </summary>
        public override void Up()
        {
            // The delete has no condition beyond its WHERE clause and runs before the insert, so
            // it never touches the new content type 45 row. For example, rows (type 38, area 1)
            // and (type 38, area 2) are removed, while a (type 38, area 0) row stays. When nothing
            // matches, it affects zero rows and Up continues to the insert without error.
            Sql("Delete From WebContent where ContentType=38 and Area In (1,2)");
            #region Product Page Tab Add Row
            // The IF NOT EXISTS guard checks for any ContentType 45 row regardless of Area, so an
            // existing row blocks the insert entirely and its Content is left as it was. VALUES
            // match the column list by position: 45, area 0, the view text, Active 1, BranchNumber
            // 1, empty ItemDescription, SortOrder 0, DocumentName 'Product Page Tabs',
            // CustomerTypeId 0, PageAccess 'All'. The view text sits inside a single-quoted T-SQL
            // literal, so any apostrophe added to it must be doubled as ''. Each doubled "" in the
            // C# verbatim string reaches SQL as one double quote.
            Sql(@"IF NOT EXISTS (SELECT * FROM WebContent WHERE ContentType = 45)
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
VALUES (45, 0,'@model NORDEMEX.eCommerce.Web.Areas.ShoppingCart.Models.ProductPage.SelectedProduct
@using NORDEMEX.eCommerce.Web.Areas.CommonFunctions
@using NORDEMEX.eCommerce.Web.Models.Shared
<div class=""tab-section description-details"">
    <ul class=""nav nav-tabs"">
        <li class=""active"">
            <a data-toggle=""tab"" href=""#description""><span data-localize=""Description"">Description</span></a>
        </li>
        <li>
            <a data-toggle=""tab"" href=""#description2""><span data-localize=""Description2"">Specification</span></a>
        </li>
        <li>
            <a data-toggle=""tab"" href=""#deliveryDetails""><span data-localize=""Delivery Details"">delivery details</span></a>
        </li>
        <li>
            <a data-toggle=""tab"" href=""#tradeDetails""><span data-localize=""Trade"">trade</span></a>
        </li>
        <li>
            <a data-toggle=""tab"" href=""#additionalinfo""><span data-localize=""AdditionalInfo"">Additional Info</span></a>
        </li>
        <li>
            <a data-toggle=""tab"" href=""#retunpolicy""><span data-localize=""RetunPolicy"">Retun Policy</span></a>
        </li>
        <li>
            <a data-toggle=""tab"" href=""#reviewsdata""><span data-localize=""Reviews"">Reviews</span></a>
        </li>

    </ul>
    <div class=""tab-content"">
        <div itemprop=""description"" id=""description"" class=""tab-pane fade in active"">
            <p>@Html.Raw(Model.ProductDescription)</p>
        </div>
        <div itemprop=""description"" id=""description2"" class=""tab-pane fade"">
            <p>@Html.Raw(Model.ProductDescription2)</p>
            @if (!string.IsNullOrEmpty(Model.ProductDetailHyperLink))
            {
                <p><a href=""@Model.ProductDetailHyperLink"" target=""_blank"" style=""text-decoration:underline"" data-localize=""HyperlinkUrl"">Product More Info...</a></p>
            }
        </div>
        <div id=""deliveryDetails"" class=""tab-pane fade"">
            @if (!string.IsNullOrEmpty(Model.TextField1))
            {
                <p>@Html.Raw(Model.TextField1)</p>
            }
            else
            {
                <p>All orders are shipped on the day of purchase and are fully trackable.</p>  <p><strong>Delivery Options:</strong></p>  <p>&bull; Standard delivery: 2-3 working days</p>  <p>&bull; Next Day delivery: next working day</p>  <p>Standard Delivery and Charges &ndash; UK Mainland</p>  <p>Order &nbsp; &nbsp; &nbsp; &nbsp; &nbsp; &nbsp; &nbsp; &nbsp; &nbsp; &nbsp; Value&nbsp;Delivery &nbsp; &nbsp; &nbsp; &nbsp; &nbsp; Method&nbsp;Cost<br />&pound;0 - &pound;6 &nbsp; &nbsp; &nbsp; &nbsp; &nbsp; &nbsp; &nbsp; &nbsp; &nbsp; Royal Mail Tracked &nbsp; &nbsp;&nbsp;&pound;1.95<br />&pound;6 - &pound;39.99 &nbsp; &nbsp; &nbsp; &nbsp; &nbsp; &nbsp; FedEx Signed For &nbsp; &nbsp; &nbsp; &pound;4.95<br />Over &pound;40 &nbsp; &nbsp; &nbsp; &nbsp; &nbsp; &nbsp; &nbsp; &nbsp;FedEx Signed For &nbsp; &nbsp; &nbsp;&nbsp;Free</p>  <p><br /><strong>Delivery During Holidays:</strong></p>  <p>&bull; Orders placed on weekends and bank holidays are dispatched on the next working day.</p>  <p>&bull; Orders placed during Christmas holidays orders are sent on the first working day in January.</p>  <p><strong>Extra Charges</strong></p>  <p>Channel Islands, Scottish Highlands, and overseas deliveries. For more information, please call us on 01632 960 000 or email us at sales@shop.example.</p>
            }
        </div>
        <div id=""tradeDetails"" class=""tab-pane fade"">
            <p>This is product trade information.</p>
        </div>
        <div id=""additionalinfo"" class=""tab-pane fade"">
            <p>
                @foreach (var item in Model.ProductFilterDetails)
                {
                    <div class=""row dl"">
                        <div class=""col-md-4 col-sm-6 col-xs-12"">
                            <strong>@item.FilterHeading</strong>
                        </div>
                        <div class=""col-md-8 col-sm-6 col-xs-12"">@item.FilterDescription</div>
                    </div>
                }

                @if (!string.IsNullOrEmpty(Model.GtinNumber))
                {
                    <div class=""row dl"">
                        <div class=""col-md-4 col-sm-6 col-xs-12"">
                            <strong data-localize=""@Html.DisplayNameFor(model => model.GtinNumber)"">Barcode:</strong>
                        </div>
                        <div class=""col-md-8 col-sm-6 col-xs-12"">@Html.DisplayFor(model => model.GtinNumber)</div>
                    </div>
                }
                <div class=""row dl"">
                    <div class=""col-md-4 col-sm-6 col-xs-12"">
                        <strong data-localize=""@Html.DisplayNameFor(model => model.VatPercentage)"">VAT Rate:</strong>
                    </div>
                    <div class=""col-md-8 col-sm-6 col-xs-12"">@string.Format(""{0:F2}"", @Model.VatPercentage)%</div>
                </div>

                @foreach (var item in Model.ProductSpecificationSheetList)
                {
                    if (item.MediaLibrary != null)
                    {
                        <div class=""row dl"">
                            <div class=""col-md-4 col-sm-6 col-xs-12"">
                                <strong>
                                    <span data-localize=""SpecificationSheetFileName"">Specification Sheet FileName</span>
                                </strong>
                            </div>
                            <ul>
                                <li>
                                    <div class=""col-md-4 col-sm-3 col-xs-6""><a href=""@Url.Content(""~"" + item.MediaLibrary.FolderPath + item.MediaLibrary.Name)"" target=""_blank"" data-localize=""View"">View</a></div>
                                </li>
                            </ul>
                            <ul>
                                <li>
                                    <div class=""col-md-4 col-sm-3 col-xs-6""><a href=""@Url.Content(""~"" + item.MediaLibrary.FolderPath + item.MediaLibrary.Name)"" download><span data-localize=""Download"">Download</span></a></div>
                                </li>
                            </ul>
                        </div>
                    }

                }
                @foreach (var item in Model.ProductManualList)
                {
                    if (item.MediaLibrary != null)
                    {
                        <div class=""row dl"">
                            <div class=""col-md-4 col-sm-6 col-xs-12"">
                                <strong>
                                    <label data-localize=""Product Manual"">Product Manual</label>
                                </strong><a data-placement=""right"" data-toggle=""tooltip"" class=""info"" data-original-title=""How much food can be frozen over 24 hours""></a>
                            </div>
                            <ul>
                                <li>
                                    <div class=""col-md-4 col-sm-3 col-xs-4""><a href=""@Url.Content(""~"" + item.MediaLibrary.FolderPath + item.MediaLibrary.Name)"" target=""_blank"" data-localize=""View"">View</a></div>
                                </li>
                            </ul>
                            <ul>
                                <li>
                                    <div class=""col-md-4 col-sm-3 col-xs-4""><a href=""@Url.Content(""~"" + item.MediaLibrary.FolderPath + item.MediaLibrary.Name)"" download target=""_blank""><span data-localize=""Download"">DownLoad</span></a></div>
                                </li>
                            </ul>
                        </div>
                    }
                }
                @foreach (var item in Model.ProductOtherDocumentationList)
                {
                    if (item.MediaLibrary != null)
                    {
                        <div class=""row dl"">
                            <div class=""col-md-4 col-sm-6 col-xs-12"">
                                <strong>
                                    <label data-localize=""Other Documentation"">Other Documentation</label>
                                </strong><a data-placement=""right"" data-toggle=""tooltip"" class=""info"" data-original-title=""How much food can be frozen over 24 hours""></a>
                            </div>
                            <ul>
                                <li>
                                    <div class=""col-md-4 col-sm-3 col-xs-6""><a href=""@Url.Content(""~"" + item.MediaLibrary.FolderPath + item.MediaLibrary.Name)"" target=""_blank"" data-localize=""View"">View</a></div>
                                </li>
                            </ul>
                            <ul>
                                <li>
                                    <div class=""col-md-4 col-sm-3 col-xs-6""><a href=""@Url.Content(""~"" + item.MediaLibrary.FolderPath + item.MediaLibrary.Name)"" download target=""_blank""><span data-localize=""Download"">Download</span></a></div>
                                </li>
                            </ul>
                        </div>
                    }
                }
            </p>
        </div>
        <div id=""retunpolicy"" class=""tab-pane fade"">
            <h4 class=""border_bottom"" data-localize=""Returns"">Returns</h4>
            <p style=""margin-left:36.0pt"">
                We carefully wrap your parcel(s) in order to
                minimise the likelihood of damage during transit. However, in the unlikely
                event something on your order is damaged, please contact us within 24 hours of
                your delivery and we will be happy to arrange collection and replacement of the
                item at the earliest convenience.
            </p>
            <p style=""margin-left:36.0pt"">
                Should you wish to return an item for any other
                reason you must do so within 30 days from initial purchase.&nbsp;
            </p>
            <p align=""right"" style=""margin-left:36.0pt;text-align:right"">
                <a href=""/returns"" target=""_self"">
                    Please click here to see our full returns
                    policy &gt;
                </a>
            </p>
        </div>

        @{
            var reviewWidgets = CommonFunctions.reviewsWidget;
        }
        <div id=""reviewsdata"" class=""tab-pane fade"">
            @if (!string.IsNullOrEmpty(reviewWidgets.ReviewStoreName))
            {
                <div id=""productReviews"" style=""width:100%""></div>
            }
            else
            {
                @Html.Partial(Model.CommentListURL, Model.BlogComments.ToList())
                if (SessionVariables.Anonymous == ""false"" && Request.IsAuthenticated)
                {
                    <button type=""button"" class=""button""
                            data-toggle=""modal"" data-target=""#ModalProductReview"">
                        Write a Review
                    </button>
                }
                else
                {
                    <a style=""margin-bottom:10px;text-transform:none !Important"" href=""@Url.Action(""LogOn"", ""Account"", new { ReturnUrl = ViewBag.ReturnUrl })"" class=""btn btn-primary btn-lg"">
                        Login to Write a Review
                    </a>
                }
            }
        </div>
    </div>
</div>', 1, 1, '', 0, 'Product Page Tabs', 0, 'All')");
            #endregion
            }
        
        public override void Down()
        {
        }
    }
}
