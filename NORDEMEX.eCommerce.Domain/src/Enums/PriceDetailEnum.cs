/*
 * Group is 0, so an unset IndicatorEnum reads as Group.
 */
namespace NORDEMEX.eCommerce.Domain.Enums
{
    public class PriceDetailEnum
    {
        public enum IndicatorEnum
        {
            Group = 0,
            Product = 1
        }
    }
}
