/*
 * Stores one message sent through a form: sender name and email, contact and company address,
 * phone numbers, account number, subject and body, with type, status and form id.
 */
namespace NORDEMEX.eCommerce.Domain.Entities
{
    using System;

    using NORDEMEX.Common.Domain;

    public class Communication : Entity
    {
        public virtual String UserName { get; set; }
        public virtual String EmailAddress { get; set; }
        /// <summary>
        /// Type and status are nullable ints whose meaning is not fixed in this class; either may
        /// be absent.
        /// </summary>
        public virtual Int32? CommunicationType { get; set; }
        public virtual Int32? CommunicationStatus { get; set; }
        public virtual String ContactName { get; set; }
        public virtual String CompanyName { get; set; }
        public virtual String CompanyAddress1 { get; set; }
        public virtual String CompanyAddress2 { get; set; }
        public virtual String CompanyAddress3 { get; set; }
        public virtual String Town { get; set; }
        public virtual String County { get; set; }
        public virtual String PostCode { get; set; }
        /// <summary>
        /// CountryId is nullable, so a message may have no country; Country is the matching
        /// reference.
        /// </summary>
        public virtual Int32? CountryId { get; set; }
        public virtual String TelephoneNumber { get; set; }
        public virtual String FaxNumber { get; set; }
        public virtual String MobileNumber { get; set; }
        public virtual String AccountNumber { get; set; }
        public virtual String SubjectText { get; set; }
        public virtual String MessageText { get; set; }
        public virtual DateTime DateTimeStamp { get; set; }
        public virtual Int32? FormId { get; set; }

        public virtual Country Country { get; set; }
    }
}
