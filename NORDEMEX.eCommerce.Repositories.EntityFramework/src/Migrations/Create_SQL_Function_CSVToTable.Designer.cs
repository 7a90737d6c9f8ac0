namespace NORDEMEX.eCommerce.Repositories.EntityFramework.Migrations
{
    using System.CodeDom.Compiler;
    using System.Data.Entity.Migrations.Infrastructure;
    using System.Resources;
    
    [GeneratedCode("EntityFramework.Migrations", "6.1.0-30225")]
    public sealed partial class Create_SQL_Function_CSVToTable : IMigrationMetadata
    {
        private readonly ResourceManager Resources = new ResourceManager(typeof(Create_SQL_Function_CSVToTable));
        
        string IMigrationMetadata.Id
        {
            get { return "201709211200222_Create_SQL_Function_CSVToTable"; }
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
