namespace NORDEMEX.eCommerce.Repositories.EntityFramework.Migrations
{
    using System.CodeDom.Compiler;
    using System.Data.Entity.Migrations.Infrastructure;
    using System.Resources;
    
    [GeneratedCode("EntityFramework.Migrations", "6.1.0-30225")]
    public sealed partial class AddRows_AgentDatabase_ClientService_NORDEMEXDeleteErrorLog : IMigrationMetadata
    {
        private readonly ResourceManager Resources = new ResourceManager(typeof(AddRows_AgentDatabase_ClientService_NORDEMEXDeleteErrorLog));
        
        string IMigrationMetadata.Id
        {
            get { return "201606151200125_AddRows_AgentDatabase_ClientService_NORDEMEXDeleteErrorLog"; }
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
