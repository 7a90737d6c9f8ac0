/*
 * Subclasses SqlMembershipProvider so that the connection string given to the constructor, not the
 * one from configuration, is used once the provider is initialised.
 */
using System.Collections.Specialized;
using System.Reflection;
using System.Web.Security;

namespace NORDEMEX.eCommerce.Integration.Services.Helpers
{
    public class CustomMembership : SqlMembershipProvider
    {
        private string ECommerceConnectionString;

        public CustomMembership(string eCommerceConnectionString)
            : base()
        {
            ECommerceConnectionString = eCommerceConnectionString;
        }

        public override void Initialize(string name, NameValueCollection config)
        {
            // GetType().BaseType is SqlMembershipProvider only for this exact class; from a
            // subclass the lookup returns null and SetValue throws after base initialisation.
            FieldInfo connectionStringField = this.GetType().BaseType.GetField("_sqlConnectionString", BindingFlags.NonPublic | BindingFlags.Instance);

            // base.Initialize applies the config settings; the connection string is then replaced
            // with the one given in code.
            base.Initialize(name, config);
            connectionStringField.SetValue(this, ECommerceConnectionString);
        }
    }
}
