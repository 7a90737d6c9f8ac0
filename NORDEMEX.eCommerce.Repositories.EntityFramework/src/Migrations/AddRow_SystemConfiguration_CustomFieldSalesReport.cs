/*
 * Inserts a CustomFieldSalesReport configuration row that names a sales report menu entry and the
 * four grouping columns it uses.
 */
using System.Data.Entity.Migrations;
    
namespace NORDEMEX.eCommerce.Repositories.EntityFramework.Migrations
{
    public partial class AddRow_SystemConfiguration_CustomFieldSalesReport : DbMigration
    {
        public override void Up()
        {
            // Column 1 is the menu heading and columns 2 to 5 are column names. The Notes literal
            // spans two lines, so its line break and indentation are stored as part of the text.
            Sql(@"Insert Into System_Configuration (SystemConfigType,SystemConfigColumn1,SystemConfigColumn2,SystemConfigColumn3,
            SystemConfigColumn4,SystemConfigColumn5,Notes,DateTimeStamp) Values
                ('CustomFieldSalesReport','Sales by Product Group','BrandName','TypeofGoodsName','GroupName','ProductGenericCode',
                '1-Menu/Heading Name, 2-BrandName, 3-TypeofGoodsName, 4-GroupName, 5-ProductGenericCode
                Column Name :ProductDetailCode, GroupName, BrandName, TypeofGoodsName, ProductGenericCode, ProductGenericName, SizeCode, ColourName, ConfigurationDesc, Style',GETDATE())");
        }
        
        public override void Down()
        {
        }
    }
}
