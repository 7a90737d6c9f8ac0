namespace NORDEMEX.eCommerce.Repositories.EntityFramework.Migrations
{
    using System.Data.Entity.Migrations;
    
    /// <summary>
    /// This is migration part of upgrade of subcategory column with OOB data in System_Configuration.
    /// </summary>
    public partial class Update_SubCategory_AuthoriseNet_To_AuthorizeNet : DbMigration
    {
        /// <summary>
        /// Update migration of subcategory column with OOB data
        /// </summary>
        public override void Up()
        {
            // The subquery must return at most one row, otherwise SQL Server raises an error and
            // the update fails. If no AuthorizeNetPayment row exists, nothing is updated.
            Sql("update System_Configuration set SubCategory = 'Authorize.Net' where SystemConfigID = (\r\nSelect SystemConfigID from System_Configuration where SystemConfigType='AuthorizeNetPayment')");
        }

        /// <summary>
        /// It is called when migration rollback to previous state, No driven by any condition.
        /// </summary>
        public override void Down()
        {
        }
    }
}
