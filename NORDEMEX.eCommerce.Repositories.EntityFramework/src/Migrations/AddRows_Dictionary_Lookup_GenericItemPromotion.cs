/*
 * Seeds a 'Back Office System Codes' setting, GenericItemShouldbeFlaggedIsOnPromotion, with the
 * value 'Yes'.
 */
using System.CodeDom.Compiler;
using System.Data.Entity.Migrations;
using System.Data.Entity.Migrations.Infrastructure;
using System.Resources;
using System.Data.Entity.Infrastructure.Annotations;

namespace NORDEMEX.eCommerce.Repositories.EntityFramework.Migrations
{
    using System.Data.Entity.Migrations;
    
    public partial class AddRows_Dictionary_Lookup_GenericItemPromotion : DbMigration
    {
        public override void Up()
        {
            // Unlike the AlternativeAddressServiceId row, this insert also fills DictionaryColumn3
            // with a readable description of the setting. DictionaryColumn2 carries the value, and
            // GETDATE() stamps the server time.
            this.Sql(@"Insert into Dictionary_Lookup (DictionaryType,DictionaryColumn1,DictionaryColumn2,DictionaryColumn3,DateTimeStamp)
                    Values ('Back Office System Codes','GenericItemShouldbeFlaggedIsOnPromotion','Yes','if Generic Items should be flagged when a variation item is on Promotion',GETDATE())");
        }
        
        public override void Down()
        {
        }
    }
}
