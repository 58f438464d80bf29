// Stand-in for the maker's chat project part (ChatFactory.Project): looks up the projects kept in the stand-in's store.
namespace Renlaza.Component.Chat.Business
{
    using System;
    using System.Linq;
    using Renlaza.Component.Chat.Entities;

    public class ProjectModule
    {
        /// <summary>
        /// The project of the application and tenant with that code, or null.
        /// </summary>
        public ProjectInfo Get(int applicationId, int tenantId, int code)
        {
            lock (ChatData.Sync)
            {
                return ChatData.Copy(ChatData.Projects.FirstOrDefault(x => x.ApplicationId == applicationId && x.TenantId == tenantId && x.Code == code));
            }
        }
    }
}
