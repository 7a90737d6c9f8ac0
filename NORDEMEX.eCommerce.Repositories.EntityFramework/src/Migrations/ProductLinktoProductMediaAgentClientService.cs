namespace NORDEMEX.eCommerce.Repositories.EntityFramework.Migrations
{
    using System.Data.Entity.Migrations;
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("EntityFramework.Migrations", "6.1.0-30225")]
    public sealed class ProductLinktoProductMediaAgentClientService : DbMigration, System.Data.Entity.Migrations.Infrastructure.IMigrationMetadata
    {
        private readonly System.Resources.ResourceManager Resources = new System.Resources.ResourceManager(typeof(ProductLinktoProductMediaAgentClientService));
        
        /// <summary>
        /// The forward migration for the changes defined in this file.
        /// </summary>
        public override void Up()
        {
            Sql(@"
                DECLARE @clientId int

                DECLARE cur CURSOR FOR SELECT Id FROM  [NORDEMEX.eCommerce.Agent].[dbo].[Client]
                OPEN cur

                FETCH NEXT FROM cur INTO @clientId

                WHILE @@FETCH_STATUS = 0 BEGIN

	          Insert into [NORDEMEX.eCommerce.Agent].[dbo].[ClientService]
	          ( AgentGroupId ,
	          ClientId ,
	          ServiceType ,
	          ServiceName ,
	          IntervalInSeconds ,
	          Enabled ,
	          Connection ,
	          UserName ,
	          Password
	          )
	          VALUES  ( 1 , -- AgentGroupId - int
	          @clientId , -- ClientId - int
	          3 , -- ServiceType - int
	          'NORDEMEXProductLinkMedia' , -- ServiceName - nvarchar(100)
	          120 , -- IntervalInSeconds - int
	          1 , -- Enabled - bit
	          '' , -- Connection - nvarchar(max)
	          '' , -- UserName - nvarchar(max)
	          ''  -- Password - nvarchar(max)
	          )

                FETCH NEXT FROM cur INTO @clientId
                END
                CLOSE cur    
                DEALLOCATE cur
                ");
        }
        
        /// <summary>
        /// The backward migration to revert back to last migration first defined in this file.
        /// </summary>
        public override void Down()
        {
        }
        
        string System.Data.Entity.Migrations.Infrastructure.IMigrationMetadata.Id
        {
            get { return "201602251200106_ProductLinktoProductMediaAgentClientService"; }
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
