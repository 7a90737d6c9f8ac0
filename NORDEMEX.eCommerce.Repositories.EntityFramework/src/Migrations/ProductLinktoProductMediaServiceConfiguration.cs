namespace NORDEMEX.eCommerce.Repositories.EntityFramework.Migrations
{
    using System.Data.Entity.Migrations;
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("EntityFramework.Migrations", "6.1.0-30225")]
    public sealed class ProductLinktoProductMediaServiceConfiguration : DbMigration, System.Data.Entity.Migrations.Infrastructure.IMigrationMetadata
    {
        private readonly System.Resources.ResourceManager Resources = new System.Resources.ResourceManager(typeof(ProductLinktoProductMediaServiceConfiguration));
        
        /// <summary>
        /// The forward migration for the changes defined in this file.
        /// </summary>
        public override void Up()
        {
            Sql(@"INSERT INTO dbo.Service_Configuration
        ( ServiceType ,
          ServiceName ,
          Enabled ,
          PurgeNoOfDays ,
          DateTimeStamp ,
          UpdateDateTimeOnFailure ,
          LatestServiceUpdateDateTimeStamp ,
          LoggingEnabled ,
          IntervalMinutes
        )
VALUES  ( 'ProductMedia' ,
          'ProductLinktoMedia',
          1 ,
          14 ,
          GETDATE() ,
          1 ,
          GETDATE() ,
          1 ,
		  120 
        )");
        }
        
        /// <summary>
        /// The backward migration to revert back to last migration first defined in this file.
        /// </summary>
        public override void Down()
        {
        }
        
        string System.Data.Entity.Migrations.Infrastructure.IMigrationMetadata.Id
        {
            get { return "201602241200105_ProductLinktoProductMediaServiceConfiguration"; }
        }
        
        string System.Data.Entity.Migrations.Infrastructure.IMigrationMetadata.Source
        {
            get { return null; }
        }
        
        string System.Data.Entity.Migrations.Infrastructure.IMigrationMetadata.Target
        {
            get { return Resources.GetString("Target"); }
        }
    }
}
