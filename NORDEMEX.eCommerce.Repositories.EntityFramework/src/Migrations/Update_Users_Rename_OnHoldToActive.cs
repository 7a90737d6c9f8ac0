/*
 * Renames the UserOnHold column of Users to InActive, keeping its data.
 */
namespace NORDEMEX.eCommerce.Repositories.EntityFramework.Migrations
{
    using System.Data.Entity.Migrations;
    
    public partial class Update_Users_Rename_OnHoldToActive : DbMigration
    {
        public override void Up()
        {
            // COL_LENGTH is NULL once the old name is gone, so a rerun skips the rename.
            Sql("IF COL_LENGTH('dbo.Users', 'UserOnHold') IS NOT NULL\r\n" +
            "BEGIN\t \r\n" +
	            "EXEC sp_RENAME 'Users.UserOnHold' , 'InActive', 'COLUMN'\r\n" +
            "END");
        }
        
        public override void Down()
        {
        }
    }
}
