/*
 * Creates dbo.form_field_values, where each row stores one value of up to 500 characters with its
 * field, its form and a creation time, and ties each row to form_fields by foreign key.
 */
namespace NORDEMEX.eCommerce.Repositories.EntityFramework.Migrations
{
    using System;
    using System.Data.Entity.Migrations;
    
    public partial class formfieldvalues : DbMigration
    {
        public override void Up()
        {
            CreateTable(
                "dbo.form_field_values",
                c => new
                    {
                        ID = c.Int(nullable: false, identity: true),
                        FieldId = c.Int(nullable: false),
                        FormId = c.Guid(nullable: false),
                        Value = c.String(maxLength: 500),
                        CreateDate = c.DateTime(nullable: false, defaultValue: DateTime.Now),
                    })
                .PrimaryKey(t => t.ID, name: "PK_form_field_values");
            
            // With cascade delete, removing a form_fields row also removes every value stored for
            // it, and form_fields must already exist when this runs.
            AddForeignKey("dbo.form_field_values", "FieldId", "form_fields", "ID", cascadeDelete: true, name: "FK_form_field_values_form_fields");
        }
        
        public override void Down()
        {
            // The foreign key is dropped under the name Up gave it, before its table.
            DropForeignKey("dbo.form_field_values", "FK_form_field_values_form_fields");
            DropTable("dbo.form_field_values");
        }
    }
}
