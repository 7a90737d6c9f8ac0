/*
 * Holds a payment gateway profile identifier and an email, with no logic.
 */
namespace NORDEMEX.eCommerce.Integration.Services.Common
{
    public class AuthNetGuestCustomerProfile
    {
        public string PaymentGatewayProfileId { get; set; }
        public string Email { get; set; }
    }
}
