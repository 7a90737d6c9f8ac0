/*
 * Result carrier with a success flag and text fields for messages, request and response bodies,
 * title and heading; it has no behaviour.
 */
namespace NORDEMEX.eCommerce.Integration.Services.Helpers
{
    public class Response
    {
        public bool Success { get; set; }

        public string Message { get; set; }

        public string SummaryMessage { get; set; }

        public string ResponseMessage { get; set; }

        public string RequestMessage { get; set; }

        public string Title { get; set; }

        public string Heading { get; set; }
    }
}
