/*
 * Sets column 8 of the Back Office System Codes row to '66' and updates Notes so that entry 8
 * reads Series.
 */
namespace NORDEMEX.eCommerce.Repositories.EntityFramework.Migrations
{
    using System.Data.Entity.Migrations;
    
    public partial class Update_Sys_Confi_BackOfficeSystemCodes : DbMigration
    {
        public override void Up()
        {
            // There is no existence or emptiness check, so any value already in column 8 is
            // overwritten, and nothing changes if no row matches.
            Sql(@"UPDATE System_Configuration SET   
                    SystemConfigColumn8='66',
                    Notes='1=ShipCharge (fixed value), 2=ExpenseCode(ExpenseCode,3), 3=TaxLiable(TaxLiable,N), 4=VatGroup(TaxType,Y), 5=TaxType(VatGroup,O1), 6=TaxType(VatGroup,E1), 7=TaxType(VatGroup,X0), 8=Series'
                    WHERE SystemConfigType ='Back Office System Codes'");
        }
        
        public override void Down()
        {
        }
    }
}
