/*
 * Retags existing field-sales and tele-sales configuration rows whose notes mention a user limit
 * as licence rows. It then seeds a FieldSalesConfiguration row for the Field Sales / Configuration
 * category if none is left after the retagging.
 */
namespace NORDEMEX.eCommerce.Repositories.EntityFramework.Migrations
{
    using System.Data.Entity.Migrations;
    
    public partial class Add_Row_Sys_Config_FieldsSalesConfiguration : DbMigration
    {
        public override void Up()
        {
            // Runs before the insert check, so a row renamed here no longer counts as an existing
            // FieldSalesConfiguration row. Both spellings, 'Max.Users' and 'Max. Users', are
            // matched.
            Sql(@"Update System_Configuration set SystemConfigType='LicencedFieldSales' 
                        where SystemConfigType='FieldSalesConfiguration' and (Notes like '%Max.Users%' or Notes like '%Max. Users%') and 
                        MainCategory='Field Sales' and SubCategory='Configuration'");
            Sql(@"Update System_Configuration set SystemConfigType='LicencedTeleSales' 
                    where SystemConfigType='TeleSalesConfiguration' and (Notes like '%Max.Users%' or Notes like '%Max. Users%') and 
                    MainCategory='Tele Sales' and SubCategory='Configuration'");
            // RoleId comes from a scalar subquery on the role named Consultant, which yields NULL
            // if no such role exists. CHAR(13) separates the option legend from its description in
            // Notes.
            Sql(@"If Not Exists(Select * from System_Configuration where SystemConfigType = 'FieldSalesConfiguration' and MainCategory='Field Sales' and SubCategory='Configuration')
                    Begin
                    Insert into System_Configuration (SystemConfigType,SystemConfigColumn1,Notes,DateTimeStamp,MainCategory,SubCategory,RoleId)
                    Values ('FieldSalesConfiguration','false','1=false/true'+ CHAR(13)+' Allow Telesales Create Order in Field Sales',GETDATE(),
                    'Field Sales','Configuration',(Select RoleId from aspnet_Roles where rolename='Consultant'))
                    End");
        }

        public override void Down()
        {
        }
    }
}
