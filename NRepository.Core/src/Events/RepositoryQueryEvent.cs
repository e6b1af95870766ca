using System.Linq;
using NRepository.Core.Query;

namespace NRepository.Core.Events
{
    /// <summary>
    /// Raised once per query: the repository that was queried and the query it returned.
    /// </summary>
    public class RepositoryQueryEvent
    {
        public RepositoryQueryEvent(IQueryRepository repository, IQueryable query)
        {
            Repository = repository;
            Query = query;
        }

        public IQueryRepository Repository { get; private set; }

        public IQueryable Query { get; private set; }
    }
}
