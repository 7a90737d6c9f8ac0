namespace NORDEMEX.eCommerce.Integration.Services.Common
{
    /// <summary>
    /// Result of requesting a token for the hosted add-card form; check ErrorMessage before using
    /// the token.
    /// </summary>
    public class ANetAddCard
    {
        /// <summary>
        /// ANET token, used to set up the payment form
        /// </summary>
        public string TokenPaymentForm { get; set; }

        /// <summary>
        /// Empty if no error. Otherwise will contain the error if something went wrong when trying to get the token.
        /// </summary>
        public string ErrorMessage { get; set; }
    }
}
