namespace NORDEMEX.eCommerce.Repositories.EntityFramework.Migrations
{
    using System.CodeDom.Compiler;
    using System.Data.Entity.Migrations.Infrastructure;
    using System.Resources;
    
    [GeneratedCode("EntityFramework.Migrations", "6.1.0-30225")]
    public sealed partial class CopyMessages_To_Data_Exchange_Message : IMigrationMetadata
    {
        private readonly ResourceManager Resources = new ResourceManager(typeof(CopyMessages_To_Data_Exchange_Message));
        
        string IMigrationMetadata.Id
        {
            get { return "201609201200164_CopyMessages_To_Data_Exchange_Message"; }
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
