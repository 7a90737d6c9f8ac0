namespace NORDEMEX.eCommerce.Repositories.EntityFramework.Migrations
{
    [System.CodeDom.Compiler.GeneratedCode("EntityFramework.Migrations", "6.1.0-30225")]
    public sealed partial class Add_Column_Product_Customer_Price_SpecialPriceFound : System.Data.Entity.Migrations.DbMigration, System.Data.Entity.Migrations.Infrastructure.IMigrationMetadata
    {
        private readonly System.Resources.ResourceManager Resources = new System.Resources.ResourceManager(typeof(NORDEMEX.eCommerce.Repositories.EntityFramework.Migrations.Add_Column_Product_Customer_Price_SpecialPriceFound));

        string System.Data.Entity.Migrations.Infrastructure.IMigrationMetadata.Id
        {
            get { return "202004301200097_Add_Column_Product_Customer_Price_SpecialPriceFound"; }
        }

        string System.Data.Entity.Migrations.Infrastructure.IMigrationMetadata.Source
        {
            get { return null; }
        }

        string System.Data.Entity.Migrations.Infrastructure.IMigrationMetadata.Target
        {
            get { return Resources.GetString("Target"); }
        }
    }
}
