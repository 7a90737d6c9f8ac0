/*
 * Sets up a SubscribeNewsletterAndTermsCondition row in System_Configuration with column 1 set to
 * no and column 2 set to off. It converts an existing DisplaySubscribeNewsletterCheckbox row
 * instead of adding a new one.
 */
namespace NORDEMEX.eCommerce.Repositories.EntityFramework.Migrations
{
    using System.Data.Entity.Migrations;
    
    public partial class AddUpdateRow_System_Configuration_SubscribeNewsletterAndTermsCondition : DbMigration
    {
        public override void Up()
        {

            // When DisplaySubscribeNewsletterCheckbox rows exist, they are renamed and overwritten
            // to no/off with the new note, and they keep their DateTimeStamp. Otherwise a fresh
            // row is inserted with GETDATE(). Either way, any earlier column 1 value is replaced.
            // A SubscribeNewsletterAndTermsCondition row that is already present is not checked
            // for, so the insert branch can add a second one.
            Sql(@"IF EXISTS ( SELECT  *
            FROM    dbo.System_Configuration
            WHERE   SystemConfigType = 'DisplaySubscribeNewsletterCheckbox' )
    UPDATE  dbo.System_Configuration
    SET     SystemConfigType = 'SubscribeNewsletterAndTermsCondition' ,
            SystemConfigColumn1 = 'no' ,
            SystemConfigColumn2 = 'off' ,
            Notes = '1 = Subscribe Newsletter(yes/no), 2 = Display Terms Condition(on/off)'
    WHERE   SystemConfigType = 'DisplaySubscribeNewsletterCheckbox'
ELSE
    INSERT  INTO dbo.System_Configuration
            ( SystemConfigType ,
              SystemConfigColumn1 ,
              SystemConfigColumn2 ,
              DateTimeStamp ,
              Notes
	        )
    VALUES  ( N'SubscribeNewsletterAndTermsCondition' ,
              N'no' ,
              N'off' ,
              GETDATE() ,
              N'1 = Subscribe Newsletter(yes/no), 2 = Display Terms Condition(on/off)'
	        )");
        }
        
        public override void Down()
        {
        }
    }
}
