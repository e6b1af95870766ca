/*
 * Sets up recorders for add, modify, delete, save and query as one RepositoryDecorators set, and
 * exposes what each has captured for test assertions. Unlike RecorderDecoratorCommands, it also
 * records queries.
 */
using System.Collections.Generic;
using NRepository.Core;
using NRepository.Core.Command;
using NRepository.Core.Query;

namespace NRepository.TestKit
{
    public class RecorderDecoratorsAll : RepositoryDecorators
    {
        public RecorderDecoratorsAll()
        {
            // Each instance creates its own recorders, so two instances never share recorded data.
            AddCommandDecorator = new RecorderDecoratorAddCommand();
            ModifyCommandDecorator = new RecorderDecoratorModifiyCommand();
            DeleteCommandDecorator = new RecorderDecoratorDeleteCommand();
            SaveCommandDecorator = new RecorderDecoratorSaveCommand();
            QueryDecorator = new RecorderDecoratorQuery();
        }

        /// <summary>
        /// The getters cast back to the recorder types assigned in the constructor, so assigning a
        /// decorator of another type afterwards makes the matching getter throw
        /// InvalidCastException.
        /// </summary>
        public IEnumerable<object> AddEntities { get { return ((RecorderDecoratorAddCommand)AddCommandDecorator).Entities; } }
        public IEnumerable<object> ModifyEntities { get { return ((RecorderDecoratorModifiyCommand)ModifyCommandDecorator).Entities; } }
        public IEnumerable<object> DeleteEntities { get { return ((RecorderDecoratorDeleteCommand)DeleteCommandDecorator).Entities; } }
        public int SaveCount { get { return ((RecorderDecoratorSaveCommand)SaveCommandDecorator).Counter; } }
        /// <summary>
        /// Holds the IQueryable objects as they were passed in, not their results.
        /// </summary>
        public IEnumerable<object> Queries { get { return ((RecorderDecoratorQuery)QueryDecorator).Queries; } }
    }
}
