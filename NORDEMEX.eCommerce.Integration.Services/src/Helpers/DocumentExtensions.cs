using System.Xml;
using System.Xml.Linq;

namespace NORDEMEX.eCommerce.Integration.Services.Helpers
{
    /// <summary>
    /// Extension methods that convert between the LINQ and the older XmlDocument models, so callers
    /// can use whichever API a step needs.
    /// </summary>
    public static class DocumentExtensions
    {
        /// <summary>
        /// Converts a LINQ XDocument DOM object model to a standard old-school XmlDocument DOM object model.
        /// </summary>
        /// <param name="xDocument">A LINQ XDocument DOM object model</param>
        /// <returns>An old-school XmlDocument DOM object model</returns>
        public static XmlDocument ToXmlDocument(this XDocument xDocument)
        {
            var xmlDocument = new XmlDocument();
            // The reader streams the XDocument's nodes straight into the XmlDocument, so no text
            // round-trip is needed; disposing it releases the reader once loading finishes.
            using (var xmlReader = xDocument.CreateReader())
            {
                xmlDocument.Load(xmlReader);
            }

            return xmlDocument;
        }

        /// <summary>
        /// Converts an old-school XmlDocument DOM model to a LINQ XDocument DOM model
        /// </summary>
        /// <param name="xmlDocument">An old-school XmlDocument DOM model</param>
        /// <returns>A LINQ XDocument DOM model</returns>
        public static XDocument ToXDocument(this XmlDocument xmlDocument)
        {
            using (var nodeReader = new XmlNodeReader(xmlDocument))
            {
                // Moves past any leading nodes (declaration, whitespace, comments) to the root
                // element before loading.
                nodeReader.MoveToContent();
                return XDocument.Load(nodeReader);
            }
        }
    }
}
