/*
 * Adds a nullable DefaultWebPrice column to Product_Customer_Price and sets it to 0 on every
 * existing row. It then rewrites the PriceConfiguration notes so that column 13 is described as a
 * build product default price list code.
 */
namespace NORDEMEX.eCommerce.Repositories.EntityFramework.Migrations
{
    using System.Data.Entity.Migrations;
    
    public partial class AddDefaultPriceBuildProduct : DbMigration
    {
        public override void Up()
        {
            // decimal(28,2) keeps two decimal places, so a value like 4.567 is stored as 4.57.
            Sql("ALTER TABLE Product_Customer_Price ADD DefaultWebPrice decimal(28,2) NULL");
            // This runs as its own Sql call, after the ALTER, so the new column already exists
            // when the statement is compiled. Only rows present at migration time get 0; later
            // rows start as NULL.
            Sql("UPDATE Product_Customer_Price SET DefaultWebPrice = 0");
            // The guard tests for a CheckoutPage row, but the UPDATE changes rows whose type is
            // PriceConfiguration. It fills column 13 and replaces the notes with thirteen numbered
            // items.
            Sql(@"IF EXISTS(SELECT 1 FROM System_Configuration Where SystemConfigType = 'CheckoutPage')
                BEGIN
                UPDATE System_Configuration SET 
		                SystemConfigColumn13 = 'DefaultWebPrices',
		                Notes = '1-Show Retail Price Without AddtoBasket (true/false) 2-Replace Zero Prices (true/false) 3-Display PriceList and Sales Price labels (true/false) 4-PriceList Price Label 5-Sales Price Label 6-Show RRP Price (true/false - applied for login/logout both) 7-RRP Price Label 8-Show POR Percentage (true/false - applied for login/logout both) 9-POR Percentage Label 10-Trade price list name 11-Cost price list name 12-Retail price list name 13-Build Product Default Price list code (keep empty if not want to use)',
		                DateTimeStamp = GETDATE(),
		                ReleaseVersion = '6.5.0_DEV',
		                SetupOnSite = 0
                WHERE SystemConfigType = 'PriceConfiguration'
                END");
        }
        
        public override void Down()
        {
        }
    }
}
