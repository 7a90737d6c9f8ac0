/*
 * Prepares filter items for full-text search. It rewrites the FullTextSearch configuration row,
 * adds ShowAsTechnicalInfo to Group_Filter_Types and registers a disabled service configuration
 * row. It then adds a search copy of each filter item description, which a new full-text index
 * covers. The steps must run in this order, because the search column has to exist and be filled
 * before the index is built on it.
 */
namespace NORDEMEX.eCommerce.Repositories.EntityFramework.Migrations
{
    using System.Data.Entity.Migrations;
    
    public partial class Add_Column_Group_Filter_Type_ShowAsTechnicalInfo : DbMigration
    {
        public override void Up()
        {
            // Matches only the row that has all three keys; if no such row exists, nothing changes
            // and no row is created.
            Sql(@"UPDATE System_Configuration SET 
		                SystemConfigColumn2 = 'false',
		                Notes = '1 - Enable Full-Text Search (true/false)' + CHAR(13) + '2 - Search in Technical Data (true/false)',
		                DateTimeStamp = GETDATE(),
                        ReleaseVersion = '6.5.0_DEV',
		                SetupOnSite = 0
		                WHERE SystemConfigType = 'FullTextSearch'
		                AND MainCategory = 'System'
		                AND SubCategory = 'Search'
                ");

            Sql(@"IF NOT EXISTS(SELECT 1 FROM sys.columns WHERE Name = N'ShowAsTechnicalInfo' AND Object_ID = Object_ID(N'dbo.Group_Filter_Types'))
                BEGIN
                    ALTER TABLE Group_Filter_Types
	                ADD ShowAsTechnicalInfo CHAR(1) NULL
                END");

            // There is no WHERE clause, so every row is set to 'N' each time Up runs.
            Sql(@"UPDATE Group_Filter_Types SET ShowAsTechnicalInfo ='N'");

            // Unlike the guarded statements here, this insert has no existence check, so each run
            // adds another row. Enabled is inserted as 0.
            Sql(@"Insert INTO Service_Configuration (ServiceType,ServiceName,Enabled,PurgeNoOfDays,DateTimeStamp,
                  UpdateDateTimeOnFailure,LatestServiceUpdateDateTimeStamp,LoggingEnabled,IntervalMinutes,Flag,Alert)
                  VALUES
                  ('SapB1','GetProductAttributes',0,14,GETDATE(),1,GETDATE(),1,0,'I',0)");

            Sql(@"IF NOT EXISTS(SELECT 1 FROM sys.columns WHERE Name = N'FilterItemDesc_Search' AND Object_ID = Object_ID(N'dbo.All_Filter_Items'))
                    BEGIN
                    ALTER TABLE All_Filter_Items
	                    ADD FilterItemDesc_Search NVARCHAR(250) NULL
                    END");

            // Needs the dbo.RemoveSpecialChars function to exist. Each row takes the cleaned
            // FilterItemDesc of the row with the same FilterItemId, and this fills the search
            // column before the index is created.
            Sql(@"UPDATE AI
                SET FilterItemDesc_Search = [dbo].[RemoveSpecialChars](AI_Main.FilterItemDesc)
                FROM dbo.All_Filter_Items AS AI_Main
                INNER JOIN dbo.All_Filter_Items AS AI
                ON AI.FilterItemId = AI_Main.FilterItemId");


            // CREATE FULLTEXT INDEX cannot run inside a user transaction, so suppressTransaction
            // is needed. It depends on the key index XPKAll_Filter_Items, the FC_Product_Search
            // catalog and the NORDEMEX_Stoplist stoplist already existing. The statement has no
            // guard, so running it a second time fails.
            Sql(@"CREATE FULLTEXT INDEX ON [dbo].[All_Filter_Items]
                (
                    [FilterItemDesc_Search] LANGUAGE 1033
                ) 
                KEY INDEX XPKAll_Filter_Items ON FC_Product_Search
                WITH
                    CHANGE_TRACKING = AUTO,
                    STOPLIST= NORDEMEX_Stoplist
                ;
            ", suppressTransaction: true);
        }
        
        public override void Down()
        {
        }
    }
}
