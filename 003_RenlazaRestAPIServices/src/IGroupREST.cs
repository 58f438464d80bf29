using System.ServiceModel;
using System.ServiceModel.Web;
using Renlaza.Application.Services.Group;

namespace Renlaza.Rest.API.Services
{
    /// <summary>
    /// Contract for the Group REST service.
    /// </summary>
    [ServiceContract]
    public interface IGroupREST
    {
        /// <summary>
        /// Getting specialists reassignment
        /// </summary>
        /// <param name="id">The id of the group</param>
        /// <param name="projectId">The project id</param>
        /// <param name="currentSpecialistId">The current specialist id</param>
        /// <param name="criteria">To search specialist by name or login</param>
        [OperationContract]
        [WebGet(UriTemplate = "{id}/specialistsreassignment/list?projectId={projectId}&currentSpecialistId={currentSpecialistId}&criteria={criteria}")]
        GetSpecialistsReassignmentCommand.Response GetSpecialistReassignment(string id, string projectId, string currentSpecialistId, string criteria);

        /// <summary>
        /// Gets the specialists in group
        /// </summary>
        /// <param name="id">The id of group</param>
        /// <param name="available">if is available</param>
        [OperationContract]
        [WebGet(UriTemplate = "{id}/specialists?available={available}")]
        GetSpecialistsCommand.Response GetSpecialists(string id, string available);

        /// <param name="id">Group's id</param>
        /// <param name="projectId">Project id</param>
        /// <param name="available">Available</param>
        /// <returns>Response with specialists</returns>
        [OperationContract]
        [WebGet(UriTemplate = "{id}/project/{projectId}/specialists?available={available}")]
        GetSpecialistsByProyectCommand.Response GetSpecialistsByProyect(string id, string projectId, string available);
    }
}
