/*
 * Lists product media kinds numbered 1 to 7, each with a Description text; 0 is not a member, so
 * an unset value matches none of them.
 */
using System.ComponentModel;

namespace NORDEMEX.eCommerce.Domain.Enums
{
    public class ProductMediaTypes
    {
        public enum EnumProductMediaType
        {
            [Description("Product Images")]
            ProductImages = 1,
            [Description("Specification")]
            Specification = 2,
            [Description("Manual")]
            Manual = 3,
            [Description("Video")]
            Video = 4,
            [Description("Audio")]
            Audio = 5,
            [Description("Other")]
            Other = 6,
            [Description("ExternalVideo")]
            ExternalVideo = 7
        }
    }
}
