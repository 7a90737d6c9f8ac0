/*
 * Adds a nullable bit column HomePageFeaturePanel4 to Customer_Type if it is missing, then sets it
 * to 1 on every row, because the column has no default and existing rows start as NULL.
 */
namespace NORDEMEX.eCommerce.Repositories.EntityFramework.Migrations
{
    using System.Data.Entity.Migrations;
    
    public partial class Add_Column_CustomerType_HomePageFeaturePanel4 : DbMigration
    {
        public override void Up()
        {
 	        	Sql(@"IF NOT EXISTS(SELECT 1 FROM sys.columns WHERE Name = N'HomePageFeaturePanel4' AND Object_ID = Object_ID(N'dbo.Customer_Type'))
                BEGIN
                    ALTER TABLE Customer_Type
	                ADD HomePageFeaturePanel4 BIT NULL
                END");

            Sql("UPDATE Customer_Type SET HomePageFeaturePanel4 = 1");
        }
        
        public override void Down()
        {
        }
    }
}
