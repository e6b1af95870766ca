/*
 * A strategy is itself a queryable source and holds another one in QueryableRepository; the
 * strategies shown just forward to that inner source.
 */
using System.Linq;

namespace NRepository.Core.Query
{
    public interface IQueryableRepository
    {
        IQueryable<T> GetQueryableEntities<T>() where T : class;
    }

    public interface IQueryStrategy : IQueryableRepository
    {
        IQueryableRepository QueryableRepository { get; set; }
    }

    public interface IQueryRepository
    {
        IQueryable<T> GetEntities<T>(IQueryStrategy queryStrategy) where T : class;
    }
}
