namespace NORDEMEX.eCommerce.Repositories.EntityFramework.Migrations
{
    using System.CodeDom.Compiler;
    using System.Data.Entity.Migrations;
    using System.Data.Entity.Migrations.Infrastructure;
    using System.Resources;
    
    [GeneratedCode("EntityFramework.Migrations", "6.1.0-30225")]
    public sealed class EmailBodyDictionaryLookup : DbMigration, IMigrationMetadata
    {
        public override void Up()
        {
            Sql(@"IF NOT EXISTS (SELECT * FROM dbo.Dictionary_Lookup WHERE DictionaryType='EmailBody' AND DictionaryColumn1='StoreCredit')
                BEGIN	
	                INSERT INTO dbo.Dictionary_Lookup
			                ( DictionaryType ,
				                DictionaryColumn1 ,
				                DictionaryColumn2 ,
				                DictionaryColumn3 ,          
				                DateTimeStamp
			                )
	                VALUES  ( 'EmailBody' , -- DictionaryType - varchar(250)
				                'StoreCredit' , -- DictionaryColumn1 - varchar(250)
				                'Header Content' , -- DictionaryColumn2 - varchar(250)
				                'Footer Content' , -- DictionaryColumn3 - varchar(250)         
				                GETDATE()  -- DateTimeStamp - datetime
			                )
                END	");
            Sql(@"IF NOT EXISTS (SELECT * FROM dbo.Dictionary_Lookup WHERE DictionaryType='EmailBody' AND DictionaryColumn1='Despatch')
                BEGIN	
	                INSERT INTO dbo.Dictionary_Lookup
			                ( DictionaryType ,
				                DictionaryColumn1 ,
				                DictionaryColumn2 ,
				                DictionaryColumn3 ,          
				                DateTimeStamp
			                )
	                VALUES  ( 'EmailBody' , -- DictionaryType - varchar(250)
				                'Despatch' , -- DictionaryColumn1 - varchar(250)
				                'Header Content' , -- DictionaryColumn2 - varchar(250)
				                'Footer Content' , -- DictionaryColumn3 - varchar(250)         
				                GETDATE()  -- DateTimeStamp - datetime
			                )
                END	");
            Sql(@"IF NOT EXISTS (SELECT * FROM dbo.Dictionary_Lookup WHERE DictionaryType='EmailBody' AND DictionaryColumn1='Acknowledge')
                BEGIN	
	                INSERT INTO dbo.Dictionary_Lookup
			                ( DictionaryType ,
			                    DictionaryColumn1 ,
			                    DictionaryColumn2 ,
			                    DictionaryColumn3 ,          
			                    DateTimeStamp
			                )
	                VALUES  ( 'EmailBody' , -- DictionaryType - varchar(250)
			                    'Acknowledge' , -- DictionaryColumn1 - varchar(250)
			                    'Header Content' , -- DictionaryColumn2 - varchar(250)
			                    'Footer Content' , -- DictionaryColumn3 - varchar(250)         
			                    GETDATE()  -- DateTimeStamp - datetime
			                )
                END	");
        }
        
        public override void Down()
        {
            Sql(@"IF EXISTS (SELECT * FROM dbo.Dictionary_Lookup WHERE DictionaryType='EmailBody' AND DictionaryColumn1='StoreCredit')
                BEGIN	
	                DELETE FROM dbo.Dictionary_Lookup WHERE DictionaryType='EmailBody' AND DictionaryColumn1='StoreCredit'				
                END	");
            Sql(@"IF EXISTS (SELECT * FROM dbo.Dictionary_Lookup WHERE DictionaryType='EmailBody' AND DictionaryColumn1='Despatch')
                BEGIN	
	                DELETE FROM dbo.Dictionary_Lookup WHERE DictionaryType='EmailBody' AND DictionaryColumn1='Despatch'				
                END	");
            Sql(@"IF EXISTS (SELECT * FROM dbo.Dictionary_Lookup WHERE DictionaryType='EmailBody' AND DictionaryColumn1='Acknowledge')
                BEGIN	
	                DELETE FROM dbo.Dictionary_Lookup WHERE DictionaryType='EmailBody' AND DictionaryColumn1='Acknowledge'				
                END	");
        }
        
        string IMigrationMetadata.Id
        {
            get { return "201601131200086_EmailBodyDictionaryLookup"; }
        }
        
        string IMigrationMetadata.Source
        {
            get { return null; }
        }
        
        string IMigrationMetadata.Target
        {
            get { return Resources.GetString("Target"); }
        }
        
        readonly ResourceManager Resources = new global::System.Resources.ResourceManager(typeof(EmailBodyDictionaryLookup));
    }
}
