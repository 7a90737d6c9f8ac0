/*
 * Seeds a MaintenanceMode entry in Dictionary_Lookup, set to Off with a status text and two fixed
 * date-time strings.
 */
namespace NORDEMEX.eCommerce.Repositories.EntityFramework.Migrations
{
    using System.Data.Entity.Migrations;
    
    public partial class Add_Row_Dictionary_Lookup_MaintenanceMode : DbMigration
    {
        public override void Up()
        {
            // The guard makes the insert a no-op when any MaintenanceMode row already exists, so
            // rerunning the script adds no duplicate; only DateTimeStamp takes the server's
            // current time.
            Sql(@"If Not Exists(Select * from Dictionary_Lookup where DictionaryType='MaintenanceMode')
                    Begin
                    Insert Into Dictionary_Lookup (DictionaryType,DictionaryColumn1,DictionaryColumn2,DictionaryColumn3,DictionaryColumn4,DateTimeStamp)
                    Values('MaintenanceMode','Off','Website Working','29/08/2016 10:00:00','29/08/2016 12:00:00',GETDATE())
                    End");
        }
        
        public override void Down()
        {
        }
    }
}
