/*
 * A query decorator gets the repository and the query built for it, and its return value is what
 * the caller receives; the default hands back the same instance.
 */
using System.Linq;

namespace NRepository.Core.Query
{
    public interface IQueryDecorator
    {
        IQueryable<T> Query<T>(IQueryRepository repository, IQueryable<T> query) where T : class;
    }

    /// <summary>
    /// Returns the query unchanged.
    /// </summary>
    public class DefaultQueryDecorator : IQueryDecorator
    {
        public IQueryable<T> Query<T>(IQueryRepository repository, IQueryable<T> query) where T : class
        {
            return query;
        }
    }
}
