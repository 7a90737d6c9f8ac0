namespace NORDEMEX.eCommerce.Repositories.EntityFramework.Migrations
{
    using System.CodeDom.Compiler;
    using System.Data.Entity.Migrations;
    using System.Data.Entity.Migrations.Infrastructure;
    using System.Resources;
    
    [GeneratedCode("EntityFramework.Migrations", "6.1.0-30225")]
    public sealed partial class Update_ProductListingPagingAndSorting : DbMigration, IMigrationMetadata
    {
        private readonly ResourceManager Resources = new ResourceManager(typeof(Update_ProductListingPagingAndSorting));
        
        string IMigrationMetadata.Id
        {
            get { return "201709061200221_Update_ProductListingPagingAndSorting"; }
        }
        
        string IMigrationMetadata.Source
        {
            get { return null; }
        }
        
        string IMigrationMetadata.Target
        {
            get { return Resources.GetString("Target"); }
        }
        
        public override void Up()
        {
            Sql(@"DECLARE @DefaultPaging VARCHAR(3),
		            @DefaultSorting VARCHAR(MAX),
		            @DefaultSortingList VARCHAR(MAX);        

                Select @DefaultPaging = SystemConfigColumn1,@DefaultSorting=SystemConfigColumn2 from System_Configuration where SystemConfigType='ProductListingDefaultPagingAndSorting'
                Select @DefaultSortingList=SystemConfigColumn2 from System_Configuration where SystemConfigType='ProductListingPagingAndSorting'

                Update System_Configuration set 
	                SystemConfigColumn2 = @DefaultPaging,
	                SystemConfigColumn3 = @DefaultSortingList,
	                SystemConfigColumn4 = @DefaultSorting,
	                DateTimeStamp = GetDate(),
	                Notes='1= PageSize (comma separated), 2= DefaultPageSize(12), 3= SortOrder(comma separated), 4= DefaultSortOrder(PriceLowHigh)'
	                    where SystemConfigType = 'ProductListingPagingAndSorting'");
            Sql(@"Delete from System_Configuration where SystemConfigType in('ProductListingDefaultPagingAndSorting','ProductListingPageSize')");
        }
        
        public override void Down()
        {
        }
    }
}
