/*
 * Repository for Communication entities; it only forwards the IODSDbContext to GenericRepository
 * and inherits all other behaviour.
 */
using NORDEMEX.Common.Repositories;
using NORDEMEX.eCommerce.Domain.Entities;

namespace NORDEMEX.eCommerce.Repositories.EntityFramework
{
	public class CommunicationRepository : GenericRepository<Communication>,
		ICommunicationRepository
    {
		public CommunicationRepository(IODSDbContext context)
            : base(context)
        {

        }
    }
}
