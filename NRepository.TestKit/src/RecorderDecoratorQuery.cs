/*
 * Keeps every query that passes through the repository and hands each one back unchanged, so
 * querying behaves as if no decorator were present.
 */
using System.Collections.Generic;
using System.Linq;
using NRepository.Core.Query;

namespace NRepository.TestKit
{
    public class RecorderDecoratorQuery : IQueryDecorator
    {
        public RecorderDecoratorQuery()
        {
            Queries = new List<object>();
        }

        public List<object> Queries { get; set; }

        public IQueryable<T> Query<T>(IQueryRepository repository, IQueryable<T> query) where T : class
        {
            // Stores the IQueryable object itself, not its results.
            Queries.Add(query);

            return query;
        }
    }
}
