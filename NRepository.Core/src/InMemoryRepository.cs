using System.Collections.Generic;
using NRepository.Core.Command;
using NRepository.Core.Query;

namespace NRepository.Core
{
    /// <summary>
    /// An in-memory repository whose commands run through the given decorators; when they are
    /// RepositoryDecorators, queries pass through their QueryDecorator.
    /// </summary>
    public class InMemoryRepository : InMemoryQueryRepository, ICommandRepository
    {
        private readonly ICommandDecorators _decorators;
        private int _commands;

        public InMemoryRepository(IEnumerable<object> entities, ICommandDecorators decorators)
            : base(entities)
        {
            _decorators = decorators;
            if (decorators is RepositoryDecorators repositoryDecorators)
                QueryDecorator = repositoryDecorators.QueryDecorator;
        }

        public void Add<T>(T entity) where T : class
        {
            _decorators.AddCommandDecorator.Add(this, e => { Entities.Add(e); _commands++; }, entity);
        }

        public void Modify<T>(T entity) where T : class
        {
            _decorators.ModifyCommandDecorator.Modify(this, e => _commands++, entity);
        }

        public void Delete<T>(T entity) where T : class
        {
            _decorators.DeleteCommandDecorator.Delete(this, e => { Entities.Remove(e); _commands++; }, entity);
        }

        /// <summary>
        /// Returns how many commands were made since the last save.
        /// </summary>
        public int Save()
        {
            return _decorators.SaveCommandDecorator.Save(this, () =>
            {
                var saved = _commands;
                _commands = 0;
                return saved;
            });
        }
    }
}
