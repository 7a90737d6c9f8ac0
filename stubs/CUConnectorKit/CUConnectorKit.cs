// Stand-in for ChannelUnity's connector kit (CUConnectorKit), which no registry serves: only the
// members the project calls. Requests are wrapped in a ChannelUnity envelope and posted as the
// form field "message". The endpoint is the appSettings value "ChannelUnityEventUrl"; the address
// the callers pass is not called.
using System;
using System.Collections.Generic;
using System.Configuration;
using System.IO;
using System.Net;
using System.Security;
using System.Text;
using System.Web;
using System.Xml.Serialization;
using NORDEMEX.eCommerce.Domain.Entities;

public class CUConnectorKit
{
    private readonly string merchantName;
    private readonly string userName;
    private readonly string password;
    private readonly string apiKey;

    public CUConnectorKit(string url, string merchantName, string userName, string password, string apiKey)
    {
        this.merchantName = merchantName;
        this.userName = userName;
        this.password = password;
        this.apiKey = apiKey;
    }

    /// <summary>
    /// The request envelope: merchant, credentials, request type and the payload as given.
    /// </summary>
    public string GetXml(string requestType, string payload)
    {
        var xml = new StringBuilder();
        xml.AppendLine("<?xml version=\"1.0\" encoding=\"utf-8\" ?>");
        xml.AppendLine("<ChannelUnity>");
        xml.AppendLine("<MerchantName>" + SecurityElement.Escape(merchantName) + "</MerchantName>");
        xml.AppendLine("<Authorization>" + Convert.ToBase64String(Encoding.UTF8.GetBytes(userName + ":" + password)) + "</Authorization>");
        xml.AppendLine("<ApiKey>" + SecurityElement.Escape(apiKey) + "</ApiKey>");
        xml.AppendLine("<RequestType>" + SecurityElement.Escape(requestType) + "</RequestType>");
        xml.AppendLine("<Payload>" + payload + "</Payload>");
        xml.AppendLine("</ChannelUnity>");
        return xml.ToString();
    }

    /// <summary>
    /// Posts the envelope and returns the reply text.
    /// </summary>
    public string PostToChannelUnity(string xml)
    {
        string eventUrl = ConfigurationManager.AppSettings["ChannelUnityEventUrl"];
        if (string.IsNullOrEmpty(eventUrl))
            throw new InvalidOperationException("ChannelUnity endpoint is not configured (appSettings ChannelUnityEventUrl).");
        using (var webClient = new WebClient())
        {
            webClient.Headers[HttpRequestHeader.ContentType] = "application/x-www-form-urlencoded";
            return webClient.UploadString(eventUrl, "POST", "message=" + HttpUtility.UrlEncode(xml));
        }
    }

    /// <summary>
    /// Payload assigning the products (by SKU) to one listing setting of the subscription.
    /// </summary>
    public string SetProductSubscriptionAssignmentPayload(List<ProductDetail> products, string subscriptionID, string listingSettingsId)
    {
        var xml = new StringBuilder();
        xml.AppendLine("<SubscriptionID>" + SecurityElement.Escape(subscriptionID) + "</SubscriptionID>");
        xml.AppendLine("<ListingSettingsID>" + SecurityElement.Escape(listingSettingsId) + "</ListingSettingsID>");
        xml.AppendLine("<ProductSubscriptionAssignment>");
        foreach (ProductDetail product in products)
            xml.AppendLine("<SKU>" + SecurityElement.Escape(product.ProductDetailCode) + "</SKU>");
        xml.AppendLine("</ProductSubscriptionAssignment>");
        return xml.ToString();
    }

    /// <summary>
    /// Fetches the subscription's orders into orders (the reply read as T). The request and reply
    /// come back in requestMessage and responseMessage; success means a reply with Status OK.
    /// </summary>
    public void GetOrders<T>(string subscriptionId, ref bool operationStatus, ref string summaryMessage, ref string requestMessage,
                             ref string responseMessage, ref T orders, ref StringBuilder messageLog)
    {
        operationStatus = false;
        try
        {
            requestMessage = GetXml("OrderData", "<SubscriptionID>" + SecurityElement.Escape(subscriptionId) + "</SubscriptionID>");
            responseMessage = PostToChannelUnity(requestMessage);
            using (var reader = new StringReader(responseMessage))
                orders = (T)new XmlSerializer(typeof(T), new XmlRootAttribute("ChannelUnity")).Deserialize(reader);
            string status = null;
            var statusProperty = typeof(T).GetProperty("Status");
            if (orders != null && statusProperty != null)
                status = statusProperty.GetValue(orders, null) as string;
            operationStatus = status != null && status.Trim().ToUpper() == "OK";
            if (!operationStatus)
                messageLog.AppendLine("<b style='color: red;'>ChannelUnity GetOrders status : " + status + "</b><br>");
        }
        catch (Exception ex)
        {
            summaryMessage += "<b style='color: red;'>ChannelUnity GetOrders failed : " + ex.Message + "</b><br>";
            messageLog.AppendLine("<b style='color: red;'>ChannelUnity GetOrders failed : " + ex + "</b><br>");
        }
    }
}
