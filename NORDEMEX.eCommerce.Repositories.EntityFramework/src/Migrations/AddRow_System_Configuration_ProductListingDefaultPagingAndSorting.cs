/*
 * Inserts the ProductListingDefaultPagingAndSorting row into System_Configuration. Column 1 holds
 * the default page size as text, column 2 holds the default sort key, and columns 3 to 15 are
 * NULL.
 */
namespace NORDEMEX.eCommerce.Repositories.EntityFramework.Migrations
{
    using System.Data.Entity.Migrations;
    
    public partial class AddRow_System_Configuration_ProductListingDefaultPagingAndSorting : DbMigration
    {
        public override void Up()
        {
            // The stored values are 48 and PriceLowHigh. Both appear among the options in the
            // ProductListingPagingAndSorting row, whose migration Id sorts just before this one.
            // No existence check guards the insert.
            Sql(@"INSERT INTO dbo.System_Configuration
        ( SystemConfigType ,
          SystemConfigColumn1 ,
          SystemConfigColumn2 ,
          SystemConfigColumn3 ,
          SystemConfigColumn4 ,
          SystemConfigColumn5 ,
          DateTimeStamp ,
          SystemConfigColumn6 ,
          SystemConfigColumn7 ,
          SystemConfigColumn8 ,
          SystemConfigColumn9 ,
          SystemConfigColumn10 ,
          SystemConfigColumn11 ,
          SystemConfigColumn12 ,
          SystemConfigColumn13 ,
          SystemConfigColumn14 ,
          SystemConfigColumn15 ,
          Notes
        )
VALUES  ( N'ProductListingDefaultPagingAndSorting' ,
          N'48' , 
          N'PriceLowHigh' ,
          NULL , 
          NULL , 
          NULL , 
          GETDATE() , 
          NULL , 
          NULL , 
          NULL , 
          NULL , 
          NULL , 
          NULL , 
          NULL , 
          NULL , 
          NULL , 
          NULL , 
          N'1 = Page size (PageSize=12), 2 = Sort Order (SortOrder=PriceLowHigh)'
        )");
        }
        
        public override void Down()
        {
        }
    }
}
