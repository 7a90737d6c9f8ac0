/*
 * Creates a 'superadmin' account once, both in the ASP.NET membership tables and in the
 * application's own Users and User_Addresses tables. Three membership stored procedures run in
 * order: the user record is created first and hands back @UserId, the membership record is written
 * under that id, and the user is added to the Consultant role. The Users row and its two address
 * rows then take payment, lookup and address values from an existing user whose UserTypeFlag is
 * 'A'. Down is empty, so nothing is undone on rollback.
 */
namespace NORDEMEX.eCommerce.Repositories.EntityFramework.Migrations
{
    using System;
    using System.Data.Entity.Migrations;
    
    public partial class Add_SuperAdmin_User : DbMigration
    {
        public override void Up()
        {
            // @ApplicationName and @ApplicationId are set from scalar subqueries, so
            // aspnet_Applications must hold exactly one row. The existence check looks only at the
            // Users table, not at aspnet_Users. CurrencyId and CountryId come from
            // ECommerce_Control by scalar subquery, so that table must hold one row.
            // PaymentProfileBOID, CustomerLookupId and both addresses use Top 1 with no ORDER BY,
            // so with several 'A' users any one of them may be copied. Each address insert copies
            // at most one row, first for DeliveryCode 'Default' and then for 'ShipTo', and inserts
            // nothing if none matches.
            Sql(@"Declare @ApplicationId uniqueidentifier;
                        declare @UserId uniqueidentifier;
                        Declare @DATE DATETime;
                        Declare @UtcDate Datetime;
                        Declare @ApplicationName nvarchar(200);
                        Declare @UserName nvarchar(200);
                        Declare @UserEmail nvarchar(200);

                        SET @DATE= GETDATE();
                        SET @UtcDate = GETUTCDATE();
                        SET @UserName='superadmin';
                        SET @UserEmail='superadmin@vendor.example'
                        Set @ApplicationName = (select ApplicationName from aspnet_Applications);
                        Set @ApplicationId = (select ApplicationId from aspnet_Applications);

                        If Not Exists (Select * from Users where UserName=@UserName)
                        Begin 

                        -- add record in aspnet_Users
                                exec aspnet_Users_CreateUser
                                @ApplicationId,
                                @UserName,
		                        0,
	                            @DATE,
		                        @UserId output
                                SELECT @UserId

                        -- add record in aspnet_Membership
                        exec aspnet_Membership_CreateUser
			                        @ApplicationName,
			                        @UserName,
			                        '<PASSWORD_HASH>',
			                        '<PASSWORD_SALT>',
			                        @UserEmail,
			                        '',
			                        '',
			                        1,
			                        @UtcDate,
			                        @DATE,
			                        1,
			                        1,
			                        @UserId

                        -- add record in aspnet_roles
                        exec aspnet_UsersInRoles_AddUsersToRoles
			                        @ApplicationName,
			                        @UserName,
			                        'Consultant',
			                        @UtcDate

                        -- add record in users table
                        INSERT INTO [dbo].[Users]
                        ([UserName],[UserEmailAddress],[UserCompanyName],[UserPassword],
                        [PaymentProfileBOID],[CurrencyId],[CountryId],[CustomerLookupId],[UserTypeFlag],[DateTimeStamp],[UserTelephone],
                        [ShippingCharge],[FreeDeliveryFlag],[UserFullName],[UserOnHold],[BOUserId],[FirstName],[LastName],
                        [DateNewsOptIn],[PaymentGatewayProfileID], [MediaId]) 
                        Values(
                        @UserName, @UserEmail, 'Sample Vendor Ltd','<ENCRYPTED_PASSWORD>',
                        (Select Top 1 PaymentProfileBOID from Users where UserTypeFlag='A'),(Select CurrencyId from ECommerce_Control) ,(Select CountryId from ECommerce_Control), 
                        (Select Top 1 CustomerLookupId from Users where UserTypeFlag='A'), 'C',@DATE ,'0123456789',
                        0,'Y','Super Admin','N',NULL,'Super','Admin',NULL,NULL,
                        NULL)

                        -- add record in useraddresses
                        -- default address
                        INSERT INTO [dbo].[User_Addresses]
                        ([UserId],[DeliveryCode],[UserAdd1],[UserAdd2],[UserAdd3],[UserTown],[UserCounty],[UserPostCode] ,[PostCodeId],
                        [CountryId],[DateTimeStamp],[DefaultShipTo])
                        Select Top 1 (Select Top 1 UserId from Users where UserName = @UserName),
                        DeliveryCode,UserAdd1,UserAdd2,UserAdd3,UserTown,UserCounty,UserPostCode,PostCodeId,CountryId,@DATE,
                        DefaultShipTo
                        from User_Addresses  
                        where UserId = (Select Top 1 UserId from Users where UserTypeFlag ='A' and 
                        DeliveryCode='Default')

                        -- shipping address
                        INSERT INTO [dbo].[User_Addresses]
                        ([UserId],[DeliveryCode],[UserAdd1],[UserAdd2],[UserAdd3],[UserTown],[UserCounty],[UserPostCode]
                        ,[PostCodeId],[CountryId],[DateTimeStamp],[DefaultShipTo])
                        Select Top 1 (Select Top 1 UserId from Users where UserName = @UserName),
                        DeliveryCode,UserAdd1,UserAdd2,UserAdd3,UserTown,UserCounty,
                        UserPostCode,PostCodeId,CountryId,@DATE,DefaultShipTo
                        from User_Addresses  
                        where UserId = (Select Top 1 UserId from Users where UserTypeFlag ='A' and 
                        DeliveryCode='ShipTo')

                        End
                        ");
        }
        
        /// <summary>
        /// Empty, so the account and its rows remain after a rollback.
        /// </summary>
        public override void Down()
        {
        }
    }
}
