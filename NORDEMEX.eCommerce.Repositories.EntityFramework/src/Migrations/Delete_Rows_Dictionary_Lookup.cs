/*
 * Deletes old Dictionary_Lookup entries: nine back-office path and JSON codes, the Despatch email
 * body, and the ClearPricingCache system entry.
 */
namespace NORDEMEX.eCommerce.Repositories.EntityFramework.Migrations
{
    using System.Data.Entity.Migrations;
    
    public partial class Delete_Rows_Dictionary_Lookup : DbMigration
    {
        public override void Up()
        {
            // Each delete matches on both DictionaryType and DictionaryColumn1, so the same codes
            // under other types are kept. If no rows match, nothing is deleted, so reruns do
            // nothing.
            Sql(@"DELETE FROM Dictionary_Lookup where DictionaryType='Back Office System Codes'
                            and DictionaryColumn1 in ('ProductJson','GroupJson','SubGroupJson','BrandJson',
							'ProductImagePath','GoogleProductPath','ProductResolutionImagePath',
							'NORDEMEXDeleteErrorLogPath', 'EmailTemplatePath')");
            Sql("DELETE FROM Dictionary_Lookup WHERE DictionaryType='EmailBody' AND DictionaryColumn1='Despatch'");
            Sql("DELETE FROM Dictionary_Lookup WHERE DictionaryType='System' AND DictionaryColumn1='ClearPricingCache'");
        }
        
        public override void Down()
        {
        }
    }
}
