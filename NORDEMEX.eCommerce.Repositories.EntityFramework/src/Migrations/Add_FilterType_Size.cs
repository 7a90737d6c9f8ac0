/*
 * Adds one filter type row, described as Size, to All_Filter_Types when the migration is applied.
 */
using System.Data.Entity.Migrations;

namespace NORDEMEX.eCommerce.Repositories.EntityFramework.Migrations
{
    /// <summary>
    /// Add_FilterType_Size
    /// </summary>
    public partial class Add_FilterType_Size : DbMigration
    {
        public override void Up()
        {
            // The row takes search method 8, a NULL sort order, and the database server's current
            // time from GETDATE().
            Sql(@"INSERT INTO [dbo].[All_Filter_Types]
                  ([FilterTypeDesc]
                  ,[FilterSearchMethod]
                  ,[DateTimeStamp]
                  ,[FilterTypeSortOrder])
                  VALUES 
                  ('Size', 8,GETDATE(),NULL)");
        }
        
        public override void Down()
        {
           
        }
    }
}
