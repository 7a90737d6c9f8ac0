namespace NORDEMEX.eCommerce.Repositories.EntityFramework.Migrations
{
    using System.Data.Entity.Migrations.Infrastructure;
    using System.Resources;
    
    public sealed partial class Alter_User_Address_Remove_ShiptoTelephoneNumber : IMigrationMetadata
    {
        private readonly ResourceManager Resources = new ResourceManager(typeof(Alter_User_Address_Remove_ShiptoTelephoneNumber));
        
        string IMigrationMetadata.Id
        {
            get { return "202104021200144_Alter_User_Address_Remove_ShiptoTelephoneNumber.cs"; }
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
