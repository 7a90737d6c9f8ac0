/*
 * Drives stored procedures end to end. Each test inserts the rows a procedure reads through the
 * shared Sql helper, then runs the code that calls it: NORDEMEXTasksIntegration.Execute for a
 * scheduled task, or a repository method. It then checks the resulting rows with Count or a scalar
 * Sql query. The value Sql returns for an INSERT is used as that row's key and fed into later
 * inserts, so parents are created first. Cleanup sits in finally blocks so a failed assertion
 * still removes the rows. Its deletes list rows that hold another row's id before that row.
 */
using System;
using NORDEMEX.eCommerce.Domain.Enums;
using NORDEMEX.eCommerce.Integration.Services;
using NORDEMEX.eCommerce.Repositories.EntityFramework;
using Xunit;
using static NORDEMEX.Tests.Db;

namespace NORDEMEX.Tests.Database
{
    // The stored procedures of NORDEMEX.eCommerce.Repositories.EntityFramework/Schema/Procedures.sql, run by the SQL Server stand-in, reached
    // the way the program reaches them: the scheduled tasks and the repositories. Each test removes
    // the rows it adds.
    public class StoredProcedureTests
    {
        /// <summary>
        /// Two products, only the first linked to a promotion group, and one promotion header on
        /// that group running from yesterday to tomorrow, so it is current on any day the test
        /// runs. One run of the scheduled tasks must flag only the linked product.
        /// </summary>
        [Fact]
        public void PromotionFlagsTaskMarksOnlyProductsTheirGroupPromotionCovers()
        {
            // Ten hex characters of a new Guid keep this run's product and promotion codes apart
            // from other rows.
            var tag = Guid.NewGuid().ToString("N").Substring(0, 10);
            // The returned id is the ServiceConfigurationId the job's Data_Exchange row is checked
            // by below.
            var job = AddJob("NORDEMEXTasks", "SetIsOnPromotionFlag");
            var units = AddUnits();
            // AddProduct returns { ProductBOId, ProductDetailId }. The group link below uses index
            // 0 while every assertion reads index 1, so the promotion must reach the detail row
            // through its back-office row.
            var inGroup = AddProduct(tag + "A", units);
            var outside = AddProduct(tag + "B", units);
            var currency = Sql("INSERT All_Currencies (DateTimeStamp) VALUES (GETDATE())");
            var promotion = Sql("INSERT Promotion (PromotionCode, FromDate, ToDate, CurrencyId, DateTimeStamp) VALUES (@p0, @p1, @p2, @p3, GETDATE())", tag, DateTime.Today.AddDays(-1), DateTime.Today.AddDays(1), currency);
            var type = Sql("INSERT Promotion_Type (Code, DateTimeStamp) VALUES ('C', GETDATE())");
            var group = Sql("INSERT Promotion_Group (DateTimeStamp) VALUES (GETDATE())");
            Sql("INSERT Promotion_Group_Link (PromotionGroupId, ProductBOId, DateTimeStamp) VALUES (@p0, @p1, GETDATE())", group, inGroup[0]);
            // Ties the promotion, its type 'C' and the group together with CustomerTypeFlag 'A'.
            // The expected ProductCustomerPromotion row carries CustomerLookupId 0.
            var header = Sql("INSERT Promotion_Header (PromotionId, PromotionTypeId, PromotionGroupId, CustomerTypeFlag, OverrideSpecialPrices, WebOnly, DateTimeStamp) VALUES (@p0, @p1, @p2, 'A', 0, 0, GETDATE())", promotion, type, group);
            var offer = Sql("INSERT Promotion_Offer_Type (Code, DateTimeStamp) VALUES ('D', GETDATE())");
            // One line of offer type 'D': Quantity1 is 1 and PriceOrDiscount1 is 10, every other
            // tier zero, in the unit AddUnits created.
            Sql("INSERT Promotion_Line (PromotionHeaderId, PromotionOfferTypeId, Quantity1, Quantity2, Quantity3, Quantity4, Quantity5, Quantity6, Quantity7, Quantity8, Quantity9, " +
                "PriceOrDiscount1, PriceOrDiscount2, PriceOrDiscount3, PriceOrDiscount4, PriceOrDiscount5, PriceOrDiscount6, PriceOrDiscount7, PriceOrDiscount8, PriceOrDiscount9, " +
                "Quantity, Price, Multiples, QuantityLimit, QuantityTaken, DateTimeStamp, UnitOfMeasurementId) VALUES (@p0, @p1, 1, 0, 0, 0, 0, 0, 0, 0, 0, 10, 0, 0, 0, 0, 0, 0, 0, 0, 1, 0, 0, 0, 0, GETDATE(), @p2)",
                header, offer, units[0]);
            try
            {
                new NORDEMEXTasksIntegration(ConnectionString).Execute();

                Assert.Equal(1, Count("Data_Exchange", "ServiceConfigurationId = @p0 AND Status = @p1", job, (int)DataExchangeStatusType.Completed));
                Assert.Equal(1, Count("Product_Detail", "ProductDetailId = @p0 AND IsOnPromotion = 1", inGroup[1]));
                // The product outside the group keeps IsOnPromotion NULL, not 0, so the task
                // leaves uncovered products untouched.
                Assert.Equal(1, Count("Product_Detail", "ProductDetailId = @p0 AND IsOnPromotion IS NULL", outside[1]));
                // The covered product gets one row for the header, with the line's offer type 'D'.
                Assert.Equal(1, Count("ProductCustomerPromotion", "ProductDetailId = @p0 AND PromotionHeaderId = @p1 AND CustomerLookupId = 0 AND OfferType = 'D'", inGroup[1], header));
                Assert.Equal(0, Count("ProductCustomerPromotion", "ProductDetailId = @p0", outside[1]));
            }
            finally
            {
                // Rows holding a header, group, promotion, type or offer id are deleted before
                // that row, and the currency goes last.
                Sql("DELETE ProductCustomerPromotion WHERE PromotionHeaderId = @p0; DELETE Promotion_Line WHERE PromotionHeaderId = @p0; DELETE Promotion_Header WHERE PromotionHeaderId = @p0; " +
                    "DELETE Promotion_Group_Link WHERE PromotionGroupId = @p1; DELETE Promotion_Group WHERE PromotionGroupId = @p1; DELETE Promotion WHERE PromotionId = @p2; " +
                    "DELETE Promotion_Type WHERE PromotionTypeId = @p3; DELETE Promotion_Offer_Type WHERE PromotionOfferTypeId = @p4; DELETE All_Currencies WHERE CurrencyId = @p5",
                    header, group, promotion, type, offer, currency);
                RemoveProducts(units, inGroup, outside);
                RemoveJob(job);
            }
        }

        /// <summary>
        /// Four products in one group each have one order line, of 10, 4, 4 and 1 units, and the
        /// expected scores are 5, 4, 4 and 3. The best seller gets 5 and the two tied at 4 units
        /// both get 4. The next gets 3, one below the tie rather than skipping to 2.
        /// </summary>
        [Fact]
        public void SalesScoreTaskScoresAGroupsBestSellersFiveDownAndTiesShareTheirScore()
        {
            var tag = Guid.NewGuid().ToString("N").Substring(0, 10);
            var job = AddJob("NORDEMEXTasks", "UpdateProductSalesScore");
            var units = AddUnits();
            var products = new[] { AddProduct(tag + "1", units), AddProduct(tag + "2", units), AddProduct(tag + "3", units), AddProduct(tag + "4", units) };
            var group = Sql("INSERT All_Groups (DateTimeStamp, ProductLayoutType) VALUES (GETDATE(), 0)");
            var warehouse = Sql("INSERT WareHouses (WareHouseCode) VALUES (@p0)", tag);
            var series = Sql("INSERT Order_Series (SeriesNumber, DateTimeStamp) VALUES ('T', GETDATE())");
            // The order, warehouse and series exist because the line rows need their ids; one
            // header holds all four lines.
            var order = Sql("INSERT User_Order_History_Header_Details (SeriesId, DateTimeStamp, CanEdit, DiscountAmnt, DiscountPerc, ChargeGoodsAmount, ChargeVatAmount) VALUES (@p0, GETDATE(), 0, 0, 0, 0, 0)", series);
            var quantities = new[] { 10, 4, 4, 1 };
            for (var i = 0; i < products.Length; i++)
            {
                // products[i][1] is the ProductDetailId, so both the group link and the order line
                // point at the detail row.
                Sql("INSERT Product_Links (ProductDetailId, GroupId, DateTimeStamp) VALUES (@p0, @p1, GETDATE())", products[i][1], group);
                Sql("INSERT User_Order_History_Line_Details (OrderId, ProductDetailId, Quantity, DateTimeStamp, PriceListPrice, DiscountPerc, DiscountAmnt, WareHouseId, UnitOfMeasurementId) " +
                    "VALUES (@p0, @p1, @p2, GETDATE(), 0, 0, 0, @p3, @p4)", order, products[i][1], quantities[i], warehouse, units[0]);
            }
            try
            {
                new NORDEMEXTasksIntegration(ConnectionString).Execute();

                Assert.Equal(1, Count("Data_Exchange", "ServiceConfigurationId = @p0 AND Status = @p1", job, (int)DataExchangeStatusType.Complete));
                var scores = new[] { 5, 4, 4, 3 };
                // HoldSalesScore is read back per product with a scalar Sql query.
                for (var i = 0; i < products.Length; i++)
                    Assert.Equal(scores[i], Sql("SELECT HoldSalesScore FROM Product_Detail WHERE ProductDetailId = @p0", products[i][1]));
            }
            finally
            {
                // Order lines go before their header and series, product links before their group,
                // and the warehouse last.
                Sql("DELETE User_Order_History_Line_Details WHERE OrderId = @p0; DELETE User_Order_History_Header_Details WHERE OrderId = @p0; DELETE Order_Series WHERE SeriesId = @p1; " +
                    "DELETE Product_Links WHERE GroupId = @p2; DELETE All_Groups WHERE GroupId = @p2; DELETE WareHouses WHERE WareHouseId = @p3", order, series, group, warehouse);
                RemoveProducts(units, products);
                RemoveJob(job);
            }
        }

        /// <summary>
        /// A folder tree under a fresh root: a holding child b with f.jpg, a system folder s, and a
        /// sibling a-copy whose path starts with the same text as a. Moving a must rewrite its
        /// whole subtree but not a-copy, and deleting a must keep s.
        /// </summary>
        [Fact]
        public void MediaFolderMoveRewritesTheSubtreesPathsAndDeleteKeepsSystemFolders()
        {
            // Every path below starts with this Guid root, moved ones included, so the final LIKE
            // cleanup finds them all.
            var root = "/" + Guid.NewGuid().ToString("N");
            const string insert = "INSERT MediaLibrarys (MediaType, FolderPath, Name, ParentMediaId, IsSystemFolder) VALUES (@p0, @p1, @p2, @p3, @p4)";
            var folder = Sql(insert, "Folder", root + "/a", "a", null, false);
            var child = Sql(insert, "Folder", root + "/a/b", "b", folder, false);
            var file = Sql(insert, "File", root + "/a/b/f.jpg", "f.jpg", child, false);
            // The last value marks s as a system folder, the case DeleteFolder must spare.
            var system = Sql(insert, "Folder", root + "/a/s", "s", folder, true);
            // a-copy begins with root + "/a" just as a does, so the rewrite has to match a's path
            // up to its separator, not the bare prefix.
            var other = Sql(insert, "Folder", root + "/a-copy", "a-copy", null, false);
            // The new path is the root, a slash and 200 x characters, so every rewritten path is
            // longer than 200 characters.
            var moved = root + "/" + new string('x', 200); // a new path past 200 characters
            try
            {
                var repository = new MediaLibrarysRepository(new NORDEMEXDbContext());
                // Called with a's id, 0, a's old path, "x" and the new path. The asserts then
                // cover a itself, a file two levels down, the system folder and the untouched
                // sibling.
                repository.UpdateMovedirParentIdAndPath(folder, 0, root + "/a", "x", moved);

                Assert.Equal(1, Count("MediaLibrarys", "MediaId = @p0 AND FolderPath = @p1", folder, moved));
                Assert.Equal(1, Count("MediaLibrarys", "MediaId = @p0 AND FolderPath = @p1", file, moved + "/b/f.jpg"));
                Assert.Equal(1, Count("MediaLibrarys", "MediaId = @p0 AND FolderPath = @p1", system, moved + "/s"));
                Assert.Equal(1, Count("MediaLibrarys", "MediaId = @p0 AND FolderPath = @p1", other, root + "/a-copy"));

                // A name outside the server's code page is kept as given, in the subtree's paths too.
                repository.RenameFileOrFolder(child, "b", "北京", moved + "/北京");
                // The renamed child and the file below it carry the new name in Name and in their
                // paths.
                Assert.Equal(1, Count("MediaLibrarys", "MediaId = @p0 AND Name = @p1 AND FolderPath = @p2", child, "北京", moved + "/北京"));
                Assert.Equal(1, Count("MediaLibrarys", "MediaId = @p0 AND FolderPath = @p1", file, moved + "/北京/f.jpg"));

                // Deleting a takes b and f.jpg with it, though f.jpg sits two levels down.
                repository.DeleteFolder(folder);

                Assert.Equal(0, Count("MediaLibrarys", "MediaId IN (@p0, @p1, @p2)", folder, child, file));
                Assert.Equal(2, Count("MediaLibrarys", "MediaId IN (@p0, @p1)", system, other));
            }
            finally
            {
                // One LIKE on root + '%' removes the tree whatever state an assertion left it in.
                Sql("DELETE MediaLibrarys WHERE FolderPath LIKE @p0", root + "%");
            }
        }

        /// <summary>
        /// One post code group with a line covering AB1 to AB9. GetPostCodeLine must find that line
        /// only when the post code falls in the range and the group's code is in the list passed.
        /// </summary>
        [Fact]
        public void PostCodeLineComesFromTheListedGroupWhoseRangeHoldsThePostCode()
        {
            var code = Guid.NewGuid().ToString("N").Substring(0, 8);
            var area = Sql("INSERT Areas (DateTimeStamp, DeliverSunFlag, DeliverMonFlag, DeliverTueFlag, DeliverWedFlag, DeliverThurFlag, DeliverFriFlag, DeliverSatFlag) VALUES (GETDATE(), 0, 1, 1, 1, 1, 1, 0)");
            var group = Sql("INSERT PostCodeGroups (Code, AreaId, MaximumOrderWeight, DateTimeStamp, BillToSurcharge, ShipToSurcharge, AlternativeSurcharge, CollectionAddressSurcharge) VALUES (@p0, @p1, 0, GETDATE(), 0, 0, 0, 0)", code, area);
            var line = Sql("INSERT PostCodeGroupsLine (FromPostCode, ToPostCode, PostCodeGroupId, NoExtraDaysRequiredForDelivery, DateTimeStamp) VALUES ('AB1', 'AB9', @p0, 2, GETDATE())", group);
            try
            {
                var repository = new PostCodeGroupLineRepository(new NORDEMEXDbContext());

                // The group codes go in as one comma-separated string with this group's code
                // second, after one that matches nothing.
                var found = repository.GetPostCodeLine("AB5 1XY", "OTHER," + code);
                Assert.Equal(line, found.Id);
                Assert.Equal(group, found.PostCodeGroupId);
                Assert.Equal(2, found.NoExtraDaysRequiredForDelivery);
                Assert.Equal("AB9", found.ToPostCode);

                // A post code outside AB1 to AB9 gives a line with Id 0 rather than null, since
                // .Id is read directly.
                Assert.Equal(0, repository.GetPostCodeLine("ZZ1 1AA", code).Id);
                // The right post code with the group missing from the list also gives Id 0.
                Assert.Equal(0, repository.GetPostCodeLine("AB5 1XY", "OTHER").Id);
            }
            finally
            {
                Sql("DELETE PostCodeGroupsLine WHERE PostCodeGroupId = @p0; DELETE PostCodeGroups WHERE PostCodeGroupId = @p0; DELETE Areas WHERE AreaId = @p1", group, area);
            }
        }

        // A unit of measurement and its group, for product and order rows: { unit, group }.
        private static int[] AddUnits()
        {
            return new[] { Sql("INSERT UnitOfMeasurement (Code) VALUES ('EA')"), Sql("INSERT UnitOfMeasurement_Group (Name) VALUES ('EA')") };
        }

        // An active product for sale: { ProductBOId, ProductDetailId }.
        private static int[] AddProduct(string code, int[] units)
        {
            // The back-office link comes first because the Product_Detail insert stores its
            // ProductBOId.
            var backOffice = Sql("INSERT Product_BackOffice_Links (ProductBOCode, DateTimeStamp) VALUES (@p0, GETDATE())", code);
            return new[]
            {
                backOffice,
                Sql("INSERT Product_Detail (ProductBOId, ProductDetailCode, ProductDetailActiveFlag, ProductDetailAvailableForSaleFlag, DateTimeStamp, CreationDate, HoldSalesScore, CaseSize, Weight, Height, Volume, Width, Length, UnitOfMeasurementId, UnitOfMeasurementGroupId) " +
                    "VALUES (@p0, @p1, 'Y', 'Y', GETDATE(), GETDATE(), 0, 1, 0, 0, 0, 0, 0, @p2, @p3)", backOffice, code, units[0], units[1]),
            };
        }

        /// <summary>
        /// Deletes each product's detail row before its back-office link, then the shared unit and
        /// unit group once, after every product that used them.
        /// </summary>
        private static void RemoveProducts(int[] units, params int[][] products)
        {
            foreach (var product in products)
                Sql("DELETE Product_Detail WHERE ProductDetailId = @p0; DELETE Product_BackOffice_Links WHERE ProductBOId = @p1", product[1], product[0]);
            Sql("DELETE UnitOfMeasurement WHERE UnitOfMeasurementId = @p0; DELETE UnitOfMeasurement_Group WHERE UnitOfMeasurementGroupId = @p1", units[0], units[1]);
        }
    }
}
