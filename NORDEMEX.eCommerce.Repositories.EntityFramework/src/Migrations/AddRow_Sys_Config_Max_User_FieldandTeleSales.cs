/*
 * Seeds System_Configuration with MaxUsersFieldSales and MaxUsersTeleSales, each holding the text
 * 5. Each insert is skipped when a row of that type already exists.
 */
namespace NORDEMEX.eCommerce.Repositories.EntityFramework.Migrations
{
    using System.Data.Entity.Migrations;
    
    public partial class AddRow_Sys_Config_Max_User_FieldandTeleSales : DbMigration
    {
        public override void Up()
        {

            // The IF NOT EXISTS guard keeps any MaxUsersFieldSales row already present, so its
            // stored number stays instead of becoming 5.
            Sql(@"IF Not Exists (Select * from System_Configuration where SystemConfigType ='MaxUsersFieldSales')
                  BEGIN
                    Insert into System_Configuration(SystemConfigType,SystemConfigColumn1,Notes,DateTimeStamp)
                    Values ('MaxUsersFieldSales','5','1=Max Value',GETDATE())
                END");

            // This check is separate from the first block, so this row can be added even when the
            // field sales row already exists.
            Sql(@"IF Not Exists (Select * from System_Configuration where SystemConfigType ='MaxUsersTeleSales')
                  BEGIN
                    Insert into System_Configuration(SystemConfigType,SystemConfigColumn1,Notes,DateTimeStamp)
                    Values ('MaxUsersTeleSales','5','1=Max Value',GETDATE())
                END");
        }
        
        public override void Down()
        {
        }
    }
}
