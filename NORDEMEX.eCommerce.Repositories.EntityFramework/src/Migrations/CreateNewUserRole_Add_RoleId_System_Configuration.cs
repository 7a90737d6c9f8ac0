/*
 * Makes sure the Administrator and Consultant roles exist. It then gives System_Configuration a
 * RoleId column with a foreign key to aspnet_Roles and assigns every existing row to the
 * administrator role. Finally it adds nullable MainCategory and SubCategory text columns.
 */
namespace NORDEMEX.eCommerce.Repositories.EntityFramework.Migrations
{
    using System;
    using System.Data.Entity.Migrations;
    
    public partial class CreateNewUserRole_Add_RoleId_System_Configuration : DbMigration
    {
        public override void Up()
        {
            // The checks compare LoweredRoleName, so a role stored in a different case still
            // counts as existing and is not created again.
            Sql(@"
                -- Add consultant and administrator if not exist
                Declare @ApplicationName nvarchar(200);
                Set @ApplicationName = (select ApplicationName from aspnet_Applications);
                If Not Exists (Select * from aspnet_Roles where LoweredRoleName='administrator')
                                    Begin 
                					exec aspnet_Roles_CreateRole
                				    @ApplicationName,
                				    'Administrator'
                                    End
                
                If Not Exists (Select * from aspnet_Roles where LoweredRoleName='consultant')
                                    Begin 
                					exec aspnet_Roles_CreateRole
                				    @ApplicationName,
                				    'Consultant'
                                    End
                ");

            Sql(@"ALTER TABLE [system_configuration] ADD [RoleId] [uniqueidentifier]");
            Sql(@"ALTER TABLE[dbo].[system_configuration]  WITH CHECK ADD FOREIGN KEY([RoleId])
                   REFERENCES[dbo].[aspnet_Roles]([RoleId])");
            // Must run after the role creation above; otherwise the subquery gives NULL. It has no
            // WHERE, so every row is set, including ones that had a role.
            Sql(@"update system_configuration set roleId = (select roleid from aspnet_Roles where loweredrolename='administrator')");

            // c.String() with no length maps to a nullable nvarchar(max) column on SQL Server.
            AddColumn("System_Configuration", "MainCategory", c => c.String());
            AddColumn("System_Configuration", "SubCategory", c => c.String());
        }
        
        public override void Down()
        {
        }
    }
}
