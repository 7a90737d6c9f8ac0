/*
 * Adds one System_Configuration row of type MyAccountLinks when the migration runs up. Its values
 * follow the format that the row's own Notes text describes.
 */
namespace NORDEMEX.eCommerce.Repositories.EntityFramework.Migrations
{
    using System;
    using System.Data.Entity.Migrations;
    
    public partial class AddRow_System_Configuration_MyAccountLinks : DbMigration
    {
        public override void Up()
        {
            // Each filled column takes a "B2C,B2B" flag pair, so 'true,false' would mean shown on
            // B2C only. Columns 1–4 and 6–8 are set to 'true,true', column 5 to 'false,false', and
            // columns 9–15 to NULL. DateTimeStamp sits between columns 5 and 6 in the column list,
            // and the VALUES list follows that same order, so both lists must be edited together.
            Sql(
              @"
            INSERT [dbo].[System_Configuration] ([SystemConfigType], 
            [SystemConfigColumn1],
            [SystemConfigColumn2], 
            [SystemConfigColumn3], 
            [SystemConfigColumn4],
            [SystemConfigColumn5], 
            [DateTimeStamp], 
            [SystemConfigColumn6], 
            [SystemConfigColumn7],
            [SystemConfigColumn8],
            [SystemConfigColumn9],
            [SystemConfigColumn10],
            [SystemConfigColumn11], 
            [SystemConfigColumn12], 
            [SystemConfigColumn13], 
            [SystemConfigColumn14], 
            [SystemConfigColumn15],
            [Notes]) 
            VALUES ( N'MyAccountLinks', N'true,true', N'true,true', N'true,true', N'true,true', N'false,false', CAST(N'2017-02-24 17:07:38.650' AS DateTime), N'true,true', N'true,true', N'true,true', NULL, NULL, NULL, NULL, NULL, NULL, NULL, N'Data Elements Format :
            Show on B2C (true/false) , Show on B2B(true/false) 
            Example : true,false')
            "
            );            
         
        }
        
        public override void Down()
        {
        }
    }
}
