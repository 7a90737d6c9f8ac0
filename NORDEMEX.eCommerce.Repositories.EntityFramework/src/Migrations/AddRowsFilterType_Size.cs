/*
 * Adds a 'Size' filter type with search method 8 to All_Filter_Types and links it to every group
 * in All_Groups, but only when no 'Size' type exists yet.
 */
namespace NORDEMEX.eCommerce.Repositories.EntityFramework.Migrations
{
    using System.Data.Entity.Migrations;
    
    public partial class AddRowsFilterType_Size : DbMigration
    {
        public override void Up()
        {
            // The group insert finds the new FilterTypeId by its description, so it has to run
            // after the first insert.
            Sql(@"IF not exists 
                (Select * from All_Filter_Types where FilterTypeDesc='Size')
                Begin
	                Insert into All_Filter_Types
	                (FilterTypeDesc,FilterSearchMethod,DateTimeStamp)
	                Values
	                ('Size',8,GETDATE())
                    
                    Insert Group_Filter_Types
                    select FilterType=(select All_Filter_Types.FilterTypeId from All_Filter_Types where All_Filter_Types.FilterTypeDesc = 'Size'), GroupId,getdate(),'N','Y'
                    from All_Groups

                End"
            );
        }
        
        public override void Down()
        {
        }
    }
}
