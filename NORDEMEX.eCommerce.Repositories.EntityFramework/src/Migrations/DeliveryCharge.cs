namespace NORDEMEX.eCommerce.Repositories.EntityFramework.Migrations
{
    using System;
    using System.CodeDom.Compiler;
    using System.Data.Entity.Migrations;
    using System.Data.Entity.Migrations.Infrastructure;
    using System.Resources;

    [GeneratedCode("EntityFramework.Migrations", "6.1.0-30225")]
    public sealed class DeliveryCharge : DbMigration, IMigrationMetadata
    {
        private readonly ResourceManager Resources = new ResourceManager(typeof(DeliveryCharge));

        public override void Up()
        {
            CreateTable(
                "dbo.DeliveryCharge",
                c => new
                    {
                        DeliveryChargeId = c.Int(nullable: false, identity: true),
                        CarrierId = c.Int(nullable: false),
                        ServiceId = c.Int(nullable: false),
                        CountryId = c.Int(nullable: false),
                        IsFree = c.Boolean(nullable: false),
                        Weight = c.Decimal(nullable: false, precision: 28, scale: 2),
                        MinWeight = c.Decimal(nullable: false, precision: 28, scale: 2),
                        MaxWeight = c.Decimal(nullable: false, precision: 19, scale: 6),
                        ReturnDateTime = c.String(nullable: false, maxLength: 10),
                        ShipCharge = c.Decimal(nullable: false, precision: 19, scale: 6),
                        LPONo = c.String(nullable: false, maxLength: 10),
                        ReturnCharge = c.Decimal(nullable: false, precision: 28, scale: 2),
                    })
                .PrimaryKey(t => t.DeliveryChargeId, name: "PK_DeliveryCharge");

            AddForeignKey("dbo.DeliveryCharge", "CarrierId", "dbo.Carrier", "CarrierId", name: "FK_DeliveryCharge_Carrier");
            AddForeignKey("dbo.DeliveryCharge", "ServiceId", "dbo.Services", "ServiceId", name: "FK_DeliveryCharge_Services");
            AddForeignKey("dbo.DeliveryCharge", "CountryId", "dbo.All_Countries", "CountryId", name: "FK_DeliveryCharge_AllCountries");
        }

        public override void Down()
        {
            DropForeignKey("dbo.DeliveryCharge", "FK_DeliveryCharge_Carrier");
            DropForeignKey("dbo.DeliveryCharge", "FK_DeliveryCharge_Services");
            DropForeignKey("dbo.DeliveryCharge", "FK_DeliveryCharge_AllCountries");
            DropTable("dbo.DeliveryCharge");
        }

        string IMigrationMetadata.Id
        {
            get { return "201507211200028_DeliveryCharge"; }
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
