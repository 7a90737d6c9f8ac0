/*
 * Creates the SizeGrouping table, with an identity key, a required description of up to 250
 * characters and a LastUpdateDate that defaults to the insert time. Down drops the table.
 */
namespace NORDEMEX.eCommerce.Repositories.EntityFramework.Migrations
{
    using System;
    using System.Data.Entity.Migrations;
    
    public partial class SizeGrouping : DbMigration
    {
        public override void Up()
        {
            CreateTable(
                "dbo.SizeGrouping",
                c => new
                    {
                        SizeGroupingId = c.Int(nullable: false, identity: true),
                        SizeGroupingDesc = c.String(nullable: false, maxLength: 250),
                        LastUpdateDate = c.DateTime(nullable: false, defaultValueSql: "GetDate()"),
                    })
                .PrimaryKey(c => c.SizeGroupingId, name: "Pk_SizeGroupingId");
            
        }
        
        public override void Down()
        {
            DropTable("dbo.SizeGrouping");
        }
    }
}
