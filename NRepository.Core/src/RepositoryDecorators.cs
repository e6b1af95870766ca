using NRepository.Core.Command;
using NRepository.Core.Query;

namespace NRepository.Core
{
    /// <summary>
    /// The command slots plus a query slot; every slot starts with its default.
    /// </summary>
    public class RepositoryDecorators : CommandDecorators
    {
        public RepositoryDecorators()
        {
            QueryDecorator = new DefaultQueryDecorator();
        }

        public IQueryDecorator QueryDecorator { get; set; }
    }
}
