/*
 * Builds a WCF ServiceClient for the Sage1000v2 service reference. The constructor stores the
 * endpoint and credentials, and each call creates a new client from the BasicHttpBinding_IService1
 * binding configuration, the stored address and user-name credentials. Errors are logged at Info
 * level rather than thrown.
 */
using System;
using NORDEMEX.eCommerce.Integration.Services.Sage1000v2;
using System.Reflection;
using log4net;
using System.ServiceModel;
using System.ServiceModel.Channels;

namespace NORDEMEX.eCommerce.Integration.Services.Helpers
{
    public class Sagev1000v2ServiceIntegration
    {
        private string UserName;
        private string Password;
        private string EndpointAddress;
        private ILog logger = LogManager.GetLogger(MethodBase.GetCurrentMethod().DeclaringType);

        public Sagev1000v2ServiceIntegration(string endpointAddress, string userName, string password)
        {
            EndpointAddress = endpointAddress;
            UserName = userName;
            Password = password;
        }
        public ServiceClient GetSage1000v2ServiceReference()
        {
            ServiceClient client = null;

            try
            {
                // Crear los binding y el endpoint
                Binding bind = new BasicHttpBinding("BasicHttpBinding_IService1");                
                // A null or malformed address string makes this constructor throw; the catch below
                // logs it and returns null.
                EndpointAddress address = new EndpointAddress(EndpointAddress);
                // Crear el cliente WCF y pasar el binding y el endpoint
                client = new ServiceClient(bind, address);

                client.ClientCredentials.UserName.UserName = UserName;
                client.ClientCredentials.UserName.Password = Password;
            }
            catch (Exception ex)
            {
                // If the failure occurred before the client was assigned, null is returned; if it
                // occurred after, a partly configured client is returned.
                logger.Info("Error when creating GetSageServiceReference", ex);
            }
            return client;
        }
    }
}
