using System.ServiceModel;
using System.ServiceModel.Web;
using Renlaza.Application.Services.Component;

namespace Renlaza.Rest.API.Services
{
    /// <summary>
    /// Contract for the Components REST service.
    /// </summary>
    [ServiceContract]
    public interface IComponentREST
    {
        /// <summary>
        /// Method to delete the component.
        /// </summary>
        /// <param name="id">Identificator the component</param>
        /// <returns>Verification of the delete</returns>
        [OperationContract]
        [WebInvoke(Method = "DELETE",
            UriTemplate = "{id}")]
        DeleteComponentCommand.Response DeleteComponent(string id);

        /// <summary>
        /// Method for the modify a component in a Component REST service.
        /// </summary>
        /// <param name="id">The component identifier.</param>
        /// <param name="request">The component request</param>
        /// <returns>The response of the modify a component</returns>
        [OperationContract]
        [WebInvoke(Method = "PUT",
            UriTemplate = "{id}")]
        UpdateComponentCommand.Response UpdateComponent(string id, UpdateComponentCommand.Request request);
    }
}
