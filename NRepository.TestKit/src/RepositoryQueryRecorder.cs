/*
 * Handle appends each query event it receives to QueryEvents, so the list holds every delivered
 * event in the order it arrived.
 */
using System.Collections.Generic;

namespace NRepository.TestKit
{
    using NRepository.Core.Events;

    public class RepositoryQueryRecorder : IRepositorySubscribe<RepositoryQueryEvent>
    {
        public RepositoryQueryRecorder()
        {
            QueryEvents = new List<RepositoryQueryEvent>();
        }

        public List<RepositoryQueryEvent> QueryEvents { get; private set; }


        public void Handle(RepositoryQueryEvent repositoryEvent)
        {
            QueryEvents.Add(repositoryEvent);
        }
    }
}
