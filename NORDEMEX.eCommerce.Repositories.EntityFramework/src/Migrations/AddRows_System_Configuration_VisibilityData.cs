/*
 * Seeds the VisibilityGroup switch in System_Configuration and sets it to 'On'.
 */
using System.CodeDom.Compiler;
using System.Data.Entity.Migrations;
using System.Data.Entity.Migrations.Infrastructure;
using System.Resources;
using System.Data.Entity.Infrastructure.Annotations;

namespace NORDEMEX.eCommerce.Repositories.EntityFramework.Migrations
{
    using System.Data.Entity.Migrations;
    
    public partial class AddRows_System_Configuration_VisibilityData : DbMigration
    {
        public override void Up()
        {
            // SystemConfigColumn2 and SystemConfigColumn3 describe the two modes. 'Off' lets all
            // active, saleable products display, and 'On' limits visibility to Product_Visibility
            // by CustomerTypeId. GETDATE() stamps the row.
            Sql(@"Insert Into System_Configuration (SystemConfigType,SystemConfigColumn1,SystemConfigColumn2,SystemConfigColumn3,DateTimeStamp)
                    Values
                    ('VisibilityGroup','On','Off - All Product Display Active and Sale','On-VisibilityGroup Only From Product_Visibility and CustomerTypeId',GetDAte())");
        }
        
        public override void Down()
        {
        }
    }
}
