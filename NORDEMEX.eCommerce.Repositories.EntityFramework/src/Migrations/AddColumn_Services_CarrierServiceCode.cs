namespace NORDEMEX.eCommerce.Repositories.EntityFramework.Migrations
{
    using System.CodeDom.Compiler;
    using System.Data.Entity.Migrations;
    using System.Data.Entity.Migrations.Infrastructure;
    using System.Resources;
    
    [GeneratedCode("EntityFramework.Migrations", "6.1.0-30225")]
    public sealed class AddColumn_Services_CarrierServiceCode : DbMigration, IMigrationMetadata
    {
        private readonly ResourceManager Resources = new ResourceManager(typeof(AddColumn_Services_CarrierServiceCode));

        public override void Up()
        {
            Sql("IF Not EXISTS(SELECT 1 FROM sys.columns \r\n              WHERE Name = N'CarrierServiceCode'\r\n              AND Object_ID = Object_ID(N'Services'))\r\n            BEGIN\r\n                Alter table Services Add \r\n\t            CarrierServiceCode nvarchar(15);\t            \r\n            END");
            Sql("IF EXISTS(SELECT 1 FROM sys.columns \r\n              WHERE Name = N'CarrierServiceCode'\r\n              AND Object_ID = Object_ID(N'Services'))\r\n            BEGIN                \r\n\t            Update Services set CarrierServiceCode = ServiceCode\r\n            END");
        }
        
        public override void Down()
        {
        }

        string IMigrationMetadata.Id
        {
            get { return "201803191200240_AddColumn_Services_CarrierServiceCode"; }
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
