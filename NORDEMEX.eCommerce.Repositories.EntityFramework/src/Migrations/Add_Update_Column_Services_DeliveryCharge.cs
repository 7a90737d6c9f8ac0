/*
 * Moves the delivery calculation settings from DeliveryCharge to Services and rebuilds
 * Services.OutofStock as a one-character column defaulting to 'I'. The steps run in order: drop
 * OutofStock's default constraint, drop the column, re-add it, add the three new Services columns,
 * then drop their DeliveryCharge counterparts. No values are copied from DeliveryCharge, so
 * Services rows take the new defaults.
 */
using System.CodeDom.Compiler;
using System.Data.Entity.Migrations;
using System.Data.Entity.Migrations.Infrastructure;
using System.Resources;
using System;
using System.Data.Entity.Infrastructure.Annotations;

namespace NORDEMEX.eCommerce.Repositories.EntityFramework.Migrations
{
    using System;
    using System.Data.Entity.Migrations;
    
    public partial class Add_Update_Column_Services_DeliveryCharge : DbMigration
    {
        public override void Up()
        {
               // SQL Server will not drop a column that a default constraint depends on. That
               // constraint's name is system-generated, so it is looked up in
               // sys.default_constraints and dropped through dynamic SQL.
               this.Sql(@"declare @table_name nvarchar(256)
                    declare @col_name nvarchar(256)
                    declare @Command  nvarchar(1000)

                    set @table_name = N'Services'
                    set @col_name = N'OutOfStock'

                    select @Command = 'ALTER TABLE ' + @table_name + ' drop constraint ' + d.name
                     from sys.tables t   
                      join    sys.default_constraints d       
                       on d.parent_object_id = t.object_id  
                      join    sys.columns c      
                       on c.object_id = t.object_id      
                        and c.column_id = d.parent_column_id
                     where t.name = @table_name
                      and c.name = @col_name
                    execute (@Command)");


            Sql(@"ALTER TABLE Services
                    DROP COLUMN OutofStock");

            AddColumn("Services", "OutofStock", c => c.String(nullable: false, maxLength: 1, defaultValue: "I"));


            AddColumn("Services", "CalculationType", c => c.Int(nullable: false, defaultValue: 1));
            AddColumn("Services", "AllowFreeDelivery", c => c.Boolean(nullable: false, defaultValue: false));
            // Precision 28 with scale 2 stores amounts such as 12345.67, with up to 26 digits
            // before the point.
            AddColumn("Services", "FreeDeliveryQualifyingValue", c => c.Decimal(nullable: false, precision: 28, scale: 2));

            Sql(@"ALTER TABLE DeliveryCharge
                    DROP COLUMN CalculationType");


            Sql(@"ALTER TABLE DeliveryCharge
                    DROP COLUMN AllowFreeDelivery");

            Sql(@"ALTER TABLE DeliveryCharge
                    DROP COLUMN FreeDeliveryQualifyingValue");
        }
        
        public override void Down()
        {
        }
    }
}
