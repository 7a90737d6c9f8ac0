/*
 * Seeds the AcceptedSagepayCardTypes configuration with six card types, one INSERT per card. Each
 * row pairs a Sage Pay card code in column 1 with a display label in column 2, as its Notes value
 * describes. The statements run in the order written, so readers that list rows by insertion order
 * see Visa types first and Maestro last.
 */
namespace NORDEMEX.eCommerce.Repositories.EntityFramework.Migrations
{
    using System.Data.Entity.Migrations;
    
    public partial class AddRow_System_Configuration_SagePayCardType : DbMigration
    {
        public override void Up()
        {
            // Every statement repeats the same Notes text, so each row documents its own column
            // layout.
            Sql (@"Insert into System_Configuration 
	(SystemConfigType,SystemConfigColumn1,SystemConfigColumn2,Notes,DateTimeStamp)
	Values
	('AcceptedSagepayCardTypes','VISA','VISA Credit','1-Value(SagePayCardName), 2-Text(CardType)',GetDate())");

            // The stored code, not the label, is what identifies the card: Visa Debit is kept as
            // DELTA.
            Sql (@"Insert into System_Configuration 
	(SystemConfigType,SystemConfigColumn1,SystemConfigColumn2,Notes,DateTimeStamp)
	Values
	('AcceptedSagepayCardTypes','DELTA','VISA Debit','1-Value(SagePayCardName), 2-Text(CardType)',GetDate())");

            // Visa Electron is kept under the code UKE.
            Sql (@"Insert into System_Configuration 
	(SystemConfigType,SystemConfigColumn1,SystemConfigColumn2,Notes,DateTimeStamp)
	Values
	('AcceptedSagepayCardTypes','UKE','VISA Electron','1-Value(SagePayCardName), 2-Text(CardType)',GetDate())");

            Sql (@"Insert into System_Configuration 
	(SystemConfigType,SystemConfigColumn1,SystemConfigColumn2,Notes,DateTimeStamp)
	Values
	('AcceptedSagepayCardTypes','MC','Mastercard Credit','1-Value(SagePayCardName), 2-Text(CardType)',GetDate())");

            Sql (@"Insert into System_Configuration 
	(SystemConfigType,SystemConfigColumn1,SystemConfigColumn2,Notes,DateTimeStamp)
	Values
	('AcceptedSagepayCardTypes','MCDEBIT','MasterCard Debit','1-Value(SagePayCardName), 2-Text(CardType)',GetDate())");

            // Maestro's code and label are the same word apart from case.
            Sql (@"Insert into System_Configuration 
	(SystemConfigType,SystemConfigColumn1,SystemConfigColumn2,Notes,DateTimeStamp)
	Values
	('AcceptedSagepayCardTypes','MAESTRO','Maestro','1-Value(SagePayCardName), 2-Text(CardType)',GetDate())");
        }
        
        public override void Down()
        {
        }
    }
}
