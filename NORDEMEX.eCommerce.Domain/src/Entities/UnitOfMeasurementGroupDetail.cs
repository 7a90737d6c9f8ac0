/*
 * Joins one unit of measurement to one group with a decimal Qty, keeping the two ids as plain,
 * non-virtual ints beside virtual references to both.
 */
namespace NORDEMEX.eCommerce.Domain.Entities
{
    public class UnitOfMeasurementGroupDetail : Common.Domain.Entity
    {
        public int UnitOfMeasurementGroupId
        {
            get;
            set;
        }
        public int UnitOfMeasurementId
        {
            get;
            set;
        }

        public virtual decimal Qty
        {
            get;
            set;
        }

        public virtual UnitOfMeasurement UnitOfMeasurement
        {
            get;
            set;
        }

        public virtual UnitOfMeasurementGroup UnitOfMeasurementGroup
        {
            get;
            set;
        }
    }
}
