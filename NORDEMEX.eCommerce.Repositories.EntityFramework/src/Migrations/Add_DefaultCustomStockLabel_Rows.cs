/*
 * Replaces the CustomStockLabels configuration in System_Configuration with a fixed set of six
 * rows. Up first deletes every row of that type and then inserts one row with the 'CALL' label and
 * five stock bands, so a second run ends with the same six rows rather than twelve. Each row maps
 * a stock range to display text: column 1 is the lower bound, column 2 the upper bound and column
 * 3 the text, as the Notes value on each row spells out. Every row is tied to the RoleId of the
 * Administrator role. Down is empty.
 */
namespace NORDEMEX.eCommerce.Repositories.EntityFramework.Migrations
{
    using System.Data.Entity.Migrations;
    
    public partial class Add_DefaultCustomStockLabel_Rows : DbMigration
    {
        /// <summary>
        /// Runs the delete and all the inserts as a single batch sent by one Sql call.
        /// </summary>
        public override void Up()
        {
            // The delete must come first, or a database that already holds CustomStockLabels rows
            // would get a second copy of each band. The bands follow on with no gap: 1 to 100
            // gives '50+', 101 to 200 gives '150+', and so on up to 401 to 500 giving '450+'. So a
            // stock of 150 falls in 101 to 200 and pairs with '150+'. The row from 0 to 0 carries
            // 'CALL' and covers zero stock. The RoleId subquery yields NULL if no Administrator
            // role exists and raises an error if more than one row matches. Notes joins its three
            // legend lines with CHAR(13), a carriage return.
            Sql(@"
                delete from System_Configuration where SystemConfigType='CustomStockLabels'

                Insert Into System_Configuration (
                MainCategory,
                SubCategory,
                SystemConfigType,
                SystemConfigColumn1,
                SystemConfigColumn2,
                SystemConfigColumn3,
                RoleId,
                DateTimeStamp,
                Notes)
                Values('System', 'Stock','CustomStockLabels',0,0,'CALL',
                (select RoleId from aspnet_Roles where RoleName='Administrator'),
                GETDATE(),
                '1=FromRange,'+CHAR(13)+
                '2=ToRange,'+CHAR(13)+
                '3=DisplayValue')

                Insert Into System_Configuration (
                MainCategory,
                SubCategory,
                SystemConfigType,
                SystemConfigColumn1,
                SystemConfigColumn2,
                SystemConfigColumn3,
                RoleId,
                DateTimeStamp,
                Notes)
                Values('System', 'Stock','CustomStockLabels',1,100,'50+',
                (select RoleId from aspnet_Roles where RoleName='Administrator'),
                GETDATE(),
                '1=FromRange,'+CHAR(13)+
                '2=ToRange,'+CHAR(13)+
                '3=DisplayValue')

                Insert Into System_Configuration (
                MainCategory,
                SubCategory,
                SystemConfigType,
                SystemConfigColumn1,
                SystemConfigColumn2,
                SystemConfigColumn3,
                RoleId,
                DateTimeStamp,
                Notes)
                Values('System', 'Stock','CustomStockLabels',101,200,'150+',
                (select RoleId from aspnet_Roles where RoleName='Administrator'),
                GETDATE(),
                '1=FromRange,'+CHAR(13)+
                '2=ToRange,'+CHAR(13)+
                '3=DisplayValue')

                Insert Into System_Configuration (
                MainCategory,
                SubCategory,
                SystemConfigType,
                SystemConfigColumn1,
                SystemConfigColumn2,
                SystemConfigColumn3,
                RoleId,
                DateTimeStamp,
                Notes)
                Values('System', 'Stock','CustomStockLabels',201,300,'250+',
                (select RoleId from aspnet_Roles where RoleName='Administrator'),
                GETDATE(),
                '1=FromRange,'+CHAR(13)+
                '2=ToRange,'+CHAR(13)+
                '3=DisplayValue')

                Insert Into System_Configuration (
                MainCategory,
                SubCategory,
                SystemConfigType,
                SystemConfigColumn1,
                SystemConfigColumn2,
                SystemConfigColumn3,
                RoleId,
                DateTimeStamp,
                Notes)
                Values('System', 'Stock','CustomStockLabels',301,400,'350+',
                (select RoleId from aspnet_Roles where RoleName='Administrator'),
                GETDATE(),
                '1=FromRange,'+CHAR(13)+
                '2=ToRange,'+CHAR(13)+
                '3=DisplayValue')

                Insert Into System_Configuration (
                MainCategory,
                SubCategory,
                SystemConfigType,
                SystemConfigColumn1,
                SystemConfigColumn2,
                SystemConfigColumn3,
                RoleId,
                DateTimeStamp,
                Notes)
                Values('System', 'Stock','CustomStockLabels',401,500,'450+',
                (select RoleId from aspnet_Roles where RoleName='Administrator'),
                GETDATE(),
                '1=FromRange,'+CHAR(13)+
                '2=ToRange,'+CHAR(13)+
                '3=DisplayValue')
            ");

        }
        
        /// <summary>
        /// Left empty: rolling back keeps the six rows and does not bring back any
        /// CustomStockLabels rows that Up deleted.
        /// </summary>
        public override void Down()
        {
        }
    }
}
