
/*
 * Message outcomes are numbered implicitly from 0, so the default is Error, not None (8).
 */
namespace NORDEMEX.eCommerce.Domain.Enums
{
    public enum MessageStatus
    {
        Error,

        Success,

        Info,

        Warning,

        ParcelWeightSuccess,

        RateApiResponseError,

        ParcelWeightAndBox,

        ProductDeliveryServiceError,

        None
    }
}
