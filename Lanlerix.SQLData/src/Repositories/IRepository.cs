/*
 * Declares generic data access for one entity type: a deferred query, full and filtered reads,
 * single-row lookups, and Add, Attach and Delete, with changes persisted by SaveChanges.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Linq.Expressions;

namespace Lanlerix.SQLData.Repositories
{
    public interface IRepository<T> where T : class
    {
        IQueryable<T> GetQuery();
        IEnumerable<T> GetAll();
        /// <summary>
        /// Predicates are expression trees, so an implementation can pass them to a query provider
        /// instead of running them in memory.
        /// </summary>
        IEnumerable<T> Find(Expression<Func<T, bool>> where);
        T Single(Expression<Func<T, bool>> where);
        T First(Expression<Func<T, bool>> where);
        void Delete(T entity);
        void Add(T entity);
        void Attach(T entity);
        void SaveChanges();
    }
}
