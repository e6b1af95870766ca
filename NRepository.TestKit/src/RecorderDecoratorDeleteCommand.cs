/*
 * Records each entity passed to a delete command, in call order, then runs the supplied delete
 * action so the repository still performs the delete.
 */
using System;
using System.Collections.Generic;
using NRepository.Core.Command;

namespace NRepository.TestKit
{
    public class RecorderDecoratorDeleteCommand : IDeleteCommandDecorator
    {
        public RecorderDecoratorDeleteCommand()
        {
            Entities = new List<object>();
        }

        public List<object> Entities { get; set; }

        public void Delete<T>(ICommandRepository repository, Action<T> deleteAction, T entity) where T : class
        {
            // Recording comes first, so the entity remains listed even if deleteAction throws.
            Entities.Add(entity);
            deleteAction(entity);
        }
    }
}
