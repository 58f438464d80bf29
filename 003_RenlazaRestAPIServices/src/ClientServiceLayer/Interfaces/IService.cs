namespace Renlaza.Rest.API.Services.ClientServiceLayer.Interfaces
{
    using Renlaza.Application.Services.Service;
    using Renlaza.Rest.API.Services.ClientServiceLayer.Entities;
    using System.Collections.Generic;
    using System.ServiceModel;
    using System.ServiceModel.Web;
    
        /// <summary>
        /// Interfáz de serivcios del api
        /// </summary>
        [ServiceContract]
        public interface IService
        {
           /// <summary>
           /// Método para obtener las categorias que pertenecen a un servicio
           /// </summary>
           /// <param name="id">Identificador del servicio</param>
           /// <returns>Lista de categorias</returns>
           [OperationContract]
           [WebGet(UriTemplate = "{id}/categories")]
           List<ListElement> GetCategories(string id);

           /// <summary>Metodo que permite obtener el detalle de un servicio por id</summary>
           /// <param name="id">Identificador del servicio</param>
           /// <param name="language">language of client</param>
           /// <returns>detalle de servicio</returns>
           [OperationContract]
           [WebGet(UriTemplate = "{id}?language={language}")]
           GetDetailCommand.Response GetObject(string id, string language);
        }
}
