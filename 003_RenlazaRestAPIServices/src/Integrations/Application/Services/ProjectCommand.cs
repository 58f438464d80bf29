using Renlaza.Component.Chat.Entities;
using Renlaza.Rest.API.Services.Integrations.Connection;
using Renlaza.Rest.API.Services.Integrations.Entities;
using System.Collections.Generic;

namespace Renlaza.Rest.API.Services.Integrations.Application.Services
{
    /// <summary>
    ///   Class that responds to the requests for chat projects
    ///   .</summary>
    public class ProjectCommand
    {
        #region Fields

        /// <summary>
        ///   Connection
        ///   .</summary>
        private readonly Connections Connection;

        /// <summary>
        ///   Tenant .
        /// </summary>
        private static readonly int tenantId = 0;

        #endregion

        #region Constructors

        /// <summary>
        ///   Initializes a new instance of the <see cref="ProjectCommand"/> class.
        ///   .</summary>
        public ProjectCommand()
        {
            // Each ProjectCommand owns its own Connections, and that Connections builds its own
            // ChatFactory on first use.
            this.Connection = new Connections();
        }

        #endregion

        #region Methods

        /// <summary>
        /// Adds the project.
        /// </summary>
        /// <param name="project">The project.</param>
        /// <param name="userCurrent">The user current.</param>
        /// <returns>A Chat's ProjectInfo</returns>
        public ProjectInfo AddProject(Entities.Project project, int userCurrent)
        {
            // tenantId is always 0 in this class, whatever tenant the project belongs to.
            return this.Connection.Module.Application.AddProject(project.ApplicationId, tenantId, project.CodeProject, project.ProjectName);
        }

        /// <summary>
        /// Adds the user.
        /// </summary>
        /// <param name="personInfo">The person information.</param>
        /// <param name="projectId">The project unique identifier.</param>
        /// <returns>A Chat's PersonInfo</returns>
        public PersonInfo AddUser(PersonInfo personInfo, int projectId)
        {
            PersonInfo personInfoReturn = null;
            // Looking up by e-mail first reuses an existing person instead of creating a
            // duplicate.
            personInfoReturn = this.Connection.Module.Person.Get(personInfo.Email);
            // The project is looked up under the fixed ApplicationCodeAsdk, not a caller-supplied
            // application.
            var project = this.Connection.Module.Project.Get(Constants.ValueKeys.ApplicationCodeAsdk, tenantId, projectId);

            // When the project is not found, nothing is created or linked. The person found by
            // e-mail, or null, is still returned.
            if (project != null)
            {
                if (personInfoReturn == null)
                {
                    personInfoReturn = this.Connection.Module.Person.Create(personInfo);
                }

                // Create may yield null, in which case no role is added and null is returned.
                if (personInfoReturn != null)
                {
                    this.Connection.Module.Person.AddRole(personInfoReturn.Id, project.Id, PersonRoles.Agent);
                }
            }

            return personInfoReturn;
        }

        /// <summary>
        ///   Checks if an agent requesting participatión in chat is associated with the project
        /// </summary>
        /// <param name="agent">The agent.</param>
        /// <returns>a value indicating whether the agent is associated returns <code>true</code> otherwise <code>false</code></returns>
        public bool CheckAgent(Entities.Agent agent)
        {
            bool isActive = false;

            // Any failure, including a null agent or a null lookup result, yields false, so this
            // method never throws.
            try
            {
                var personInfo = this.Connection.Module.Agent.Get(agent.UserId, agent.Email, agent.CodeApp, agent.TenantId, agent.CodeProject);
                if (personInfo.Active)
                {
                    isActive = true;
                }
            }
            catch
            {
                isActive = false;
            }

            return isActive;
        }

        /// <summary>
        /// Gets the chat.
        /// </summary>
        /// <param name="sessionId">The session unique identifier.</param>
        /// <returns>A Chat's list of conversations</returns>
        public List<ConversationInfo> GetChat(int sessionId)
        {
            return this.Connection.Module.Chat.GetChat(sessionId, PersonRoles.User, 0, string.Empty);
        }

        /// <summary>
        /// Updates the parameters.
        /// </summary>
        /// <param name="connectionId">The connection unique identifier.</param>
        /// <param name="customParameters">The custom parameters.</param>
        /// <returns>A Chat's ConnectionInfo</returns>
        public ConnectionInfo UpdateParameters(string connectionId, string customParameters)
        {
            // Only Id and CustomParametersObject are set. Every other ConnectionInfo member keeps
            // its default.
            return this.Connection.Module.Chat.UpdateConnection(new ConnectionInfo
            {
                CustomParametersObject = customParameters,
                Id = connectionId,
            });
        }
        #endregion
    }
}
