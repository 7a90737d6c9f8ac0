using System;
using System.IO;
using NORDEMEX.eCommerce.Integration.Services.Management;
using NORDEMEX.eCommerce.Repositories.EntityFramework;
using Xunit;
using static NORDEMEX.Tests.Db;

namespace NORDEMEX.Tests.Integration
{
    // The search files that the product imports write after their run, on repositories of one
    // context as the imports give them.
    public class UpdateJsonSaveTests
    {
        // The admin group list reads each group's URL lookups while the groups' query is still open:
        // one connection with several open readers (MultipleActiveResultSets). The admin product
        // list takes the active products for sale with a primary group link and a product URL
        // lookup of that group, and lands beside it.
        [Fact]
        public void UpdateAllJsonsWritesTheAdminGroupAndProductListsOfActiveProductsForSale()
        {
            var tag = Guid.NewGuid().ToString("N").Substring(0, 16);
            var site = tag;   // a relative folder, as the shipped C:\inetpub\wwwroot is under MONO_IOMAP
            var setting = Sql("DELETE System_Configuration WHERE SystemConfigType = 'BasicSiteSettings'; INSERT System_Configuration (MainCategory, SubCategory, SystemConfigType, SystemConfigColumn1, DateTimeStamp) " +
                              "VALUES ('System', 'Basic Settings', 'BasicSiteSettings', @p0, GETDATE())", site);
            var group = Sql("INSERT All_Groups (GroupName, DateTimeStamp, ProductLayoutType) VALUES (@p0, GETDATE(), 0)", tag);
            var bo = Sql("INSERT Product_BackOffice_Links (ProductBOCode) VALUES (@p0)", tag);
            var uomGroup = Sql("INSERT UnitOfMeasurement_Group (Name) VALUES (@p0)", tag);
            var uom = Sql("INSERT UnitOfMeasurement (Code) VALUES (@p0)", tag);
            var product = Sql("INSERT Product_Detail (ProductDetailCode, ProductDetailName, ProductDetailActiveFlag, ProductDetailAvailableForSaleFlag, DateTimeStamp, CreationDate, ProductBOId, HoldSalesScore, CaseSize, Weight, Height, Volume, Width, Length, UnitOfMeasurementGroupId, UnitOfMeasurementId) " +
                              "VALUES (@p0, @p0, 'Y', 'Y', GETDATE(), GETDATE(), @p1, 0, 0, 0, 0, 0, 0, 0, @p2, @p3)", tag, bo, uomGroup, uom);
            Sql("INSERT Product_Links (ProductDetailId, GroupId, ProductLinkPrimaryRecordFlag, DateTimeStamp) VALUES (@p0, @p1, 'Y', GETDATE()); " +
                "INSERT Url_Lookup (GroupId, EntityId, EntityName, Slug, DateTimeStamp, IsActive) VALUES (@p1, @p1, 'group', @p2, GETDATE(), 1), (@p1, @p0, 'product', @p3, GETDATE(), 1)",
                product, group, tag + "-slug", tag + "-item");
            try
            {
                using (var context = new NORDEMEXDbContext(ConnectionString, false))
                    new UpdateJsonSave(ConnectionString).UpdateAllJsons(new ProductDetailRepository(context), new GroupRepository(context), new SubGroupRepository(context), new BrandRepository(context),
                        new CustomerTypeRepository(context), new TypeofGoodsRepository(context), new LanguageDescriptionRepository(context), new LanguageRepository(context),
                        new ProductLinkRepository(context), new UrlLookupRepository(context), new ProductBuildOptionRepository(context), new SystemConfigurationRepository(context));

                Assert.Contains("{\"display\":\"" + tag + "\",\"Slug\":\"" + tag + "-slug\"}", File.ReadAllText(Path.Combine(site, "Content", "AdminSearchJSON", "groups.json")));
                Assert.Contains("\"Slug\":\"" + tag + "-item\",\"Name\":\"" + tag + "\"", File.ReadAllText(Path.Combine(site, "Content", "AdminSearchJSON", "products.json")));
            }
            finally
            {
                Sql("DELETE Url_Lookup WHERE GroupId = @p0; DELETE Product_Links WHERE GroupId = @p0; DELETE All_Groups WHERE GroupId = @p0; DELETE Product_Detail WHERE ProductDetailId = @p1; DELETE Product_BackOffice_Links WHERE ProductBOId = @p2; " +
                    "DELETE UnitOfMeasurement_Group WHERE UnitOfMeasurementGroupId = @p3; DELETE UnitOfMeasurement WHERE UnitOfMeasurementId = @p4; DELETE System_Configuration WHERE SystemConfigID = @p5", group, product, bo, uomGroup, uom, setting);
                if (Directory.Exists(site)) Directory.Delete(site, true);
            }
        }
    }
}
