/*
 * Adds three optional nvarchar(10) unit columns, HeightUnit, WidthUnit and LengthUnit, to
 * ECommerce_Control.
 */
namespace NORDEMEX.eCommerce.Repositories.EntityFramework.Migrations
{
    using System.Data.Entity.Migrations;
    
    public partial class Add_Unit_Columns_Ecommerce_Control : DbMigration
    {
        public override void Up()
        {
            // Each add checks sys.columns first, so an existing column is skipped and rerunning Up
            // raises no duplicate-column error. The three checks are independent, so a database
            // with only some of the columns gets just the missing ones.
            Sql(@"IF NOT EXISTS(SELECT 1 FROM sys.columns WHERE Name = N'HeightUnit' AND Object_ID = Object_ID(N'dbo.ECommerce_Control'))
                BEGIN
                    ALTER TABLE ECommerce_Control
	                ADD HeightUnit nvarchar(10) NULL
                END");


            Sql(@"IF NOT EXISTS(SELECT 1 FROM sys.columns WHERE Name = N'WidthUnit' AND Object_ID = Object_ID(N'dbo.ECommerce_Control'))
                BEGIN
                    ALTER TABLE ECommerce_Control
	                ADD WidthUnit nvarchar(10) NULL
                END");


            Sql(@"IF NOT EXISTS(SELECT 1 FROM sys.columns WHERE Name = N'LengthUnit' AND Object_ID = Object_ID(N'dbo.ECommerce_Control'))
                BEGIN
                    ALTER TABLE ECommerce_Control
	                ADD LengthUnit nvarchar(10) NULL
                END");
        }

        public override void Down()
        {
        }
    }
}
