/*
 * Creates the DeliveryWeekendHoliday table, where each row pairs a Date with seven required
 * boolean flags, including Audited and Active.
 */
namespace NORDEMEX.eCommerce.Repositories.EntityFramework.Migrations
{
    using System;
    using System.Data.Entity.Migrations;
    
    public partial class Create_Table_DeliveryWeekendHoliday : DbMigration
    {
        public override void Up()
        {
            // Date is a nullable string column, so the database neither checks its format nor
            // sorts it as a date. Each boolean column is non-nullable with no default, so an
            // insert that leaves one out fails.
            CreateTable(
                "dbo.DeliveryWeekendHoliday",
                c => new
                    {
                        DeliveryHolidayId = c.Int(nullable: false, identity: true),
                        Date = c.String(nullable: true),
                        MonSat = c.Boolean(nullable: false),
                        Sundays = c.Boolean(nullable: false),
                        BankHolidays = c.Boolean(nullable: false),
                        Da = c.Boolean(nullable: false),
                        Nts = c.Boolean(nullable: false),
                        Audited = c.Boolean(nullable: false),
                        Active = c.Boolean(nullable: false),
                        DateTimeStamp = c.DateTime(nullable: false, defaultValueSql: "GetDate()"),
                    })
                .PrimaryKey(t => t.DeliveryHolidayId, name: "PK_DeliveryWeekendHoliday");
            
        }
        
        /// <summary>
        /// Down is empty, so rolling back leaves the table in place.
        /// </summary>
        public override void Down()
        {
        }
    }
}
