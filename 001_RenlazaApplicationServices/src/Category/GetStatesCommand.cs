using Renlaza.ASMS.Business;
using Renlaza.ASMS.Entities;
using Renlaza.ASMS.Interfaces;
using Renlaza.Common.Entities;
using MediatR;
using System.Collections.Generic;
using System.Linq;
using System.Runtime.Serialization;

namespace Renlaza.Application.Services.Category
{
    /// <summary>
    /// Comando Servicios de aplicación API Rest Consulta todos los Estados
    /// </summary>
    public static class GetStatesCommand
    {
        /// <summary>
        /// Class Handler.
        /// </summary>
        public class Handler : IRequestHandler<Request, Response>
        {
            /// <summary>
            /// Estado inicial de la transición seleccionado
            /// </summary>
            /// <param name="message">Entidad para enviar al servicio.</param>
            /// <returns>Retorna respuesta con el contrato</returns>
            public Response Handle(Request message)
            {
                Response response = new Response();

                IStatus statii = Factory.Resolve<IStatus>();

                List<StatusInfo> states = null;

                // With an initial state, the states that follow it in the category's model are
                // listed. Without one, the model's initial states are listed.
                if (message.InitialStateId.HasValue)
                {
                    // CategoryId is nullable and has no [Required] attribute, so a missing
                    // CategoryId throws InvalidOperationException on .Value in either branch.
                    states = statii.ListSequencebyModel(message.InitialStateId.Value, RenlazaType.CATEGORY, message.CategoryId.Value);
                }
                else
                {
                    states = statii.ListInitialbyModel(RenlazaType.CATEGORY, message.CategoryId.Value);
                }

                response.Data = states.Select(
                x => new State
                {
                    Description = x.Description,
                    Id = x.Id,
                    Name = x.Name
                }).ToList();

                // Count equals the number of states returned.
                response.Count = states.Count;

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
            /// Id de la categoría
            /// </summary>
            [DataMember(Name = "categoryId")]
            public int? CategoryId { get; set; }

            /// <summary>
            /// Estado inicial
            /// </summary>
            [DataMember(Name = "initialStateId")]
            public int? InitialStateId { get; set; }

        }

        /// <summary>
        /// Contrato de respuesta del servicio.
        /// </summary>
        [DataContract]
        public class Response : ListDataInfo<State>
        {

        }

        /// <summary>
        /// definición contrato State
        /// </summary>
        [DataContract]
        public class State
        {
            /// <summary>
            /// Id   
            /// </summary>
            [DataMember(Name = "id")]
            public int? Id { get; set; }

            /// <summary>
            /// Descripción   
            /// </summary>
            [DataMember(Name = "description")]
            public string Description { get; set; }

            /// <summary>
            /// Nombre 
            /// </summary>
            [DataMember(Name = "name")]
            public string Name { get; set; }

        }
    }
}
