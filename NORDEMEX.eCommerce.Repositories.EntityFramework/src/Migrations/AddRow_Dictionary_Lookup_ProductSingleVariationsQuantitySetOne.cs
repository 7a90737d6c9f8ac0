/*
 * Inserts one 'Back Office System Codes' row into Dictionary_Lookup holding
 * ProductSingleVariationsQuantitySetOne, the value 'true' and an explanatory note in its three
 * columns, timestamped by the database server through GETDATE().
 */
using System;
using System.Data.Entity.Migrations;

namespace NORDEMEX.eCommerce.Repositories.EntityFramework.Migrations
{
    public partial class AddRow_Dictionary_Lookup_ProductSingleVariationsQuantitySetOne : DbMigration
    {
        public override void Up()
        {
            Sql(@"Insert Into Dictionary_Lookup (DictionaryType,DictionaryColumn1,DictionaryColumn2,DictionaryColumn3,DateTimeStamp) 
                Values ('Back Office System Codes','ProductSingleVariationsQuantitySetOne','true','Note: Single product variation active quantity set to one.',GETDATE())");

        }
        
        public override void Down()
        {
        }
    }
}
