/*
 * Rebuilds nonclustered indexes on Data_Exchange and Data_Exchange_Message. Each statement drops
 * any index of the same name on that table before creating it, so it runs whether or not the index
 * already exists. Down is empty, so a rollback leaves the indexes in place.
 */
namespace NORDEMEX.eCommerce.Repositories.EntityFramework.Migrations
{
    using System;
    using System.Data.Entity.Migrations;
    
    /// <summary>
    /// This is migration as part of upgrade to .net 4.6.1
    /// </summary>
    public partial class Add_NonClusteredIndex_Data_Exchange_INC_ServiceConfiguId_Status : DbMigration
    {
        /// <summary>
        /// On deployment create index that allow index seek in place of index scan
        /// </summary>
        public override void Up()
        {
            // The key is ServiceConfigurationId followed by Status, so a filter on the
            // configuration alone, or on both columns, can seek. The INCLUDE list lets such
            // queries read those fields from the index without going to the table.
            Sql("IF Exists (SELECT * \r\nFROM sys.indexes \r\nWHERE name='IX_Data_Exchange_ServiceConfigurationId_Status' AND object_id = OBJECT_ID('[dbo].[Data_Exchange]'))\r\nBegin\r\nDrop Index IX_Data_Exchange_ServiceConfigurationId_Status ON [dbo].[Data_Exchange]\r\nEND\r\n\r\nCREATE INDEX IX_Data_Exchange_ServiceConfigurationId_Status ON [dbo].[Data_Exchange] ([ServiceConfigurationId], [Status]) INCLUDE ([DataExchangeId],[OrderId], [FailedAttempts], [LastUpdateTimeStamp], [DateTimeStamp])");
            // The check now finds the index that the statement above created, so this one drops it
            // and builds it again with the same key and included columns.
            Sql("IF Exists (SELECT * \r\nFROM sys.indexes \r\nWHERE name='IX_Data_Exchange_ServiceConfigurationId_Status' AND object_id = OBJECT_ID('[dbo].[Data_Exchange]'))\r\nBegin\r\nDrop Index IX_Data_Exchange_ServiceConfigurationId_Status ON [dbo].[Data_Exchange]\r\nEND\r\n\r\nCREATE INDEX IX_Data_Exchange_ServiceConfigurationId_Status ON [dbo].[Data_Exchange] ([ServiceConfigurationId], [Status]) INCLUDE ([DataExchangeId], [OrderId], [FailedAttempts], [LastUpdateTimeStamp], [DateTimeStamp])");
            // RequestMessage and ResponseMessage are included columns, so their text is stored in
            // the index leaf rows, and a lookup by DataExchangeId needs no table access.
            Sql("IF Exists (SELECT * \r\nFROM sys.indexes \r\nWHERE name='IX_Data_Exchange_Data_Exchange_Message' AND object_id = OBJECT_ID('[dbo].[Data_Exchange_Message]'))\r\nBegin\r\nDrop Index IX_Data_Exchange_Data_Exchange_Message ON [dbo].[Data_Exchange_Message]\r\nEND\r\n\r\nCREATE INDEX IX_Data_Exchange_Data_Exchange_Message ON [dbo].[Data_Exchange_Message] ([DataExchangeId]) INCLUDE ([RequestMessage],ResponseMessage);");
        }

        /// <summary>
        /// No rollback required, This impact on application data.
        /// </summary>
        public override void Down()
        {
        }
    }
}
