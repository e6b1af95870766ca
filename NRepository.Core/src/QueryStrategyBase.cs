using System.Linq;
using System.Linq.Expressions;

namespace NRepository.Core
{
    /// <summary>
    /// Base class of strategy pattern to get data from QueryableRepository.
    /// It should be used with IQueryableRepository.
    /// </summary>
    public abstract class QueryStrategyBase : Query.IQueryStrategy, Query.IQueryableRepository
    {
        private Query.IQueryableRepository queryableRepository;

        /// <summary>
        /// Each derived strategy decides how records of type T are fetched; callers only see the
        /// returned queryable, so swapping strategies leaves them unchanged.
        /// </summary>
        public abstract IQueryable<T> GetQueryableEntities<T>() where T : class;

        /// <summary>
        /// The setter accepts null, and nothing here checks it before use.
        /// </summary>
        public Query.IQueryableRepository QueryableRepository
        {
            get => queryableRepository; set => queryableRepository = value;
        }
    }
}
