namespace NORDEMEX.eCommerce.Integration.Services.Common
{
    /// <summary>
    /// Gateway account settings: credentials, mode and surcharge. The class holds both a fixed and
    /// a percentage surcharge without deciding how they combine.
    /// </summary>
    public class AuthorizeNetPaymentConfig
    {
        /// <summary>
        ///    AuthNet Account Login ID field
        /// </summary>
        public string LoginId { get; set; }

        /// <summary>
        ///    AuthNet Psr Transaction Key
        /// </summary>
        public string TransactionKey { get; set; }

        /// <summary>
        ///    AuthNet Mode: sandbox / live / developer
        /// </summary>
        public string Mode { get; set; }

        public bool TransferBillTo { get; set; }

        public decimal SurchargeValue { get; set; }
        public decimal SurchargePercentage { get; set; }
    }
}
