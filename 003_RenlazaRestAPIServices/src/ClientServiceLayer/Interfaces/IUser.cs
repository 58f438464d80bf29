namespace Renlaza.Rest.API.Services.ClientServiceLayer.Interfaces
{
    using Renlaza.Application.Services.Entities.USDK;
    using Renlaza.Application.Services.Item;
    using Renlaza.Application.Services.User;
    using Renlaza.Rest.API.Services.ClientServiceLayer.Entities;
    using System.Collections.Generic;
    using System.ServiceModel;
    using System.ServiceModel.Web;

    /// <summary>
    /// Interfaz de user
    /// </summary>
    [ServiceContract]
    public interface IUser
    {
        /// <summary>
        /// Response si puede buscar en todos los casos
        /// </summary>
        /// <returns>booleano que indica SI o NO</returns>
        [OperationContract]
        [WebGet(UriTemplate = "searchcase")]
        bool CanSearchAllCase();

        /// <summary>
        /// Metodo para obtener los campos adicionales del usuario
        /// </summary>
        /// <returns>Lista de campos adicionales</returns>
        [OperationContract]
        [WebGet(UriTemplate = "additionalfields")]
        List<AdditionalFieldInfo> GetAdditionalsFields();

        /// <summary>
        /// Metodo que permite obtener el detalle de un usuario
        /// </summary>
        /// <param name="id">identificador que incluye el detalle del cliente</param>
        /// <returns>retorna la información del detalle del cliente</returns>
        [OperationContract]
        [WebGet(UriTemplate = "{id}")]
        GetDetailCommand.Response GetDetail(string id);

        /// <summary>
        /// Metodo para obtener los tipos de licenciamiento de los cliente dependiendo de la suite
        /// </summary>
        /// <returns>respuesta con los tipos de licenciamiento</returns>
        [OperationContract]
        [WebGet(UriTemplate = "types/licenses")]
        GetTypesCommand.Response GetLicensesTypes();

        /// <summary>
        /// Metodo para obtener las novedades asociadas de un usuario
        /// </summary>
        /// <param name="id">Identificador del usuario</param>
        /// <returns>Lista de novedades</returns>
        [OperationContract]
        [WebGet(UriTemplate = "{id}/news")]
        List<News> GetNews(string id);

        /// <summary>
        /// Metodo para obtener los proyectos asociados de un usuario
        /// </summary>
        /// <returns>Lista de proyectos</returns>
        [OperationContract]
        [WebGet(UriTemplate = "projects")]
        List<ComboElement> GetProjects();

        /// <summary>
        /// Metodo para obtener la lista de encuestas a un cliente
        /// </summary>
        /// <param name="id">Identificador de cliente</param>
        /// <returns>Lista de encuestas</returns>
        [OperationContract]
        [WebGet(UriTemplate = "{id}/survey/list")]
        ListData<SurveyInfo> GetSurveys(string id);

        /// <summary>
        /// Metodo que permite actualizar un usuario
        /// </summary>
        /// <param name="id">Identificador del usuario a actualizar</param>
        /// <param name="dataElements">Datos del usuario</param>
        /// <returns>retorna True o False de si pudo actualizar o no</returns>
        [OperationContract]
        [WebInvoke(Method = "PUT", UriTemplate = "{id}")]
        bool Update(string id, GenericItem dataElements);

        /// <summary>
        /// Metodo que permite actualizar la contraseña de un usuario
        /// </summary>
        /// <param name="data">Datos del usuario</param>
        /// <returns>retorna True o False de si pudo actualizar o no</returns>
        [OperationContract]
        [WebInvoke(Method = "PUT", UriTemplate = "password")]
        bool UpdatePassword(List<ComboStringElement> data);
    }
}
