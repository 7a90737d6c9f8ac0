using System.CodeDom.Compiler;
using System.Data.Entity.Migrations;
using System.Data.Entity.Migrations.Infrastructure;
using System.Resources;

namespace NORDEMEX.eCommerce.Repositories.EntityFramework.Migrations
{
    [GeneratedCode("EntityFramework.Migrations", "6.1.0-30225")]
    public sealed class Remove_Duplicate_System_Configuration : DbMigration, IMigrationMetadata
    {
        string IMigrationMetadata.Id
        {
            get { return "202002061200091_Remove_Duplicate_System_Configuration"; }
        }
        
        string IMigrationMetadata.Source
        {
            get { return null; }
        }
        
        string IMigrationMetadata.Target
        {
            get { return Resources.GetString("Target"); }
        }

        private readonly ResourceManager Resources = new ResourceManager(typeof(Remove_Duplicate_System_Configuration));

        public override void Up()
        {
            Sql(@"
                DECLARE @SystemConfigType NVARCHAR(MAX)

                DECLARE duplicate_systemConfig_cursor CURSOR FOR
                SELECT 
                    SystemConfigType
                FROM system_configuration
                WHERE SystemConfigType not in ('Group','Tax Codes','CustomStockLabels')
                GROUP BY
                    SystemConfigType
                HAVING 
                    COUNT(*) > 1;

                OPEN duplicate_systemConfig_cursor

                FETCH NEXT FROM duplicate_systemConfig_cursor INTO @SystemConfigType
                WHILE @@Fetch_Status <> -1
                BEGIN
	
	                WITH T
                     AS (SELECT TOP 1 *
                         FROM  system_configuration
		                 where SystemConfigType=@SystemConfigType
                         ORDER  BY datetimestamp)
	                DELETE FROM T

                FETCH NEXT FROM duplicate_systemConfig_cursor INTO @SystemConfigType
                END

                DEALLOCATE duplicate_systemConfig_cursor");
        }
        
        public override void Down()
        {
        }
    }
}
