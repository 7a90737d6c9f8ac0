/*
 * Adds two nullable integer columns, AreaCodeId and DeliveryServiceId, to User_Addresses. No
 * values are written, so existing rows hold null in both.
 */
namespace NORDEMEX.eCommerce.Repositories.EntityFramework.Migrations
{
    using System.Data.Entity.Migrations;
    
    public partial class AddColumnUserAdderessAreaCodeIdandDeliveryServiceId : DbMigration
    {
        public override void Up()
        {
            AddColumn("User_Addresses", "AreaCodeId", c => c.Int(nullable: true));
            AddColumn("User_Addresses", "DeliveryServiceId", c => c.Int(nullable: true));
        }
        
        public override void Down()
        {
        }
    }
}
