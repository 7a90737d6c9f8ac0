/*
 * Creates the join table dbo.form_form_fields, which links forms to their fields through cascading
 * foreign keys to form and form_fields and a composite primary key on the pair.
 */
namespace NORDEMEX.eCommerce.Repositories.EntityFramework.Migrations
{
    using System.Data.Entity.Migrations;
    
    public partial class formformfields : DbMigration
    {
        public override void Up()
        {
            CreateTable(
                "dbo.form_form_fields",
                c => new
                    {
                        ID = c.Int(nullable: false, identity: true),
                        formId = c.Int(nullable: false),
                        fieldId = c.Int(nullable: false),
                    });
            
            AddForeignKey("dbo.form_form_fields", "fieldId", "form_fields", "ID", cascadeDelete: true, name: "FK form_fields_form_form_fields");
            AddForeignKey("dbo.form_form_fields", "formId", "form", "ID", cascadeDelete: true, name: "FK_form_fields");
            // The raw SQL puts the key on (formId, fieldId), not on the identity ID, so a field
            // can be attached to a given form only once.
            Sql("ALTER TABLE dbo.form_form_fields ADD CONSTRAINT PK_form_form_fields PRIMARY KEY (formId,fieldId)");
        }
        
        public override void Down()
        {
            // These names must match Up exactly, including the space in the first one, or the drop
            // cannot find the constraint.
            DropForeignKey("dbo.form_form_fields", "FK form_fields_form_form_fields");
            DropForeignKey("dbo.form_form_fields", "FK_form_fields");
            DropTable("dbo.form_form_fields");
        }
    }
}
