namespace NORDEMEX.eCommerce.Repositories.EntityFramework.Migrations
{
    using System.CodeDom.Compiler;
    using System.Data.Entity.Migrations;
    using System.Data.Entity.Migrations.Infrastructure;
    using System.Resources;
    using System.Data;
    
    [GeneratedCode("EntityFramework.Migrations", "6.1.0-30225")]
    public sealed class CreateNonClusteredIndex1 : DbMigration, IMigrationMetadata
    {
        public override void Up()
        {
            Sql(@"IF Not EXISTS(SELECT * FROM sys.indexes WHERE name='XIF3Users_CustomerLookupId' AND object_id = OBJECT_ID('Users')) 
                BEGIN
	                CREATE NONCLUSTERED INDEX [XIF3Users_CustomerLookupId] ON [dbo].[Users]
	                (
	                [CustomerLookupId] ASC
	                )WITH (PAD_INDEX = OFF, STATISTICS_NORECOMPUTE = OFF, SORT_IN_TEMPDB = OFF, DROP_EXISTING = OFF, ONLINE = OFF, ALLOW_ROW_LOCKS = ON, ALLOW_PAGE_LOCKS = ON) ON [PRIMARY]
                END");

            Sql(@"IF Not EXISTS(SELECT * FROM sys.indexes WHERE name='XIF4Users_UserName' AND object_id = OBJECT_ID('Users')) 
                BEGIN
	                CREATE NONCLUSTERED INDEX [XIF4Users_UserName] ON [dbo].[Users]
	                (
	                [UserName] ASC
	                )WITH (PAD_INDEX = OFF, STATISTICS_NORECOMPUTE = OFF, SORT_IN_TEMPDB = OFF, DROP_EXISTING = OFF, ONLINE = OFF, ALLOW_ROW_LOCKS = ON, ALLOW_PAGE_LOCKS = ON) ON [PRIMARY]
	
                END");

             Sql(@"IF Not EXISTS(SELECT * FROM sys.indexes WHERE name='IX_URL_EntityIdEntityName' AND object_id = OBJECT_ID('Url_Lookup')) 
                BEGIN
	                CREATE NONCLUSTERED INDEX [IX_URL_EntityIdEntityName] ON [dbo].[Url_Lookup]
	                (
	                [EntityId] ASC,
	                [EntityName] ASC
	                )WITH (PAD_INDEX = OFF, STATISTICS_NORECOMPUTE = OFF, SORT_IN_TEMPDB = OFF, DROP_EXISTING = OFF, ONLINE = OFF, ALLOW_ROW_LOCKS = ON, ALLOW_PAGE_LOCKS = ON) ON [PRIMARY]
                END");

             Sql(@"IF Not EXISTS(SELECT * FROM sys.indexes WHERE name='IX_SEOType_EntityId' AND object_id = OBJECT_ID('SEODetails')) 
                BEGIN
	                CREATE NONCLUSTERED INDEX [IX_SEOType_EntityId] ON [dbo].[SEODetails]
	                (
	                [SEOType] ASC,
	                [EntityId] ASC
	                )WITH (PAD_INDEX = OFF, STATISTICS_NORECOMPUTE = OFF, SORT_IN_TEMPDB = OFF, DROP_EXISTING = OFF, ONLINE = OFF, ALLOW_ROW_LOCKS = ON, ALLOW_PAGE_LOCKS = ON) ON [PRIMARY]
                END");

             Sql(@"IF Not EXISTS(SELECT * FROM sys.indexes WHERE name='IX_ContentType_Area_Active' AND object_id = OBJECT_ID('WebContent')) 
                BEGIN
	                CREATE NONCLUSTERED INDEX [IX_ContentType_Area_Active] ON [dbo].[WebContent]
	                (
	                [ContentType] ASC,
	                [Area] ASC,
	                [Active] ASC
	                )WITH (PAD_INDEX = OFF, STATISTICS_NORECOMPUTE = OFF, SORT_IN_TEMPDB = OFF, DROP_EXISTING = OFF, ONLINE = OFF, ALLOW_ROW_LOCKS = ON, ALLOW_PAGE_LOCKS = ON) ON [PRIMARY]
                END");

             Sql(@"IF Not EXISTS(SELECT * FROM sys.indexes WHERE name='IX_ProductIDCustomerId' AND object_id = OBJECT_ID('Product_Visibility')) 
            BEGIN
	            CREATE NONCLUSTERED INDEX [IX_ProductIDCustomerId] ON [dbo].[Product_Visibility]
	            (
	            [ProductDetailId] ASC,
	            [CustomerTypeId] ASC
	            )WITH (PAD_INDEX = OFF, STATISTICS_NORECOMPUTE = OFF, SORT_IN_TEMPDB = OFF, DROP_EXISTING = OFF, ONLINE = OFF, ALLOW_ROW_LOCKS = ON, ALLOW_PAGE_LOCKS = ON) ON [PRIMARY]
            END");

              Sql(@"IF Not EXISTS(SELECT * FROM sys.indexes WHERE name='IX_CustomerIdProductId' AND object_id = OBJECT_ID('Product_Visibility')) 
                BEGIN
	                CREATE NONCLUSTERED INDEX [IX_CustomerIdProductId] ON [dbo].[Product_Visibility]
	                (
	                [CustomerTypeId] ASC,
	                [ProductDetailId] ASC
	                )WITH (SORT_IN_TEMPDB = OFF, DROP_EXISTING = OFF, ONLINE = OFF) ON [PRIMARY]
                END");
        }
        
        public override void Down()
        {
             Sql(@"IF EXISTS(SELECT * FROM sys.indexes WHERE name='XIF3Users_CustomerLookupId' AND object_id = OBJECT_ID('Users'))
                BEGIN
	                DROP INDEX Users.XIF3Users_CustomerLookupId
                END
                ");

            Sql(@"IF EXISTS(SELECT * FROM sys.indexes WHERE name='XIF4Users_UserName' AND object_id = OBJECT_ID('Users'))
                BEGIN
	                DROP INDEX Users.XIF4Users_UserName
                END
                ");

            Sql(@"IF EXISTS(SELECT * FROM sys.indexes WHERE name='IX_URL_EntityIdEntityName' AND object_id = OBJECT_ID('Url_Lookup'))
                BEGIN
	                DROP INDEX Url_Lookup.IX_URL_EntityIdEntityName
                END");

            Sql(@"IF EXISTS(SELECT * FROM sys.indexes WHERE name='IX_SEOType_EntityId' AND object_id = OBJECT_ID('SEODetails'))
                BEGIN
	                DROP INDEX SEODetails.IX_SEOType_EntityId
                END");

            Sql(@"IF EXISTS(SELECT * FROM sys.indexes WHERE name='IX_ContentType_Area_Active' AND object_id = OBJECT_ID('WebContent'))
                BEGIN
	                DROP INDEX WebContent.IX_ContentType_Area_Active
                END");

            Sql(@"IF EXISTS(SELECT * FROM sys.indexes WHERE name='IX_ProductIDCustomerId' AND object_id = OBJECT_ID('Product_Visibility'))
                BEGIN
	                DROP INDEX Product_Visibility.IX_ProductIDCustomerId
                END");

            Sql(@"IF EXISTS(SELECT * FROM sys.indexes WHERE name='IX_CustomerIdProductId' AND object_id = OBJECT_ID('Product_Visibility'))
                BEGIN
	                DROP INDEX Product_Visibility.IX_CustomerIdProductId
                END");
        }
        
        string IMigrationMetadata.Id
        {
            get { return "201601141200088_CreateNonClusteredIndex1"; }
        }
        
        string IMigrationMetadata.Source
        {
            get { return null; }
        }
        
        string IMigrationMetadata.Target
        {
            get { return Resources.GetString("Target"); }
        }
        
        readonly ResourceManager Resources = new global::System.Resources.ResourceManager(typeof(CreateNonClusteredIndex1));
    }
}
