/*
 * Migration that creates dbo.FormBuilderTableMap, where each row ties one field in dbo.form_fields
 * to a field name, a default name and a comment; Down removes it.
 */
namespace NORDEMEX.eCommerce.Repositories.EntityFramework.Migrations
{
    using System;
    using System.Data.Entity.Migrations;
    
    public partial class FormBuildertoCommunicationTableMapping : DbMigration
    {
        public override void Up()
        {
            CreateTable(
                "dbo.FormBuilderTableMap",
                c => new
                    {
                        FormBuilderTableMapId = c.Int(nullable: false, identity: true),
                        FieldId = c.Int(nullable: false),
                        FieldName = c.String(nullable: false),
                        Comments = c.String(nullable: false),
                        DefaultFieldName = c.String(nullable: false),
                    })
                .PrimaryKey(t => t.FormBuilderTableMapId, name: "PK_FormBuilderTableMap");
            // Cascade delete removes a field's map rows when its dbo.form_fields row is deleted.
            AddForeignKey("dbo.FormBuilderTableMap", "FieldId", "dbo.form_fields", "ID", cascadeDelete: true, name: "Fk_FormBuilderTableMap_form_fields");
        }
        
        public override void Down()
        {
            // Down drops the constraint before its table, reversing the order used in Up.
            DropForeignKey("dbo.FormBuilderTableMap", "Fk_FormBuilderTableMap_form_fields");
            DropTable("dbo.FormBuilderTableMap");
        }
    }
}
