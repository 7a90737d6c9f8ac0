namespace NORDEMEX.eCommerce.Repositories.EntityFramework.Migrations
{
    using System.CodeDom.Compiler;
    using System.Data.Entity.Migrations;
    
    [GeneratedCode("EntityFramework.Migrations", "6.1.0-30225")]
    public sealed partial class Add_Description_Order_Series : DbMigration
    {
        public override void Up()
        {
            Sql(@"IF NOT EXISTS(SELECT 1 FROM sys.columns WHERE Name = N'Description' AND Object_ID = Object_ID(N'dbo.Order_Series'))
                BEGIN
                    ALTER TABLE Order_Series
                    ADD Description nvarchar(100)
                END");

            Sql("UPDATE Order_Series SET Description = 'Ecommerce' WHERE OrderType = 1");
            Sql("UPDATE Order_Series SET Description = 'Field Sales' WHERE OrderType = 2");
            Sql("UPDATE Order_Series SET Description = 'Tele Sales' WHERE OrderType = 3");
            Sql("UPDATE Order_Series SET Description = 'Amazon' WHERE OrderType = 4");
            Sql("UPDATE Order_Series SET Description = 'Ebay' WHERE OrderType = 5");
            Sql("UPDATE Order_Series SET Description = 'LorviViaOrder' WHERE OrderType = 6");
            Sql("UPDATE Order_Series SET Description = 'Amend Order' WHERE OrderType = 7");

        }
        
        public override void Down()
        {
        }
    }
}
