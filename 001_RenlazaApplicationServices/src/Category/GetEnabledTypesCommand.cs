using Renlaza.ASDK.Interfaces;
using Renlaza.ASMS.Business;
using Renlaza.ASMS.Entities;
using Renlaza.Common.Entities;
using MediatR;
using System.Collections.Generic;
using System.Runtime.Serialization;

namespace Renlaza.Application.Services.Category
{
    /// <summary>
    /// Lists the item types enabled for a category, each with its model id and model script.
    /// </summary>
    public static class GetEnabledTypesCommand
    {
        /// <summary>
        /// Class Handler.
        /// </summary>
        public class Handler : IRequestHandler<Request, Response>
        {
            /// <summary>
            /// Lista los tipos habilitados de una categoria
            /// </summary>
            /// <param name="message">Entidad para enviar al servicio.</param>
            /// <returns>Retorna respuesta con el contrato</returns>
            public Response Handle(Request message)
            {
                Response response = new Response();

                ICategory statii = Factory.Resolve<ICategory>();
                List<CategoryTypeInfo> kinds = null;
                // A null or empty result leaves Data and Count unset on the response.
                kinds = statii.ListTypes(message.Id);

                if (kinds != null && kinds.Count > 0)
                {
                    response.Data = new List<Types>();
                    // A single handler instance is reused for every type. It is called directly,
                    // not dispatched through MediatR.
                    Item.GetModelByCategoryCommand.Handler handler = new Item.GetModelByCategoryCommand.Handler();
                    foreach (CategoryTypeInfo item in kinds)
                    {
                        // The ItemType string and ItemTypeId both come from item.Type. CategoryId
                        // and Type are read with .Value, so a null in either throws.
                        Types kind = new Types() 
                        { CategoryId = item.CategoryId, 
                          ItemType = item.Type.ToString(),
                          ItemTypeId = (RenlazaType)item.Type,
                          ModelId = item.ModelId,
                          Script = handler.Handle(new Item.GetModelByCategoryCommand.Request(){ CategoryId = item.CategoryId.Value, ItemType = item.Type.Value }).Script
                        };

                        response.Data.Add(kind);
                    }

                    // Count equals the number of enabled types, one Types entry per type.
                    response.Count = kinds.Count;
                }

                return response;
            }
        }

        /// <summary>
        /// Contrato de entrada servicio.
        /// </summary>
        [DataContract]
        public class Request : IRequest<Response>
        {
            /// <summary>
            /// Id de la categoría a consultar
            /// </summary>
            [DataMember(Name = "id")]
            public int Id { get; set; }
        }

        /// <summary>
        /// Contrato de respuesta del servicio.
        /// </summary>
        [DataContract]
        public class Response : ListDataInfo<Types>
        {

        }

        /// <summary>
        /// definición contrato Types
        /// </summary>
        [DataContract]
        public class Types
        {
            /// <summary>
            /// Id de la categoria relacionada
            /// </summary>
            [DataMember(Name = "categoryId")]
            public int? CategoryId { get; set; }

            /// <summary>
            /// Id del modelo
            /// </summary>
            [DataMember(Name = "modelId")]
            public int? ModelId { get; set; }

            /// <summary>
            /// tipo de item
            /// </summary>
            [DataMember(Name = "itemType")]
            public string ItemType { get; set; }

            /// <summary>
            /// Id del tipo de item
            /// </summary>
            [DataMember(Name = "itemTypeId")]
            public RenlazaType ItemTypeId { get; set; }

            ///<summary>
            /// Script disponibilidad
            /// </summary>
            [DataMember(Name = "script")]
            public string Script { get; set; }
        }
    }
}
