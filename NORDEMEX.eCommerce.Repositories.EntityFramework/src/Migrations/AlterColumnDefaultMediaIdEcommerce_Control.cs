/*
 * Replaces whatever default constraint sits on ECommerce_Control.DefaultMediaId with one named
 * ECommerceDefault_Media_Id that supplies 0. The old constraint name is looked up in the catalog
 * views because it is not known in advance.
 */
using System.Data.Entity.Migrations;
    
namespace NORDEMEX.eCommerce.Repositories.EntityFramework.Migrations
{
    public partial class AlterColumnDefaultMediaIdEcommerce_Control : DbMigration
    {
        public override void Up()
        {
            // If no default constraint is found, the variable stays NULL and LEN(NULL)>0 is not
            // true, so nothing is dropped and no new default is added. The DROP runs as dynamic
            // SQL because a constraint name cannot be a variable in ALTER TABLE.
            Sql(@"DECLARE @OldContrainName NVARCHAR(200)
                    select @OldContrainName=c.name from sys.default_constraints c
                    inner join sys.columns col on col.default_object_id = c.object_id
                    inner join sys.objects o  on o.object_id = c.parent_object_id
                    inner join sys.schemas s on s.schema_id = o.schema_id
                    where o.name = 'ECommerce_Control' and 
                    col.name = 'DefaultMediaId'

                    IF(LEN(@OldContrainName)>0)
                    BEGIN
                    DECLARE @SQL NVARCHAR(max)='ALTER TABLE dbo.ECommerce_Control DROP CONSTRAINT '+ @OldContrainName
                    EXECUTE sp_executesql @SQL
                    ALTER TABLE ECommerce_Control
                    ADD 
                    CONSTRAINT ECommerceDefault_Media_Id  DEFAULT 0 FOR DefaultMediaId
                    END");
        }
        
        /// <summary>
        /// Intentionally does nothing, so the old constraint is not restored.
        /// </summary>
        public override void Down()
        {
        }
    }
}
