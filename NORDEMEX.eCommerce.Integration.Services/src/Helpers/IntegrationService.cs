/*
 * Two helpers keep an endpoint address and a user name and password, and build a WCF SOAP client
 * on request. Each takes its BasicHttpBinding from a named binding configuration, sets the
 * user-name credentials, and returns the client. If any step throws, the error is logged at Info
 * level and null is returned, so callers must check for null, as ImportInStockFlag does.
 */
using System;
using NORDEMEX.eCommerce.Integration.Services.NORDEMEXSapB1v1;

namespace NORDEMEX.eCommerce.Integration.Services.Helpers
{
    public class NORDEMEXSapB1v1ServiceIntegation
    {
        /// <summary>
        /// These values are stored as given and read only when a client is built, so each built
        /// client gets the same credentials.
        /// </summary>
        private string UserName;
        private string Password;
        private string EndpointAddress;
        private log4net.ILog logger = log4net.LogManager.GetLogger(System.Reflection.MethodBase.GetCurrentMethod().DeclaringType);

        public NORDEMEXSapB1v1ServiceIntegation(string endpointAddress, string userName, string password)
        {
            EndpointAddress = endpointAddress;
            UserName = userName;
            Password = password;
        }

        public NORDEMEXSapB1v1.ipostep_vP0010000101in_WCSX_comsapb1ivplatformruntime_INB_WS_CALL_SYNC_XPT_INB_WS_CALL_SYNC_XPTipo_procClient GetNORDEMEXServiceReference()
        {

            NORDEMEXSapB1v1.ipostep_vP0010000101in_WCSX_comsapb1ivplatformruntime_INB_WS_CALL_SYNC_XPT_INB_WS_CALL_SYNC_XPTipo_procClient client = null;
            try
            {

                // The string constructor loads a binding by this name from the application
                // configuration. If no such entry exists it throws, and the method returns null.
                System.ServiceModel.Channels.Binding binding1 = new System.ServiceModel.BasicHttpBinding("ipostep_vP.0010000102.in_WCSX_com.sap.b1i.vplatform.runtime_INB_WS_CALL_SYNC_XPT_INB_WS_CALL_SYNC_XPT.ipo_proc_SoapBinding");
                System.ServiceModel.EndpointAddress endpointAddress = new System.ServiceModel.EndpointAddress(EndpointAddress);

                client = new ipostep_vP0010000101in_WCSX_comsapb1ivplatformruntime_INB_WS_CALL_SYNC_XPT_INB_WS_CALL_SYNC_XPTipo_procClient(binding1, endpointAddress);

                // The credentials are set before the client is returned. Whether they are sent
                // depends on the security mode of the configured binding.
                client.ClientCredentials.UserName.UserName = UserName;
                client.ClientCredentials.UserName.Password = Password;
            }
            catch (Exception e)
            {
                logger.Info("Error (Debug 2) when creating GetSapServiceReference " + e + e.StackTrace);
            }

            return client;
        }


    }
}


namespace NORDEMEX.eCommerce.Integration.Services.Helpers
{
    using System;
    using NORDEMEX.eCommerce.Integration.Services.Sagev1000;

    public class SageServiceIntegration
    {
        private string UserName;
        private string Password;
        private string EndpointAddress;
        private log4net.ILog logger = log4net.LogManager.GetLogger(System.Reflection.MethodBase.GetCurrentMethod().DeclaringType);

        public SageServiceIntegration(string endpointAddress, string userName, string password)
        {
            EndpointAddress = endpointAddress;
            UserName = userName;
            Password = password;
        }

        public Sagev1000.ServiceClient GetSageServiceReference()
        {

            Sagev1000.ServiceClient client = null;
            try
            {

                // As above, "BasicHttpBinding_IService" must exist as a named binding in the
                // application configuration, or null is returned.
                var binding = new System.ServiceModel.BasicHttpBinding("BasicHttpBinding_IService");
                var endpointAddress = new System.ServiceModel.EndpointAddress(EndpointAddress);
                client = new Sagev1000.ServiceClient(binding, endpointAddress);

                client.ClientCredentials.UserName.UserName = UserName;
                client.ClientCredentials.UserName.Password = Password;
            }
            catch (Exception e)
            {
                // This log4net overload records the exception object along with the message.
                logger.Info("Error when creating GetSageServiceReference", e);
            }

            return client;
        }
    }

}
