using System.CodeDom.Compiler;
using System.Data.Entity.Migrations;
using System.Data.Entity.Migrations.Infrastructure;
using System.Resources;

namespace NORDEMEX.eCommerce.Repositories.EntityFramework.Migrations
{
    [GeneratedCode("EntityFramework.Migrations", "6.1.0-30225")]
    public sealed class Add_Column_GLN_Code_IN_AccountTable : DbMigration, IMigrationMetadata
    {
        private readonly ResourceManager Resources = new ResourceManager(typeof(Add_Column_GLN_Code_IN_AccountTable));

        string IMigrationMetadata.Id
        {
            get { return "202402021200159_Add_Column_GLN_Code_IN_AccountTable"; }
        }

        string IMigrationMetadata.Source
        {
            get { return null; }
        }

        string IMigrationMetadata.Target
        {
            get { return Resources.GetString("Target"); }
        }

        public override void Up()
        {
            Sql(
                @"IF NOT EXISTS (SELECT 1 FROM INFORMATION_SCHEMA.COLUMNS WHERE TABLE_NAME = 'Accounts' AND COLUMN_NAME = 'TradeplaceGLNCode')
                BEGIN    
	                ALTER TABLE Accounts 
	                ADD TradeplaceGLNCode NVARCHAR(200) NULL
                END");

            Sql(
                @"IF NOT EXISTS (SELECT 1 FROM INFORMATION_SCHEMA.COLUMNS WHERE TABLE_NAME = 'Accounts' AND COLUMN_NAME = 'TradeDefaultUserId')
                BEGIN    
	                ALTER TABLE Accounts 
	                ADD TradeDefaultUserId INT NULL
                END");
        }

        public override void Down()
        {
        }
    }
}
