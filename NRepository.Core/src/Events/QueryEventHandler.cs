namespace NRepository.Core.Events
{
    /// <summary>
    /// Passes each query event on to the subscriber it is built with.
    /// </summary>
    public class QueryEventHandler
    {
        private readonly IRepositorySubscribe<RepositoryQueryEvent> _subscriber;

        public QueryEventHandler(IRepositorySubscribe<RepositoryQueryEvent> subscriber)
        {
            _subscriber = subscriber;
        }

        public void Handle(RepositoryQueryEvent queryEvent)
        {
            _subscriber.Handle(queryEvent);
        }
    }
}
