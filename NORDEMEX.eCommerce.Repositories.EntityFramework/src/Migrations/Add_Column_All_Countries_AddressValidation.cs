namespace NORDEMEX.eCommerce.Repositories.EntityFramework.Migrations
{
    using System.CodeDom.Compiler;
    using System.Data.Entity.Migrations;
    using System.Data.Entity.Migrations.Infrastructure;
    using System.Resources;
    
    [GeneratedCode("EntityFramework.Migrations", "6.1.0-30225")]
    public sealed class Add_Column_All_Countries_AddressValidation : DbMigration, IMigrationMetadata
    {
        private readonly ResourceManager Resources = new ResourceManager(typeof(Add_Column_All_Countries_AddressValidation));
        
        string IMigrationMetadata.Id
        {
            get { return "201901281200276_Add_Column_All_Countries_AddressValidation"; }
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
            Sql(@"Alter table All_Countries
                Add AddressValidation bit Not Null Default 0");

            Sql(@"Update All_Countries set AddressValidation=1 where ISOCountryCode2 in ('gb','us')");

            Sql("update System_Configuration set SystemConfigColumn1 = null, Notes = '2 - MultipleShipTo (true/false)    3 - Calculate DeliveryCharge Based on (     3.1 - OrderGoodsValue      3.2 - OrderTotalValue = OrderGoodsValue + OrderVatValue      3.3 - PaymentGoodsValue      3.4 - PaymentTotalValue = PaymentGoodsValue + PaymentVatValue)     4 - CarrierServiceSelection (radio/dropdown)     5 - (true/false) Display customer specific delivery options',DateTimeStamp = GETDATE() where SystemConfigType = 'ShippingSettings'");
        }
        
        public override void Down()
        {
        }

    }
}
