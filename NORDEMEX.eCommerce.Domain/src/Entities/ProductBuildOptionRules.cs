/*
 * Holds one show/hide rule for a build, linking selected options in WhenOptionIdsSelected to the
 * options listed for showing or hiding.
 */
using NORDEMEX.Common.Domain;

namespace NORDEMEX.eCommerce.Domain.Entities
{
    public class ProductBuildOptionRules:Entity
    {
        public ProductBuildOptionRules()
        {

        }
        #region Properties
        public int BuildId { get; set; }
        /// <summary>
        /// These id lists are plain strings, so their separator and parsing are left to the reader.
        /// </summary>
        public string WhenOptionIdsSelected { get; set; }
        public string ThenShowOptionIds { get; set; }
        public string ThenHideOptionIds { get; set; }
        #endregion
        #region parent properties
        /// <summary>
        /// The parent Build
        /// </summary>
        public virtual ProductBuild ProductBuild { get; set; }
        #endregion
    }
}
