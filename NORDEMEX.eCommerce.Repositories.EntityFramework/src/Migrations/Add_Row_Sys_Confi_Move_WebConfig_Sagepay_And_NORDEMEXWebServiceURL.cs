namespace NORDEMEX.eCommerce.Repositories.EntityFramework.Migrations
{
    using System.CodeDom.Compiler;
    using System.Data.Entity.Migrations;
    using System.Data.Entity.Migrations.Infrastructure;
    using System.Resources;
    
    [GeneratedCode("EntityFramework.Migrations", "6.1.0-30225")]
    public sealed class Add_Row_Sys_Confi_Move_WebConfig_Sagepay_And_NORDEMEXWebServiceURL : DbMigration, IMigrationMetadata
    {
        private readonly ResourceManager Resources = new ResourceManager(typeof(Add_Row_Sys_Confi_Move_WebConfig_Sagepay_And_NORDEMEXWebServiceURL));

        public override void Up()
        {
            Sql(@"If Not Exists(Select * from System_Configuration where 
                    SystemConfigType ='SagepayPayment' and MainCategory ='Card Payments' and 
                    SubCategory = 'Sagepay')
                    Begin
                    Insert into System_Configuration (SystemConfigType,SystemConfigColumn1,SystemConfigColumn2,SystemConfigColumn3,MainCategory,SubCategory,RoleId,Notes,DateTimeStamp) Values
                    ('SagepayPayment','YOUR_SAGEPAY_VENDOR','Test','1','Card Payments','Sagepay',(Select top 1 RoleId from aspnet_Roles where RoleName ='Administrator'),'1 - Vender Name'+CHAR(13)+'2 - Mode'+CHAR(13)+'3 - Vat Multiplier',GETDATE())
                    End
                    ");

            Sql(@"If Not Exists (Select * from System_Configuration where 
                    SystemConfigType = 'NORDEMEXWebServiceUrls' and MainCategory = 'System' and SubCategory = 'Web Service')
                    Begin 
                    Insert Into System_Configuration (SystemConfigType,
                    SystemConfigColumn1,SystemConfigColumn2,SystemConfigColumn3,SystemConfigColumn4,
                    MainCategory,SubCategory,RoleId,Notes,DateTimeStamp)
                    Values
                    ('NORDEMEXWebServiceUrls',
                    'http://api.services.example/CrystalToPDFService.asmx',
                    'http://api.services.example/EnquiryService.asmx',
                    'http://api.services.example/AddressService.asmx',
                    'http://203.0.113.10/NORDEMEX.Licence.WebServices/LicenceService.asmx',
                    'System','Web Service',
                    (Select top 1 RoleId from aspnet_Roles where RoleName ='Consultant'),
                    '1 - Astute Crystal To PDF Service url'+CHAR(13)+
                    '2 - Astute Enquiry Service url'+CHAR(13)+
                    '3 - Astute Address Service url'+CHAR(13)+
                    '4 - NORDEMEX Licence Service url',
                    GetDate());
                    END");
        }
        
        public override void Down()
        {
        }

        string IMigrationMetadata.Id
        {
            get { return "201809051200053_Add_Row_Sys_Confi_Move_WebConfig_Sagepay_And_NORDEMEXWebServiceURL.cs"; }
        }

        string IMigrationMetadata.Source
        {
            get { return null; }
        }

        string IMigrationMetadata.Target
        {
            get { return Resources.GetString("Target"); }
        }
    }
}
