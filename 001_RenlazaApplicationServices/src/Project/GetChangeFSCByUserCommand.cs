using Renlaza.ASMS.Business;
using Renlaza.ASDK.Entities;
using Renlaza.ASDK.Interfaces;
using Renlaza.Common.Entities;
using Renlaza.Common.Util;
using MediatR;
using System.Linq;
using System.Runtime.Serialization;
using Renlaza.Application.Services.Entities;
using Renlaza.Application.Services.Utils;
using ItemInfo = Renlaza.ASDK.Entities.ItemInfo;

namespace Renlaza.Application.Services.Project
{
    /// <summary>
    /// Provee la infromación que contiene los 'Requests, Response y Handler' para la consulta del objeto Cambio FSC por Usuario
    /// </summary>
    public static class GetChangeFSCByUserCommand
    {
        /// <summary>
        /// Representa la petición para consultar los cambios FSC de un Usuario
        /// </summary>
        [DataContract]
        public class Request : BasicSearchInfo, IRequest<Response>
        {
            /// <summary>
            /// Obtiene o establece el id del usuario
            /// </summary>
            [Required]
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
        /// Representa la repsuesta de la petición de consulta de cambios FSC de un Usuario
        /// </summary>
        public class Response : ListDataInfo<ItemObject>
        {
        }

        /// <summary>
        /// Implementa la obtención de cambios FSC de un Usuario
        /// </summary>
        public class Handler : IRequestHandler<Request, Response>
        {
            /// <summary>
            /// Metodo que retorna la lista de los cambios FSC asignados a un usuario
            /// </summary>
            /// <param name="message">Objeto Request con la información del item a consultar</param>
            /// <returns>Retorna los cambios FSC asignados a un usuario, si no hay retorna una lista vacia</returns>
            public Response Handle(Request message)
            {
                Response response = new Response();
                var interfaceItem = Factory.Resolve<IItems>();

                System.Collections.Generic.List<ItemInfo> items = null;

                // HasDate alone picks the overload, not whether the dates are present. When it is
                // true, both InitialDate and FinalDate are converted and their values read.
                if (!message.HasDate)
                {
                    // Without a date range, every change for the user is listed.
                    items = interfaceItem.ListFSCbyUser(message.Id, null);
                }
                else
                {
                    // The range is passed as InitialDate then FinalDate. The trailing null
                    // argument is passed unset.
                    items = interfaceItem.ListFSCbyUser(message.Id, Date.LongToDateTime(message.InitialDate).Value, Date.LongToDateTime(message.FinalDate).Value, null);
                }

                // Count is taken from the raw list before mapping, so it matches the number of
                // mapped entries.
                response.Count = items.Count;

                // Item details are always built with Spanish language, whatever the caller.
                response.Data = items.Select(item => ConstructObject.ConstructItemDetail(item, Generic.Language.Esp)).ToList();

                return response;
            }
        }
    }
}
