namespace NORDEMEX.eCommerce.Repositories.EntityFramework.Migrations
{
    using System;
    using System.CodeDom.Compiler;
    using System.Data.Entity.Migrations;
    
    [GeneratedCode("EntityFramework.Migrations", "6.1.0-30225")]
    public sealed partial class Add_SystemConfiguration_FedexRateAPI : DbMigration
    {
        public override void Up()
        {
            Sql(@"
                 IF EXISTS(SELECT * FROM INFORMATION_SCHEMA.COLUMNS WHERE COLUMN_NAME = 'ServiceCode' AND TABLE_NAME = 'Services')
                 BEGIN
                 ALTER TABLE [Services]
                 ALTER COLUMN ServiceCode NVARCHAR(30)
                 END

                 IF EXISTS(SELECT * FROM INFORMATION_SCHEMA.COLUMNS WHERE COLUMN_NAME = 'CarrierServiceCode' AND TABLE_NAME = 'Services')
                 BEGIN
                 ALTER TABLE [Services]
                 ALTER COLUMN CarrierServiceCode NVARCHAR(30)
                 END");

            Sql(@"IF EXISTS(SELECT 1 FROM System_Configuration WHERE SystemConfigType = 'UPSParcelWeightCalculation')
                    BEGIN
                    UPDATE System_Configuration SET
                    SubCategory = 'Rate API',
                    SystemConfigType = 'UPS',
                    SystemConfigColumn1 = SystemConfigColumn4,
                    SystemConfigColumn2 = SystemConfigColumn6,
                    SystemConfigColumn3 = SystemConfigColumn7,
                    SystemConfigColumn4 = SystemConfigColumn8,
                    SystemConfigColumn5 = 'false',
                    SystemConfigColumn6 = SystemConfigColumn2,
                    SystemConfigColumn7 = SystemConfigColumn9,
                    SystemConfigColumn8 = SystemConfigColumn11,
                    SystemConfigColumn9='',
                    SystemConfigColumn10='',
                    SystemConfigColumn11='',
                    Notes = '1 = Use UPS API (true/false)' + CHAR(13 ) + '2 = Username' + CHAR(13) + '3 = Password' + CHAR(13) + '4 = Access License Number' + CHAR(13) + '5 = Use Production Environment (true/false)' + CHAR(13) + '6 = Maximum Parcel Weight Value' + CHAR(13) + '7 = Logging Enabled (true/false)' + CHAR(13) + '8 = Logging File Path (C:\\NORDEMEX\\Logs\\LogUPSXml)',
                    DateTimeStamp = GETDATE()
                    WHERE SystemConfigType = 'UPSParcelWeightCalculation'
                    END
                ");

            Sql(@"
                IF NOT EXISTS(SELECT 1 FROM System_Configuration WHERE SystemConfigType = N'Fedex')
                BEGIN
                INSERT [dbo].[System_Configuration]
                ([MainCategory],
                [SubCategory],
                [SystemConfigType],
                [SystemConfigColumn1],
                [SystemConfigColumn2],
                [SystemConfigColumn3],
                [SystemConfigColumn4],
                [SystemConfigColumn5],
                [SystemConfigColumn6],
                [SystemConfigColumn7],
                [SystemConfigColumn8],
                [SystemConfigColumn9],
                [SystemConfigColumn10],
                [SystemConfigColumn11],
                [Notes],
                [DateTimeStamp],
                [RoleId])
                VALUES(
                N'Shipping Settings',
                N'Rate API',
                N'Fedex',
                N'true',
                N'YOUR_FEDEX_KEY',
                N'YOUR_FEDEX_PASSWORD',
                N'YOUR_FEDEX_ACCOUNT_NUMBER',
                N'YOUR_FEDEX_METER_NUMBER',
                N'5531',
                N'false',
				N'https://wsbeta.fedex.com:443/web-services/addressvalidation',
                N'50',
                N'true',
                N'C:\\NORDEMEX\\Logs\\LogFedexXml',
                N'1 = Use Fedex API (true/false)' + CHAR(13 ) + '2 = Key' + CHAR(13) + '3 = Password' + CHAR(13) + '4 = Account Number' + CHAR(13) + '5 = Meter Number' + CHAR(13) + '6 = HubId' + CHAR(13) + '7 = Use Production (true/false)' + CHAR(13) + '8 = Address validation URL for residential address check (keep empty if want to pass every address as business) (Sandbox - https://wsbeta.fedex.com:443/web-services/addressvalidation) (Production - https://ws.fedex.com:443/webservices/addressvalidation)' + CHAR(13) + '9 = Maximum Parcel Weight Value' + CHAR(13) + '10 = Logging Enabled (true/false)' + CHAR(13) + '11 = Logging File Path (C:\\NORDEMEX\\Logs\\LogFedexXml)',
                GETDATE(),
                (SELECT RoleId from aspnet_Roles where rolename = 'Administrator'))
                END");
        }

        public override void Down()
        {
        }
    }
}
