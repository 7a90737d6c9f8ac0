/*
 * Turns the Users Y/N flag column into the int column PaymentProfileBOID in place. The flag is
 * copied to a temporary column, the original is cleared, renamed and retyped, then filled from
 * PaymentProfileBO using the saved flag, and the copy is dropped. The steps must run in this
 * order; each goes through sp_executesql so it compiles only once its guard passes. Down does
 * nothing.
 */
using System;
using System.Data.Entity.Migrations;

namespace NORDEMEX.eCommerce.Repositories.EntityFramework.Migrations
{    
    public partial class UpdateUsersPaymentProfileBOIDForPZandAR : DbMigration
    {
        /// <summary>
        /// Converts the Y/N card flag into a payment profile reference. Every step checks that the
        /// old column or its temporary copy exists, so it does nothing on a schema without that column.
        /// </summary>
        public override void Up()
        {
            // Steps up to the rename test the original column; once it is renamed those guards
            // fail, so a rerun skips them.
            Sql(@"IF EXISTS(SELECT 1 FROM sys.columns 
                  WHERE Name = N'UserPayByCreditCardFlag'
                  AND Object_ID = Object_ID(N'Users'))                
                BEGIN							
			 EXEC sp_executesql
			 N'ALter Table Users 
                    Add UserPayByCreditCardFlagTemp Char(1)'
			 END");
            Sql(@"IF EXISTS(SELECT 1 FROM sys.columns 
                  WHERE Name = N'UserPayByCreditCardFlag'
                  AND Object_ID = Object_ID(N'Users'))                
                BEGIN							
			 EXEC sp_executesql
        N'UPDATE Users SET UserPayByCreditCardFlagTemp = UserPayByCreditCardFlag'
END");
            // Clearing the values first lets the later change to int succeed, since 'Y' and 'N'
            // cannot convert to int.
            Sql(@"IF EXISTS(SELECT 1 FROM sys.columns 
                  WHERE Name = N'UserPayByCreditCardFlag'
                  AND Object_ID = Object_ID(N'Users'))                
                BEGIN							
			 EXEC sp_executesql
			 N'Update Users set UserPayByCreditCardFlag=NULL'
			 END");
            Sql(@"IF EXISTS(SELECT 1 FROM sys.columns 
                  WHERE Name = N'UserPayByCreditCardFlag'
                  AND Object_ID = Object_ID(N'Users'))                
                BEGIN							
			 EXEC sp_executesql
			 N'EXEC sp_RENAME ''Users.UserPayByCreditCardFlag'', ''PaymentProfileBOID'', ''COLUMN'''
			 END");
            // From here on the guards test the temporary column, which exists only between the
            // first step and the final drop.
            Sql(@"IF EXISTS(SELECT 1 FROM sys.columns 
                  WHERE Name = N'UserPayByCreditCardFlagTemp'
                  AND Object_ID = Object_ID(N'Users'))                
                BEGIN							
			 EXEC sp_executesql
			 N'Alter table Users Alter Column PaymentProfileBOID int'
			 END");
            // Example: a user whose saved flag is 'N' gets the id of one PaymentProfileBO row
            // coded 'Account'. If either the payment method or the profile with that code is
            // missing, the user's value stays NULL.
            Sql(@"IF EXISTS(SELECT 1 FROM sys.columns 
                  WHERE Name = N'UserPayByCreditCardFlagTemp'
                  AND Object_ID = Object_ID(N'Users'))                
                BEGIN							
			 EXEC sp_executesql
			 N'IF EXISTS (Select * from All_Payment_Methods where PaymentMethodBOCode=''Account'') AND 
                  EXISTS (Select * from PaymentProfileBO where PaymentProfileBOCode=''Account'')
                  BEGIN
	                Update Users SET PaymentProfileBOID = (Select top 1 PaymentProfileBOID from PaymentProfileBO where PaymentProfileBOCode=''Account'')
	                where UserPayByCreditCardFlagTemp=''N''
                  END'
			 END");
            // Same mapping for 'Y' to the 'Credit Card' profile; users with any other flag or a
            // NULL flag keep NULL.
            Sql(@"
IF EXISTS(SELECT 1 FROM sys.columns 
                  WHERE Name = N'UserPayByCreditCardFlagTemp'
                  AND Object_ID = Object_ID(N'Users'))                
                BEGIN							
			 EXEC sp_executesql
			 N'IF EXISTS (Select * from All_Payment_Methods where PaymentMethodBOCode=''Credit Card'') AND 
                  EXISTS (Select * from PaymentProfileBO where PaymentProfileBOCode=''Credit Card'')
                  BEGIN
	                Update Users SET PaymentProfileBOID = (Select top 1 PaymentProfileBOID from PaymentProfileBO where PaymentProfileBOCode=''Credit Card'')
	                where UserPayByCreditCardFlagTemp=''Y''
                  END'
			 END");
            // Dropping the copy last makes every guard fail on a second run, so that run changes
            // nothing.
            Sql(@"IF EXISTS(SELECT 1 FROM sys.columns 
                  WHERE Name = N'UserPayByCreditCardFlagTemp'
                  AND Object_ID = Object_ID(N'Users'))                
                BEGIN							
			 EXEC sp_executesql
			 N'ALter Table Users
                Drop Column UserPayByCreditCardFlagTemp'
			 END");
        }

        public override void Down()
        {
        }
    }
}
