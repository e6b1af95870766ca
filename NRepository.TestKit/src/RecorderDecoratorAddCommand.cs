/*
 * Records each entity passed to an add command, in call order, then runs the supplied add action
 * so the repository still performs the add.
 */
using System;
using System.Collections.Generic;
using NRepository.Core.Command;

namespace NRepository.TestKit
{
    public class RecorderDecoratorAddCommand : IAddCommandDecorator
    {
        public RecorderDecoratorAddCommand()
        {
            Entities = new List<object>();
        }

        public List<object> Entities { get; set; }

        public void Add<T>(ICommandRepository repository, Action<T> addAction, T entity) where T : class
        {
            // The entity is recorded before addAction runs, so it stays in Entities even if the
            // action throws.
            Entities.Add(entity);
            addAction(entity);
        }
    }
}
