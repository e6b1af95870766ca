/*
 * Runs four commands through an in-memory repository with recording decorators. It then prints the
 * save count, the remaining strings and what the recorders saw. Finally it queries a repository
 * that raises query events twice and prints how many events it holds.
 */
using System;
using System.Linq;
using NRepository.Core;
using NRepository.TestKit;

var recorders = new RecorderDecoratorsAll();
var repository = new InMemoryRepository(new object[] { "apple", 42 }, recorders);
repository.Add("banana");
repository.Add("cherry");
repository.Modify("apple");
repository.Delete("cherry");
// Two adds, one modify and one delete make 4 commands, so Save prints 4.
Console.WriteLine($"Save returned {repository.Save()}");
Console.WriteLine($"Strings: {string.Join(", ", repository.GetEntities<string>(new AllStrategy()))}");
Console.WriteLine($"Added: {string.Join(", ", recorders.AddEntities)}; modified: {string.Join(", ", recorders.ModifyEntities)}; " +
    $"deleted: {string.Join(", ", recorders.DeleteEntities)}; saves: {recorders.SaveCount}; queries: {recorders.Queries.Count()}");

var withEvents = new WithEventsQueryRepository(new object[] { "a", "b", 1 });
for (var i = 0; i < 2; i++)
    Console.WriteLine($"Strings: {string.Join(", ", withEvents.GetEntities<string>(new AllStrategy()))}");
Console.WriteLine($"Query events: {withEvents.QueryEvents.Count}");

class AllStrategy : QueryStrategyBase
{
    public override IQueryable<T> GetQueryableEntities<T>() => QueryableRepository.GetQueryableEntities<T>();
}
