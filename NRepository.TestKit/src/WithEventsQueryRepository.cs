/*
 * Wraps the in-memory query repository so its query events go to a private recorder, which callers
 * read through QueryEvents.
 */
using System.Collections.Generic;

namespace NRepository.TestKit
{
    using NRepository.Core.Events;
    using NRepository.Core.Query;

    public class WithEventsQueryRepository : InMemoryQueryRepository
    {
        private RepositoryQueryRecorder _QueryRecorder = new RepositoryQueryRecorder();

        /// <summary>
        /// Returns the recorder's live list rather than a copy, so later events appear in it.
        /// </summary>
        public List<RepositoryQueryEvent> QueryEvents { get { return this._QueryRecorder.QueryEvents; } }
        
        public WithEventsQueryRepository(IEnumerable<object> entities)
            : base(entities)
        {
            this.QueryEventHandler = new QueryEventHandler(this._QueryRecorder);
        }
    }
}
