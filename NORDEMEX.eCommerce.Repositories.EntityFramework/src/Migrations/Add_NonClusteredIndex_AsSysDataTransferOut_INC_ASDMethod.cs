namespace NORDEMEX.eCommerce.Repositories.EntityFramework.Migrations
{
    using System;
    using System.Data.Entity.Migrations;
    
    /// <summary>
    /// This is migration as part of upgrade to .net 4.6.1
    /// </summary>
    public partial class Add_NonClusteredIndex_AsSysDataTransferOut_INC_ASDMethod : DbMigration
    {
        /// <summary>
        /// On deployment create index that allow index seek in place of index scan
        /// </summary>
        public override void Up()
        {
            // With ASDKeyId and ASDStatus included, a filter on ASDMethod can be answered from the
            // index alone. The existence check makes this step safe to rerun.
            Sql("IF Exists (SELECT * \r\nFROM sys.indexes \r\nWHERE name='IX_AsSysDataTransferOut_ASDMethod' AND object_id = OBJECT_ID('[dbo].[AsSysDataTransferOut]'))\r\nBegin\r\nDrop Index IX_AsSysDataTransferOut_ASDMethod ON [dbo].[AsSysDataTransferOut]\r\nEND\r\n\r\nCREATE INDEX IX_AsSysDataTransferOut_ASDMethod ON [dbo].[AsSysDataTransferOut] ([ASDMethod]) INCLUDE ([ASDKeyId], [ASDStatus])");
        }

        /// <summary>
        /// No rollback required, This impact on application data.
        /// </summary>
        public override void Down()
        {
        }
    }
}
