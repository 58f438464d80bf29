using Renlaza.ASMS.Entities;
using Renlaza.Common.Entities;
using Renlaza.Common.Util;
using MediatR;
using System.Collections.Generic;
using System.Linq;
using System.Runtime.Serialization;

namespace Renlaza.Application.Services.User
{
    /// <summary>
    /// Comando para buscar los usuarios relacionables con un caso
    /// </summary>
    public static class SearchUsersCommand
    {
        /// <summary>
        /// Handler encargado de buscar los usuarios
        /// </summary>
        public class Handler : IRequestHandler<Request, Response>
        {
            /// <summary>
            /// Obtener los usuarios que cumplen el criterio de busqueda
            /// </summary>
            /// <param name="message"> parametros </param>
            /// <returns> Lista de usuarios</returns>
            public Response Handle(Request message)
            {
                var result = new Response();
                var bizUser = ASMS.Business.Factory.Resolve<ASMS.Interfaces.IUser>();

                // An empty Filter is sent as an empty string, so the search is not narrowed.
                List<ASMS.Entities.UserInfo> users = bizUser.SearchbyItem(message.Filter, message.ItemId, message.ItemType, message.ProjectId);

                // As in Project.GetClientsCommand, at most 20 entries are returned, in the order
                // the search produced them.
                result.Data = users.Select(x => new Entities.GenericInfoList() { Id = x.Id, Name = x.Name }).Take(Constants.ValueKeys.MAXITEMS).ToList();
                // Count is the number returned, not the number matched.
                result.Count = result.Data.Count;
                return result;
            }
        }

        /// <summary>
        /// Request para buscar los usuarios
        /// </summary>
        [DataContract]
        public class Request : IRequest<Response>
        {
            /// <summary>
            /// Filtro de busqueda
            /// </summary>
            [DataMember]
            public string Filter { get; set; }

            /// <summary>
            /// Identificador del caso
            /// </summary>
            [DataMember]
            [Required]
            public int ItemId { get; set; }

            /// <summary>
            /// Identificador del tipo de item del caso (incidente, requerimiento...)
            /// </summary> 
            [DataMember]
            [Required]
            public RenlazaType ItemType { get; set; }

            /// <summary>
            /// Identificador del proyecto
            /// </summary>
            [DataMember]
            [Required]
            public int ProjectId { get; set; }
        }

        /// <summary>
        /// Response para buscar los usuarios
        /// </summary>
        public class Response : ListDataInfo<Entities.GenericInfoList>
        {

        }
    }
}
