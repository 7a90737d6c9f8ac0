/*
 * Abstracts the database context that repositories depend on, exposing typed sets, saving,
 * disposal and the underlying ObjectContext.
 */
using System.Data.Entity;
using System.Data.Entity.Core.Objects;
using System.Data.Entity.Infrastructure;

namespace NORDEMEX.Common.Repositories
{
    public interface IODSDbContext
    {
        void Dispose();
        int SaveChanges();
        DbSet<TEntity> Set<TEntity>() where TEntity : class;
        ObjectContext ObjectContext { get; }
    }
}
