using System;
using System.IO;
using System.Net;
using System.Net.Http;
using System.Net.Http.Formatting;
using System.Text;
using System.Threading.Tasks;
using System.Xml;
using System.Xml.Serialization;
using NORDEMEX.TradePlace.REST.API.Helpers;

namespace NORDEMEX.TradePlace.REST.API.App_Start
{
    /// <summary>
    /// Reads and writes TradeXML with XmlSerializer. A DOCTYPE in a request is skipped, not
    /// fetched; a reply starts with Constants.Version and Constants.ResponseMessageDocType.
    /// </summary>
    public class CustomXmlMediaTypeFormatter : XmlMediaTypeFormatter
    {
        public CustomXmlMediaTypeFormatter()
        {
            UseXmlSerializer = true;
        }

        /// <summary>
        /// The object as XML without declaration or DOCTYPE (as logged in DataExchangeMessage), with
        /// the TradeXML namespace (Constants.NameSpace) as the default namespace.
        /// </summary>
        public string SerializeObject(object value, Type type)
        {
            StringBuilder xml = new StringBuilder();
            using (XmlWriter xmlWriter = XmlWriter.Create(xml, new XmlWriterSettings { OmitXmlDeclaration = true, Indent = true }))
            {
                XmlSerializerNamespaces namespaces = new XmlSerializerNamespaces();
                namespaces.Add(string.Empty, Constants.NameSpace);
                new XmlSerializer(type).Serialize(xmlWriter, value, namespaces);
            }
            return xml.ToString();
        }

        public override Task WriteToStreamAsync(Type type, object value, Stream writeStream, HttpContent content, TransportContext transportContext)
        {
            byte[] bytes = Encoding.UTF8.GetBytes(Constants.Version + Environment.NewLine + Constants.ResponseMessageDocType + Environment.NewLine + SerializeObject(value, type));
            return writeStream.WriteAsync(bytes, 0, bytes.Length);
        }

        protected override XmlReader CreateXmlReader(Stream readStream, HttpContent content)
        {
            return XmlReader.Create(readStream, new XmlReaderSettings { DtdProcessing = DtdProcessing.Ignore, XmlResolver = null });
        }
    }
}
