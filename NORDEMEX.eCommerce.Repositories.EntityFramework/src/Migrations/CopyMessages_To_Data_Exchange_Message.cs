namespace NORDEMEX.eCommerce.Repositories.EntityFramework.Migrations
{
    using System.Data.Entity.Migrations;
    
    //This Migration class copies Request and response messages from Data_Exchange
    //to Data_Exchange_Message Table as per DataExchangeId
    public partial class CopyMessages_To_Data_Exchange_Message : DbMigration
    {
        public override void Up()
        {
            // Relies on column order (DataExchangeId, RequestMessage, ResponseMessage) matching
            // the target table after its identity. Rows with both messages null are skipped.
            Sql(@"Insert into Data_Exchange_Message 
	                Select DataExchangeId,RequestMessage,ResponseMessage from Data_Exchange
		                where RequestMessage Is not null OR ResponseMessage Is not null");
        }
        
        /// <summary>
        /// Empty, so copied rows remain after rollback.
        /// </summary>
        public override void Down()
        {
        }
    }
}
