/*
 * Stores a website URL, a user name and a password as one System_Configuration row of type
 * ProductIndexAndCache.
 */
namespace NORDEMEX.eCommerce.Repositories.EntityFramework.Migrations
{
    using System.Data.Entity.Migrations;
    
    public partial class AddRow_System_Configuration_ProductIndexAndCache : DbMigration
    {
        public override void Up()
        {
            // The three values fill SystemConfigColumn1 to 3 in the order the Notes text names
            // them: column 1 holds the URL, column 2 the user name and column 3 the password.
            // Columns 4 to 15 stay NULL.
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
VALUES  ( N'ProductIndexAndCache' , 
          N'http://dev-qa.storefront.example/' ,
          'shopuser',
          'PASSWORD_PLACEHOLDER',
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
          N'1 - Website URL, 2 - User Name, 3 - Password'
        )");
        }
        
        /// <summary>
        /// Down is empty, so rolling back keeps the row and its values.
        /// </summary>
        public override void Down()
        {
        }
    }
}
