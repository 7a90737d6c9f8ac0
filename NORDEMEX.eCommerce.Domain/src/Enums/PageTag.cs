/*
 * Numbers the three page tags from 1, so the default value 0 matches none of them.
 */
namespace NORDEMEX.eCommerce.Domain.Enums
{
    /// <summary>
    /// Page Tags
    /// </summary>
    public class PageTag
    {
        public enum EnumPageTag
        {
            Title = 1,
            MetaKeyword = 2,
            MetaDescription = 3
        }
    }
}
