/*
 * Adds the Flag and IntervalHours columns to Service_Configuration, each only when COL_LENGTH
 * reports it missing, so a rerun skips it. Down is empty.
 */
using System.Data.Entity.Migrations;

namespace NORDEMEX.eCommerce.Repositories.EntityFramework.Migrations
{    
    public partial class ServiceConfiguration_AddColumns : DbMigration
    {
        public override void Up()
        {
            // Adding a nullable column with a DEFAULT leaves existing rows NULL, so the UPDATE
            // sets them to 'I'. It runs through EXEC because the batch is compiled before the new
            // column exists.
            Sql(@"IF COL_LENGTH('dbo.Service_Configuration', 'Flag') IS NULL
                BEGIN
                    ALTER TABLE dbo.Service_Configuration 
	                ADD Flag NVARCHAR(1) DEFAULT 'I' NULL

                    EXEC('Update dbo.Service_Configuration SET Flag=''I''')
                END

                IF COL_LENGTH('dbo.Service_Configuration', 'IntervalHours') IS NULL
                BEGIN
                    ALTER TABLE dbo.Service_Configuration 
	                ADD IntervalHours NVARCHAR(20) NULL
                END");
        }

        public override void Down()
        {
        }
    }
}
