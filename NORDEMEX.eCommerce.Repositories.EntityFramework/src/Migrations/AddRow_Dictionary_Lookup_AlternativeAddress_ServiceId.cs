/*
 * Seeds one Dictionary_Lookup row of type 'Back Office System Codes' named
 * 'AlternativeAddressServiceId', with the value '0'.
 */
using System.CodeDom.Compiler;
using System.Data.Entity.Migrations;
using System.Data.Entity.Migrations.Infrastructure;
using System.Resources;
using System.Data.Entity.Infrastructure.Annotations;

namespace NORDEMEX.eCommerce.Repositories.EntityFramework.Migrations
{
    using System.Data.Entity.Migrations;
    
    public partial class AddRow_Dictionary_Lookup_AlternativeAddress_ServiceId : DbMigration
    {
        public override void Up()
        {
            // DateTimeStamp takes the database server's clock through GETDATE(), not the
            // application's.
            Sql(@"Insert into Dictionary_Lookup (DictionaryType,DictionaryColumn1,DictionaryColumn2,DateTimeStamp)
                    Values('Back Office System Codes','AlternativeAddressServiceId','0',GETDATE())");
        }
        
        public override void Down()
        {
        }
    }
}
