/*
 * Two product page layouts, Default 1 and DVLAWizard 2; 0 names neither.
 */
using System.ComponentModel;

namespace NORDEMEX.eCommerce.Domain.Enums
{
    public enum ProductLayoutType
    {
        [Description("Default")]
        Default = 1,

        [Description("DVLA Wizard")]
        DVLAWizard = 2
    }
}
