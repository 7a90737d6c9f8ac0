-- The web logins' roles: Administrator and Consultant as migration
-- CreateNewUserRole_Add_RoleId_System_Configuration creates them (aspnet_Roles_CreateRole in the one
-- application; the product imports read Consultant), and the other roles the user imports add
-- logins to (UserSave.GetRoleName), which no migration creates, in the same way. The application
-- is the one the membership and role providers name ("/"), made when there is none.
IF NOT EXISTS (SELECT 1 FROM aspnet_Applications)
    INSERT INTO aspnet_Applications (ApplicationId, ApplicationName, LoweredApplicationName) VALUES (NEWID(), '/', '/')
INSERT INTO aspnet_Roles (RoleId, ApplicationId, RoleName, LoweredRoleName)
SELECT NEWID(), a.ApplicationId, r.RoleName, LOWER(r.RoleName)
  FROM aspnet_Applications a
 CROSS JOIN (VALUES ('Administrator'), ('Consultant'), ('Trade'), ('Retail'), ('Anonymous'), ('In house'), ('Sales Rep')) AS r (RoleName)
 WHERE NOT EXISTS (SELECT 1 FROM aspnet_Roles WHERE LoweredRoleName = LOWER(r.RoleName))
