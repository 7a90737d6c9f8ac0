-- Stand-in for the ASP.NET application services schema (membership and role manager) that
-- aspnet_regsql installs on SQL Server: the aspnet_* tables and the procedures that Mono's
-- SqlMembershipProvider and SqlRoleProvider call for the user imports (NORDEMEX.eCommerce.Integration.Services' UserSave), written
-- from those calls: the parameters they send, the columns they read, the return codes they check.
-- stubs/SqlServer runs it after the eCommerce schema (appsettings.json).
CREATE TABLE dbo.aspnet_Applications (
    ApplicationId uniqueidentifier NOT NULL PRIMARY KEY,
    ApplicationName nvarchar(256) NOT NULL,
    LoweredApplicationName nvarchar(256) NOT NULL
)
CREATE TABLE dbo.aspnet_Users (
    UserId uniqueidentifier NOT NULL PRIMARY KEY,
    ApplicationId uniqueidentifier NOT NULL REFERENCES dbo.aspnet_Applications (ApplicationId),
    UserName nvarchar(256) NOT NULL,
    LoweredUserName nvarchar(256) NOT NULL,
    LastActivityDate datetime NOT NULL
)
CREATE TABLE dbo.aspnet_Membership (
    UserId uniqueidentifier NOT NULL PRIMARY KEY REFERENCES dbo.aspnet_Users (UserId),
    Password nvarchar(128) NOT NULL,
    PasswordFormat int NOT NULL,
    PasswordSalt nvarchar(128) NOT NULL,
    Email nvarchar(256) NULL,
    PasswordQuestion nvarchar(256) NULL,
    PasswordAnswer nvarchar(128) NULL,
    IsApproved bit NOT NULL,
    IsLockedOut bit NOT NULL,
    CreateDate datetime NOT NULL,
    LastLoginDate datetime NOT NULL,
    LastPasswordChangedDate datetime NOT NULL,
    LastLockoutDate datetime NOT NULL,
    Comment nvarchar(max) NULL
)
CREATE TABLE dbo.aspnet_Roles (
    RoleId uniqueidentifier NOT NULL PRIMARY KEY,
    ApplicationId uniqueidentifier NOT NULL REFERENCES dbo.aspnet_Applications (ApplicationId),
    RoleName nvarchar(256) NOT NULL,
    LoweredRoleName nvarchar(256) NOT NULL
)
CREATE TABLE dbo.aspnet_UsersInRoles (
    UserId uniqueidentifier NOT NULL REFERENCES dbo.aspnet_Users (UserId),
    RoleId uniqueidentifier NOT NULL REFERENCES dbo.aspnet_Roles (RoleId),
    PRIMARY KEY (UserId, RoleId)
)
GO

-- 0 when this schema has the feature (the providers ask for 'membership' and 'role manager',
-- version 1), else 1. Each provider runs it before its first call.
CREATE PROCEDURE dbo.aspnet_CheckSchemaVersion
    @Feature nvarchar(128),
    @CompatibleSchemaVersion nvarchar(128)
AS
BEGIN
    IF LOWER(@Feature) IN ('membership', 'role manager') AND @CompatibleSchemaVersion = '1'
        RETURN 0
    RETURN 1
END
GO

-- Makes the user's login, and the application with its first login. The provider sends a missing
-- e-mail, question or answer as no value (their defaults). @UserId: the key to give a new user (the
-- provider sends a new one), set to the user's key. 6: the user has a login already,
-- 7: @UniqueEmail is set and another login has the e-mail, 10: another user has the key.
CREATE PROCEDURE dbo.aspnet_Membership_CreateUser
    @ApplicationName nvarchar(256),
    @UserName nvarchar(256),
    @Password nvarchar(128),
    @PasswordSalt nvarchar(128),
    @Email nvarchar(256) = NULL,
    @PasswordQuestion nvarchar(256) = NULL,
    @PasswordAnswer nvarchar(128) = NULL,
    @IsApproved bit,
    @CurrentTimeUtc datetime,
    @CreateDate datetime = NULL,
    @UniqueEmail int = 0,
    @PasswordFormat int = 0,
    @UserId uniqueidentifier = NULL OUTPUT
AS
BEGIN
    DECLARE @ApplicationId uniqueidentifier
    DECLARE @ExistingUserId uniqueidentifier
    SELECT @ApplicationId = ApplicationId FROM dbo.aspnet_Applications WHERE LoweredApplicationName = LOWER(@ApplicationName)
    IF @ApplicationId IS NULL
    BEGIN
        SET @ApplicationId = NEWID()
        INSERT INTO dbo.aspnet_Applications (ApplicationId, ApplicationName, LoweredApplicationName) VALUES (@ApplicationId, @ApplicationName, LOWER(@ApplicationName))
    END
    IF @CreateDate IS NULL
        SET @CreateDate = @CurrentTimeUtc
    SELECT @ExistingUserId = UserId FROM dbo.aspnet_Users WHERE ApplicationId = @ApplicationId AND LoweredUserName = LOWER(@UserName)
    IF EXISTS (SELECT 1 FROM dbo.aspnet_Membership WHERE UserId = @ExistingUserId)
        RETURN 6
    IF @UniqueEmail = 1 AND EXISTS (SELECT 1 FROM dbo.aspnet_Membership m JOIN dbo.aspnet_Users u ON u.UserId = m.UserId
                                     WHERE u.ApplicationId = @ApplicationId AND LOWER(m.Email) = LOWER(@Email))
        RETURN 7
    IF @ExistingUserId IS NOT NULL
        SET @UserId = @ExistingUserId
    ELSE
    BEGIN
        IF @UserId IS NULL
            SET @UserId = NEWID()
        ELSE IF EXISTS (SELECT 1 FROM dbo.aspnet_Users WHERE UserId = @UserId)
            RETURN 10
        INSERT INTO dbo.aspnet_Users (UserId, ApplicationId, UserName, LoweredUserName, LastActivityDate)
        VALUES (@UserId, @ApplicationId, @UserName, LOWER(@UserName), @CreateDate)
    END
    INSERT INTO dbo.aspnet_Membership (UserId, Password, PasswordFormat, PasswordSalt, Email, PasswordQuestion, PasswordAnswer, IsApproved, IsLockedOut,
                                       CreateDate, LastLoginDate, LastPasswordChangedDate, LastLockoutDate)
    VALUES (@UserId, @Password, @PasswordFormat, @PasswordSalt, @Email, @PasswordQuestion, @PasswordAnswer, @IsApproved, 0,
            @CreateDate, @CreateDate, @CreateDate, '1754-01-01')
    RETURN 0
END
GO

-- The login in the columns the provider reads, by place: Email, PasswordQuestion, Comment,
-- IsApproved, CreateDate, LastLoginDate, LastActivityDate, LastPasswordChangedDate, UserId,
-- IsLockedOut, LastLockoutDate. No row (and -1) when the user has none.
CREATE PROCEDURE dbo.aspnet_Membership_GetUserByName
    @ApplicationName nvarchar(256),
    @UserName nvarchar(256),
    @CurrentTimeUtc datetime,
    @UpdateLastActivity bit = 0
AS
BEGIN
    DECLARE @UserId uniqueidentifier
    SELECT @UserId = u.UserId FROM dbo.aspnet_Users u JOIN dbo.aspnet_Applications a ON a.ApplicationId = u.ApplicationId
     WHERE a.LoweredApplicationName = LOWER(@ApplicationName) AND u.LoweredUserName = LOWER(@UserName)
    IF @UpdateLastActivity = 1
        UPDATE dbo.aspnet_Users SET LastActivityDate = @CurrentTimeUtc WHERE UserId = @UserId
    SELECT m.Email, m.PasswordQuestion, m.Comment, m.IsApproved, m.CreateDate, m.LastLoginDate, u.LastActivityDate,
           m.LastPasswordChangedDate, u.UserId, m.IsLockedOut, m.LastLockoutDate
      FROM dbo.aspnet_Users u JOIN dbo.aspnet_Membership m ON m.UserId = u.UserId
     WHERE u.UserId = @UserId
    IF @@ROWCOUNT = 0
        RETURN -1
    RETURN 0
END
GO

-- Lets a locked-out login sign in again. 1: the user has no login.
CREATE PROCEDURE dbo.aspnet_Membership_UnlockUser
    @ApplicationName nvarchar(256),
    @UserName nvarchar(256)
AS
BEGIN
    DECLARE @UserId uniqueidentifier
    SELECT @UserId = u.UserId FROM dbo.aspnet_Users u JOIN dbo.aspnet_Applications a ON a.ApplicationId = u.ApplicationId
     WHERE a.LoweredApplicationName = LOWER(@ApplicationName) AND u.LoweredUserName = LOWER(@UserName)
    UPDATE dbo.aspnet_Membership SET IsLockedOut = 0, LastLockoutDate = '1754-01-01' WHERE UserId = @UserId
    IF @@ROWCOUNT = 0
        RETURN 1
    RETURN 0
END
GO

-- Writes what MembershipUser holds back to the login. 1: the user has no login, 7: @UniqueEmail is
-- set and another login has the e-mail.
CREATE PROCEDURE dbo.aspnet_Membership_UpdateUser
    @ApplicationName nvarchar(256),
    @UserName nvarchar(256),
    @Email nvarchar(256),
    @Comment nvarchar(max),
    @IsApproved bit,
    @LastLoginDate datetime,
    @LastActivityDate datetime,
    @UniqueEmail int,
    @CurrentTimeUtc datetime
AS
BEGIN
    DECLARE @UserId uniqueidentifier
    DECLARE @ApplicationId uniqueidentifier
    SELECT @UserId = u.UserId, @ApplicationId = u.ApplicationId FROM dbo.aspnet_Users u JOIN dbo.aspnet_Applications a ON a.ApplicationId = u.ApplicationId
     WHERE a.LoweredApplicationName = LOWER(@ApplicationName) AND u.LoweredUserName = LOWER(@UserName)
    IF NOT EXISTS (SELECT 1 FROM dbo.aspnet_Membership WHERE UserId = @UserId)
        RETURN 1
    IF @UniqueEmail = 1 AND EXISTS (SELECT 1 FROM dbo.aspnet_Membership m JOIN dbo.aspnet_Users u ON u.UserId = m.UserId
                                     WHERE u.ApplicationId = @ApplicationId AND m.UserId <> @UserId AND LOWER(m.Email) = LOWER(@Email))
        RETURN 7
    UPDATE dbo.aspnet_Users SET LastActivityDate = @LastActivityDate WHERE UserId = @UserId
    UPDATE dbo.aspnet_Membership SET Email = @Email, Comment = @Comment, IsApproved = @IsApproved, LastLoginDate = @LastLoginDate WHERE UserId = @UserId
    RETURN 0
END
GO

-- Deletes what @TablesToDeleteFrom names of the user: 1 the login, 2 the role memberships (4 and
-- 8, profile and web parts, have no tables here), and the user once nothing is left of it.
-- @NumTablesDeletedFrom: how many tables lost rows, 0 when there is no such user.
CREATE PROCEDURE dbo.aspnet_Users_DeleteUser
    @ApplicationName nvarchar(256),
    @UserName nvarchar(256),
    @TablesToDeleteFrom int,
    @NumTablesDeletedFrom int OUTPUT
AS
BEGIN
    DECLARE @UserId uniqueidentifier
    SET @NumTablesDeletedFrom = 0
    SELECT @UserId = u.UserId FROM dbo.aspnet_Users u JOIN dbo.aspnet_Applications a ON a.ApplicationId = u.ApplicationId
     WHERE a.LoweredApplicationName = LOWER(@ApplicationName) AND u.LoweredUserName = LOWER(@UserName)
    IF @UserId IS NULL
        RETURN 0
    DELETE FROM dbo.aspnet_Membership WHERE UserId = @UserId AND (@TablesToDeleteFrom & 1) <> 0
    SET @NumTablesDeletedFrom = SIGN(@@ROWCOUNT)
    DELETE FROM dbo.aspnet_UsersInRoles WHERE UserId = @UserId AND (@TablesToDeleteFrom & 2) <> 0
    SET @NumTablesDeletedFrom = @NumTablesDeletedFrom + SIGN(@@ROWCOUNT)
    IF NOT EXISTS (SELECT 1 FROM dbo.aspnet_Membership WHERE UserId = @UserId) AND NOT EXISTS (SELECT 1 FROM dbo.aspnet_UsersInRoles WHERE UserId = @UserId)
    BEGIN
        DELETE FROM dbo.aspnet_Users WHERE UserId = @UserId
        SET @NumTablesDeletedFrom = @NumTablesDeletedFrom + 1
    END
    RETURN 0
END
GO

-- Puts (@Add = 1) or takes (@Add = 0) each user of @UserNames in or out of each role of @RoleNames
-- (comma lists, as the role provider joins them); @Result: the return code of the two procedures
-- below. 1 (2 when adding): a name is no user of the application, 2: a name is no role, 3: a user
-- is in one of the roles already (adding) or not in one of them (taking out).
CREATE PROCEDURE dbo.aspnet_UsersInRoles_AddOrRemove
    @ApplicationName nvarchar(256),
    @UserNames nvarchar(4000),
    @RoleNames nvarchar(4000),
    @Add bit,
    @Result int OUTPUT
AS
BEGIN
    DECLARE @ApplicationId uniqueidentifier
    DECLARE @UserCount int = LEN(@UserNames) - LEN(REPLACE(@UserNames, ',', '')) + 1
    DECLARE @RoleCount int = LEN(@RoleNames) - LEN(REPLACE(@RoleNames, ',', '')) + 1
    DECLARE @InRoles int
    DECLARE @Users TABLE (UserId uniqueidentifier)
    DECLARE @Roles TABLE (RoleId uniqueidentifier)
    SELECT @ApplicationId = ApplicationId FROM dbo.aspnet_Applications WHERE LoweredApplicationName = LOWER(@ApplicationName)
    INSERT INTO @Users (UserId) SELECT UserId FROM dbo.aspnet_Users
     WHERE ApplicationId = @ApplicationId AND CHARINDEX(',' + LoweredUserName + ',', ',' + LOWER(@UserNames) + ',') > 0
    INSERT INTO @Roles (RoleId) SELECT RoleId FROM dbo.aspnet_Roles
     WHERE ApplicationId = @ApplicationId AND CHARINDEX(',' + LoweredRoleName + ',', ',' + LOWER(@RoleNames) + ',') > 0
    SELECT @InRoles = COUNT(*) FROM dbo.aspnet_UsersInRoles ur JOIN @Users u ON u.UserId = ur.UserId JOIN @Roles r ON r.RoleId = ur.RoleId
    IF (SELECT COUNT(*) FROM @Users) <> @UserCount
        SET @Result = CASE WHEN @Add = 1 THEN 2 ELSE 1 END
    ELSE IF (SELECT COUNT(*) FROM @Roles) <> @RoleCount
        SET @Result = 2
    ELSE IF (@Add = 1 AND @InRoles > 0) OR (@Add = 0 AND @InRoles < @UserCount * @RoleCount)
        SET @Result = 3
    ELSE IF @Add = 1
    BEGIN
        INSERT INTO dbo.aspnet_UsersInRoles (UserId, RoleId) SELECT u.UserId, r.RoleId FROM @Users u CROSS JOIN @Roles r
        SET @Result = 0
    END
    ELSE
    BEGIN
        DELETE FROM dbo.aspnet_UsersInRoles WHERE UserId IN (SELECT UserId FROM @Users) AND RoleId IN (SELECT RoleId FROM @Roles)
        SET @Result = 0
    END
END
GO

CREATE PROCEDURE dbo.aspnet_UsersInRoles_AddUsersToRoles
    @ApplicationName nvarchar(256),
    @UserNames nvarchar(4000),
    @RoleNames nvarchar(4000),
    @CurrentTimeUtc datetime
AS
BEGIN
    DECLARE @Result int
    EXEC dbo.aspnet_UsersInRoles_AddOrRemove @ApplicationName, @UserNames, @RoleNames, 1, @Result OUTPUT
    RETURN @Result
END
GO

CREATE PROCEDURE dbo.aspnet_UsersInRoles_RemoveUsersFromRoles
    @ApplicationName nvarchar(256),
    @UserNames nvarchar(4000),
    @RoleNames nvarchar(4000)
AS
BEGIN
    DECLARE @Result int
    EXEC dbo.aspnet_UsersInRoles_AddOrRemove @ApplicationName, @UserNames, @RoleNames, 0, @Result OUTPUT
    RETURN @Result
END
GO

-- The names of the user's roles (the first column is read).
CREATE PROCEDURE dbo.aspnet_UsersInRoles_GetRolesForUser
    @ApplicationName nvarchar(256),
    @UserName nvarchar(256)
AS
BEGIN
    SELECT r.RoleName
      FROM dbo.aspnet_Users u JOIN dbo.aspnet_Applications a ON a.ApplicationId = u.ApplicationId
      JOIN dbo.aspnet_UsersInRoles ur ON ur.UserId = u.UserId JOIN dbo.aspnet_Roles r ON r.RoleId = ur.RoleId
     WHERE a.LoweredApplicationName = LOWER(@ApplicationName) AND u.LoweredUserName = LOWER(@UserName)
     ORDER BY r.RoleName
    RETURN 0
END
GO

-- 1 when the user is in the role, else 0.
CREATE PROCEDURE dbo.aspnet_UsersInRoles_IsUserInRole
    @ApplicationName nvarchar(256),
    @UserName nvarchar(256),
    @RoleName nvarchar(256)
AS
BEGIN
    IF EXISTS (SELECT 1 FROM dbo.aspnet_Users u JOIN dbo.aspnet_Applications a ON a.ApplicationId = u.ApplicationId
                 JOIN dbo.aspnet_UsersInRoles ur ON ur.UserId = u.UserId JOIN dbo.aspnet_Roles r ON r.RoleId = ur.RoleId
                WHERE a.LoweredApplicationName = LOWER(@ApplicationName) AND u.LoweredUserName = LOWER(@UserName) AND r.LoweredRoleName = LOWER(@RoleName))
        RETURN 1
    RETURN 0
END
GO
