using System;
using System.IO;
using System.Linq;
using NORDEMEX.eCommerce.Domain.Enums;
using NORDEMEX.eCommerce.Integration.Services;
using NORDEMEX.eCommerce.Integration.Start;
using Xunit;
using static NORDEMEX.Tests.Db;

namespace NORDEMEX.Tests.Integration
{
    // The Google feed task, and the stock jobs that the integration start runs by name. Each test
    // removes the rows it adds.
    public class ScheduledJobsTests
    {
        private readonly string tag = Guid.NewGuid().ToString("N").Substring(0, 16);

        private int Setting(string mainCategory, string subCategory, string type, params object[] columns)
        {
            var values = new object[] { mainCategory, subCategory, type, null, null, null, null, null, null };
            Array.Copy(columns, 0, values, 3, columns.Length);
            return Sql("DELETE System_Configuration WHERE SystemConfigType = @p2; INSERT System_Configuration (MainCategory, SubCategory, SystemConfigType, SystemConfigColumn1, SystemConfigColumn2, SystemConfigColumn3, SystemConfigColumn4, SystemConfigColumn5, SystemConfigColumn6, DateTimeStamp) " +
                       "VALUES (@p0, @p1, @p2, @p3, @p4, @p5, @p6, @p7, @p8, GETDATE())", values);
        }

        [Fact]
        public void UpdateGoogleProductFeedsWritesTheFeedFileFromTheActiveProducts()
        {
            var site = Path.Combine(Path.GetTempPath(), tag);
            var job = AddJob("NORDEMEXTasks", "UpdateGoogleProductFeeds");
            var country = Sql("INSERT All_Countries (CountryName, ISOCountryCode2, DateTimeStamp, VatRegistrationNumberInUse, ApplyVatToRetailCustomers, ExtraNoOfDaysRequiredForDelivery, MaximumOrderWeight, AddressValidation, BillToSurcharge, ShipToSurcharge, AlternativeSurcharge, CollectionAddressSurcharge) " +
                              "VALUES (@p0, 'GB', GETDATE(), 0, 0, 0, 0, 0, 0, 0, 0, 0)", tag);
            var language = Sql("INSERT Languages (Language) VALUES (@p0)", tag);
            var account = Sql("INSERT Accounts (AccountCode, PromoAuthorize, PromoOverridePrice, DateTimeStamp) VALUES (@p0, 0, 0, GETDATE())", tag);
            var user = Sql("INSERT Users (UserName, CustomerLookupId, DateTimeStamp) VALUES (@p0, @p1, GETDATE())", tag, account);
            var tax = Setting("Tax", "Tax Codes", tag, "S", "Standard", "20");
            var settings = new[]
            {
                tax,
                Setting("System", "Basic Settings", "BasicSiteSettings", site),
                Setting("3rd Party Integrations", "Google Merchant API", "Google Merchant API", "true", "http://shop.test", "false", "false", country.ToString(), language.ToString()),
                Setting("System", "Basic Settings", "B2CAnonymUserAccount", tag, user.ToString(), user.ToString()),
                Setting("Shipping Settings", "Free Delivery Settings", "PriceOverFreeDelivery", "50", "4.95")
            };
            var brand = Sql("INSERT All_Brands (BrandName, DateTimeStamp) VALUES (@p0, GETDATE())", tag);
            var media = Sql("INSERT MediaLibrarys (FolderPath, Name) VALUES ('/media/', @p0)", tag + ".jpg");
            var bo = Sql("INSERT Product_BackOffice_Links (ProductBOCode) VALUES (@p0)", tag);
            var uomGroup = Sql("INSERT UnitOfMeasurement_Group (Name) VALUES (@p0)", tag);
            var uom = Sql("INSERT UnitOfMeasurement (Code) VALUES (@p0)", tag);
            var product = Sql("INSERT Product_Detail (ProductDetailCode, ProductDetailName, ProductDetailDescription, ProductDetailActiveFlag, ProductDetailAvailableForSaleFlag, ProductDetailTaxCodeLookupId, BrandId, GtinNumber, " +
                              "DateTimeStamp, CreationDate, ProductBOId, HoldSalesScore, CaseSize, Weight, Height, Volume, Width, Length, UnitOfMeasurementGroupId, UnitOfMeasurementId) " +
                              "VALUES (@p0, 'Kettle', '<p>A  red\tkettle</p>', 'Y', 'Y', @p1, @p2, '5012345678900', GETDATE(), GETDATE(), @p3, 0, 0, 1.5, 0, 0, 0, 0, @p4, @p5)", tag, tax, brand, bo, uomGroup, uom);
            var productMedia = Sql("INSERT Product_Media (ProductDetailId, MediaId, ProductImageTypeFlag, DateTimeStamp) VALUES (@p0, @p1, 0, GETDATE())", product, media);
            Sql("INSERT Url_Lookup (ProductDetailId, EntityId, EntityName, Slug, DateTimeStamp, IsActive) VALUES (@p0, @p0, 'product', 'red-kettle', GETDATE(), 1)", product);
            try
            {
                var response = new NORDEMEXTasksIntegration(ConnectionString).UpdateGoogleProductFeeds();

                Assert.True(response.Success, response.Message);
                var feed = File.ReadAllLines(Path.Combine(site, "ProductExport", "GoogleProducts.txt"));
                Assert.StartsWith("id\ttitle\tdescription\t", feed[0]);
                // The price (column 10) is the pricing procedure's, left out here.
                var line = feed[1].Split('\t');
                Assert.Equal(new[] { tag, "Kettle", "\"A red kettle\"", "", "", "http://shop.test/red-kettle", "http://shop.test/media/" + tag + ".jpg", "new", "out of stock" }, line.Take(9));
                Assert.Equal(new[] { "5012345678900", tag, tag, "GB::Standard shipping:4.95", "1.5 kg" }, line.Skip(10));
                Assert.Equal(1, Count("Data_Exchange", "ServiceConfigurationId = @p0 AND Status = @p1", job, (int)DataExchangeStatusType.Success));
            }
            finally
            {
                RemoveJob(job);
                Sql("DELETE Product_Media WHERE ProductImageId = @p0; DELETE Url_Lookup WHERE ProductDetailId = @p1; DELETE Product_Detail WHERE ProductDetailId = @p1; DELETE Product_BackOffice_Links WHERE ProductBOId = @p2; " +
                    "DELETE UnitOfMeasurement_Group WHERE UnitOfMeasurementGroupId = @p3; DELETE UnitOfMeasurement WHERE UnitOfMeasurementId = @p4; DELETE MediaLibrarys WHERE MediaId = @p5; DELETE All_Brands WHERE BrandId = @p6; " +
                    "DELETE Users WHERE UserId = @p7; DELETE Accounts WHERE AccountId = @p8; DELETE Languages WHERE LanguageId = @p9; DELETE All_Countries WHERE CountryId = @p10",
                    productMedia, product, bo, uomGroup, uom, media, brand, user, account, language, country);
                foreach (var setting in settings)
                    Sql("DELETE System_Configuration WHERE SystemConfigID = @p0", setting);
                if (Directory.Exists(site)) Directory.Delete(site, true);
            }
        }
        [Fact]
        public void StartRunsFetchStockLevelsAgainstTheAstuteStandInAndSetsTheStockFlags()
        {
            var job = AddJob("Astute", "FetchStockLevels");
            var bo = Sql("INSERT Product_BackOffice_Links (ProductBOCode) VALUES ('BO-1001')");
            var uomGroup = Sql("INSERT UnitOfMeasurement_Group (Name) VALUES (@p0)", tag);
            var uom = Sql("INSERT UnitOfMeasurement (Code) VALUES (@p0)", tag);
            var product = Sql("INSERT Product_Detail (ProductDetailCode, ProductDetailStockAvailableFlag, DateTimeStamp, CreationDate, ProductBOId, HoldSalesScore, CaseSize, Weight, Height, Volume, Width, Length, UnitOfMeasurementGroupId, UnitOfMeasurementId) " +
                              "VALUES (@p0, 'N', GETDATE(), GETDATE(), @p1, 0, 0, 0, 0, 0, 0, 0, @p2, @p3)", tag, bo, uomGroup, uom);
            var control = Sql("INSERT ECommerce_Control (NodeKey, DateTimeStamp, DefaultMediaId, IsCreateBrand, EnabledSalesScoreforProducts, CustomerDefaultVisibilityGroupId, ProductDefaultVisibilityGroupId) VALUES ('demo', GETDATE(), 0, 0, 0, 0, 0)");
            var company = Sql("INSERT Company_Details (CompanyName, WarehouseCode, DateTimeStamp) VALUES (@p0, '02', GETDATE())", tag);
            using (var astute = new StandIn("Services", "Astute", "stubs/Services/Astute/data.json"))
            {
                var urls = Setting("System", "Web Service", "NORDEMEXWebServiceUrls", null, null, null, null, astute.Url + "StockLevelList.asmx");
                try
                {
                    Assert.Equal(0, Program.Run(ConnectionString, new[] { "FetchStockLevels" }));

                    // Warehouse 02 of the stand-in's data holds one item, BO-1001, with free stock.
                    Assert.Contains("\"Operation\": \"FetchStockLevels\"", File.ReadAllText(astute.DataFile));
                    Assert.Equal(1, Count("Data_Exchange_Message", "ResponseMessage LIKE '%>BO-1001</ItemCode>%' AND ResponseMessage NOT LIKE '%BO-1002%' AND DataExchangeId IN (SELECT DataExchangeId FROM Data_Exchange WHERE ServiceConfigurationId = @p0 AND Status = @p1)",
                                          job, (int)DataExchangeStatusType.Completed));
                    Assert.Equal(1, Count("Product_Detail", "ProductDetailId = @p0 AND RTRIM(ProductDetailStockAvailableFlag) = 'Y'", product));
                }
                finally
                {
                    RemoveJob(job);
                    Sql("DELETE System_Configuration WHERE SystemConfigID = @p0; DELETE Company_Details WHERE CompanyId = @p1; DELETE ECommerce_Control WHERE ControlId = @p2; DELETE Product_Detail WHERE ProductDetailId = @p3; " +
                        "DELETE Product_BackOffice_Links WHERE ProductBOId = @p4; DELETE UnitOfMeasurement_Group WHERE UnitOfMeasurementGroupId = @p5; DELETE UnitOfMeasurement WHERE UnitOfMeasurementId = @p6", urls, company, control, product, bo, uomGroup, uom);
                }
            }
        }

        // No account is set up for the push, so the run sends nothing and is recorded as done.
        [Fact]
        public void StartRunsMFStockPushAndRecordsTheRun()
        {
            var job = AddJob("TradePlace", "MFStockPush");
            try
            {
                Assert.Equal(0, Program.Run(ConnectionString, new[] { "MFStockPush" }));

                Assert.Equal(1, Count("Data_Exchange_Audit", "AuditMessage LIKE '%successfully updated : 0%' AND DataExchangeId IN (SELECT DataExchangeId FROM Data_Exchange WHERE ServiceConfigurationId = @p0 AND Status = @p1)",
                                      job, (int)DataExchangeStatusType.Completed));
            }
            finally
            {
                RemoveJob(job);
            }
        }
    }
}
