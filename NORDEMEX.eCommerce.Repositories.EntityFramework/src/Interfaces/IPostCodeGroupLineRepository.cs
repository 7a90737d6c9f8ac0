/*
 * Adds a single-result post code line lookup to the generic repository.
 */
using NORDEMEX.Common.Repositories;
using NORDEMEX.eCommerce.Domain.Entities;

namespace NORDEMEX.eCommerce.Repositories
{
    public interface IPostCodeGroupLineRepository : IGenericRepository<PostCodeGroupLine>
    {
        /// <summary>
        /// Takes the post code and the groups as plain strings.
        /// </summary>
        PostCodeGroupLine GetPostCodeLine(string Postcode, string PostCodeGroups);
    }
}
