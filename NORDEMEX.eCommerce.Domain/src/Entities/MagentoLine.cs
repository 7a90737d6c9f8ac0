using System.ComponentModel.DataAnnotations.Schema;
using NORDEMEX.Common.Domain;
using NORDEMEX.eCommerce.Domain.Enums;

namespace NORDEMEX.eCommerce.Domain.Entities
{
    /// <summary>
    /// This is a mapping of Magento's order item entity table. This is the order line infomration that is required by SAP system. 
    /// </summary>
    public class MagentoLine : Entity
    {
        public string Sku { get; set; }
        public int ProductId { get; set; }
        public string ProductName { get; set; }
        /// <summary>
        /// Unit and row amounts are stored side by side, with and without VAT. RowTotal is not
        /// computed from the unit price and LineQty here, so the values can disagree if set
        /// separately.
        /// </summary>
        public double PerItemIncvat { get; set; }
        public double PerItemExvat { get; set; }
        public double PerItemTexPercent { get; set; }
        public int LineQty { get; set; }
        public double RowTotalIncvat { get; set; }
        public double RowTotalExvat { get; set; }
        public string CyoName { get; set; }
    }
}
