// Stand-in for the maker's chat agent part (ChatFactory.Agent): finds the agents of the projects kept in the stand-in's store.
namespace Renlaza.Component.Chat.Business
{
    using System;
    using System.Linq;
    using Renlaza.Component.Chat.Entities;

    public class AgentModule
    {
        /// <summary>
        /// The person with that email who is an agent of the project of the application and tenant
        /// (none: 0) with that code, or null. The chat knows people by their email, so the
        /// application's user id finds no one by itself.
        /// </summary>
        public PersonInfo Get(int userId, string email, int applicationId, int? tenantId, int code)
        {
            if (string.IsNullOrEmpty(email))
            {
                return null;
            }

            lock (ChatData.Sync)
            {
                var project = ChatData.Projects.FirstOrDefault(x => x.ApplicationId == applicationId && x.TenantId == (tenantId ?? 0) && x.Code == code);
                var person = ChatData.People.FirstOrDefault(x => string.Equals(x.Email, email, StringComparison.OrdinalIgnoreCase));
                if (project == null || person == null
                    || !ChatData.Roles.Any(x => x.PersonId == person.Id && x.ProjectId == project.Id && x.Role == PersonRoles.Agent))
                {
                    return null;
                }

                return ChatData.Copy(person);
            }
        }
    }
}
