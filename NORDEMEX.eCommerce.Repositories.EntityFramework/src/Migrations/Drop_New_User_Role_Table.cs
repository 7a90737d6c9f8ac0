/*
 * Removes the User_Roles table and the RoleId columns tied to it, plus MainCategory and
 * SubCategory on System_Configuration. Each step checks that its object exists first. Its Id sorts
 * before CreateNewUserRole's, which then adds RoleId, MainCategory and SubCategory back.
 */
namespace NORDEMEX.eCommerce.Repositories.EntityFramework.Migrations
{
    using System.Data.Entity.Migrations;
    
    public partial class Drop_New_User_Role_Table : DbMigration
    {
        public override void Up()
        {
            // Both foreign keys are dropped before the table because SQL Server won't drop a table
            // that other keys still reference. Inside the block, both constraint names must exist,
            // or the ALTER fails.
            Sql(@"
                IF EXISTS (SELECT * FROM INFORMATION_SCHEMA.TABLES 
                                  WHERE TABLE_NAME = N'User_Roles')
                                BEGIN
				                ALTER TABLE Users DROP CONSTRAINT FK_Users_User_Roles;
				                ALTER TABLE System_Configuration DROP CONSTRAINT FK_System_Configuration_User_Roles;
				                Drop Table User_Roles 
                END
                ");

            // The leading SELECT only returns a result set. The column drop runs only when
            // sys.columns shows RoleId on Users.
            Sql(@"Select * from USers
IF EXISTS(SELECT 1 FROM sys.columns 
          WHERE Name = N'RoleId'
          AND Object_ID = Object_ID(N'Users'))
BEGIN
    ALTER TABLE Users DROP COLUMN RoleId	
END");

            // Each column is checked on its own, so a database that has only some of these columns
            // still gets through.
            Sql(@"IF EXISTS(SELECT 1 FROM sys.columns 
          WHERE Name = N'RoleId'
          AND Object_ID = Object_ID(N'System_Configuration'))
BEGIN
    ALTER TABLE System_Configuration DROP COLUMN RoleId
END

IF EXISTS(SELECT 1 FROM sys.columns
          WHERE Name = N'MainCategory'
          AND Object_ID = Object_ID(N'System_Configuration'))
BEGIN
    ALTER TABLE System_Configuration DROP COLUMN MainCategory
END

IF EXISTS(SELECT 1 FROM sys.columns
          WHERE Name = N'SubCategory'
          AND Object_ID = Object_ID(N'System_Configuration'))
BEGIN
    ALTER TABLE System_Configuration DROP COLUMN SubCategory
END");
        }
        
        public override void Down()
        {
        }
    }
}
