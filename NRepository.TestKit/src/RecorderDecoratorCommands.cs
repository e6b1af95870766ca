/*
 * Bundles the add, delete, modify and save recorders into one CommandDecorators set and exposes
 * what each has captured, so a test can check which commands a repository received.
 */
using System.Collections.Generic;
using NRepository.Core.Command;

namespace NRepository.TestKit
{
    public class RecorderDecoratorCommands : CommandDecorators
    {
        public RecorderDecoratorCommands()
        {
            AddCommandDecorator = new RecorderDecoratorAddCommand();
            DeleteCommandDecorator = new RecorderDecoratorDeleteCommand();
            ModifyCommandDecorator = new RecorderDecoratorModifiyCommand();
            SaveCommandDecorator = new RecorderDecoratorSaveCommand();
        }

        /// <summary>
        /// Each getter casts the matching decorator back to the recorder type set in the
        /// constructor, so assigning a decorator of another type makes that getter throw
        /// InvalidCastException.
        /// </summary>
        public IEnumerable<object> AddEntities { get { return ((RecorderDecoratorAddCommand) AddCommandDecorator).Entities; } }
        public IEnumerable<object> ModifyEntities { get { return ((RecorderDecoratorModifiyCommand) ModifyCommandDecorator).Entities; } }
        public IEnumerable<object> DeleteEntities { get { return ((RecorderDecoratorDeleteCommand) DeleteCommandDecorator).Entities; } }
        public int SaveCount { get { return ((RecorderDecoratorSaveCommand) SaveCommandDecorator).Counter; } }
    }
}
