/*
 * Holds the data for one communication: subject and body text, recipient name and email address,
 * numeric status and type codes, a form id, three flags, and attached user and address records.
 */
using NORDEMEX.eCommerce.Domain.Entities;

namespace NORDEMEX.eCommerce.Integration.Services.Helpers
{
    public class CommunicationData
    {
        /// <summary>
        /// Both records start as new objects, so callers can set their properties without a null
        /// check.
        /// </summary>
        public CommunicationData()
        {
            User = new User();
            UserAddress = new UserAddress();
            FormId = 0;
        }

        public string SubjectText { get; set; }

        public string MessageText { get; set; }

        public string UserName { get; set; }

        public string EmailAddress { get; set; }

        public int CommunicationStatus { get; set; }

        public int CommunicationType { get; set; }

        public int FormId { get; set; }

        public bool isUserRequired { get; set; }

        public bool isAddressRequired { get; set; }

        public bool isSendOrderEmailOnly { get; set; }

        public User User { get; set; }

        public UserAddress UserAddress { get; set; }
    }
}
