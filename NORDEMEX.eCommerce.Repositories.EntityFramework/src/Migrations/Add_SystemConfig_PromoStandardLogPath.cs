/*
 * Seeds two PromoStandard logging rows. The first is a NORDEMEXDeletePromoStandardLog entry in
 * Service_Configuration; the second is a PromoStandardLogPath entry in System_Configuration
 * holding success and failure log folders. Each insert is guarded by an existence check on its
 * key, so rerunning leaves existing rows unchanged.
 */
namespace NORDEMEX.eCommerce.Repositories.EntityFramework.Migrations
{
    using System.Data.Entity.Migrations;
    
    public partial class Add_SystemConfig_PromoStandardLogPath : DbMigration
    {
        public override void Up()
        {
            // The values follow the column list in order, so the service is enabled, purges after
            // 14 days and runs every 60 minutes.
            Sql(@"IF NOT EXISTS (SELECT 1 FROM Service_Configuration WHERE ServiceName = 'NORDEMEXDeletePromoStandardLog')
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
	                ('NORDEMEXTasks','NORDEMEXDeletePromoStandardLog',1,14,GETDATE(),1,GETDATE(),1,60,'I',0,'D')
                END");

            // Column 1 holds the success path and column 2 the failed path, matching the two note
            // lines, which char(13) splits with a carriage return. If no Administrator role
            // exists, the RoleId subquery yields NULL.
            Sql(@"IF NOT EXISTS(SELECT 1 FROM System_Configuration WHERE SystemConfigType = 'PromoStandardLogPath')
                BEGIN
                INSERT INTO System_Configuration(
	                MainCategory,
	                SubCategory,
	                SystemConfigType,
	                SystemConfigColumn1,
	                SystemConfigColumn2,
	                ReleaseVersion,
	                SetupOnSite,
	                RoleId,
	                Notes,
	                DateTimeStamp)
                VALUES (
	                '3rd Party Integrations',
	                'PromoStandard',
	                'PromoStandardLogPath',
	                'C:\Logs\PromoStandard\Success',
	                'C:\Logs\PromoStandard\Failed',
	                '6.5.0_DEV',
	                0,
	                (SELECT TOP 1 RoleId FROM aspnet_Roles WHERE RoleName='Administrator'),
	                '1 = PromoStandard Success Logs Path' + char(13) + '2 = PromoStandard Fail Logs Path',
	                GETDATE())
                END");
        }
        
        public override void Down()
        {
        }
    }
}
