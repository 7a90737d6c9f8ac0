/*
 * Stores text in one language for a record of some other kind. LanguageId picks the language,
 * EntityId points at the record, and LookupType and DescriptionType are strings that go with them.
 * Name, several description fields and five generic text fields hold the text itself. Navigations
 * to Languages and to several kinds of record (products, brands, groups, web content, promotions)
 * sit alongside the single EntityId.
 */
using System;
using NORDEMEX.Common.Domain;


namespace NORDEMEX.eCommerce.Domain.Entities
{
    /// <summary>
    /// LanguageDescription entity
    /// </summary>
    public class LanguageDescription : NORDEMEX.Common.Domain.Entity
    {
        #region constructors

        #endregion

        #region public properties

        /// <summary>
        /// LanguageId and EntityId are nullable, so a row can exist without either. Unlike the
        /// navigations below, the scalar properties here are not virtual, so a derived class cannot
        /// override them.
        /// </summary>
        public Nullable<int> LanguageId
        {
            get;
            set;
        }


        public string LookupType
        {
            get;
            set;
        }

        public string DescriptionType
        {
            get;
            set;
        }

        public Nullable<int> EntityId
        {
            get;
            set;
        }

        public string Description
        {
            get;
            set;
        }

        public string Description2
        {
            get;
            set;
        }

        public string Name
        {
            get;
            set;
        }

        public string ShortDescription
        {
            get;
            set;
        }

        /// <summary>
        /// TextField1 to TextField5 have no fixed meaning in this class; what each holds depends on
        /// the kind of record the row describes.
        /// </summary>
        public string TextField1
        {
            get;
            set;
        }

        public string TextField2
        {
            get;
            set;
        }

        public string TextField3
        {
            get;
            set;
        }
        public string TextField4
        {
            get;
            set;
        }
        public string TextField5
        {
            get;
            set;
        }
        /// <summary>
        /// DateTimeStamp is nullable here, so a row may carry no creation stamp.
        /// </summary>
        public Nullable<DateTime> DateTimeStamp
        {
            get;
            set;
        }
        #endregion

        #region parent properties
        public virtual Languages Languages { get; set; }

        public virtual ProductDetail ProductDetail { get; set; }

        public virtual Brand Brand { get; set; }

        public virtual Group Group { get; set; }
        
        public virtual SubGroup SubGroup { get; set; }

        public virtual WebContent WebContent { get; set; }

        public virtual PromotionHeader PromotionHeader { get; set; }

        public virtual PromotionList PromotionList { get; set; }

        #endregion
    }
}
