/*
 * Links each Dictionary_Lookup entry of type 'AR Customer' to the Customer_Type row with Code '2'
 * by inserting one Customer_Type_Link row per entry.
 */
namespace NORDEMEX.eCommerce.Repositories.EntityFramework.Migrations
{
    using System.Data.Entity.Migrations;
    
    public partial class CustomerTypeLink : DbMigration
    {
        public override void Up()
        {
            this.Sql("Insert Into Customer_Type_Link(CustomerTypeId,CustomerId,DateTimeStamp)Select (Select CustomerTypeId from Customer_Type where Code='2') as CustomerTypeId,DictionaryId,'2015-07-17' as DateTimeStamp from Dictionary_Lookup Where DictionaryType='AR Customer'");
        }
        
        public override void Down()
        {
        }
    }
}
