/*
 * Adds two nullable int columns to dbo.ECommerce_Control, makes each a foreign key to
 * dbo.Customer_Type, and points both at the Code '2' customer type; Down drops the keys before the
 * columns.
 */
namespace NORDEMEX.eCommerce.Repositories.EntityFramework.Migrations
{
    using System.Data.Entity.Migrations;
    
    public partial class ECommerceControl : DbMigration
    {
        public override void Up()
        {
            AddColumn("dbo.ECommerce_Control", "CustomerDefaultVisibilityGroupId ", c => c.Int());
            AddColumn("dbo.ECommerce_Control", "ProductDefaultVisibilityGroupId ", c => c.Int());
            // The foreign keys get explicit names so that Down can drop them by these same names.
            AddForeignKey("dbo.ECommerce_Control", "CustomerDefaultVisibilityGroupId", "dbo.Customer_Type", "CustomerTypeId", name: "FK_ECCustomerDefaultVisibilityGroupId_CustomerType");
            AddForeignKey("dbo.ECommerce_Control", "ProductDefaultVisibilityGroupId", "dbo.Customer_Type", "CustomerTypeId", name: "FK_ECProductDefaultVisibilityGroupId_CustomerType");
            // With no WHERE clause, every control row gets both defaults; if no Code '2' row
            // exists, the subqueries yield NULL, which the nullable columns accept.
            Sql("UPDATE dbo.ECommerce_Control set CustomerDefaultVisibilityGroupId=(Select CustomerTypeId from customer_type where Code='2'),ProductDefaultVisibilityGroupId=(Select CustomerTypeId from customer_type where Code='2')");
        }
        
        public override void Down()
        {
            DropForeignKey("dbo.ECommerce_Control", "FK_ECCustomerDefaultVisibilityGroupId_CustomerType");
            DropForeignKey("dbo.ECommerce_Control", "FK_ECProductDefaultVisibilityGroupId_CustomerType");
            DropColumn("dbo.ECommerce_Control", "CustomerDefaultVisibilityGroupId");
            DropColumn("dbo.ECommerce_Control", "ProductDefaultVisibilityGroupId");

        }
    }
}
