using System;
using System.CodeDom.Compiler;
using System.Data.Entity.Infrastructure.Annotations;
using System.Data.Entity.Migrations;
using System.Data.Entity.Migrations.Builders;
using System.Data.Entity.Migrations.Infrastructure;
using System.Data.Entity.Migrations.Model;
using System.Resources;

namespace NORDEMEX.eCommerce.Repositories.EntityFramework.Migrations
{
    [GeneratedCode("EntityFramework.Migrations", "6.1.0-30225")]
    public sealed class UserOrderBasketHeaderDetails : DbMigration, IMigrationMetadata
    {
        private readonly ResourceManager Resources = new ResourceManager(typeof(UserOrderBasketHeaderDetails));

        string IMigrationMetadata.Id
        {
            get { return "201507251200032_UserOrderBasketHeaderDetails"; }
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
            AddColumn("dbo.User_Order_Basket_Header_Details", "DeliveryChargeId", c => c.Int());
            AddColumn("dbo.User_Order_Basket_Header_Details", "DeliveryCharge", c => c.Decimal(precision: 19, scale: 6));
            AddColumn("dbo.User_Order_Basket_Header_Details", "TotalWeight", c => c.Decimal(precision: 19, scale: 6));
            AddColumn("dbo.User_Order_Basket_Header_Details", "TotalVolume", c => c.Decimal(precision: 19, scale: 6));
            AddForeignKey("dbo.User_Order_Basket_Header_Details", "DeliveryChargeId", "dbo.DeliveryCharge", "DeliveryChargeId", name: "FK_UserOrderBasketHeaderDetails_DeliveryCharge");
        }
        
        public override void Down()
        {
            DropForeignKey("dbo.User_Order_Basket_Header_Details", "FK_UserOrderBasketHeaderDetails_DeliveryCharge");
            DropColumn("dbo.User_Order_Basket_Header_Details", "DeliveryChargeId");
            DropColumn("dbo.User_Order_Basket_Header_Details", "DeliveryCharge");
            DropColumn("dbo.User_Order_Basket_Header_Details", "TotalWeight");
            DropColumn("dbo.User_Order_Basket_Header_Details", "TotalVolume");
        }
    }
}
