/*
 * Holds the XML declaration, the DTD references and the one-letter message type codes (success,
 * error, warning) used when building TradePlace XML messages.
 */
using System;
using System.Web;

namespace NORDEMEX.TradePlace.REST.API.Helpers
{
    public static class Constants
    {
        /// <summary>
        /// These are static fields that are neither const nor readonly, so any code can reassign
        /// them at runtime.
        /// </summary>
        public static string Version = "<?xml version=\"1.0\" encoding=\"UTF-8\"?>";
        public static string NameSpace = "http://xml.tradeplace.com/schemas/TradeXML/1.0.0/TradeXML.dtd";
        public static string ResponseMessageDocType = "<!DOCTYPE TradeplaceMessage SYSTEM \"http://xml.tradeplace.com/schemas/TradeXML/2.0.0/TradeXML.dtd\">";
        public static string SuccessMessageType = "S";
        public static string ErrorMessageType = "E";
        public static string WarningMessageType = "W";
    }
}
