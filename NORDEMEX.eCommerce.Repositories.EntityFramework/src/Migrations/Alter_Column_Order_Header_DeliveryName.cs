namespace NORDEMEX.eCommerce.Repositories.EntityFramework.Migrations
{
    using System.CodeDom.Compiler;
    using System.Data.Entity.Migrations;
    using System.Data.Entity.Migrations.Infrastructure;
    using System.Resources;
    
    [GeneratedCode("EntityFramework.Migrations", "6.1.0-30225")]
    public sealed class Alter_Column_Order_Header_DeliveryName : DbMigration, IMigrationMetadata
    {
        private readonly ResourceManager Resources = new ResourceManager(typeof(Alter_Column_Order_Header_DeliveryName));

        public override void Up()
        {
            Sql("IF EXISTS(SELECT * FROM INFORMATION_SCHEMA.COLUMNS WHERE COLUMN_NAME = 'DeliveryName' AND TABLE_NAME = N'User_Order_Basket_Header_Details')\r\n                BEGIN\r\n\t                Alter table User_Order_Basket_Header_Details\r\n                    Alter Column DeliveryName NVARCHAR(250)\r\n                END");
            Sql("IF EXISTS(SELECT * FROM INFORMATION_SCHEMA.COLUMNS WHERE COLUMN_NAME = 'DeliveryName' AND TABLE_NAME = N'User_Order_History_Header_Details')\r\n                BEGIN\r\n\t                Alter table User_Order_History_Header_Details\r\n                    Alter Column DeliveryName NVARCHAR(250)\r\n                END");
        }
        
        public override void Down()
        {
        }

        string IMigrationMetadata.Id
        {
            get { return "201804091200035_Alter_Column_Order_Header_DeliveryName"; }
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
