namespace NORDEMEX.eCommerce.Repositories.EntityFramework.Migrations
{
    using System.CodeDom.Compiler;
    using System.Data.Entity.Migrations;
    using System.Data.Entity.Migrations.Infrastructure;
    using System.Resources;
    
    [GeneratedCode("EntityFramework.Migrations", "6.1.3-40302")]
    public sealed class Add_PriceListId_OrderTables : DbMigration, IMigrationMetadata
    {
        private readonly ResourceManager Resources = new ResourceManager(typeof(Add_PriceListId_OrderTables));

        public override void Up()
        {
            AddColumn("dbo.User_Order_Basket_Line_Details", "PriceListId", c => c.Int(nullable: true));
            AddColumn("dbo.User_Order_History_Line_Details", "PriceListId", c => c.Int(nullable: true));
        }
        
        public override void Down()
        {
        }

        string IMigrationMetadata.Id
        {
            get { return "201809051200053_Add_PriceListId_OrderTables"; }
        }

        string IMigrationMetadata.Source
        {
            get { return null; }
        }

        string IMigrationMetadata.Target
        {
            get { return Resources.GetString("Target"); }
        }
    }
}
