/*
 * Adds a fifth setting, Use Customer Price as Default Price, to both price list choice rows, the
 * telesales one and the field sales one. It switches the setting off and rewrites their Notes to
 * describe all five columns.
 */
namespace NORDEMEX.eCommerce.Repositories.EntityFramework.Migrations
{
    using System.Data.Entity.Migrations;
    
    public partial class Update_System_Configuration_Choice_PriceList_Telesales : DbMigration
    {
        public override void Up()
        {
            // Each UPDATE has its own existence check, so either row can be missing without
            // affecting the other. Each update changes every row of its type, stamps the current
            // time and sets ReleaseVersion to '6.5.0_DEV'.
            Sql(@"IF EXISTS (SELECT * FROM System_Configuration WHERE SystemConfigType = 'Choice of Price List')
                BEGIN
                UPDATE System_Configuration SET 
	                SystemConfigColumn5 = 'false',
	                Notes = '1 - Allow Operator to select Price List in Telesales Screen (True/False)' + CHAR(13) + '2 - Choose from All Price Lists or From a selection (All/Selection)' + CHAR(13) + '3 - Selected Prices Lists seperated by comma, eg. PriceList1,PriceList2,PriceList5' + CHAR(13) + '4 - Default Selected Price List' + CHAR(13) + '5 - Use Customer Price as Default Price (true/false)',
	                DateTimeStamp = GETDATE(),
	                ReleaseVersion = '6.5.0_DEV'
                WHERE SystemConfigType = 'Choice of Price List'
                END

                IF EXISTS (SELECT * FROM System_Configuration WHERE SystemConfigType = 'Field Sales Choice of Price List')
                BEGIN
                UPDATE System_Configuration SET 
	                SystemConfigColumn5 = 'false',
	                Notes = '1 - Allow Operator to select Price List in fieldsales Screen (True/False)' + CHAR(13) + '2 - Choose from All Price Lists or From a selection (All/Selection)' + CHAR(13) + '3 - Selected Prices Lists seperated by comma, eg. PriceList1,PriceList2,PriceList5' + CHAR(13) + '4 - Default Selected Price List' + CHAR(13) + '5 - Use Customer Price as Default Price (true/false)',
	                DateTimeStamp = GETDATE(),
	                ReleaseVersion = '6.5.0_DEV'
                WHERE SystemConfigType = 'Field Sales Choice of Price List'
                END");
        }
        
        /// <summary>
        /// Down is empty, so the added setting and notes remain after a rollback.
        /// </summary>
        public override void Down()
        {
        }
    }
}
