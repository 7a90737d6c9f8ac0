/*
 * Seeds two All_Filter_Types rows, 'Colour' with FilterSearchMethod 6 and 'Configuration' with 7.
 * Each row is added only when no row already has that method value.
 */
using System.Data.Entity;
using System.Data.Entity.Migrations;

namespace NORDEMEX.eCommerce.Repositories.EntityFramework.Migrations
{
    public partial class AddRowsFilterType_Color_Configuration : DbMigration
    {
        public override void Up()
        {
            // The guard checks FilterSearchMethod, not the description. So an existing method-6
            // row under any name blocks this insert, and running it again adds nothing.
            Sql(@"IF not exists 
                (Select * from All_Filter_Types where FilterSearchMethod=6)
                Begin
	            Insert into All_Filter_Types
	            (FilterTypeDesc,FilterSearchMethod,DateTimeStamp)
	            Values
	            ('Colour',6,GETDATE())
                End");
            // The same guard for method 7, sent as its own batch so this row is checked on its
            // own.
            Sql(@"IF not exists 
                (Select * from All_Filter_Types where FilterSearchMethod=7)
                Begin
	            Insert into All_Filter_Types
	            (FilterTypeDesc,FilterSearchMethod,DateTimeStamp)
	            Values
	            ('Configuration',7,GETDATE())
                End");
        }
        
        public override void Down()
        {
        }
    }
}
