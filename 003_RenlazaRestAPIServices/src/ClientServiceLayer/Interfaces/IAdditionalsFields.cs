namespace Renlaza.Rest.API.Services.ClientServiceLayer.Interfaces
{
    using Renlaza.Application.Services.AdditionalFields;
    using Renlaza.Rest.API.Services.ClientServiceLayer.Entities;
    using System.Collections.Generic;
    using System.ServiceModel;
    using System.ServiceModel.Web;

    /// <summary>
    /// Interfáz de campos adicionales
    /// </summary>
    [ServiceContract]
    public interface IAdditionalsFields
    {
        /// <summary>
        /// Metodo para listar los valores de un campo adicional
        /// </summary>
        /// <param name="id">Identificador del campo</param>
        /// <param name="fieldType">Tipo de campo</param>
        /// <param name="dataType">Tipo de datos</param>
        /// <param name="parentId">Identificacdor del padre</param>
        /// <param name="catalogId">Identificador del catalogo</param>
        /// <returns>Lista con valores</returns>
        [OperationContract]
        [WebGet(UriTemplate = "{id}/type/{fieldType}/values?dataType={dataType}&parentId={parentId}&catalogId={catalogId}")]
        List<LookupValue> FailureGetLookupValues(string id, string fieldType, string dataType, string parentId, string catalogId);

        /// <summary>
        /// Metodo para obtener la jerarquía 
        /// </summary>
        /// <param name="id">Identificador del campo adicional</param>
        /// <param name="type">Tipo de datos</param>
        /// <param name="catalogId">Identificador del catalogo</param>
        /// <returns>Response con información de jerarquía</returns>
        [OperationContract]
        [WebGet(UriTemplate = "{id}/catalog/{catalogId}/fieldType/{type}/hierarchy")]
        GetHierarchyCommand.Response GetHierarchy(string id, string type, string catalogId);
    }
}
