/*
 * Stores the API order prefix NORDEMEX as a System_Configuration row of type APIOrderPrefix. The
 * value goes in SystemConfigColumn1 and a note goes with it.
 */
using System.Data.Entity.Migrations;

namespace NORDEMEX.eCommerce.Repositories.EntityFramework.Migrations
{
    public partial class AddRow_System_Configuration_APIOrderPrefix : DbMigration
    {
        /// <summary>
        /// No row of this type is deleted first, so an existing APIOrderPrefix row would stay
        /// beside the new one.
        /// </summary>
        public override void Up()
        {
            //Add row into  System_Configuration Update [System_Configuration].[APIOrderPrefix]
            Sql(@"Insert Into System_Configuration (SystemConfigType,SystemConfigColumn1,Notes,DateTimeStamp)
Values('APIOrderPrefix', 'NORDEMEX', '1- Prefix character for (NORDEMEX - Sample Vendor)',GETDATE())");
        }

        public override void Down()
        {
        }
    }
}
