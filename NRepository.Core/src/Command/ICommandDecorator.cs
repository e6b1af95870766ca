using System;

namespace NRepository.Core.Command
{
    /// <summary>
    /// One interface per command slot; each decorator is handed the repository, the action that
    /// carries the command out and the entity.
    /// </summary>
    public interface IAddCommandDecorator
    {
        void Add<T>(ICommandRepository repository, Action<T> addAction, T entity) where T : class;
    }

    public interface IModifyCommandDecorator
    {
        void Modify<T>(ICommandRepository repository, Action<T> modifyAction, T entity) where T : class;
    }

    public interface IDeleteCommandDecorator
    {
        void Delete<T>(ICommandRepository repository, Action<T> deleteAction, T entity) where T : class;
    }

    public interface ISaveCommandDecorator
    {
        int Save(ICommandRepository repository, Func<int> saveFunc);
    }
}
