/*
 * Exercises the query path, event recording, decorator defaults and command counting, using a
 * strategy that adds no filter of its own. RunCommands is the shared scenario: it runs a fixed set
 * of commands on an empty repository and checks the save count and what remains. It returns the
 * repository so a test can inspect the decorators or query again.
 */
using System;
using System.Linq;
using NRepository.Core;
using NRepository.Core.Command;
using NRepository.Core.Query;
using NRepository.TestKit;
using Xunit;

namespace NRepository.Tests
{
    /// <summary>
    /// Forwards to QueryableRepository with no filter, so results depend only on the type argument
    /// and on whatever sets that property before the call.
    /// </summary>
    public class AllStrategy : QueryStrategyBase
    {
        public override IQueryable<T> GetQueryableEntities<T>()
        {
            return QueryableRepository.GetQueryableEntities<T>();
        }
    }

    public class RepositoryTests
    {
        /// <summary>
        /// Two strings and an int, so querying for string should yield only a and b.
        /// </summary>
        private static readonly object[] Mixed = { "a", "b", 1 };

        [Fact]
        public void WithEventsQueryRepository_RecordsOneEventPerQuery()
        {
            var repository = new WithEventsQueryRepository(Mixed);

            var first = repository.GetEntities<string>(new AllStrategy());
            var second = repository.GetEntities<string>(new AllStrategy());

            Assert.Equal(new[] { "a", "b" }, first);
            Assert.Equal(2, repository.QueryEvents.Count);
            // The second query is the instance stored in the second event, so events are kept in
            // call order and hold the returned query itself.
            Assert.Same(second, repository.QueryEvents[1].Query);
            Assert.Same(repository, repository.QueryEvents[0].Repository);
        }

        [Fact]
        public void InMemoryQueryRepository_AnswersWithDefaultHandler()
        {
            Assert.Equal(new[] { "a", "b" }, new InMemoryQueryRepository(Mixed).GetEntities<string>(new AllStrategy()));
        }

        [Fact]
        public void RecorderDecoratorQuery_RecordsQueryUnchanged()
        {
            var recorder = new RecorderDecoratorQuery();
            var repository = new InMemoryQueryRepository(Mixed) { QueryDecorator = recorder };

            var query = repository.GetEntities<string>(new AllStrategy());

            Assert.Equal(new[] { "a", "b" }, query);
            // Assert.Single checks that exactly one query was recorded, and Same checks that the
            // decorator returned the very instance it recorded.
            Assert.Same(query, Assert.Single(recorder.Queries));
        }

        [Fact]
        public void CommandDecorators_SaveConstructor_RejectsNullAndKeepsOtherDefaults()
        {
            // CommandDecorators is expected to reject a null save decorator with
            // ArgumentNullException.
            Assert.Throws<ArgumentNullException>(() => new CommandDecorators(null));

            var save = new RecorderDecoratorSaveCommand();
            var decorators = new CommandDecorators(save);

            Assert.Same(save, decorators.SaveCommandDecorator);
            Assert.IsType<DefaultAddCommandDecorator>(decorators.AddCommandDecorator);
            Assert.IsType<DefaultModifyCommandDecorator>(decorators.ModifyCommandDecorator);
            Assert.IsType<DefaultDeleteCommandDecorator>(decorators.DeleteCommandDecorator);
        }

        [Fact]
        public void Recorders_RecordEvenWhenActionThrows()
        {
            var decorators = new RecorderDecoratorCommands();
            Action<string> fail = e => throw new InvalidOperationException();

            // The repository argument is null because the recorders are called directly; each call
            // must still record the entity even though its action throws.
            Assert.Throws<InvalidOperationException>(() => decorators.AddCommandDecorator.Add(null, fail, "x"));
            Assert.Throws<InvalidOperationException>(() => decorators.ModifyCommandDecorator.Modify(null, fail, "x"));
            Assert.Throws<InvalidOperationException>(() => decorators.DeleteCommandDecorator.Delete(null, fail, "x"));
            Assert.Throws<InvalidOperationException>(() => decorators.SaveCommandDecorator.Save(null, () => throw new InvalidOperationException()));

            Assert.Equal(new[] { "x" }, decorators.AddEntities);
            Assert.Equal(new[] { "x" }, decorators.ModifyEntities);
            Assert.Equal(new[] { "x" }, decorators.DeleteEntities);
            Assert.Equal(1, decorators.SaveCount);
        }

        private static InMemoryRepository RunCommands(ICommandDecorators decorators)
        {
            // Trace: adding x and y brings the count to 2, modify makes it 3, and delete removes y
            // and makes it 4, so Save returns 4 and only x is left.
            var repository = new InMemoryRepository(new object[0], decorators);
            repository.Add("x");
            repository.Add("y");
            repository.Modify("x");
            repository.Delete("y");
            Assert.Equal(4, repository.Save());
            Assert.Equal(new[] { "x" }, repository.GetEntities<string>(new AllStrategy()));
            return repository;
        }

        [Fact]
        public void InMemoryRepository_RecordsCommandsThroughRecorderDecoratorCommands()
        {
            var decorators = new RecorderDecoratorCommands();
            RunCommands(decorators);

            Assert.Equal(new[] { "x", "y" }, decorators.AddEntities);
            Assert.Equal(new[] { "x" }, decorators.ModifyEntities);
            Assert.Equal(new[] { "y" }, decorators.DeleteEntities);
            Assert.Equal(1, decorators.SaveCount);
        }

        [Fact]
        public void InMemoryRepository_RecordsCommandsAndQueriesThroughRecorderDecoratorsAll()
        {
            var decorators = new RecorderDecoratorsAll();
            var repository = RunCommands(decorators);
            var query = repository.GetEntities<string>(new AllStrategy());

            Assert.Equal(new[] { "x", "y" }, decorators.AddEntities);
            Assert.Equal(new[] { "x" }, decorators.ModifyEntities);
            Assert.Equal(new[] { "y" }, decorators.DeleteEntities);
            Assert.Equal(1, decorators.SaveCount);
            // Last is needed because RunCommands already queried once, so the recorder also holds
            // an earlier query.
            Assert.Same(query, decorators.Queries.Last());
        }

        [Fact]
        public void InMemoryRepository_SaveCountsOnlyCommandsSinceLastSave()
        {
            // RunCommands already saved and reset the count to 0, and no command follows, so this
            // second Save returns 0.
            Assert.Equal(0, RunCommands(new CommandDecorators()).Save());
        }
    }
}
