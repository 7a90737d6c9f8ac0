/*
 * Mutable parameter object carrying order, account, profile identifiers, card details and an
 * amount; it does no validation or charging itself.
 */
namespace NORDEMEX.eCommerce.Integration.Services.Common
{
    public class ChargeCustomerProfileParam
    {
        public int OrderId { get; set; }
        public string UserAccount { get; set; }
        public string PaymentGatewayProfileID { get; set; }
        public string PaymentProfileId { get; set; }
        public string CardCode { get; set; }
        public decimal PaymentAmount { get; set; }
        public string MsgLog { get; set; }

		/// <summary>
		/// Kept as a string, so no date format is enforced here.
		/// </summary>
		public string CardExpirationDate { get; set; }
	}
}
