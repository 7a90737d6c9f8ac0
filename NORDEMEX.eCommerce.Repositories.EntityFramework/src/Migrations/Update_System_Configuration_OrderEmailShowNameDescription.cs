/*
 * Converts the OrderEmailShowNameDescription configuration row into an OrderEmailShowHideFeatures
 * row and keeps its first setting.
 */
namespace NORDEMEX.eCommerce.Repositories.EntityFramework.Migrations
{
    using System.Data.Entity.Migrations;
    
    public partial class Update_System_Configuration_OrderEmailShowNameDescription : DbMigration
    {
        public override void Up()
        {
           // If no row has the old type, the Exists check skips the update entirely. If several
           // rows match, the variable assignment keeps values from one row only, and only that row
           // is updated. Column1 is written back unchanged and Column2 starts as 'false', matching
           // the new Notes format. GetDate() stamps the update with the server time.
           Sql(
               @"Declare @SystemConfigColumn1 varchar(max), @SystemConfigID int
if Exists (Select * from System_Configuration where SystemConfigType='OrderEmailShowNameDescription')
Begin	
	Select @SystemConfigID = SystemConfigID,@SystemConfigColumn1=SystemConfigColumn1 from System_Configuration where SystemConfigType='OrderEmailShowNameDescription'
	Update System_Configuration set 

	SystemConfigType='OrderEmailShowHideFeatures',
	SystemConfigColumn1=@SystemConfigColumn1,
	SystemConfigColumn2='false',
	Notes='1=ProductName/ProductDescription/Both, 2=true/false (Free Stock Display)',
	DateTimeStamp=GetDate()
	Where 
	SystemConfigID=@SystemConfigID
End"
           );
        }
        
        public override void Down()
        {
        }
    }
}
