namespace NORDEMEX.eCommerce.Repositories.EntityFramework.Migrations
{
    using System.CodeDom.Compiler;
    using System.Data.Entity.Migrations;
    using System.Data.Entity.Migrations.Infrastructure;
    using System.Resources;

    [GeneratedCode("EntityFramework.Migrations", "6.1.0-30225")]
    public sealed class Add_Column_User_Addresses : DbMigration, IMigrationMetadata
    {
        private readonly ResourceManager Resources = new ResourceManager(typeof(Add_Column_User_Addresses));

        public override void Up()
        {
            Sql(@"IF NOT EXISTS(SELECT 1 FROM sys.columns WHERE Name IN (N'ShipToMobileNo', 'ShipToEmailAddress', 'ProofOfDeliveryNotifcationEmailAddress')
                AND Object_ID = Object_ID(N'dbo.User_Addresses'))
                BEGIN
                    ALTER TABLE User_Addresses
	                ADD ShipToMobileNo NVARCHAR(50) NULL,
		                ShipToEmailAddress NVARCHAR(100) NULL,
		                ProofOfDeliveryNotifcationEmailAddress NVARCHAR(100) NULL
                END");
        }

        public override void Down()
        {
        }

        string IMigrationMetadata.Id
        {
            get { return "202101081200126_Add_Column_User_Addresses"; }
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
