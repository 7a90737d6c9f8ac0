/*
 * Inserts the NORDEMEXDeleteErrorLogPath entry under 'Back Office System Codes' in
 * Dictionary_Lookup, with a fixed folder path as DictionaryColumn2 and the current time, only when
 * that type and key pair is not already there.
 */
namespace NORDEMEX.eCommerce.Repositories.EntityFramework.Migrations
{
    using System.Data.Entity.Migrations;
    
    public sealed partial class AddRowsDictionary_Lookup_NORDEMEXDeleteErrorLogPath : DbMigration
    {
        public override void Up()
        {
            Sql(@"If Not Exists(Select * from Dictionary_Lookup where DictionaryType ='Back Office System Codes' and DictionaryColumn1='NORDEMEXDeleteErrorLogPath')
Begin
	Insert into Dictionary_Lookup (DictionaryType,DictionaryColumn1,DictionaryColumn2,DateTimeStamp)
	Values
	('Back Office System Codes','NORDEMEXDeleteErrorLogPath','E:\jdoe\Projects\3.0.2\Logs',GETDATE())
End");
        }
        
        public override void Down()
        {
        }
    }
}
