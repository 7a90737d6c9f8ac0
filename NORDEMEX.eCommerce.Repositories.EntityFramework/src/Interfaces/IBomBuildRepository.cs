/*
 * Adds one BOM generation call, returning an int, to the generic BomBuild repository.
 */
using NORDEMEX.Common.Repositories;
using NORDEMEX.eCommerce.Domain.Entities;

namespace NORDEMEX.eCommerce.Repositories
{
    public interface IBomBuildRepository : IGenericRepository<BomBuild>
    {
        /// <summary>
        /// Takes a decimal required quantity alongside the session and code strings.
        /// </summary>
        int Sp_NORDEMEX_eCommerce_GenerateBom(string sessionId, string astuteLedger, string astuteCode, decimal qtyRequired);
    }
}
