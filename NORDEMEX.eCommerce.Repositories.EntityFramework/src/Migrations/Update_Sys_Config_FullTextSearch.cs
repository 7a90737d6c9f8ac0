/*
 * Moves existing FullTextSearch configuration under System / Search; without such a row the
 * database is left untouched. The WHERE filters by type alone, so every row of that type moves.
 */
namespace NORDEMEX.eCommerce.Repositories.EntityFramework.Migrations
{
    using System.Data.Entity.Migrations;
    
    public partial class Update_Sys_Config_FullTextSearch : DbMigration
    {
        public override void Up()
        {
            Sql(@"IF EXISTS (SELECT 1 FROM System_Configuration WHERE SystemConfigType = 'FullTextSearch')
                BEGIN
	                UPDATE System_Configuration SET 
	                MainCategory='System', 
	                SubCategory = 'Search' 
	                WHERE SystemConfigType = 'FullTextSearch'
                END");
        }
        
        public override void Down()
        {        
        }
    }
}
