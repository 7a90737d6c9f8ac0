using System;

namespace NORDEMEX.Common.Domain
{
    public class Entity
    {
        public virtual int Id { get; set; }

        public override bool Equals(object obj)
        {
            var entity = obj as Entity;
            // Id equality applies only when both objects have the same runtime type; otherwise
            // reference equality decides.
            if (entity != null && obj.GetType() == this.GetType())
            {
                return entity.Id == this.Id;
            }
            return base.Equals(obj);
        }
        public override int GetHashCode()
        {
            // Hash stays reference-based, so two equal entities may hash differently.
            return base.GetHashCode();
        }
        public override string ToString()
        {
            return string.Format("{0} id = {1}", this.GetType().Name, Id);
        }
    }
}
