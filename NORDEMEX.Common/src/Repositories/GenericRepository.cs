/*
 * Wraps one Entity Framework set taken from a shared context. Add and Delete only stage changes in
 * that context, Query reads through the set, and nothing reaches the database until SaveChanges
 * commits everything the context is tracking.
 */
using System;
using System.Data.Entity;
using System.Linq;
using NORDEMEX.Common.Domain;

namespace NORDEMEX.Common.Repositories
{
    public class GenericRepository<TEntity> : IGenericRepository<TEntity>
     where TEntity : Entity
    {
        public GenericRepository(IODSDbContext context)
        {
            this.Context = context;
            // The set is fetched once here, so every member works against the same context
            // instance passed in.
            this.ObjectSet = context.Set<TEntity>();
        }

        public IODSDbContext Context { get; private set; }
        public IDbSet<TEntity> ObjectSet { get; private set; }
        public IQueryable<TEntity> Query
        {
            get { return this.ObjectSet; }
        }
        public void Add(TEntity entity)
        {
            if (entity == null)
            {
                throw new ArgumentException("entity");
            }
            this.ObjectSet.Add(entity);
        }
        public void Delete(TEntity entity)
        {
            if (entity == null)
            {
                throw new ArgumentException("entity");
            }
            this.ObjectSet.Remove(entity);
        }
        public void SaveChanges()
        {
            this.Context.SaveChanges();
        }
    }
}
