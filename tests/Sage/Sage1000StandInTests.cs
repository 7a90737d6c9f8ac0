/*
 * Runs Sagev1000v4Integration.Execute end to end against a local Sage 1000 service fed from
 * tests/Sage/Sage1000.json, then checks the rows the run wrote. xUnit builds a new instance for
 * each test. So the constructor seeds the ERP credentials, company, currency and control rows
 * before every test, and Dispose deletes them by their saved ids and stops the service. Each test
 * adds its own jobs and SAGETEST products, runs the integration once, asserts, and removes
 * everything in a finally block, including rows the run itself created.
 */
using System;
using NORDEMEX.eCommerce.Domain.Enums;
using NORDEMEX.eCommerce.Integration.Services;
using Xunit;
using static NORDEMEX.Tests.Db;

namespace NORDEMEX.Tests.Sage
{
    // The Sage 1000 v4 import as the integration start runs it (Sagev1000v4Integration.Execute),
    // against the Sage 1000 stand-in (stubs/Sage1000) with tests/Sage/Sage1000.json, at the v4 path of
    // the ERP credentials row's endpoint.
    public class Sage1000StandInTests : IDisposable
    {
        /// <summary>
        /// Service endpoint the credentials row points at, shared by both tests and disposed with
        /// the instance.
        /// </summary>
        private readonly StandIn sage = new StandIn("Sage1000", "Sage1000", "tests/Sage/Sage1000.json");
        /// <summary>
        /// Ids of the rows the constructor inserts, kept so Dispose deletes exactly those rows.
        /// </summary>
        private readonly int credentials, company, currency, control;

        public Sage1000StandInTests()
        {
            // Any existing ERP Credentials row is deleted first, so the run picks up this one,
            // which names sagev1000v4 and the service URL with the v4/ path.
            credentials = Sql("DELETE System_Configuration WHERE SystemConfigType = 'ERP Credentials'; INSERT System_Configuration (MainCategory, SubCategory, SystemConfigType, SystemConfigColumn1, SystemConfigColumn2, DateTimeStamp) " +
                              "VALUES ('ERP System Setup', 'ERP Credentials', 'ERP Credentials', 'sagev1000v4', @p0, GETDATE())", sage.Url + "v4/");
            company = Sql("INSERT Company_Details (CompanyName, WarehouseCode, DateTimeStamp) VALUES ('SAGETEST', '01', GETDATE())");
            currency = Sql("INSERT All_Currencies (CurrencyName, ISOCurrencyCode, DateTimeStamp) VALUES ('SAGETEST', 'GBP', GETDATE())");
            // The control row carries the seeded currency's id, so the run reads that currency.
            control = Sql("INSERT ECommerce_Control (DateTimeStamp, DefaultMediaId, IsCreateBrand, EnabledSalesScoreforProducts, CustomerDefaultVisibilityGroupId, ProductDefaultVisibilityGroupId, CurrencyId) " +
                          "VALUES (GETDATE(), 0, 0, 0, 0, 0, @p0)", currency);
        }

        public void Dispose()
        {
            Sql("DELETE ECommerce_Control WHERE ControlId = @p0; DELETE All_Currencies WHERE CurrencyId = @p1; DELETE Company_Details WHERE CompanyId = @p2; DELETE System_Configuration WHERE SystemConfigID = @p3",
                control, currency, company, credentials);
            sage.Dispose();
        }

        // The user import's run goes on to the price pointers; the stock flags are the items' free
        // stock summed over the warehouses.
        [Fact]
        public void V4RunImportsThePricePointersAndStockFlagsOfTheStandInsData()
        {
            // Three jobs, one per step, so a single Execute runs the user import, the price
            // pointers and the stock flags.
            var jobs = new[] { AddJob("Sagev1000v4", "ImportUsers"), AddJob("Sagev1000v4", "ImportPricePointers"), AddJob("Sagev1000v4", "GetInStockFlag") };
            var uomGroup = Sql("INSERT UnitOfMeasurement_Group (Name) VALUES ('SAGETEST')");
            var uom = Sql("INSERT UnitOfMeasurement (Code) VALUES ('SAGETEST')");
            var bo = Sql("INSERT Product_BackOffice_Links (ProductBOCode) VALUES ('SAGETEST')");
            const string product = "INSERT Product_Detail (ProductDetailCode, ProductDetailStockAvailableFlag, DateTimeStamp, CreationDate, ProductBOId, HoldSalesScore, CaseSize, Weight, Height, Volume, Width, Length, UnitOfMeasurementGroupId, UnitOfMeasurementId) " +
                                   "VALUES (@p0, @p1, GETDATE(), GETDATE(), @p2, 0, 0, 0, 0, 0, 0, 0, @p3, @p4)";
            // The flags start opposite to what the service's data gives: SAGETEST-1 starts 'N' and
            // SAGETEST-2 starts 'Y'. Both asserts then pass only if the run wrote each flag.
            var inStock = Sql(product, "SAGETEST-1", "N", bo, uomGroup, uom);
            var outOfStock = Sql(product, "SAGETEST-2", "Y", bo, uomGroup, uom);
            try
            {
                new Sagev1000v4Integration(ConnectionString).Execute();

                // RTRIM lets a space-padded stored flag still compare equal to 'Y' or 'N'.
                Assert.Equal(1, Count("Product_Detail", "ProductDetailId = @p0 AND RTRIM(ProductDetailStockAvailableFlag) = 'Y'", inStock));
                Assert.Equal(1, Count("Product_Detail", "ProductDetailId = @p0 AND RTRIM(ProductDetailStockAvailableFlag) = 'N'", outOfStock));
                // One price pointer must link list SAGETEST-PL to customer SAGETEST-C1, stored
                // with Type 'AR Customer'.
                Assert.Equal(1, Count("Price_Pointer p JOIN Price_List l ON l.PriceListId = p.PriceListId JOIN Accounts a ON a.AccountId = p.CustomerId",
                                      "l.Code = 'SAGETEST-PL' AND a.AccountCode = 'SAGETEST-C1' AND a.Type = 'AR Customer'"));
            }
            finally
            {
                foreach (var job in jobs)
                    RemoveJob(job);
                // Price pointers are deleted before their price list, along with the account the
                // run created and then the seeded product rows.
                Sql("DELETE Price_Pointer WHERE PriceListId IN (SELECT PriceListId FROM Price_List WHERE Code = 'SAGETEST-PL'); DELETE Price_List WHERE Code = 'SAGETEST-PL'; DELETE Accounts WHERE AccountCode = 'SAGETEST-C1'; " +
                    "DELETE Product_Detail WHERE ProductDetailId IN (@p0, @p1); DELETE Product_BackOffice_Links WHERE ProductBOId = @p2; DELETE UnitOfMeasurement WHERE UnitOfMeasurementId = @p3; " +
                    "DELETE UnitOfMeasurement_Group WHERE UnitOfMeasurementGroupId = @p4", inStock, outOfStock, bo, uom, uomGroup);
            }
        }

        // The stand-in's SAGETEST-2 is no product of the shop: SAGETEST-1's flag is saved and the web
        // cache refreshed, and the stock run is still recorded as failed.
        [Fact]
        public void V4StockFlagRunIsRecordedFailedWhenAnItemIsNoProduct()
        {
            // Only the stock step runs, and only SAGETEST-1 exists in the shop.
            var job = AddJob("Sagev1000v4", "GetInStockFlag");
            var shopCache = new FakeEndpoint();
            // The cache settings row points the run at a local endpoint that records requests. The
            // trailing slash is trimmed from its URL, and any earlier row of this type is
            // replaced.
            var cache = Sql("DELETE System_Configuration WHERE SystemConfigType = 'ProductIndexAndCache'; INSERT System_Configuration (MainCategory, SubCategory, SystemConfigType, SystemConfigColumn1, SystemConfigColumn2, SystemConfigColumn3, DateTimeStamp) " +
                            "VALUES ('System', 'Basic Settings', 'ProductIndexAndCache', @p0, 'u', 'p', GETDATE())", shopCache.Url.TrimEnd('/'));
            var uomGroup = Sql("INSERT UnitOfMeasurement_Group (Name) VALUES ('SAGETEST')");
            var uom = Sql("INSERT UnitOfMeasurement (Code) VALUES ('SAGETEST')");
            var bo = Sql("INSERT Product_BackOffice_Links (ProductBOCode) VALUES ('SAGETEST')");
            var inStock = Sql("INSERT Product_Detail (ProductDetailCode, ProductDetailStockAvailableFlag, DateTimeStamp, CreationDate, ProductBOId, HoldSalesScore, CaseSize, Weight, Height, Volume, Width, Length, UnitOfMeasurementGroupId, UnitOfMeasurementId) " +
                              "VALUES ('SAGETEST-1', 'N', GETDATE(), GETDATE(), @p0, 0, 0, 0, 0, 0, 0, 0, @p1, @p2)", bo, uomGroup, uom);
            try
            {
                new Sagev1000v4Integration(ConnectionString).Execute();

                Assert.Equal(1, Count("Product_Detail", "ProductDetailId = @p0 AND RTRIM(ProductDetailStockAvailableFlag) = 'Y'", inStock));
                // Exactly one cache request, carrying the id of the one updated product.
                Assert.Equal("/api/cache  {'values' : '" + inStock + "'}", Assert.Single(shopCache.Requests));
                // The job's exchange row records both the update and the failure, with Error
                // status.
                Assert.Equal(1, Count("Data_Exchange", "ServiceConfigurationId = @p0 AND Status = @p1 AND Updated = 1 AND Failed = 1", job, (int)DataExchangeStatusType.Error));
            }
            finally
            {
                RemoveJob(job);
                shopCache.Dispose();
                // The product rows go before their back-office link, unit and group, and then the
                // cache settings row.
                Sql("DELETE Product_Detail WHERE ProductDetailId = @p0; DELETE Product_BackOffice_Links WHERE ProductBOId = @p1; DELETE UnitOfMeasurement WHERE UnitOfMeasurementId = @p2; " +
                    "DELETE UnitOfMeasurement_Group WHERE UnitOfMeasurementGroupId = @p3; DELETE System_Configuration WHERE SystemConfigID = @p4", inStock, bo, uom, uomGroup, cache);
            }
        }
    }
}
