/*
 * Stores a typed note text with a timestamp, attached to an identity given by a type string and an
 * optional id, with User and Account references.
 */
namespace NORDEMEX.eCommerce.Domain.Entities
{
    using System;

    using Common.Domain;

    public class Note: Entity
    {
        public virtual string IdentityType { get; set; } 
        public virtual int? IdentityID { get; set; } 
        public virtual string NoteText { get; set; } 
        public virtual string NoteType { get; set; } 
        public virtual DateTime DateTimeStamp { get; set; } 
        public virtual User User { get; set; }
        public virtual Account Account { get; set; }
    }
}
