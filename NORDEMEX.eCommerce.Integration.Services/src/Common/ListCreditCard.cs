/*
 * Plain holder for one card entry; every value, including the expiration date, is a string.
 */
namespace NORDEMEX.eCommerce.Integration.Services.Common
{
    public class ListCreditCard
    {
        public string CardNumber { get; set; }
        public string PaymentProfileId { get; set; }
        public string CVC { get; set; }
		public string ExpirationDate { get; set; }
    }
}
