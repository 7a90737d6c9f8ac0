namespace NORDEMEX.eCommerce.Repositories.EntityFramework.Migrations
{
    using System.CodeDom.Compiler;
    using System.Data.Entity.Migrations;
    using System.Data.Entity.Migrations.Infrastructure;
    using System.Resources;

    [GeneratedCode("EntityFramework.Migrations", "6.1.0-30225")]
    public sealed partial class AddRow_Dictionary_Lookup_ProductSingleVariationsQuantitySetOne : IMigrationMetadata
    {
        private readonly ResourceManager Resources = new ResourceManager(typeof(AddRow_Dictionary_Lookup_ProductSingleVariationsQuantitySetOne));
        
        string IMigrationMetadata.Id
        {
            get { return "201610291200131_AddRow_Dictionary_Lookup_ProductSingleVariationsQuantitySetOne"; }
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
