/*
 * A subscriber for one event type; QueryEventHandler forwards query events to Handle.
 */
namespace NRepository.Core.Events
{
    public interface IRepositorySubscribe<T>
    {
        void Handle(T repositoryEvent);
    }
}
