namespace NORDEMEX.eCommerce.Repositories.EntityFramework.Migrations
{
    using System;
    using System.Data.Entity.Migrations;
    
    public sealed partial class Add_Custom_Table_Settings : DbMigration
    {
        public override void Up()
        {
            // The explicit storeType decides the column type, so these text columns are
            // nvarchar(250). GetDate() fills DateTimeStamp for inserts that leave it out.
            CreateTable(
                "[dbo].CustomTable_Settings",
                c => new
                    {
                        CustomTableSettingId = c.Int(nullable: false, identity: true),
                        CustomTablePageType = c.Int(nullable: false),
                        TableName = c.String(nullable: false, maxLength: 100),
                        TableDescription = c.String(maxLength: 250, unicode: false, storeType: "nvarchar"),
                        SearchCriteria = c.String(maxLength: 250, unicode: false, storeType: "nvarchar"),
                        CustomText1 = c.String(maxLength: 250, unicode: false, storeType: "nvarchar"),
                        CustomText2 = c.String(maxLength: 250, unicode: false, storeType: "nvarchar"),
                        CustomText3 = c.String(maxLength: 250, unicode: false, storeType: "nvarchar"),
                        DateTimeStamp = c.DateTime(nullable: false, defaultValueSql: "GetDate()"),
                    })
                .PrimaryKey(t => t.CustomTableSettingId, name: "PK_CustomTableSettingId");
            
            // Existing rows must receive a value for this NOT NULL column when it is added.
            AddColumn("dbo.CustomColumn_Settings", "Description", c => c.String(nullable: false));
            // Changing to NOT NULL fails if any existing TableName is NULL or longer than 100
            // characters. The same applies to ColumnName below.
            Sql("ALTER TABLE [dbo].[Customcolumn_Settings] ALTER COLUMN [TableName] NVARCHAR(100) NOT NULL");
            Sql("ALTER TABLE [dbo].[Customcolumn_Settings] ALTER COLUMN [ColumnName] NVARCHAR(100) NOT NULL");
        }
        
        public override void Down()
        {
        }
    }
}
