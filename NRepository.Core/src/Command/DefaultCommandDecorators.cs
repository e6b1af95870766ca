/*
 * Each default passes the entity to the given action, or for save returns the result of saveFunc
 * untouched, and ignores the repository argument; since no code runs before or after the call, an
 * exception from the action reaches the caller unchanged.
 */
using System;

namespace NRepository.Core.Command
{
    /// <summary>
    /// The defaults of every command slot: each just runs what it is given.
    /// </summary>
    public class DefaultAddCommandDecorator : IAddCommandDecorator
    {
        public void Add<T>(ICommandRepository repository, Action<T> addAction, T entity) where T : class
        {
            addAction(entity);
        }
    }

    public class DefaultModifyCommandDecorator : IModifyCommandDecorator
    {
        public void Modify<T>(ICommandRepository repository, Action<T> modifyAction, T entity) where T : class
        {
            modifyAction(entity);
        }
    }

    public class DefaultDeleteCommandDecorator : IDeleteCommandDecorator
    {
        public void Delete<T>(ICommandRepository repository, Action<T> deleteAction, T entity) where T : class
        {
            deleteAction(entity);
        }
    }

    public class DefaultSaveCommandDecorator : ISaveCommandDecorator
    {
        public int Save(ICommandRepository repository, Func<int> saveFunc)
        {
            return saveFunc();
        }
    }
}
