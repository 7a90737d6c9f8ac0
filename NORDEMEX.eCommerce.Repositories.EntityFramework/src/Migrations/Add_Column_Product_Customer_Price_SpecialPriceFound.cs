namespace NORDEMEX.eCommerce.Repositories.EntityFramework.Migrations
{
    using System.Data.Entity.Migrations;
    
    public sealed partial class Add_Column_Product_Customer_Price_SpecialPriceFound : DbMigration
    {
        public override void Up()
        {
            // The existence check lets Up rerun without error. DEFAULT 'N' fills existing rows so
            // NOT NULL holds.
            Sql(@"IF NOT EXISTS(SELECT 1 FROM sys.columns WHERE Name = N'SpecialPriceFound'
                    AND Object_ID = Object_ID(N'dbo.Product_Customer_Price'))
            BEGIN
	            ALTER TABLE Product_Customer_Price
	            ADD SpecialPriceFound CHAR(1) NOT NULL DEFAULT 'N'
            END");
        }
        
        public override void Down()
        {
        }
    }
}
