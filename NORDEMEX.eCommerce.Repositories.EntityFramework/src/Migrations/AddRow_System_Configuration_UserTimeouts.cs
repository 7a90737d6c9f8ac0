/*
 * Replaces the UserTimeouts configuration with one System_Configuration row. The row holds cookie
 * and session timeouts, in minutes, for each user type.
 */
using System.Data.Entity.Migrations;

namespace NORDEMEX.eCommerce.Repositories.EntityFramework.Migrations
{
    public partial class AddRow_System_Configuration_UserTimeouts : DbMigration
    {
        /// <summary>
        /// Every UserTimeouts row is deleted before the insert, so one row of that type remains
        /// even after a rerun. SystemConfigColumn1 gets '1' and columns 2 through 8 each get '30',
        /// which is a 30-minute timeout wherever those columns are read. Columns 9 to 15 stay NULL.
        /// According to the stored note, a value that is not set counts as 0, meaning no timeout at
        /// all.
        /// </summary>
        public override void Up()
        {
            //Add row into [System_Configuration].UserTimeouts
            Sql("DELETE FROM dbo.System_Configuration WHERE SystemConfigType='UserTimeouts'");

            // Insert new row into [System_Configuration].UserTimeouts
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
VALUES  ( N'UserTimeouts' ,
          N'1' , 
          N'30' , 
          N'30' , 
          N'30' ,
          N'30' ,
          GETDATE() ,
          N'30' , 
          N'30' , 
          N'30' , 
          NULL, 
          NULL , 
          NULL , 
          NULL , 
          NULL , 
          NULL , 
          NULL , 
          N'Add different timeout for cookie and session as per user type in Minutes. If you do not set it it will set 0 default. (lifetime no timeout)'  
        )");
        }

        public override void Down()
        {
        }
    }
}
