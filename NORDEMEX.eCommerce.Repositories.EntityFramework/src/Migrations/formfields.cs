/*
 * Creates the form field definitions table when the migration is applied and drops it on rollback.
 * The Entity Framework migrator calls Up or Down, and the generated partial half of this class
 * supplies the migration Id and stored target model.
 */
namespace NORDEMEX.eCommerce.Repositories.EntityFramework.Migrations
{
    using System;
    using System.Data.Entity.Migrations;
    
    public partial class formfields : DbMigration
    {
        /// <summary>
        /// Builds the table-creation operation; the column builder lambda only describes the
        /// schema, with the identity key named PK_form_fields.
        /// </summary>
        public override void Up()
        {
            // Only ID, fieldOrder and createDate are non-nullable; every other column accepts
            // null, and several get database defaults such as TEXTBOX for fieldtype and 0 for
            // minLength and maxLength.
            CreateTable(
                "dbo.form_fields",
                c => new
                    {
                        ID = c.Int(nullable: false, identity: true),
                        fieldName = c.String(nullable: true, maxLength: 50),
                        fieldLabel = c.String(nullable: true, maxLength: 100),
                        fieldtype = c.String(nullable: true, maxLength: 20, defaultValue: "TEXTBOX"),
                        validationType = c.Boolean(nullable: true, defaultValue: false),
                        validationRequired = c.Int(nullable: true, defaultValue: 50),
                        validationValue = c.String(nullable: true, maxLength: 150),
                        defaultValue = c.String(nullable: true, maxLength: 150),
                        size = c.String(nullable: true, maxLength: 50),
                        hint = c.String(nullable: true, maxLength: 10),
                        fieldOrder = c.String(nullable: false, maxLength: 50),
                        sectionId = c.Int(nullable: true),
                        rowOrder = c.Int(nullable: true),
                        fieldWidth = c.String(nullable: true, maxLength: 300),
                        fieldHeight = c.String(nullable: true, maxLength: 50),
                        minLength = c.Int(nullable: true, defaultValue: 0),
                        maxLength = c.Int(nullable: true, defaultValue: 0),
                        columnOrder = c.Int(nullable: true),
                        formPageId = c.Int(nullable: true),
                        pattern = c.String(nullable: true, maxLength: 50),
                        createDate = c.DateTime(nullable: false, defaultValue: DateTime.Now),
                        createUserId = c.Int(nullable: true, defaultValue: 5000),
                        comment = c.String(nullable: true, maxLength: 50),
                        formFieldoptions = c.Int(nullable: true, defaultValue: 50),
                    })
                .PrimaryKey(t => t.ID, name: "PK_form_fields");
            
        }
        
        public override void Down()
        {
            // Dropping the table removes every stored row and the primary key together, so rolling
            // back discards all field definitions.
            DropTable("dbo.form_fields");
        }
    }
}
