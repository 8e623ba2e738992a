using System;
using System.Collections.Generic;
using System.Linq;
using System.Threading.Tasks;
using BrireTo.SDK.LDRepositoryStd.Interface;
using SQLite;

namespace BrireTo.SDK.LDRepositoryStd
{
    /// <summary>
    /// The rows of one table of an SQLite database.
    /// </summary>
    public class Repository<T> where T : IEntity, new()
    {
        private readonly SQLiteAsyncConnection _db;

        public Repository(SQLiteAsyncConnection db)
        {
            _db = db;
        }

        /// <summary>
        /// The rows that match the predicate.
        /// </summary>
        public async Task<List<T>> Read(Func<T, bool> predicate)
        {
            var rows = await _db.Table<T>().ToListAsync().ConfigureAwait(false);
            return rows.Where(predicate).ToList();
        }

        /// <summary>
        /// Updates the row with the entity's primary key, or inserts the entity when there is none.
        /// </summary>
        public async Task Save(T entity)
        {
            var map = await _db.GetMappingAsync<T>().ConfigureAwait(false);
            if (map.PK == null || await _db.UpdateAsync(entity).ConfigureAwait(false) == 0)
                await _db.InsertAsync(entity).ConfigureAwait(false);
        }

        public async Task Delete(T entity)
        {
            await _db.DeleteAsync(entity).ConfigureAwait(false);
        }
    }
}
