/*
 * Serves typed queries over a list of objects copied in at construction. GetEntities points the
 * caller's strategy at this repository, lets the strategy build the query, and hands the result to
 * QueryDecorator; GetQueryableEntities supplies the type-filtered view.
 */
using System.Collections.Generic;
using System.Linq;
using NRepository.Core.Events;

namespace NRepository.Core.Query
{
    /// <summary>
    /// Holds its entities in a list; a query runs through the caller's strategy, then the
    /// QueryDecorator, and raises one event through the QueryEventHandler.
    /// </summary>
    public class InMemoryQueryRepository : IQueryRepository, IQueryableRepository
    {
        protected readonly List<object> Entities;

        public InMemoryQueryRepository(IEnumerable<object> entities)
        {
            // Copies the sequence once, so later changes to the caller's collection are not seen.
            Entities = new List<object>(entities);
            QueryEventHandler = new QueryEventHandler(new DefaultQueryEventdHandler());
            QueryDecorator = new DefaultQueryDecorator();
        }

        public QueryEventHandler QueryEventHandler { get; set; }

        public IQueryDecorator QueryDecorator { get; set; }

        public IQueryable<T> GetQueryableEntities<T>() where T : class
        {
            // OfType filters by runtime type and skips nulls: with a string and an int stored,
            // OfType<string> yields only the string.
            return Entities.OfType<T>().AsQueryable();
        }

        public IQueryable<T> GetEntities<T>(IQueryStrategy queryStrategy) where T : class
        {
            // Set before the strategy runs, so the strategy reads from this repository.
            queryStrategy.QueryableRepository = this;
            var query = QueryDecorator.Query(this, queryStrategy.GetQueryableEntities<T>());
            // The event carries the decorated query, the same object that is returned.
            QueryEventHandler.Handle(new RepositoryQueryEvent(this, query));

            return query;
        }
    }
}
