namespace NORDEMEX.eCommerce.Repositories.EntityFramework.Migrations
{
    using System.CodeDom.Compiler;
    using System.Data.Entity.Migrations;
    using System.Data.Entity.Migrations.Infrastructure;
    using System.Resources;

    [GeneratedCode("EntityFramework.Migrations", "6.1.0-30225")]
    public sealed class Add_Column_Accounts_DefaultOrderType : DbMigration, IMigrationMetadata
    {
        private readonly ResourceManager Resources = new ResourceManager(typeof(Add_Column_Accounts_DefaultOrderType));

        public override void Up()
        {
            Sql(@"IF NOT EXISTS(SELECT 1 FROM sys.columns WHERE Object_ID = Object_ID(N'dbo.Accounts') AND Name = N'DefaultOrderType')
                BEGIN
	                ALTER TABLE Accounts
	                ADD DefaultOrderType INT NULL
                END");
        }

        public override void Down()
        {
        }

        string IMigrationMetadata.Id
        {
            get { return "202101071200125_Add_Column_Accounts_DefaultOrderType"; }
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
