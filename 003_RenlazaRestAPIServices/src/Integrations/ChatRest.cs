using System;
using System.Collections.Generic;
using System.ServiceModel;
using System.ServiceModel.Web;
using Renlaza.Common.Util;
using Renlaza.Component.Chat.Entities;
using Renlaza.Rest.API.Infraestructure;
using Renlaza.Rest.API.Services.Integrations.Application.Services;
using Renlaza.Rest.API.Services.Integrations.Entities;

namespace Renlaza.Rest.API.Services.Integrations
{
    /// <summary>
    /// Exposes specification methods of custom chat
    /// </summary>
    public class ChatRest : WebServiceBase, IChatRest
    {
        #region IChatRest

        /// <summary>
        /// Adds the project.
        /// </summary>
        /// <param name="project">The project.</param>
        /// <returns>A Chat's ProjectInfo</returns>
        public ProjectInfo AddProject(Project project)
        {
            // Returned as null when the call fails and HandleException returns.
            ProjectInfo projectReturn = null;

            try
            {
                // A null project fails here with NullReferenceException, which is routed to
                // HandleException.
                projectReturn = new ProjectCommand().AddProject(project, project.UserId);
            }
            catch (Exception ex)
            {
                HandleException(ex, "FailureAddProject", "ChatREST", "AddProject");
            }

            return projectReturn;
        }

        /// <summary>
        /// Adds the users.
        /// </summary>
        /// <param name="personInfo">The person information.</param>
        /// <param name="projectId">The project unique identifier.</param>
        /// <returns>A Chat's PersonInfo</returns>
        /// <exception cref="System.ArgumentException">PersonInfoIsNull</exception>
        public PersonInfo AddUsers(PersonInfo personInfo, string projectId)
        {
            PersonInfo personInfoReturn = null;

            try
            {
                // Null and empty checks come before parsing, so each case reports its own message.
                // Non-numeric text is left to Validator.Parse.
                if (personInfo == null)
                {
                    throw new ArgumentException("PersonInfoIsNull");
                }

                if (string.IsNullOrEmpty(projectId))
                {
                    throw new ArgumentException("ProjectIdIsNull");
                }

                // Every call builds a new ProjectCommand, and so a new Connections and
                // ChatFactory.
                personInfoReturn = new ProjectCommand().AddUser(personInfo, Validator.Parse<int>(projectId, "ProjectId"));
            }
            catch (Exception ex)
            {
                HandleException(ex, "FailureAddUsers", "ChatREST", "AddUsers");
            }

            return personInfoReturn;
        }

        /// <summary>
        /// Gets the chat.
        /// </summary>
        /// <param name="sessionId">The session unique identifier.</param>
        /// <returns>A Chat's List of ConversationInfo</returns>
        /// <exception cref="System.ArgumentException">SessionIdIsNull</exception>
        public List<ConversationInfo> GetChat(string sessionId)
        {
            List<ConversationInfo> conversationsReturn = null;

            try
            {
                // An empty sessionId is rejected before parsing.
                if (string.IsNullOrEmpty(sessionId))
                {
                    throw new ArgumentException("SessionIdIsNull");
                }

                conversationsReturn = new ProjectCommand().GetChat(Validator.Parse<int>(sessionId, "SessionId"));
            }
            catch (Exception ex)
            {
                HandleException(ex, "FailureGetChat", "ChatREST", "GetChat");
            }

            return conversationsReturn;
        }

        /// <summary>
        /// Determines whether this instance is asociated.
        /// </summary>
        /// <param name="agentInfo">The agent information.</param>
        /// <returns>
        ///  a matching the <see cref="bool" />
        ///  </returns>
        /// <exception cref="System.ArgumentException">AgentInfoIsNull</exception>
        public bool IsAsociated(Agent agentInfo)
        {
            // false means either an inactive agent or any failure. The two are not distinguishable
            // by the caller.
            bool isActive = false;
            try
            {
                if (agentInfo == null)
                {
                    throw new ArgumentException("AgentInfoIsNull");
                }

                // CheckAgent swallows its own errors, so HandleException here sees only the null
                // check or a failure building ProjectCommand.
                isActive = new ProjectCommand().CheckAgent(agentInfo);
            }
            catch (Exception ex)
            {
                HandleException(ex, "FailureIsAsociated", "ChatREST", "IsAsociated");
            }

            return isActive;
        }

        /// <summary>
        /// Updates the parameters.
        /// </summary>
        /// <param name="connectionId">The connection unique identifier.</param>
        /// <param name="customParameters">The custom parameters.</param>
        /// <exception cref="System.ArgumentException">
        /// ConnectionIdIsNull or
        /// CustomParametersIsNull
        /// </exception>
        public void UpdateParameters(string connectionId, string customParameters)
        {
            try
            {
                if (string.IsNullOrEmpty(connectionId))
                {
                    throw new ArgumentException("ConnectionIdIsNull");
                }

                // An empty customParameters is rejected, so parameters cannot be cleared through
                // this method.
                if (string.IsNullOrEmpty(customParameters))
                {
                    throw new ArgumentException("CustomParametersIsNull");
                }

                // The returned ConnectionInfo is discarded. Failures surface only through
                // HandleException.
                new ProjectCommand().UpdateParameters(connectionId, customParameters);
            }
            catch (Exception ex)
            {
                HandleException(ex, "FailureUpdateParameters", "ChatREST", "UpdateParameters");
            }
        }

        #endregion
    }
}
