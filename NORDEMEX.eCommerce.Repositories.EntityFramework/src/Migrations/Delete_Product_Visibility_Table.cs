namespace NORDEMEX.eCommerce.Repositories.EntityFramework.Migrations
{
    using System.CodeDom.Compiler;
    using System.Data.Entity.Migrations;
    using System.Data.Entity.Migrations.Infrastructure;
    using System.Resources;
    
    [GeneratedCode("EntityFramework.Migrations", "6.1.0-30225")]
    public sealed partial class Delete_Product_Visibility_Table : DbMigration, IMigrationMetadata
    {
        private readonly ResourceManager Resources = new ResourceManager(typeof(Delete_Product_Visibility_Table));
        
        string IMigrationMetadata.Id
        {
            get { return "201709051200220_Delete_Product_Visibility_Table"; }
        }
        
        string IMigrationMetadata.Source
        {
            get { return null; }
        }
        
        string IMigrationMetadata.Target
        {
            get { return Resources.GetString("Target"); }
        }
        
        public override void Up()
        {
            Sql(@"DROP TABLE Visibility_PriceList");

            Sql(@"DELETE FROM Service_Configuration where ServiceName='NORDEMEXProductVisibilitybyCustomerPriceList'");
        }
        
        public override void Down()
        {
        }
    }
}
