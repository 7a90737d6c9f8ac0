/*
 * Entity Framework migration that creates the dbo.CarrierAssignmentRules table, with an identity
 * key and a foreign key on CarrierId. Up creates the table first and adds the constraint second,
 * because the constraint needs the table to exist.
 */
namespace NORDEMEX.eCommerce.Repositories.EntityFramework.Migrations
{
    using System;
    using System.Data.Entity.Migrations;
    
    public partial class CarrierAssignmentRules : DbMigration
    {
        public override void Up()
        {
            // Amount bounds use decimal(28,4), so a value such as 1234.5678 keeps all four decimal
            // places. The non-null numeric columns default to zero, and DateTimeStamp takes the
            // server time at insert.
            CreateTable(
                "dbo.CarrierAssignmentRules",
                c => new
                    {
                        CarrierAssignmentRuleId = c.Int(nullable: false, identity: true),
                        CarrierId = c.Int(nullable: false),
                        PriorityNo = c.Int(nullable: false, defaultValue: 0),
                        CustomerPostCode = c.String(maxLength: 50),
                        CustomerCountry = c.String(maxLength: 250),
                        CustomerState = c.String(maxLength: 250),
                        CustomerCity = c.String(maxLength: 250),
                        CarrierServiceCode = c.String(maxLength: 250),
                        OrderLessThan = c.Decimal(nullable: false, precision: 28, scale: 4, defaultValue: 0.0000m),
                        OrderMoreThan = c.Decimal(nullable: false, precision: 28, scale: 4, defaultValue: 0.0000m),
                        OrderExactValue = c.Int(nullable: false),
                        DateTimeStamp = c.DateTime(nullable: false, defaultValueSql: "GetDate()"),
                    })
                .PrimaryKey(t => t.CarrierAssignmentRuleId, "PK_CarrierAssignmentRuleId");
            
            // Applying this needs an existing Carrier table whose CarrierId is its key.
            AddForeignKey("dbo.CarrierAssignmentRules", "CarrierId", "Carrier", "CarrierId");
        }
        
        public override void Down()
        {
        }
    }
}
