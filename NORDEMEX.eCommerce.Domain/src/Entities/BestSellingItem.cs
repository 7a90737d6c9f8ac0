/*
 * Holds one best-selling result row: an ID, a quantity, a group id and an output value.
 */
namespace NORDEMEX.eCommerce.Domain.Entities
{
    using System;

    using Common.Domain;

    public class BestSellingItem : Entity
    {
        public Int32 ID { get; set; }
        public decimal Qty { get; set; }
        public int groupId { get; set; }
        public string outputValue{ get; set; }

    }
}
