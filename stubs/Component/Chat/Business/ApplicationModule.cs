// Stand-in for the maker's chat application part (ChatFactory.Application): the projects an application registers, kept in the stand-in's store.
namespace Renlaza.Component.Chat.Business
{
    using System;
    using System.Linq;
    using Renlaza.Component.Chat.Entities;

    public class ApplicationModule
    {
        /// <summary>
        /// Registers the project of the application and tenant with that code, or renames the one
        /// already registered; gives the stored project.
        /// </summary>
        public ProjectInfo AddProject(int applicationId, int tenantId, int code, string name)
        {
            if (string.IsNullOrEmpty(name))
            {
                throw new ArgumentException("ProjectNameIsRequired");
            }

            lock (ChatData.Sync)
            {
                var table = ChatData.Projects;
                var project = table.FirstOrDefault(x => x.ApplicationId == applicationId && x.TenantId == tenantId && x.Code == code);
                if (project == null)
                {
                    project = new ProjectInfo { ApplicationId = applicationId, TenantId = tenantId, Code = code, Id = ChatData.NextId(table, x => x.Id) };
                    table.Add(project);
                }

                project.Name = name;
                return ChatData.Copy(project);
            }
        }
    }
}
