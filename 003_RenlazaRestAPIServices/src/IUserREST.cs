namespace Renlaza.Rest.API.Services
{
    using System.IO;
    using System.ServiceModel;
    using System.ServiceModel.Web;
    using System.Threading.Tasks;
    using Renlaza.Application.Services.AdditionalFields;
    using Renlaza.Application.Services.Item;
    using Renlaza.Application.Services.User;
    using AddCommand = Renlaza.Application.Services.User.AddCommand;
    using UpdateCommand = Renlaza.Application.Services.User.UpdateCommand;

    /// <summary>
    /// Servicios Rest relacionados con los usuarios.
    /// </summary>
    [ServiceContract]
    public interface IUserREST
    {
        /// <summary>
        /// Agrega un usuario.
        /// </summary>
        /// <param name="request"> La petición a procesar. </param>
        /// <returns> La respuesta de agregar el usuario. </returns>
        [OperationContract]
        [WebInvoke(Method = "POST", UriTemplate = "")]
        AddCommand.Response AddUser(AddCommand.Request request);

        /// <summary>
        /// Obtiene los campos adicionales con informacion basica. Es configurable la informacion que viene en la respuesta de la misma.
        /// </summary>
        /// <param name="request"> Indica la informacion de los campos adicionales. </param>
        /// <returns> Listado de campos adicionales con informacion basica. </returns>
        [OperationContract]
        [WebInvoke(Method = "POST", UriTemplate = "additionalfields")]
        GetAdditionalsFieldsCommand.Response GetAdditionalFields(GetAdditionalsFieldsCommand.Request request);

        /// <summary>
        /// Obtiene los artículos.
        /// </summary>
        /// <param name="filter"> El filtro de los artículos. </param>
        /// <returns> Listado de elementos. </returns>
        [OperationContract]
        [WebGet(UriTemplate = "articles?filter={filter}")]
        ListArticlesCommand.Response GetArticles(string filter);

        /// <summary>
        /// Obtiene la lista de elementos de configuración por responsable.
        /// </summary>
        /// <param name="id"> Usuario responsable del elemento de configuración. </param>
        /// <param name="request"> Request con los datos para la consulta. </param>
        /// <returns> listado de elementos de categorización. </returns>
        [OperationContract]
        [WebInvoke(Method = "POST", UriTemplate = "{id}/cis")]
        GetCisByResponsibleCommand.Response GetCisByResponsible(string id, GetCisByResponsibleCommand.Request request);

        /// <summary>
        /// Obtiene un detalle de un usuario.
        /// </summary>
        /// <param name="id"> id del usuario. </param>
        /// <returns> GetDetailCommand.Response con el detalle solicitado. </returns>
        [OperationContract]
        [WebGet(UriTemplate = "?id={id}")]
        GetDetailCommand.Response GetDetail(string id);

        /// <summary>
        /// Obtiene un detalle de un usuario por UserName.
        /// </summary>
        /// <param name="userName"> Nombre de usuario. </param>
        /// <returns> GetDetailByUserNameCommand.Response con el detalle solicitado. </returns>
        [OperationContract]
        [WebGet(UriTemplate = "{userName}/detail")]
        GetDetailByUserNameCommand.Response GetDetailByUserName(string userName);

        /// <summary>
        /// Obtiene una imagen de un usuario.
        /// </summary>
        /// <param name="imageId"> El id de la imagen del usuario. </param>
        /// <returns> Stream (Binario) de la imagen del usuario. </returns>
        [OperationContract]
        [WebGet(UriTemplate = "image/{imageId}")]
        Task<Stream> GetImage(string imageId);

        /// <summary>
        /// Obtiene los tipos de licencias.
        /// </summary>
        /// <returns> Listado de los tipos de licencias. </returns>
        [OperationContract]
        [WebGet(UriTemplate = "licencestypes")]
        GetTypesCommand.Response GetLicensesTypes();

        /// <summary>
        /// Obtiene la lista de proyectos del usuario.
        /// </summary>
        /// <param name="request"> Con los datos para la busqueda. </param>
        /// <returns> Listado de proyectos con su informacion básica. </returns>
        [OperationContract]
        [WebInvoke(Method = "POST", UriTemplate = "projects")]
        GetProjectsCommand.Response GetProjects(GetProjectsCommand.Request request);

        /// <summary>
        /// Búsqueda de usuarios.
        /// </summary>
        /// <param name="id"> El id del usuario. </param>
        /// <param name="itemType"> El tipo de ítem. </param>
        /// <param name="projectId"> El id del projecto para filtrar. </param>
        /// <param name="criteria"> El criterio de búsqueda. </param>
        /// <returns> Lista de usuarios filtrada. </returns>
        [OperationContract]
        [WebGet(UriTemplate = "{id}/search?itemType={itemType}&projectId={projectId}&criteria={criteria}")]
        SearchUsersCommand.Response SearchUsers(string id, string itemType, string projectId, string criteria);

        /// <summary>
        /// Actualiza la contraseña de un usuario.
        /// </summary>
        /// <param name="request"> Request con los datos a actualizar. </param>
        /// <returns> Numer mayor a cero si la actualización fue correcta, menor o igual a cero si no lo fue. </returns>
        [OperationContract]
        [WebInvoke(Method = "PATCH", UriTemplate = "password")]
        UpdatePasswordCommand.Response UpdatePassword(UpdatePasswordCommand.Request request);

        /// <summary>
        /// Actualiza un usuario.
        /// </summary>
        /// <param name="id"> El id del usuario a actualizar. </param>
        /// <param name="request"> La petición a procesar. </param>
        /// <returns> La respuesta de la actualización del usuario. </returns>
        [OperationContract]
        [WebInvoke(Method = "PUT", UriTemplate = "{id}")]
        UpdateCommand.Response UpdateUser(string id, UpdateCommand.Request request);
    }
}
