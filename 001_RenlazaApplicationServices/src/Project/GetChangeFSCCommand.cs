using Renlaza.ASMS.Business;
using Renlaza.ASDK.Entities;
using Renlaza.ASDK.Interfaces;
using Renlaza.Common.Entities;
using MediatR;
using System.Linq;
using System.Runtime.Serialization;
using Renlaza.Application.Services.Entities;
using Renlaza.Application.Services.Utils;
using ItemInfo = Renlaza.ASDK.Entities.ItemInfo;

namespace Renlaza.Application.Services.Project
{
    /// <summary>
    /// Provee la infromación que contiene los 'Requests, Response y Handler' para la consulta del objeto Cambio FSC
    /// </summary>
    public static class GetChangeFSCCommand
    {
        /// <summary>
        /// Representa la petición para consultar los cambios FSC de un Usuario o un Grupo
        /// </summary>
        [DataContract]
        public class Request : BasicSearchInfo, IRequest<Response>
        {
            /// <summary>
            /// Obtiene o establece el Id del usuario
            /// </summary>
            [DataMember(Name = "id")]
            public int? Id { get; set; }

            /// <summary>
            /// Obtiene o establece la fecha inicial
            /// </summary>
            [DataMember(Name = "initialDate")]
            public long? InitialDate { get; set; }

            /// <summary>
            /// Obtiene o establece la fecha final
            /// </summary>
            [DataMember(Name = "finalDate")]
            public long? FinalDate { get; set; }

            /// <summary>
            /// Obtiene o asigna valor a la propiedad HasDate
            /// </summary>
            public bool HasDate { get; set; }
        }

        /// <summary>
        /// Representa la repsuesta de la petición de consulta de cambios FSC de un Usuario o un Grupo
        /// </summary>
        public class Response : ListDataInfo<ItemObject>
        {
        }

        /// <summary>
        /// Implementa la obtención de cambios FSC de un Usuario o un Grupo
        /// </summary>
        public class Handler : IRequestHandler<Request, Response>
        {
            /// <summary>
            /// Metodo que retorna la lista de los cambios FSC de acuerdo a un Usuario o un Grupo
            /// </summary>
            /// <param name="message">Objeto Request con la informacion del item a consultar</param>
            /// <returns>Retorna los cambios FSC de acuerdo al Id del usuario o el Id del Grupo de usuarios. 
            /// Si no hay retorna una lista vacia</returns>
            public Response Handle(Request message)
            {
                // Same flow as the by-user query, but Id may refer to a user or a group and is not
                // marked required.
                Response response = new Response();

                IItems interfaceItem = Factory.Resolve<IItems>();
                System.Collections.Generic.List<ItemInfo> items = null;
                // HasDate alone picks the overload. When it is true, both InitialDate and
                // FinalDate are converted and their values read.
                if (!message.HasDate)
                {
                    // Without a date range, every change for the given Id is listed.
                    items = interfaceItem.ListFSC(message.Id, null);
                }
                else
                {
                    items = interfaceItem.ListFSC(message.Id, Date.LongToDateTime(message.InitialDate).Value, Date.LongToDateTime(message.FinalDate).Value, null);
                }
                // Item details are always built with Spanish language. Mapping keeps order and
                // size, so Count below equals Data's length.
                response.Data = items.Select(item => ConstructObject.ConstructItemDetail(item, Generic.Language.Esp)).ToList();
                response.Count = items.Count;
                return response;
            }
        }
    }
}
