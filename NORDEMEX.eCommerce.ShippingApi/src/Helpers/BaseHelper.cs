/*
 * Shared base for the shipping helpers: it holds the ShippingConfiguration and writes request and
 * reply objects to disk as XML for carrier logging. LogXML asks GetFileName for a path, and
 * serialises and writes the object only when that path is not empty. The path is empty unless the
 * named carrier has both its API and its logging turned on.
 */
using log4net;
using NORDEMEX.eCommerce.Integration.Services.Helpers;
using NORDEMEX.eCommerce.ShippingApi.Models.Configurations;
using System;
using System.Configuration;
using System.IO;
using System.Reflection;

namespace NORDEMEX.eCommerce.ShippingApi.Helpers
{
    public class BaseHelper
    {
        /// <summary>
        /// Initialised while BaseHelper's own constructor runs, so GetCurrentMethod().DeclaringType
        /// is BaseHelper and every subclass logs under that name.
        /// </summary>
        protected readonly ILog logger = LogManager.GetLogger(MethodBase.GetCurrentMethod().DeclaringType);
        /// <summary>
        /// Reads the connection string when each helper is constructed, so a missing
        /// "NORDEMEXDbContext" entry fails at construction, not at logging time.
        /// </summary>
        private CommonUtils commonUtils = new CommonUtils(ConfigurationManager.ConnectionStrings["NORDEMEXDbContext"].ConnectionString);

        protected ShippingConfiguration Settings { get; }

        public BaseHelper(ShippingConfiguration settings)
        {
            Settings = settings;
        }

        protected void LogXML(string provider, object obj, string prefixFileName)
        {
            string fileName = GetFileName(provider,prefixFileName);
            if (!string.IsNullOrEmpty(fileName))
                File.WriteAllText(fileName, commonUtils.ObjectToXmlString(obj));
        }

        /// <summary>
        /// Provider must be exactly "UPS" or "FedEx". Any other string, a cleared UseApi or
        /// LoggingEnabled flag, or an empty LoggingFilePath yields "", which LogXML takes as "do
        /// not write".
        /// </summary>
        private string GetFileName(string provider, string prefixFileName)
        {
            string logDirectory = string.Empty;

            if (provider == "UPS" && Settings.UPSConfiguration.UseApi && Settings.UPSConfiguration.LoggingEnabled)
                logDirectory = Settings.UPSConfiguration.LoggingFilePath;
            else if (provider == "FedEx" && Settings.FedExConfiguration.UseApi && Settings.FedExConfiguration.LoggingEnabled)
                logDirectory = Settings.FedExConfiguration.LoggingFilePath;

            if (string.IsNullOrEmpty(logDirectory))
                return "";

            string dateDirectory = string.Format(logDirectory + "\\{0}", DateTime.Now.ToString("yyyy-MM-dd"));

            if (!Directory.Exists(dateDirectory)) Directory.CreateDirectory(dateDirectory);

            // Example: prefix "FedExRateRequest_42" gives dateDirectory\FedExRateRequest_42_
            // followed by the current time down to milliseconds and ".xml".
            string fileName = !string.IsNullOrWhiteSpace("") ? "" : string.Format(dateDirectory + "\\" + prefixFileName.ToString() + "_{0}.{1}",
                              DateTime.Now.ToString("yyyyMMddhhmmssfff"), "xml");

            return fileName;
        }
    }
}
