/*
 * Inserts the ProductListingPagingAndSorting row into System_Configuration, storing the selectable
 * page sizes and sort keys as comma-separated text in columns 1 and 2.
 */
namespace NORDEMEX.eCommerce.Repositories.EntityFramework.Migrations
{
    using System.Data.Entity.Migrations;
    
    public partial class AddRow_System_Configuration_ProductListingPagingAndSorting : DbMigration
    {
        public override void Up()
        {
            // Column 1 lists five page sizes and column 2 lists six sort keys. Split on commas as
            // the note describes, the second page size is 24. Columns 3 to 15 are NULL,
            // DateTimeStamp is the server time, and no existence check guards the insert.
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
VALUES  ( N'ProductListingPagingAndSorting' ,
          N'12,24,36,48,100' , 
          N'PriceLowHigh,PriceHighLow,NameAscending,NameDescending,CodeAscending,CodeDescending' ,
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
          N'1= PageSize (comma separated values), 2 = SortOrder (comma separated values)'
        )");
        }
        
        public override void Down()
        {
        }
    }
}
