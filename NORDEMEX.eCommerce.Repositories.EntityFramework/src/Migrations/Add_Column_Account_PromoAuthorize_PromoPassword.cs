namespace NORDEMEX.eCommerce.Repositories.EntityFramework.Migrations
{
    using System.CodeDom.Compiler;
    using System.Data.Entity.Migrations;
    using System.Data.Entity.Migrations.Infrastructure;
    using System.Resources;

    [GeneratedCode("EntityFramework.Migrations", "6.1.0-30225")]
    public sealed class Add_Column_Account_PromoAuthorize_PromoPassword : DbMigration, IMigrationMetadata
    {
        private readonly ResourceManager Resources = new ResourceManager(typeof(Add_Column_Account_PromoAuthorize_PromoPassword));

        public override void Up()
        {
            Sql(@"IF NOT EXISTS(SELECT 1 FROM sys.columns WHERE (Name = N'PromoAuthorize' OR Name = N'PromoPassword')
                AND Object_ID = Object_ID(N'dbo.Accounts'))
                BEGIN
                    ALTER TABLE Accounts
	                ADD PromoPassword NVARCHAR(50) NULL,
		                PromoAuthorize BIT NULL
                END");
            Sql("UPDATE Accounts SET PromoAuthorize = 0");
        }

        public override void Down()
        {
         
        }

        string IMigrationMetadata.Id
        {
            get { return "202009291200114_Add_Column_Account_PromoAuthorize_PromoPassword"; }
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
