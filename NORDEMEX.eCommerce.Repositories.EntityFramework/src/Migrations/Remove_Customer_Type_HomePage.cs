/*
 * Retires the HomePage customer type by moving its web content to N/A and deleting its links, then
 * the type itself.
 */
using System.Data.Entity.Migrations;

namespace NORDEMEX.eCommerce.Repositories.EntityFramework.Migrations
{
    /// <summary>
    /// Remove_Customer_Type_HomePage
    /// </summary>
    public partial class Remove_Customer_Type_HomePage : DbMigration
    {
        public override void Up()
        {
            // Content is reassigned before the deletes so no WebContent row references the removed
            // type. If no N/A type exists, the column becomes NULL.
            Sql(@"Update WebContent set CustomerTypeId = (select CustomerTypeId from Customer_Type where Code='N/A')
                where CustomerTypeId in (select CustomerTypeId from Customer_Type where Code='HomePage')");

            Sql(@"delete from Customer_Type_Link where CustomerTypeId in (select CustomerTypeId from Customer_Type where Code='HomePage')");

            Sql(@"delete from Customer_Type where Code='HomePage'");
        }
        
        public override void Down()
        {
           
        }
    }
}
