/*
 * Records each entity passed to a modify command, in call order, then runs the supplied modify
 * action so the repository still applies the change.
 */
using System;
using System.Collections.Generic;
using NRepository.Core.Command;

namespace NRepository.TestKit
{
    public class RecorderDecoratorModifiyCommand : IModifyCommandDecorator
    {
        public RecorderDecoratorModifiyCommand()
        {
            Entities = new List<object>();
        }

        public List<object> Entities { get; set; }

        public void Modify<T>(ICommandRepository repository, Action<T> modifyAction, T entity) where T : class
        {
            // Recording comes first, so the entity remains listed even if modifyAction throws.
            Entities.Add(entity);
            modifyAction(entity);
        }
    }
}
