namespace NORDEMEX.eCommerce.Repositories.EntityFramework.Migrations
{
    using System;
    using System.CodeDom.Compiler;
    using System.Data.Entity.Migrations;
    using System.Data.Entity.Migrations.Infrastructure;
    using System.Resources;
    
    [GeneratedCode("EntityFramework.Migrations", "6.1.0-30225")]
    public sealed class OrderTableDiscountColumn : DbMigration, IMigrationMetadata
    {
        public override void Up()
        {
            AddColumn("dbo.User_Order_Basket_Header_Details", "DiscountText", c => c.String(nullable: false, maxLength: 250, defaultValue: " "));
            AddColumn("dbo.User_Order_Basket_Header_Details", "DiscountVatRate", c => c.Decimal(nullable: false, precision: 28, scale: 2, defaultValue: 0.00M));
            
            
            Sql("UPDATE dbo.User_Order_Basket_Header_Details SET DiscountText=' ' ,DiscountVatRate=0");

            AddColumn("dbo.User_Order_History_Header_Details", "DiscountText", c => c.String(nullable: false, maxLength: 250, defaultValue: " "));
            AddColumn("dbo.User_Order_History_Header_Details", "DiscountVatRate", c => c.Decimal(nullable: false, precision: 28, scale: 2, defaultValue: 0.00M));
            Sql("UPDATE dbo.User_Order_History_Header_Details SET DiscountText=' ' ,DiscountVatRate=0");
        }
        
        public override void Down()
        {
            DropColumn("dbo.User_Order_Basket_Header_Details", "DiscountText");
            DropColumn("dbo.User_Order_Basket_Header_Details", "DiscountVatRate");
            DropColumn("dbo.User_Order_History_Header_Details", "DiscountText");
            DropColumn("dbo.User_Order_History_Header_Details", "DiscountVatRate");
        }
        
        string IMigrationMetadata.Id
        {
            get { return "201601141200089_OrderTableDiscountColumn"; }
        }
        
        string IMigrationMetadata.Source
        {
            get { return null; }
        }
        
        string IMigrationMetadata.Target
        {
            get { return Resources.GetString("Target"); }
        }
        
        readonly ResourceManager Resources = new global::System.Resources.ResourceManager(typeof(OrderTableDiscountColumn));
    }
}
