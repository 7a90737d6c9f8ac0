namespace NORDEMEX.eCommerce.Repositories.EntityFramework.Migrations
{
    using System.CodeDom.Compiler;
    using System.Data.Entity.Migrations.Infrastructure;
    using System.Resources;
    
    [GeneratedCode("EntityFramework.Migrations", "6.1.0-30225")]
    public sealed partial class AddRow_ServiceConfiguration_Alternative_Address : IMigrationMetadata
    {
        private readonly ResourceManager Resources = new ResourceManager(typeof(AddRow_ServiceConfiguration_Alternative_Address));
        
        string IMigrationMetadata.Id
        {
            get { return "201708261200216_AddRow_ServiceConfiguration_Alternative_Address"; }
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
