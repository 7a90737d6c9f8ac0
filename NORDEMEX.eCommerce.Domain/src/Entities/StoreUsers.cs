/*
 * Holds two entities: a directed association from one Group to another, and a generic lookup row
 * made of a type and five string columns.
 */
using System;

namespace NORDEMEX.eCommerce.Domain.Entities
{
    /// <summary>stbl_GroupAssociation</summary>
    public class GroupAssociation : NORDEMEX.Common.Domain.Entity
    {
        /// <summary>
        /// Both group keys are required and kept as separate FromGroup and ToGroup references, so
        /// each association runs in one direction.
        /// </summary>
        public virtual Int32 FromGroupId { get; set; }
        public virtual Int32 ToGroupId { get; set; }
        public virtual DateTime DateTimeStamp { get; set; }
        public virtual Group FromGroup { get; set; }
        public virtual Group ToGroup { get; set; }

        public GroupAssociation() { }
    }

    public class DictionaryLookup : NORDEMEX.Common.Domain.Entity
    {
        /// <summary>
        /// DictionaryColumn1 to 5 are untyped strings; the class gives them no fixed meaning, so
        /// any meaning comes from DictionaryType and the code that reads them.
        /// </summary>
        public virtual String DictionaryType { get; set; }
        public virtual String DictionaryColumn1 { get; set; }
        public virtual String DictionaryColumn2 { get; set; }
        public virtual String DictionaryColumn3 { get; set; }
        public virtual String DictionaryColumn4 { get; set; }
        public virtual String DictionaryColumn5 { get; set; }
        public virtual Nullable<DateTime> DateTimeStamp { get; set; }

        public DictionaryLookup() { }
    }
}
