/*
 * Holds one replaceable decorator per command slot; InMemoryRepository reads the slot on every
 * command, so a property set later takes effect from the next call.
 */
namespace NRepository.Core.Command
{
    public interface ICommandDecorators
    {
        IAddCommandDecorator AddCommandDecorator { get; set; }
        IModifyCommandDecorator ModifyCommandDecorator { get; set; }
        IDeleteCommandDecorator DeleteCommandDecorator { get; set; }
        ISaveCommandDecorator SaveCommandDecorator { get; set; }
    }
}
