/*
 * Migration that seeds one Dictionary_Lookup row with key Company under 'Back Office System
 * Codes', filling the columns by position.
 */
namespace NORDEMEX.eCommerce.Repositories.EntityFramework.Migrations
{
    using System.Data.Entity.Migrations;
    
    public partial class DictionaryLookup1 : DbMigration
    {
        public override void Up()
        {
            Sql("insert Dictionary_Lookup values('Back Office System Codes','Company','0010000101','','','','22 Jul 2015')");       
        }
        
        public override void Down()
        {
        }
    }
}
