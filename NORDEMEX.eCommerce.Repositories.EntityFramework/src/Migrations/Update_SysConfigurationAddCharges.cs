/*
 * Rewrites the OrderAdditionalCharges configuration row: column 6 becomes O2 and Notes now reads
 * it as the SAP Vat Group. If no such row exists, the UPDATE changes zero rows without failing.
 */
using System.Data.Entity.Migrations;
    
namespace NORDEMEX.eCommerce.Repositories.EntityFramework.Migrations
{
    public partial class Update_SysConfigurationAddCharges : DbMigration
    {
        public override void Up()
        {
            Sql(@"UPDATE System_Configuration
                  SET SystemConfigColumn6 = 'O2',
                    Notes = '1=Name of Charge, 2=Expense Code in ERP, 3=Charge Amount, 4=Vatable(True or False),5=TaxCode(Applicable if Vatable is set to True), 6=SAP Vat Group',
                    DateTimeStamp = getdate()
                    WHERE System_Configuration.SystemConfigType = 'OrderAdditionalCharges'");
        }
        
        public override void Down()
        {
        }
    }
}
