/*
 * Extends the WebContent table with e-mail routing, delivery address and order type columns, fills
 * those columns for content type 25 rows, and registers an ImportProductCustPartNo service row.
 * All of it is sent as one raw SQL script through Sql in Up.
 */
namespace NORDEMEX.eCommerce.Repositories.EntityFramework.Migrations
{
    using System.Data.Entity.Migrations;
    
    public partial class Add_Column_WebContent : DbMigration
    {
        public override void Up()
        {
            // The ALTER runs only when none of the six column names exist yet on dbo.WebContent.
            // The updates run in order. First, every ContentType 25 row gets the four e-mail
            // settings. Next, the 'Order Confirmation' rows among them also get Shipping and
            // OrderType 1. Only after that are the 'Decoration Order Confirmation' rows renamed to
            // 'Order Confirmation' with OrderType 9, so the second update never sets them to 1.
            // The service insert is skipped when its ServiceName already exists.
            Sql(@"IF NOT EXISTS(SELECT 1 FROM sys.columns WHERE Name IN (N'Email_From', 'Email_To', 'Email_CC','Email_BCC','DeliveryAddrees','OrderType')
                AND Object_ID = Object_ID(N'dbo.WebContent'))
                BEGIN
                    ALTER TABLE WebContent
	                ADD Email_From NVARCHAR(50) NULL,
		                Email_To NVARCHAR(100) NULL,
		                Email_CC NVARCHAR(100) NULL,
		                Email_BCC NVARCHAR(100) NULL,
		                DeliveryAddrees NVARCHAR(100) NULL,
                        OrderType INT NOT NULL DEFAULT(0)
                END
                GO

            UPDATE WebContent SET  Email_From ='CompanyEmailSupport',	Email_To ='UserEmailAddress',Email_CC ='CompanyEmailSupport',	Email_BCC='CompanyEmailSalesBcc2'
            WHERE ContentType = 25 

            UPDATE WebContent SET  Email_From ='CompanyEmailSupport',	Email_To ='UserEmailAddress',Email_CC ='CompanyEmailSupport',	Email_BCC='CompanyEmailSalesBcc2' , DeliveryAddrees ='Shipping',OrderType =1
            WHERE ContentType = 25 AND ItemDescription ='Order Confirmation'

            UPDATE WebContent SET ordertype = 9, DeliveryAddrees='Shipping', ItemDescription ='Order Confirmation' WHERE ItemDescription ='Decoration Order Confirmation'
               GO

            IF NOT EXISTS (SELECT 1 FROM Service_Configuration WHERE ServiceName = 'ImportProductCustPartNo')
            BEGIN
                INSERT INTO Service_Configuration (
                    ServiceType,
                    ServiceName,
                    Enabled,
                    PurgeNoOfDays,
                    DateTimeStamp,
                    UpdateDateTimeOnFailure,
                    LatestServiceUpdateDateTimeStamp,
                    LoggingEnabled,
                    IntervalMinutes,
                    Flag,
                    Alert,
                    FetchRecordsByTypeFlag)
            VALUES
                ('SapB1','ImportProductCustPartNo',1,14,GETDATE(),1,GETDATE(),1,0,'I',0,'D')
            END
            GO");
        }
        
        /// <summary>
        /// Down is empty, so rolling back leaves the added columns and rows in place.
        /// </summary>
        public override void Down()
        {
        }
    }
}
