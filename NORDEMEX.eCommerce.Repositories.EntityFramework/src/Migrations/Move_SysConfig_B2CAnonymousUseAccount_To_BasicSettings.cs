/*
 * Moves the B2CAnonymUserAccount setting into the System / Basic Settings category and refreshes
 * its timestamp.
 */
namespace NORDEMEX.eCommerce.Repositories.EntityFramework.Migrations
{
    using System.Data.Entity.Migrations;
    
    public partial class Move_SysConfig_B2CAnonymousUseAccount_To_BasicSettings : DbMigration
    {
        public override void Up()
        {
            // When no row has this type, nothing happens. When one does, only MainCategory,
            // SubCategory and DateTimeStamp change, and its value columns stay as they were.
            Sql(@"If Exists (Select * from System_Configuration where SystemConfigType = 'B2CAnonymUserAccount')
                BEGIN
	                Update System_Configuration set MainCategory ='System',
	                SubCategory ='Basic Settings',
                    DateTimeStamp = GETDATE()
					where SystemConfigType='B2CAnonymUserAccount'
                END");
        }
        
        public override void Down()
        {
        }
    }
}
