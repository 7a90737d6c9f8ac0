/*
 * Contract for a per-entity repository: query entities, stage additions or removals, then commit
 * them with SaveChanges.
 */
using System.Linq;
using NORDEMEX.Common.Domain;

namespace NORDEMEX.Common.Repositories
{
    public interface IGenericRepository<TEntity> where TEntity: Entity
    {
        IQueryable<TEntity> Query { get;}
        void Add(TEntity Entity);
        void Delete(TEntity Entity);
        void SaveChanges();
    }
}
