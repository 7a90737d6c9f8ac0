/*
 * Adds a one-character DefaultShipTo flag to User_Addresses and backfills it so that each user
 * with at least one ShipTo address gets exactly one row marked 'Y'.
 */
using System.Data.Entity;
using System.Data.Entity.Migrations;

namespace NORDEMEX.eCommerce.Repositories.EntityFramework.Migrations
{
    public partial class AddColumnUser_Addresses_Default : DbMigration
    {
        public override void Up()
        {
            // Nullable, so existing rows can take the new column before the backfill gives them a
            // value.
            AddColumn("User_Addresses", "DefaultShipTo", c => c.String(nullable: true, maxLength: 1));

            // First sets every row to 'N'. A cursor then visits each distinct UserId that has a
            // ShipTo address and flags only that user's highest-AddressId ShipTo row 'Y'. Example:
            // ShipTo rows 5 and 9 for one user leave 9 as 'Y' and 5 as 'N'.
            Sql(@"Update User_Addresses set DefaultShipTo='N' 

DECLARE @UserId int 
DECLARE cursorUser_Addresses CURSOR
FOR 
Select UserId FROM User_Addresses Where DeliveryCode='ShipTo' group by UserId
OPEN cursorUser_Addresses
FETCH NEXT FROM cursorUser_Addresses 
   INTO @UserId    
WHILE @@FETCH_STATUS = 0 
BEGIN 
   Update User_Addresses Set DefaultShipTo='Y' where AddressId=(Select top 1 AddressId from USer_Addresses where UserId=@UserId and DeliveryCode='ShipTo' order by addressid desc)
   FETCH NEXT FROM cursorUser_Addresses 
   INTO @UserId    
END 
CLOSE cursorUser_Addresses
DEALLOCATE cursorUser_Addresses");
        }
        
        public override void Down()
        {
        }
    }
}
