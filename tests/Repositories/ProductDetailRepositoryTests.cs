/*
 * Runs ProductDetailRepository's slug update and product export against the test database, seeding
 * rows with Db.Sql and checking the results with Db.Count or the returned DataTable. Each test
 * marks its rows with a code prefix. It removes that prefix before seeding, so rows left by an
 * earlier run cannot skew the counts, and removes it again in a finally block. AddProducts and
 * RemoveProducts are the shared seeding and cleanup pair, and Repository builds a repository on a
 * new context for each call.
 */
using System.Data;
using System.Linq;
using NORDEMEX.eCommerce.Repositories.EntityFramework;
using Xunit;

namespace NORDEMEX.Tests.Repositories
{
    // ProductDetailRepository's procedure calls against the database (the SQL Server stand-in): the
    // slug update that the product imports make for the products they saved, and the product export.
    public class ProductDetailRepositoryTests
    {
        /// <summary>
        /// Product row template with fixed flags and sizes: every product made here has CaseSize 6
        /// and Weight 1.5, which the export test expects back as "6" and "1.500000".
        /// </summary>
        const string Product = "INSERT Product_Detail (ProductDetailCode, ProductDetailName, ProductBOId, BrandId, ProductDetailActiveFlag, ProductDetailAvailableForSaleFlag, DateTimeStamp, CreationDate, HoldSalesScore, CaseSize, Weight, Height, Volume, Width, Length, UnitOfMeasurementGroupId, UnitOfMeasurementId) " +
                               "VALUES (@p0, @p1, @p2, @p3, 'Y', 'Y', GETDATE(), GETDATE(), 0, 6, 1.5, 0, 0, 0, 0, @p4, @p5)";

        /// <summary>
        /// Makes one unit group, one unit and one brand, each named by the tag, then one
        /// back-office link and one product per name, coded tag plus its index. It returns the
        /// product ids in name order, so ids[0] is coded tag + "0".
        /// </summary>
        static int[] AddProducts(string tag, params string[] names)
        {
            int group = Db.Sql("INSERT UnitOfMeasurement_Group (Name) VALUES (@p0)", tag), unit = Db.Sql("INSERT UnitOfMeasurement (Code) VALUES (@p0)", tag);
            int brand = Db.Sql("INSERT All_Brands (BrandName, DateTimeStamp) VALUES (@p0, GETDATE())", tag);
            return names.Select((name, i) => Db.Sql(Product, tag + i, name, Db.Sql("INSERT Product_BackOffice_Links (ProductBOCode) VALUES (@p0)", tag + i), brand, group, unit)).ToArray();
        }

        static void RemoveProducts(string tag)
        {
            // Rows that refer to the tagged products are deleted before the products themselves,
            // and the links and named lookups after them. LIKE @p0 + '%' matches every code made
            // by AddProducts for this tag.
            Db.Sql("DELETE Url_Lookup WHERE ProductDetailId IN (SELECT ProductDetailId FROM Product_Detail WHERE ProductDetailCode LIKE @p0 + '%'); " +
                   "DELETE Product_Links WHERE ProductDetailId IN (SELECT ProductDetailId FROM Product_Detail WHERE ProductDetailCode LIKE @p0 + '%'); " +
                   "DELETE Product_Prices WHERE ProductDetailId IN (SELECT ProductDetailId FROM Product_Detail WHERE ProductDetailCode LIKE @p0 + '%'); " +
                   "DELETE Product_Associations WHERE MainProductId IN (SELECT ProductDetailId FROM Product_Detail WHERE ProductDetailCode LIKE @p0 + '%'); " +
                   "DELETE Product_Detail WHERE ProductDetailCode LIKE @p0 + '%'; DELETE Product_BackOffice_Links WHERE ProductBOCode LIKE @p0 + '%'; " +
                   "DELETE All_Brands WHERE BrandName = @p0; DELETE All_Groups WHERE GroupName = @p0; DELETE UnitOfMeasurement_Group WHERE Name = @p0; DELETE UnitOfMeasurement WHERE Code = @p0", tag);
        }

        static ProductDetailRepository Repository()
        {
            return new ProductDetailRepository(new NORDEMEXDbContext(Db.ConnectionString));
        }

        // The imports send the saved products' ids with a trailing comma, repeats included.
        [Fact]
        public void ImportSlugUpdateGivesEachProductOneSlugPerCategoryLinkMadeFromItsName()
        {
            const string tag = "T016Slug";
            RemoveProducts(tag);
            var ids = AddProducts(tag, "T016 Slug Tést/Widget  2", "T016 slug TEST widget 2");
            // Only the first product gets a category, with a primary link, so the two products
            // cover slug rows with a group and without one.
            int group = Db.Sql("INSERT All_Groups (GroupName, DateTimeStamp, ProductLayoutType) VALUES (@p0, GETDATE(), 0)", tag);
            Db.Sql("INSERT Product_Links (ProductDetailId, GroupId, ProductLinkPrimaryRecordFlag) VALUES (@p0, @p1, 'Y')", ids[0], group);
            try
            {
                // The first id appears twice and the list ends with a comma, and the update runs
                // twice, so the counts below show that neither repeats nor reruns add slug rows.
                string list = ids[0] + "," + ids[1] + "," + ids[0] + ",";
                Assert.True(Repository().UpdateProductSlugs(Db.ConnectionString, list));
                Assert.True(Repository().UpdateProductSlugs(Db.ConnectionString, list));

                // Worked slug: "T016 Slug Tést/Widget  2" is lower-cased, and the é, the slash and
                // the double space each become a single hyphen, giving t016-slug-t-st-widget-2,
                // tied to the linked group.
                Assert.Equal(1, Db.Count("Url_Lookup", "EntityName = 'product' AND EntityId = @p0 AND ProductDetailId = @p0 AND GroupId = @p1 AND Slug = 't016-slug-t-st-widget-2' AND IsActive = 1", ids[0], group));
                // The second name has plain spaces only, so its slug is just lower-cased and
                // hyphenated, and with no category link GroupId stays NULL.
                Assert.Equal(1, Db.Count("Url_Lookup", "EntityName = 'product' AND EntityId = @p0 AND GroupId IS NULL AND Slug = 't016-slug-test-widget-2'", ids[1]));
                // Two rows in all means one slug per product, despite the repeated id and the
                // second run.
                Assert.Equal(2, Db.Count("Url_Lookup", "ProductDetailId IN (@p0, @p1)", ids[0], ids[1]));
            }
            finally
            {
                RemoveProducts(tag);
            }
        }

        [Fact]
        public void ExportGivesEveryProductAsTextWithItsPricesAndAssociates()
        {
            const string tag = "T016Export";
            RemoveProducts(tag);
            var ids = AddProducts(tag, "Main", "Extra");
            // Price UnitType '1' holds the trade price and '3' the retail price, and the 'A'
            // association makes the second product an associate of the first.
            Db.Sql("INSERT Product_Prices (ProductDetailId, ProductPriceValue, UnitType, DateTimeStamp) VALUES (@p0, 12.5, '1', GETDATE()); " +
                   "INSERT Product_Prices (ProductDetailId, ProductPriceValue, UnitType, DateTimeStamp) VALUES (@p0, 20, '3', GETDATE()); " +
                   "INSERT Product_Associations (MainProductId, AssociatedProductId, AssociationType) VALUES (@p0, @p1, 'A')", ids[0], ids[1]);
            try
            {
                // The result is a DataTable of every exported product, so rows are found by code.
                DataTable export = Repository().ExportProducts(Db.ConnectionString, "sapb1v1");

                var row = export.Rows.Cast<DataRow>().Single(r => (string)r["ProductDetailCode"] == tag + "0");
                // Every value comes back as text: prices with two decimals, the brand as the tag,
                // the associate as its product code and the back-office code as tag + "0".
                Assert.Equal(new object[] { "U", "Main", tag, "6", "1.500000", "12.50", "20.00", tag + "1", tag + "0" },
                    new[] { "UpdateType", "ProductDetailName", "Brand", "CaseSize", "Weight", "TradePrice", "RRPrice", "AssociateProducts", "ProductBOCode" }.Select(c => row[c]));
                // The associate product also gets its own export row, exactly one.
                Assert.Equal(1, export.Rows.Cast<DataRow>().Count(r => (string)r["ProductDetailCode"] == tag + "1"));
            }
            finally
            {
                RemoveProducts(tag);
            }
        }
    }
}
