namespace NORDEMEX.eCommerce.Repositories.EntityFramework.Migrations
{
    using System.CodeDom.Compiler;
    using System.Data.Entity.Migrations;
    using System.Data.Entity.Migrations.Infrastructure;
    using System.Resources;
    
    [GeneratedCode("EntityFramework.Migrations", "6.1.0-30225")]
    public sealed partial class Abandon_Email_And_History : IMigrationMetadata
    {
        private readonly ResourceManager Resources = new ResourceManager(typeof(Abandon_Email_And_History));
        
        string IMigrationMetadata.Id
        {
            get { return "201708081200209_Abandon_Email_And_History"; }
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
