using System.CodeDom.Compiler;
using System.Data.Entity.Migrations;
using System.Data.Entity.Migrations.Infrastructure;
using System.Resources;
    
namespace NORDEMEX.eCommerce.Repositories.EntityFramework.Migrations
{
    [GeneratedCode("EntityFramework.Migrations", "6.1.0-30225")]
    public sealed partial class SPGetPostCodeDetail : DbMigration, IMigrationMetadata
    {
        private readonly ResourceManager Resources = new ResourceManager(typeof(SPGetPostCodeDetail));
        
        string IMigrationMetadata.Id
        {
            get { return "201512201200078_SPGetPostCodeDetail"; }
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
            Sql("Create PROCEDURE [dbo].[Sp_NORDEMEX_eCommerce_GetPostCodeDetail]  @PostCode NVARCHAR(12),  @PostCodeGroup NVARCHAR(max)  AS  DECLARE @str varchar(MAX)  SET @str=@PostCodeGroup  SELECT Top 1 PCL.* FROM dbo.PostCodeGroupsLine PCL,  dbo.PostCodeGroups AS PC \t  WHERE PC.PostCodeGroupId=PCL.PostCodeGroupId AND  (@PostCode BETWEEN FromPostCode AND ToPostCode) AND   CHARINDEX(','+PC.Code+',', ','+@PostCodeGroup+',') > 0   ORDER BY FromPostCode DESC ");
        }
        
        public override void Down()
        {
        }
    }
}
