namespace NORDEMEX.eCommerce.Repositories.EntityFramework.Migrations
{
    using System.Data.Entity.Migrations.Infrastructure;
    using System.Resources;
    
    public sealed partial class Create_Func_GenerateSEOFriendlyURL_Create_CorporatePage_Slug : IMigrationMetadata
    {
        private readonly ResourceManager Resources = new ResourceManager(typeof(Create_Func_GenerateSEOFriendlyURL_Create_CorporatePage_Slug));
        
        string IMigrationMetadata.Id
        {
            get { return "201712091200242_Create_Func_GenerateSEOFriendlyURL_Create_CorporatePage_Slug"; }
        }
        
        string IMigrationMetadata.Source
        {
            get { return null; }
        }
        
        string IMigrationMetadata.Target
        {
            get { return Resources.GetString("Target"); }
        }
    }
}
