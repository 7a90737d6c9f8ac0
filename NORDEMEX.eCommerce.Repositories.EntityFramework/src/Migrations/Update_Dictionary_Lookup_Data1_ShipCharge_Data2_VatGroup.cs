namespace NORDEMEX.eCommerce.Repositories.EntityFramework.Migrations
{
    using System.CodeDom.Compiler;
    using System.Data.Entity.Migrations;
    using System.Data.Entity.Migrations.Infrastructure;
    using System.Resources;
    
    [GeneratedCode("EntityFramework.Migrations", "6.1.0-30225")]
    public sealed class Update_Dictionary_Lookup_Data1_ShipCharge_Data2_VatGroup : DbMigration, IMigrationMetadata
    {
        private readonly ResourceManager Resources = new ResourceManager(typeof(Update_Dictionary_Lookup_Data1_ShipCharge_Data2_VatGroup));

        public override void Up()
        {
            Sql("Update System_Configuration set\r\n                        SystemConfigColumn6='E1',\r\n                        SystemConfigColumn7='X0',\r\n                        Notes='1=ShipCharge (fixed value),'+CHAR(13)+\r\n                        '2=ExpenseCode(ExpenseCode,3),'+CHAR(13)+\r\n                        '3=TaxLiable(TaxLiable,N),'+CHAR(13)+\r\n                        '4=VatGroup(TaxType,Y),'+CHAR(13)+\r\n                        '5=TaxType(VatGroup,O1),'+CHAR(13)+\r\n                        '6=TaxType(VatGroup,E1),'+CHAR(13)+\r\n                        '7=TaxType(VatGroup,X0)'\r\n                        where\r\n                        SystemConfigType='Back Office System Codes' and \r\n                        SystemConfigColumn1='ShipCharge' and \r\n                        MainCategory='ERP System Setup' and \r\n                        SubCategory='Back Office System Codes' and \r\n                        (SystemConfigColumn6 = '' Or SystemConfigColumn6 is null) and\r\n                        (SystemConfigColumn7 = '' Or SystemConfigColumn7 is null)");

            Sql("Update System_Configuration set SystemConfigColumn7 = 'E2', SystemConfigColumn8='X1',\r\n                    Notes='1=Name of Charge,'+CHAR(13)+\r\n\t\t\t\t\t'2=Expense Code in ERP,'+CHAR(13)+\r\n\t\t\t\t\t'3=Charge Amount,'+CHAR(13)+\r\n\t\t\t\t\t'4=Vatable(True or False),'+CHAR(13)+\r\n\t\t\t\t\t'5=TaxCode(Applicable if Vatable is set to True),'+CHAR(13)+\r\n\t\t\t\t\t'6=SAP Vat Group1'+CHAR(13)+\r\n\t\t\t\t\t'7=SAP Vat Group2'+CHAR(13)+\r\n\t\t\t\t\t'8=SAP Vat Group3'\r\n                     where SystemConfigType='AdditionalCharges' and \r\n\t\t\t\t\tMainCategory='Order Settings' and \r\n\t\t\t\t\tSubCategory='AdditionalCharges' and\r\n\t\t\t\t\t(SystemConfigColumn7 = '' Or SystemConfigColumn7 is null) and\r\n\t\t\t\t\t(SystemConfigColumn8 = '' Or SystemConfigColumn8 is null)");
        }
        
        public override void Down()
        {
        }

        string IMigrationMetadata.Id
        {
            get { return "201803181200243_Update_Dictionary_Lookup_Data1_ShipCharge_Data2_VatGroup"; }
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
