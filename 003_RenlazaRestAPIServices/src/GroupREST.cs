/*
 * Exposes read operations over specialist groups as web service methods. Each method checks its
 * required string ids, parses them into a command request, dispatches it through Send and returns
 * the response. Failures go to HandleException with an error code, the class name and the method
 * name, after which the method returns the response, which is still null.
 */
namespace Renlaza.Rest.API.Services
{
    using Renlaza.Common.Util;
    using Renlaza.Rest.API.Infraestructure;
    using System;
    using System.Web;
    using Renlaza.ASMS.Entities;
    using Application.Services.Group;

    /// <summary>
    /// Clase que expone las operaciones relacionadas con la gestión de Grupos.
    /// </summary>
    public class GroupREST : AuthenticatedWebServiceBase, IGroupREST
    {
        #region Implementación de la interface IGroupREST

        /// <summary>
        ///  Obtiene los especialistas de reasignación del grupo indicado.
        /// </summary>
        public GetSpecialistsReassignmentCommand.Response GetSpecialistReassignment(string id, string projectId, string currentSpecialistId, string criteria)
        {
            // Stays null unless Send completes.
            GetSpecialistsReassignmentCommand.Response response = null;

            try
            {
                // All three ids are required and must parse as integers; criteria is optional and
                // is passed through unchanged, even when null or empty.
                Validator.NotEmpty(id, "Id");
                Validator.NotEmpty(projectId, "ProjectId");
                Validator.NotEmpty(currentSpecialistId, "CurrentSpecialistId");

                GetSpecialistsReassignmentCommand.Request request = new GetSpecialistsReassignmentCommand.Request
                {
                    CurrentSpecialistId = Validator.Parse<int>(currentSpecialistId, "CurrentSpecialistId"),
                    Id = Validator.Parse<int>(id, "Id"),
                    ProjectId = Validator.Parse<int>(projectId, "ProjectId"),
                    Criteria = criteria,
                };

                response = Send<GetSpecialistsReassignmentCommand.Response>(request);
            }
            catch (Exception ex)
            {
                HandleException(ex, "FailureGetSpecialistReassignment", "GroupREST", "GetSpecialistReassignment");
            }

            return response;
        }

        /// <summary>
        /// Obtiene los Especialistas pertenecientes al grupo indicado.
        /// </summary>
        public GetSpecialistsCommand.Response GetSpecialists(string id, string available)
        {
            // Stays null unless Send completes.
            GetSpecialistsCommand.Response response = null;

            try
            {
                Validator.NotEmpty(id, "Id");

                GetSpecialistsCommand.Request request = new GetSpecialistsCommand.Request
                {
                    Id = Validator.Parse<int>(id, "Id")
                };

                // An absent or empty available value means false, so a missing query value sends
                // Available as false; any other value must parse as a bool.
                if (string.IsNullOrEmpty(available))
                {
                    request.Available = false;
                }
                else
                {
                    request.Available = Validator.Parse<bool>(available, "available");
                }

                // The finished request is validated as a whole only after the id and the flag are
                // set, so this check sees the defaulted Available value.
                Validator.Validate(request);

                response = Send<GetSpecialistsCommand.Response>(request);
            }
            catch (Exception ex)
            {
                HandleException(ex, "FailureGetSpecialists", "GroupREST", "GetSpecialists");
            }

            return response;
        }

        /// <summary>
        /// Obtiene los Especialistas pertenecientes al grupo y proyecto indicados
        /// </summary>
        public GetSpecialistsByProyectCommand.Response GetSpecialistsByProyect(string id, string projectId, string available)
        {
            // Stays null unless Send completes.
            GetSpecialistsByProyectCommand.Response response = null;

            try
            {
                // Both the group id and the project id are required and must parse as integers
                // before the request is built.
                Validator.NotEmpty(id, "Id");
                Validator.NotEmpty(projectId, "ProjectId");

                GetSpecialistsByProyectCommand.Request request = new GetSpecialistsByProyectCommand.Request
                {
                    Id = Validator.Parse<int>(id, "Id"),
                    ProjectId = Validator.Parse<int>(projectId, "ProjectId")
                };

                // Follows the same rule as GetSpecialists: an empty or missing available value
                // defaults to false, and anything else must parse as a bool.
                if (string.IsNullOrEmpty(available))
                {
                    request.Available = false;
                }
                else
                {
                    request.Available = Validator.Parse<bool>(available, "available");
                }

                // Validation runs on the completed request, after both ids and the flag are set,
                // and before Send is called.
                Validator.Validate(request);

                response = Send<GetSpecialistsByProyectCommand.Response>(request);
            }
            catch (Exception ex)
            {
                HandleException(ex, "FailureGetSpecialistsByProyect", "GroupREST", "GetSpecialistsByProyect");
            }

            return response;
        }
        #endregion
    }
}
