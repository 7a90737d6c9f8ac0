/*
 * Adds four nullable integer count columns to data_exchange and drops its RequestMessage and
 * ResponseMessage columns.
 */
namespace NORDEMEX.eCommerce.Repositories.EntityFramework.Migrations
{
    using System.Data.Entity.Migrations;
    
    public partial class Add_Delete_Columns_Data_Exchange : DbMigration
    {
        public override void Up()
        {
            Sql(@"ALTER TABLE data_exchange ADD Added int
                  ALTER TABLE data_exchange ADD Updated int
                  ALTER TABLE data_exchange ADD Deleted int
                  ALTER TABLE data_exchange ADD Failed int
                ");

            // This must run after CopyMessages_To_Data_Exchange_Message, whose Id sorts just
            // before this one, or the message text is lost with these columns.
            Sql(@"ALTER TABLE data_exchange DROP COLUMN RequestMessage
                  ALTER TABLE data_exchange DROP COLUMN ResponseMessage
                ");
        }
        
        public override void Down()
        {
        }
    }
}
