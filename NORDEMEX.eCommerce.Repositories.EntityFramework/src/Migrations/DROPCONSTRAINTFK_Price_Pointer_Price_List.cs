namespace NORDEMEX.eCommerce.Repositories.EntityFramework.Migrations
{
    using System.Data.Entity.Migrations;
    using System.CodeDom.Compiler;
    
    public sealed partial class DROPCONSTRAINTFK_Price_Pointer_Price_List : DbMigration
    {
        /// <summary>
        /// Removes the foreign key between Price_Pointer and Price_List, if it exists.
        /// </summary>
        public override void Up()
        {
            
            // The existence check lets this run where the constraint is already gone; there the
            // batch does nothing.
            Sql(@"IF  EXISTS (SELECT * FROM INFORMATION_SCHEMA.REFERENTIAL_CONSTRAINTS WHERE CONSTRAINT_NAME ='FK_Price_Pointer_Price_List')
                BEGIN
	                ALTER TABLE dbo.Price_Pointer DROP CONSTRAINT FK_Price_Pointer_Price_List;
                END");

        }
        
        public override void Down()
        {
        }
    }
}
