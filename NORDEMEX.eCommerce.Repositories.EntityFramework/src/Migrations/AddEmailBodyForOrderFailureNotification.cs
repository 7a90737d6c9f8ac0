/*
 * Seeds one Dictionary_Lookup row of type EmailBody, keyed OrderFailureNotificationSage, with the
 * literal texts 'Header Content' and 'Footer Content' in DictionaryColumn2 and 3.
 */
namespace NORDEMEX.eCommerce.Repositories.EntityFramework.Migrations
{
    using System.Data.Entity.Migrations;
    
    public partial class AddEmailBodyForOrderFailureNotification : DbMigration
    {
        public override void Up()
        {
            // The insert has no existence check, so it adds a second row if one with this key is
            // already present. DictionaryColumn4 and 5 are omitted and take whatever the table
            // defines.
            Sql(@"INSERT INTO dbo.Dictionary_Lookup
			                ( DictionaryType ,
				                DictionaryColumn1 ,
				                DictionaryColumn2 ,
				                DictionaryColumn3 ,          
				                DateTimeStamp
			                )
	                VALUES  ( 'EmailBody' , -- DictionaryType - varchar(250)
				                'OrderFailureNotificationSage' , -- DictionaryColumn1 - varchar(250)
				                'Header Content' , -- DictionaryColumn2 - varchar(250)
				                'Footer Content' , -- DictionaryColumn3 - varchar(250)         
				                GETDATE()  -- DateTimeStamp - datetime
			                )");
        }
        
        public override void Down()
        {
        }
    }
}
