/*
 * Registers a store with a remote channel service. CreateStore loads the account settings through
 * the system-configuration repository set up in the constructor, builds a store XML fragment with
 * SendStoreDataToCU, passes it through CUConnectorKit's GetXml and PostToChannelUnity, and returns
 * a Response holding the reply. Messages and errors collect in the shared MessageLog, which
 * CreateStore clears first so that one call does not report an earlier call's text. If the
 * configuration is missing, the call stops before any network request.
 */
using NORDEMEX.Common;
using NORDEMEX.Common.Repositories;
using NORDEMEX.eCommerce.Integration.Services.Helpers;
using NORDEMEX.eCommerce.Integration.Services.Management.ChannelUtility;
using NORDEMEX.eCommerce.Repositories;
using NORDEMEX.eCommerce.Repositories.EntityFramework;
using log4net;
using System;
using System.IO;
using System.Xml;

namespace NORDEMEX.eCommerce.Integration.Services.Management
{
    internal class StoreManagementCU : ManagementBase
    {
        #region Properties
        /// <summary>
        /// The logger is keyed to the declaring type, found by reflection, so its entries carry
        /// this class's name.
        /// </summary>
        private readonly log4net.ILog logger = log4net.LogManager.GetLogger(System.Reflection.MethodBase.GetCurrentMethod().DeclaringType);
        /// <summary>
        /// This is set once in the constructor and read only by CreateStore to load the account
        /// settings.
        /// </summary>
        private NORDEMEX.eCommerce.Repositories.ISystemConfigurationRepository systemConfigurationRepository { get; set; }

        #endregion

        #region Constructor
        public StoreManagementCU(string eCommerceConnectionString)
            : base(eCommerceConnectionString)
        {
            // The context comes from the base class, which has already received the connection
            // string.
            NORDEMEXDbContext dbContext = this.GetNORDEMEXDbContext();
            this.systemConfigurationRepository = new SystemConfigurationRepository(dbContext);
        }

        #endregion

        public Response CreateStore()
        {
            Response response = new Response();
            //Clear the MessageLog
            MessageLog.Clear();

            CUConfiguration cUConfiguration = ChanngelUtilityConfiguration.GetCUConfigurations(systemConfigurationRepository);

            // No connector can be built without configuration, so the method returns early with
            // Success false. On this path the text goes into Message, while the normal path fills
            // SummaryMessage.
            if (cUConfiguration == null)
            {
                response.Success = false;
                logger.Info("NotRun - Configuration details are missing for Channel Utility account.");
                MessageLog.AppendLine("NotRun - Configuration details are missing for Channel Utility account. </br>");
                response.Message = MessageLog.ToString();
                return response;
            }

            // Merchant name, user name, password and API key all come from the loaded
            // configuration. The connector is built outside the try, so anything its constructor
            // throws reaches the caller.
            CUConnectorKit cUConnectorKit = new CUConnectorKit("https://my.channelunity.com/event.php", cUConfiguration.MerchantName, cUConfiguration.UserName, cUConfiguration.Password, cUConfiguration.APIKey);
            try
            {
                //To create a store in Channel Unity
                string xmlmsg1 = SendStoreDataToCU(cUConfiguration.StoreName, cUConfiguration.SiteURL);

                // GetXml receives the request type StoreData along with the fragment, and its
                // output is what gets posted.
                string sbuildxml = cUConnectorKit.GetXml("StoreData", xmlmsg1);
                string xmlResultMessage = cUConnectorKit.PostToChannelUnity(sbuildxml);
                // The reply text is passed back as it is. Nothing here parses it or sets Success.
                response.ResponseMessage = xmlResultMessage;

            }
            catch (Exception exception)
            {
                // A failure while building or posting is caught, written to MessageLog as red HTML
                // and logged. The caller gets a Response, not an exception, and ResponseMessage is
                // left unassigned.
                MessageLog.AppendLine($"<b style='color: red;'> {exception.ToString()}</b><br>");
                logger.Error(exception);
            }

            // Both the success and the failure path end here, so SummaryMessage holds whatever was
            // appended to MessageLog after the Clear.
            response.SummaryMessage = MessageLog.ToString();
            return response;
        }


        //To create a store in Channel Unity
        public string SendStoreDataToCU(string storeName, string URL)
        {
            //https://docs.channelunity.com/nopcommerce/api/C51d96bf
            StringWriter stringWriter = new StringWriter();
            // Writes into an in-memory StringWriter. WriteStartDocument is never called, so no XML
            // declaration is emitted and the result is a bare fragment.
            XmlTextWriter xmlWriter = new System.Xml.XmlTextWriter(stringWriter);

            //format for readability
            xmlWriter.Formatting = System.Xml.Formatting.Indented;
            xmlWriter.Indentation = 4;

            // StoreList is never ended explicitly; Close below writes its closing tag after Store
            // is ended.
            xmlWriter.WriteStartElement("StoreList");

            //create the store record
            xmlWriter.WriteStartElement("Store");

            //add the individual elements for this document. See API documentation
            //for the order, type and length of data
            xmlWriter.WriteElementString("FriendlyName", storeName);
            xmlWriter.WriteElementString("URL", URL);
            // MainCountry and FrameworkType are written with empty content.
            xmlWriter.WriteElementString("MainCountry", "");
            xmlWriter.WriteElementString("FrameworkType", "");
            // WebsiteId, StoreId and StoreviewId are fixed literals and are not taken from the
            // arguments or the configuration.
            xmlWriter.WriteElementString("WebsiteId", "12");
            xmlWriter.WriteElementString("StoreId", "12");
            xmlWriter.WriteElementString("StoreviewId", "12");
            //end the store msg.
            xmlWriter.WriteEndElement();
            //close the XML document, adding any terminating tags
            xmlWriter.Close();

            // The text is read only after Close, so it includes every closing tag.
            return stringWriter.ToString();
        }

        //For testing
        public string CreateTestStoreDataToCU(string storeName, string URL)
        {
            //https://docs.channelunity.com/nopcommerce/api/C51d96bf
            StringWriter stringWriter = new StringWriter();
            // The structure matches SendStoreDataToCU, but every value is a literal, so storeName
            // and URL do not change the output.
            XmlTextWriter xmlWriter = new System.Xml.XmlTextWriter(stringWriter);

            //format for readability
            xmlWriter.Formatting = System.Xml.Formatting.Indented;
            xmlWriter.Indentation = 4;

            xmlWriter.WriteStartElement("StoreList");

            //create the store record
            xmlWriter.WriteStartElement("Store");

            //add the individual elements for this document. See API documentation
            //for the order, type and length of data
            xmlWriter.WriteElementString("FriendlyName", "TEST STORE");
            xmlWriter.WriteElementString("URL", "test.com");
            xmlWriter.WriteElementString("MainCountry", "");
            xmlWriter.WriteElementString("FrameworkType", "");
            xmlWriter.WriteElementString("WebsiteId", "22222");
            xmlWriter.WriteElementString("StoreId", "22222");
            xmlWriter.WriteElementString("StoreviewId", "22222");
            //end the store msg.
            xmlWriter.WriteEndElement();
            //close the XML document, adding any terminating tags
            xmlWriter.Close();

            return stringWriter.ToString();
        }
    }
}
