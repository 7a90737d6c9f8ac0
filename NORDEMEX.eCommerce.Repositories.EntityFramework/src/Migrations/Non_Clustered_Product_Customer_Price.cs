namespace NORDEMEX.eCommerce.Repositories.EntityFramework.Migrations
{
    using System.CodeDom.Compiler;
    using System.Data.Entity.Migrations;
    using System.Data.Entity.Migrations.Infrastructure;
    using System.Resources;
    
    [GeneratedCode("EntityFramework.Migrations", "6.1.0-30225")]
    public sealed partial class Non_Clustered_Product_Customer_Price : DbMigration, IMigrationMetadata
    {
        private readonly ResourceManager Resources = new ResourceManager(typeof(Non_Clustered_Product_Customer_Price));
        
        string IMigrationMetadata.Id
        {
            get { return "201709061200221_Non_Clustered_Product_Customer_Price"; }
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
            Sql(@"CREATE NONCLUSTERED INDEX [IX_Product_Customer_Price] 
            ON [dbo].[Product_Customer_Price]
            (
            	[AccountId] ASC,
            	[ProductDetailId] ASC
            ) WITH (SORT_IN_TEMPDB = OFF, DROP_EXISTING = OFF, ONLINE = OFF) ON [PRIMARY]");
        }
        
        public override void Down()
        {
        }
    }
}
