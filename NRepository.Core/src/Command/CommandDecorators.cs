/*
 * Holds one decorator for each command kind (add, modify, delete, save), filling every slot with
 * its default so callers can replace any one through its property while the others keep their
 * defaults.
 */
using System;

namespace NRepository.Core.Command
{
    public class CommandDecorators : ICommandDecorators
    {
        private IAddCommandDecorator _addDecorator;
        private IModifyCommandDecorator _modifyCommandDecorator;
        private IDeleteCommandDecorator _deleteCommandDecorator;
        private ISaveCommandDecorator _saveCommandDecorator;

        /// <summary>
        /// Chains to the parameterless constructor first so the add, modify and delete slots get
        /// defaults, then swaps in the given save decorator; a null argument throws rather than
        /// replacing the default.
        /// </summary>
        public CommandDecorators(ISaveCommandDecorator saveCommand)
            : this()
        {
            if (saveCommand == null) throw new ArgumentNullException("saveCommand", "saveCommand is null.");
            SaveCommandDecorator = saveCommand;
        }

        public CommandDecorators()
        {
            AddCommandDecorator = new DefaultAddCommandDecorator();
            ModifyCommandDecorator = new DefaultModifyCommandDecorator();
            DeleteCommandDecorator = new DefaultDeleteCommandDecorator();
            SaveCommandDecorator = new DefaultSaveCommandDecorator();
        }

        /// <summary>
        /// These setters take any value without checks, so assigning null leaves that slot null.
        /// </summary>
        public IAddCommandDecorator AddCommandDecorator
        {
            get { return _addDecorator; }
            set { _addDecorator = value; }
        }

        public IModifyCommandDecorator ModifyCommandDecorator
        {
            get { return _modifyCommandDecorator; }
            set { _modifyCommandDecorator = value; }
        }

        public IDeleteCommandDecorator DeleteCommandDecorator
        {
            get { return _deleteCommandDecorator; }
            set { _deleteCommandDecorator = value; }
        }

        public ISaveCommandDecorator SaveCommandDecorator
        {
            get { return _saveCommandDecorator; }
            set { _saveCommandDecorator = value; }
        }
    }
}
