/*
 * Base class for repositories that share one AdministrationDataContext supplied by the caller.
 * Delete, Refresh and Attach work on the context's tracking; deletions and other tracked edits
 * reach the database only on SaveChanges.
 */
using System.Collections.Generic;
using System.Data.Entity;
using System.Data.Entity.Core.Objects.DataClasses;

namespace Lanlerix.SQLData.Repositories
{
    public abstract class Repository
    {
        protected AdministrationDataContext EntitieContext { get; private set; }

        public Repository(AdministrationDataContext context)
        {
            EntitieContext = context;
        }

        /// <summary>
        /// Returns the number of state entries the context wrote to the database.
        /// </summary>
        public int SaveChanges()
        {
            int changes = 0;

            changes = EntitieContext.SaveChanges();

            return changes;
        }

        /// <summary>
        /// Reload overwrites each entity's values with the database row, which discards any unsaved
        /// edits to it.
        /// </summary>
        public void Refresh(IEnumerable<object> col)
        {
            foreach (var e in col)
                EntitieContext.Entry(e).Reload();
        }

        /// <summary>
        /// Setting State through Entry attaches an untracked entity first, so detached objects can
        /// be marked as well; their rows are removed on the next SaveChanges.
        /// </summary>
        public void Delete(IEnumerable<object> col)
        {
            foreach (object entity in col)
                EntitieContext.Entry(entity).State = EntityState.Deleted;
        }

        public void Delete<T>(T item) where T : EntityObject
        {
            EntitieContext.Entry(item).State = EntityState.Deleted;
        }
        /// <summary>
        /// Unchanged tells the context the object matches an existing row, so it is tracked with no
        /// insert or update.
        /// </summary>
        public void Attach<T>(T item) where T : EntityObject
        {
            EntitieContext.Entry(item).State = EntityState.Unchanged;
        }
    }
}
