/*
 * Adds one System_Configuration row of type DisplaySearchJson whose five flag columns all start as
 * the string 'true', with notes saying which search area each column switches.
 */
namespace NORDEMEX.eCommerce.Repositories.EntityFramework.Migrations
{
    using System.Data.Entity.Migrations;
    
    public partial class AddRow_SystemConfiguration_DisplaySearchJson : DbMigration
    {
        public override void Up()
        {
            // The guard checks SystemConfigType alone, so if any DisplaySearchJson row already
            // exists, nothing is inserted and its values stay. The insert names MainCategory and
            // SubCategory, which the CreateNewUserRole migration adds under an earlier Id.
            Sql(@"If Not Exists (Select * from System_Configuration where SystemConfigType='DisplaySearchJson')
                Begin
                INSERT INTO dbo.System_Configuration
                ( SystemConfigType, 
                    MainCategory,
                    SubCategory,                    
		            SystemConfigColumn1, 
		            SystemConfigColumn2, 
		            SystemConfigColumn3, 
		            SystemConfigColumn4, 
                    SystemConfigColumn5,
		            DateTimeStamp, 
		            Notes
	            )
            VALUES  ( 'DisplaySearchJson', 
                      'System',
                      'Search',
                      'true',
                      'true',
                      'true',
                      'true',
                      'true',
                      GETDATE(),
                      N'1 = Search Brand(true/false), 2 = Search Group(true/false), 3 = Search SubGroup(true/false), 4 = Search Product(true/false), 5 = Search TypeOfGood(true/false)'
                    )
                END");
        }
        
        /// <summary>
        /// Empty, so rolling back leaves the row in place.
        /// </summary>
        public override void Down()
        {
        }
    }
}
