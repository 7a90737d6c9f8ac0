using System.Linq;
using NORDEMEX.eCommerce.Repositories.EntityFramework;
using Xunit;

namespace NORDEMEX.Tests.Repositories
{
    // The bill of materials that the TradePlace order placement builds for a kit line, read back as
    // OrderPlacementHelper reads it: the build rows of its key that are to be ordered, in sequence.
    public class BomBuildRepositoryTests
    {
        [Fact]
        public void KitIsExplodedForTheQuantityWithItsFirstLevelComponentsToOrder()
        {
            const string kit = "T016KIT", sub = "T016SUB", key = "T016BOMKEY";
            int kitBom = Db.Sql("INSERT Bom_Header (ASLCode, ALAAccount) VALUES ('ST', @p0)", kit), subBom = Db.Sql("INSERT Bom_Header (ASLCode, ALAAccount) VALUES ('ST', @p0)", sub);
            const string component = "INSERT Bom_Components (BomFPId, ASLCodeComp, ALAAccountComp, ABCQuantity, ABCPerQuantity, ABCSequence) VALUES (@p0, 'ST', @p1, @p2, @p3, @p4)";
            Db.Sql(component, kitBom, "T016C1", 2, 1, 2);
            Db.Sql(component, kitBom, sub, 1, 2, 1);
            Db.Sql(component, subBom, "T016C2", 3, 1, 1);
            try
            {
                var builds = new BomBuildRepository(new NORDEMEXDbContext(Db.ConnectionString));
                Assert.Equal(0, builds.Sp_NORDEMEX_eCommerce_GenerateBom(key, "ST", kit, 4));
                Assert.Equal(1, builds.Sp_NORDEMEX_eCommerce_GenerateBom(key, "ST", "T016NOKIT", 4));

                var toOrder = builds.Query.Where(b => b.ABBUniqueId == key && b.ABBAddToOrder == "Y" && b.ALAAccountFP == kit).OrderBy(b => b.ABCSequence).ToList();
                Assert.Equal(new[] { sub + " 2.0000 Y", "T016C1 8.0000 N" }, toOrder.Select(b => b.ALAAccountComp + " " + b.ABBQtyRequired + " " + b.ABBSubAssembly));
                // The sub-assembly's own component is built one level down, for its quantity.
                Assert.Equal(1, Db.Count("Bom_Build", "ABBUniqueId = @p0 AND ALAAccountComp = 'T016C2' AND ABBLevel = 2 AND ABBQtyRequired = 6 AND ABBAddToOrder = 'N'", key));
            }
            finally
            {
                Db.Sql("DELETE Bom_Build WHERE ABBUniqueId = @p0; DELETE Bom_Components WHERE BomFPId IN (@p1, @p2); DELETE Bom_Header WHERE BomFPId IN (@p1, @p2)", key, kitBom, subBom);
            }
        }
    }
}
