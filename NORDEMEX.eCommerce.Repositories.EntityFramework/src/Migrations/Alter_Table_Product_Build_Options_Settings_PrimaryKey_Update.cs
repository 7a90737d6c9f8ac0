namespace NORDEMEX.eCommerce.Repositories.EntityFramework.Migrations
{
    using System.CodeDom.Compiler;
    using System.Data.Entity.Migrations;
    using System.Data.Entity.Migrations.Infrastructure;
    using System.Resources;
    
    [GeneratedCode("EntityFramework.Migrations", "6.1.0-30225")]
    public sealed class Alter_Table_Product_Build_Options_Settings_PrimaryKey_Update : DbMigration, IMigrationMetadata
    {
        private readonly ResourceManager Resources = new ResourceManager(typeof(Alter_Table_Product_Build_Options_Settings_PrimaryKey_Update));

        public override void Up()
        {
            Sql("If Exists (SELECT A.TABLE_NAME, A.CONSTRAINT_NAME, B.COLUMN_NAME\r\n                    FROM INFORMATION_SCHEMA.TABLE_CONSTRAINTS A, INFORMATION_SCHEMA.CONSTRAINT_COLUMN_USAGE B\r\n                    WHERE CONSTRAINT_TYPE = 'PRIMARY KEY' AND A.CONSTRAINT_NAME = B.CONSTRAINT_NAME AND\r\n                    B.COLUMN_NAME = 'OptionId' AND A.TABLE_NAME = 'Product_Build_Options_Settings')\r\n                    BEGIN\r\n                    Alter Table Product_Build_Options_Settings\r\n                    DROP Constraint PK_OptionSettingId\r\n\r\n                    ALTER TABLE Product_Build_Options_Settings\r\n                    ADD CONSTRAINT PK_OptionSettingId PRIMARY KEY (OptionSettingId);\r\n\r\n                    END");
        }
        
        public override void Down()
        {
        }

        string IMigrationMetadata.Id
        {
            get { return "201805071200245_Alter_Table_Product_Build_Options_Settings_PrimaryKey_Update"; }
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
