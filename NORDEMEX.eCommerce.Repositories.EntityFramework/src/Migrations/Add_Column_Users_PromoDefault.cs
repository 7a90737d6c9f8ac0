namespace NORDEMEX.eCommerce.Repositories.EntityFramework.Migrations
{
    using System.CodeDom.Compiler;
    using System.Data.Entity.Migrations;
    using System.Data.Entity.Migrations.Infrastructure;
    using System.Resources;

    [GeneratedCode("EntityFramework.Migrations", "6.1.0-30225")]
    public sealed class Add_Column_Users_PromoDefault : DbMigration, IMigrationMetadata
    {
        private readonly ResourceManager Resources = new ResourceManager(typeof(Add_Column_Users_PromoDefault));

        public override void Up()
        {
            Sql(@"IF NOT EXISTS(SELECT 1 FROM sys.columns WHERE Name = N'PromoDefault' AND Object_ID = Object_ID(N'dbo.Users'))
                    BEGIN
                        ALTER TABLE Users
	                    ADD PromoDefault CHAR(1) NULL
                    END");
            Sql("UPDATE Users SET PromoDefault = 'N'");
        }

        public override void Down()
        {

        }

        string IMigrationMetadata.Id
        {
            get { return "202010071200115_Add_Column_Users_PromoDefault"; }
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
