namespace NRepository.Core.Events
{
    /// <summary>
    /// This is the Default Query Event Handler for Repository Events
    /// </summary>
    public class DefaultQueryEventdHandler : IRepositorySubscribe<RepositoryQueryEvent>
    {
        /// <summary>
        /// Base Handler
        /// </summary>
        /// <param name="queryDetails"><see cref="RepositoryQueryEvent"/></param>
        public void Handle(RepositoryQueryEvent queryDetails)
        {
        }
    }
}
