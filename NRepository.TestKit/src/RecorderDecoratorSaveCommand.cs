/*
 * Counts save calls and then runs the real save, returning its result unchanged.
 */
using System;
using NRepository.Core.Command;

namespace NRepository.TestKit
{
    public class RecorderDecoratorSaveCommand : ISaveCommandDecorator
    {
        public int Counter { get; private set; }

        public int Save(ICommandRepository repository, Func<int> saveFunc)
        {
            // The count rises before saveFunc runs, so a save that throws is still counted.
            Counter++;

            return saveFunc();
        }
    }
}
