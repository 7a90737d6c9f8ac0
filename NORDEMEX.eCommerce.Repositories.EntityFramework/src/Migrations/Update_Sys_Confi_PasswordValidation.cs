/*
 * Sets column 2 of the Password Validation row to a fixed-length pattern and records its purpose
 * in Notes.
 */
namespace NORDEMEX.eCommerce.Repositories.EntityFramework.Migrations
{
    using System.Data.Entity.Migrations;
    
    public partial class Update_Sys_Confi_PasswordValidation : DbMigration
    {
        public override void Up()
        {
            // The pattern accepts exactly eight word characters. For example, Abc12345 passes,
            // while Abc1234 or Abc-2345 fails. It overwrites whatever column 2 held before.
            Sql(@"UPDATE System_Configuration SET   
                    SystemConfigColumn2='^[\w0-9]{8,8}$',
                    Notes='1-Regex, 2-Regex (Used For Telesales, Maximum Length Should be 8, Because SAP Allow Maximum 8 length Password.)'
                    WHERE SystemConfigType ='Password Validation'");
        }
        
        public override void Down()
        {
        }
    }
}
