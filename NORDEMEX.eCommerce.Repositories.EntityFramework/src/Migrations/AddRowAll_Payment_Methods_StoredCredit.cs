/*
 * Seeds payment data: it makes sure 'Store Credit', 'Credit Card' and 'Account' exist in
 * All_Payment_Methods, and 'Credit Card' and 'Account' exist in PaymentProfileBO. It then links
 * each of those two profiles to the method with the same code in PaymentProfileBOLines. Each seed
 * insert is guarded by NOT EXISTS on its code, so running it again adds no duplicate. The
 * statements run in order, and the link inserts look up rows that the earlier inserts create.
 */
namespace NORDEMEX.eCommerce.Repositories.EntityFramework.Migrations
{
    using System.Data.Entity.Migrations;
    
    public sealed partial class AddRowAll_Payment_Methods_StoredCredit : DbMigration
    {
        public override void Up()
        {
            // Only Credit Card is inserted as the default method and as going through the payment
            // gateway ('Y'); the other two get 'N'.
            Sql(@"If NOT EXISTS (Select * from All_Payment_Methods where PaymentMethodBOCode='Store Credit')
BEGIN
	insert into All_Payment_Methods (DefaultPaymentMethod,PaymentMethodBOCode,PaymentGateway,PaymentMethodDescription) 
	values ('N','Store Credit','N','Full Store Credit');
END");
            Sql(@"If NOT EXISTS (Select * from All_Payment_Methods where PaymentMethodBOCode='Credit Card')
BEGIN
	insert into All_Payment_Methods (DefaultPaymentMethod,PaymentMethodBOCode,PaymentGateway,PaymentMethodDescription) 
	values ('Y','Credit Card','Y','Credit Card');
END");
            Sql(@"If NOT EXISTS (Select * from All_Payment_Methods where PaymentMethodBOCode='Account')
BEGIN
	insert into All_Payment_Methods (DefaultPaymentMethod,PaymentMethodBOCode,PaymentGateway,PaymentMethodDescription) 
	values ('N','Account','N','Account');
END");
            Sql(@"If NOT EXISTS (Select * from PaymentProfileBO where PaymentProfileBOCode='Credit Card')
BEGIN
	insert into PaymentProfileBO (PaymentProfileBOCode) 
	values ('Credit Card');
END");
            Sql(@"If NOT EXISTS (Select * from PaymentProfileBO where PaymentProfileBOCode='Account')
BEGIN
	insert into PaymentProfileBO (PaymentProfileBOCode) 
	values ('Account');
END");
            // The link inserts check only that both rows exist, not whether the pair is already in
            // PaymentProfileBOLines; TOP 1 picks a single id when a code appears more than once.
            Sql(@"IF EXISTS (Select * from All_Payment_Methods where PaymentMethodBOCode='Credit Card') AND 
  EXISTS (Select * from PaymentProfileBO where PaymentProfileBOCode='Credit Card')
  BEGIN
  insert into PaymentProfileBOLines (PaymentProfileBOID,PaymentMethodID) 
	values ((Select top 1 PaymentProfileBOID from PaymentProfileBO where PaymentProfileBOCode='Credit Card'),
	(Select top 1 PaymentMethodID from All_Payment_Methods where PaymentMethodBOCode='Credit Card'));
  END");
            Sql(@"
IF EXISTS (Select * from All_Payment_Methods where PaymentMethodBOCode='Account') AND 
  EXISTS (Select * from PaymentProfileBO where PaymentProfileBOCode='Account')
  BEGIN
  insert into PaymentProfileBOLines (PaymentProfileBOID,PaymentMethodID) 
	values ((Select top 1 PaymentProfileBOID from PaymentProfileBO where PaymentProfileBOCode='Account'),
	(Select top 1 PaymentMethodID from All_Payment_Methods where PaymentMethodBOCode='Account'));
  END");
        }
        
        public override void Down()
        {
        }
    }
}
