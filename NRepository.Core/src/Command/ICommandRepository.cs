/*
 * The four entity commands; InMemoryRepository's Save returns how many commands ran since the
 * previous save.
 */
namespace NRepository.Core.Command
{
    public interface ICommandRepository
    {
        void Add<T>(T entity) where T : class;
        void Modify<T>(T entity) where T : class;
        void Delete<T>(T entity) where T : class;
        int Save();
    }
}
