/*
 * Creates a table-valued T-SQL function that splits a comma-separated string into a one-column
 * table of int ids.
 */
namespace NORDEMEX.eCommerce.Repositories.EntityFramework.Migrations
{
    using System.Data.Entity.Migrations;
    
    public sealed partial class Create_SQL_Function_CSVToTable : DbMigration
    {
        public override void Up()
        {
            // Example '1,2,,3': appending a comma and collapsing ',,' gives '1,2,3,'. Each loop
            // pass then cuts off the text before the first comma, which yields rows 1, 2 and 3.
            // REPLACE makes a single pass, so ',,,' still leaves an empty item, which converts to
            // 0.
            Sql(@"Create FUNCTION [dbo].[CSVToTable] (@InStr VARCHAR(MAX))
                RETURNS @TempTab TABLE
                   (id int not null)
                AS
                BEGIN
                    ;-- Ensure input ends with comma
	                SET @InStr = REPLACE(@InStr + ',', ',,', ',')
	                DECLARE @SP INT
                DECLARE @VALUE VARCHAR(1000)
                WHILE PATINDEX('%,%', @INSTR ) <> 0 
                BEGIN
                   SELECT  @SP = PATINDEX('%,%',@INSTR)
                   SELECT  @VALUE = LEFT(@INSTR , @SP - 1)
                   SELECT  @INSTR = STUFF(@INSTR, 1, @SP, '')
                   INSERT INTO @TempTab(id) VALUES (@VALUE)
                END
	                RETURN
                END");
        }
        
        public override void Down()
        {
        }
    }
}
