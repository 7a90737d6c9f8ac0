namespace NORDEMEX.eCommerce.Repositories.EntityFramework.Migrations
{
    using System.CodeDom.Compiler;
    using System.Data.Entity.Migrations;
    using System.Data.Entity.Migrations.Infrastructure;
    using System.Resources;
    
    /// <summary>
    /// Move existing data from Dictionary_Lookup to System_Config
    /// </summary>
    [GeneratedCode("EntityFramework.Migrations", "6.1.0-30225")]
    public sealed class Move_Pending_Data_Dictionary_Lookup_to_System_Config : DbMigration, IMigrationMetadata
    {
        private readonly ResourceManager Resources = new ResourceManager(typeof(Move_Pending_Data_Dictionary_Lookup_to_System_Config));

        string IMigrationMetadata.Id
        {
            get { return "201801111200240_Move_Pending_Data_Dictionary_Lookup_to_System_Config"; }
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
            Sql(@"If Exists(Select * from Dictionary_Lookup Where DictionaryType='Custom Stock Labels')
                    Begin
                    Insert Into System_Configuration (SystemConfigType,
                    SystemConfigColumn1,SystemConfigColumn2,SystemConfigColumn3,
                    RoleId,
                    MainCategory,SubCategory,DateTimeStamp,
                    Notes)
                    Select DictionaryType, DictionaryColumn1,DictionaryColumn2,DictionaryColumn3,
                    (select RoleId from aspnet_Roles where RoleName='Administrator'),
                    'System','Stock',GETDATE(),
                    '1=FromRange,'+CHAR(13)+
					'2=ToRange,'+CHAR(13)+
					'3=DisplayValue'
                    from Dictionary_Lookup Where DictionaryType='Custom Stock Labels'
					                    
                    Delete from Dictionary_Lookup Where DictionaryType='Custom Stock Labels'
                    END
                    Go");
            
            Sql(@"If Exists(Select * from Dictionary_Lookup Where DictionaryType='AP Supplier')
                    Begin
                    Insert Into System_Configuration (SystemConfigType,
                    SystemConfigColumn1,SystemConfigColumn2,SystemConfigColumn3,
                    RoleId,
                    MainCategory,SubCategory,DateTimeStamp,
                    Notes)
                    Select DictionaryType, DictionaryColumn1,DictionaryColumn2,DictionaryColumn3,
                    (select RoleId from aspnet_Roles where RoleName='Consultant'),
                    'System','Stock',GETDATE(),
                    '1=Code,'+CHAR(13)+
					'2=Description,'+CHAR(13)+
					'3=BOCode'
                    from Dictionary_Lookup Where DictionaryType='AP Supplier'
					                    
                    Delete from Dictionary_Lookup Where DictionaryType='AP Supplier'
                    END");

            Sql(@"Delete from Dictionary_Lookup Where DictionaryType='Available Downloads'
                    Go");

            Sql(@"If Exists(Select * from Dictionary_Lookup Where DictionaryType='Buying Scheme')
                    Begin
                    Insert Into System_Configuration (SystemConfigType,
                    SystemConfigColumn1,SystemConfigColumn2,
                    RoleId,
                    MainCategory,SubCategory,DateTimeStamp,
                    Notes)
                    Select 'APSupplier', DictionaryColumn1,DictionaryColumn2,
                    (select RoleId from aspnet_Roles where RoleName='Administrator'),
                    'ERP System Setup','ERP System Setup',GETDATE(),
                    '1=Code,'+CHAR(13)+
                    '2=Description'
                    from Dictionary_Lookup Where DictionaryType='Buying Scheme'

                    UPDATE User_BuyingSchemes set 
                    DictionaryBuyingSchemeId = sc.SystemConfigID FROM System_Configuration sc 
                    JOIN Dictionary_Lookup dl on sc.SystemConfigColumn1 = dl.DictionaryColumn1 
                    AND dl.DictionaryType = 'Buying Scheme' 
                    AND sc.SystemConfigType = 'APSupplier'
                    WHERE DictionaryBuyingSchemeId = dl.DictionaryId

                    IF EXISTS(SELECT * FROM INFORMATION_SCHEMA.REFERENTIAL_CONSTRAINTS WHERE CONSTRAINT_NAME = 'R_144')
                    BEGIN
	                    ALTER TABLE [dbo].[User_BuyingSchemes] DROP CONSTRAINT [R_144]
                    END
                    delete from Dictionary_Lookup Where DictionaryType='Buying Scheme'
                    END
                    Go");
            
            Sql(@"If Exists(Select * from Dictionary_Lookup Where DictionaryType='Manager')
                    Begin
                    Insert Into System_Configuration (SystemConfigType,
                    SystemConfigColumn1,SystemConfigColumn2,SystemConfigColumn3,
                    RoleId,
                    MainCategory,SubCategory,DateTimeStamp,
                    Notes)
                    Select DictionaryType, DictionaryColumn1,DictionaryColumn2,DictionaryColumn3,
                    (select RoleId from aspnet_Roles where RoleName='Consultant'),
                    'ERP System Setup','ERP System Setup',GETDATE(),
                    '1=Code,'+CHAR(13)+
					'2=Description'+CHAR(13)+
					'3=BOCode,'
                    from Dictionary_Lookup Where DictionaryType='Manager'
					                    
                    Delete from Dictionary_Lookup Where DictionaryType='Manager'
                    END
                    Go");
            
            Sql(@"If Exists(Select * from Dictionary_Lookup Where DictionaryType='Back Office System Codes' and DictionaryColumn1='CustomerSpecific' and DictionaryColumn2='SolreLin')
                    Begin
                    Insert Into System_Configuration (SystemConfigType,
                    SystemConfigColumn1,SystemConfigColumn2,SystemConfigColumn3,SystemConfigColumn4,
                    RoleId,
                    MainCategory,SubCategory,DateTimeStamp,
                    Notes)
                    Select DictionaryType, DictionaryColumn1,DictionaryColumn2,DictionaryColumn3,DictionaryColumn4,
                    (select RoleId from aspnet_Roles where RoleName='Consultant'),
                    'ERP System Setup','ERP System Setup',GETDATE(),
                    '1=CustomerSpecific,'+CHAR(13)+
					'2=SolreLin,'+CHAR(13)+
					'3=Set Price to x if no PriceList'
                    from Dictionary_Lookup Where DictionaryType='Back Office System Codes' and DictionaryColumn1='CustomerSpecific' and DictionaryColumn2='SolreLin'
					                    
                    Delete from Dictionary_Lookup Where DictionaryType='Back Office System Codes' and DictionaryColumn1='CustomerSpecific' and DictionaryColumn2='SolreLin'
                    END");

            Sql(@"Delete from Dictionary_Lookup where DictionaryType='Banner Urls'");
        }
        
        public override void Down()
        {
        }
    }
}
