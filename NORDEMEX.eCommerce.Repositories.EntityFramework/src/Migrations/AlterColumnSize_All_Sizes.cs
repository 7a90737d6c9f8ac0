/*
 * Changes All_Sizes.SizeCode to varchar(20) and keeps its unique index in place.
 */
using System.Data.Entity.Migrations;

namespace NORDEMEX.eCommerce.Repositories.EntityFramework.Migrations
{
    public partial class AlterColumnSize_All_Sizes : DbMigration
    {
        public override void Up()
        {
            // The unique index XAK1All_Sizes on SizeCode is dropped first because SQL Server will
            // not alter a column that an index depends on. The EXISTS check lets this step pass
            // when the index is already absent.
            Sql(@"IF EXISTS (SELECT * FROM sys.indexes WHERE name='XAK1All_Sizes' AND object_id = OBJECT_ID('[dbo].[All_Sizes]'))
                BEGIN
	                DROP INDEX XAK1All_Sizes ON [dbo].[All_Sizes]
                END");

            Sql("ALTER TABLE All_Sizes ALTER COLUMN SizeCode varchar(20)");

            // The index is then rebuilt as unique on SizeCode. Its NOT EXISTS guard skips the
            // rebuild if the index is already there.
            Sql(@"IF NOT EXISTS(SELECT * FROM sys.indexes WHERE name='XAK1All_Sizes' AND object_id = OBJECT_ID('All_Sizes'))
                BEGIN
	                CREATE UNIQUE NONCLUSTERED INDEX [XAK1All_Sizes] ON [dbo].[All_Sizes]
	                (
		                [SizeCode] ASC
	                ) ON [PRIMARY]
                END"
);
        }

        public override void Down()
        {
        }
    }
}
