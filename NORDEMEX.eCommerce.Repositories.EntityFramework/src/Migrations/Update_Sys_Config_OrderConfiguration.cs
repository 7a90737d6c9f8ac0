/*
 * Regroups OrderConfiguration rows under Order Settings / Configuration and stamps them with the
 * server's current time. The match is on type only, so every such row moves.
 */
namespace NORDEMEX.eCommerce.Repositories.EntityFramework.Migrations
{
    using System.Data.Entity.Migrations;
    
    public partial class Update_Sys_Config_OrderConfiguration : DbMigration
    {
        public override void Up()
        {
            Sql(@"IF EXISTS (SELECT 1 FROM System_Configuration WHERE SystemConfigType = 'OrderConfiguration')
BEGIN
	UPDATE System_Configuration SET 
		MainCategory = 'Order Settings',
		SubCategory = 'Configuration',
		DateTimeStamp = GETDATE()
	WHERE SystemConfigType = 'OrderConfiguration'
END");
        }
        
        public override void Down()
        {        
        }
    }
}
