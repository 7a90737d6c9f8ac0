/*
 * Describes one content item. It holds a branch number, a content type enum, an optional area and
 * item, the content text, an active flag, a sort order, a document name, page access and URL, an
 * optional media link, email address fields and an order type. The constructor starts the SEO
 * details, language descriptions and abandon-email lists empty, while MediaLibrary stays null
 * until it is set.
 */
using System;
using NORDEMEX.Common.Domain;
using System.Collections.Generic;
using NORDEMEX.eCommerce.Domain.Enums;


namespace NORDEMEX.eCommerce.Domain.Entities
{
    public class WebContent : Entity
    {
        public WebContent() {

            this.LanguageDescriptions = new List<LanguageDescription>();
            this.SEODetails = new List<SEODetails>();
            this.AbandonEmails = new List<AbandonEmail>();
        }

        public virtual int BranchNumber { get; set; }
        public virtual WebContentType ContentType { get; set; }
        public virtual int? Area { get; set; }
        public virtual int? ItemId { get; set; }
        public virtual string ItemDescription { get; set; }
        public virtual string ItemType { get; set; }
        public virtual string Content { get; set; }
        public virtual bool Active { get; set; }
        public virtual int SortOrder { get; set; }
        public virtual String DocumentName { get; set; }
        /// <summary>
        /// CustomerTypeId and MediaId are nullable, so content may exist without a customer type or
        /// a media item.
        /// </summary>
        public virtual int? CustomerTypeId { get; set; }
        public virtual String PageAccess { get; set; }        
        public virtual String PageURL { get; set; }
        public virtual int? MediaId { get; set; }
        /// <summary>
        /// The four email address fields are separate strings, and nothing here joins or validates
        /// them.
        /// </summary>
        public virtual string Email_From { get; set; }
        public virtual string Email_To { get; set; }
        public virtual string Email_CC { get; set; }
        public virtual string Email_BCC { get; set; }
        public virtual string DeliveryAddrees { get; set; }
        public virtual int OrderType { get; set; }


        public virtual IList<SEODetails> SEODetails { get; set; }
        public virtual IList<LanguageDescription> LanguageDescriptions { get; set; }
        public virtual IList<AbandonEmail> AbandonEmails { get; set; }
        public virtual MediaLibrary MediaLibrary { get; set; }


    }

}
