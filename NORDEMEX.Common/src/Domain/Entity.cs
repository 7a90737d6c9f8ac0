using System;

namespace NORDEMEX.Common.Domain
{
    public class Entity
    {
        public virtual int Id { get; set; }

        public override bool Equals(object obj)
        {
            var entity = obj as Entity;
            // Id equality applies only when both objects have the same runtime type and this one
            // has an Id (is stored); otherwise reference equality decides, so new entities (Id 0)
            // stay apart.
            if (entity != null && obj.GetType() == this.GetType() && Id != 0)
            {
                return entity.Id == this.Id;
            }
            return base.Equals(obj);
        }
        private int? hashCode;
        public override int GetHashCode()
        {
            // Hash is based on Id, matching Equals. It is kept from the first call, so a new
            // entity (reference-based hash) is still found in a set after saving gives it an Id.
            if (hashCode == null)
                hashCode = Id != 0 ? Id.GetHashCode() : base.GetHashCode();
            return hashCode.Value;
        }
        public override string ToString()
        {
            return string.Format("{0} id = {1}", this.GetType().Name, Id);
        }
    }
}
