using Renlaza.ASMS.Entities;
using Renlaza.ASMS.Interfaces;
using Renlaza.Common.Entities;
using Renlaza.Common.Util;
using System.Linq;
using System.Runtime.Serialization;

namespace Renlaza.Application.Services.Model
{
    /// <summary>
    /// Comando para obtener los modelos por tipo
    /// </summary>
    public static class GetModelsByTypeCommand
    {
        /// <summary>
        /// Comando para obtener los modelos por tipo
        /// </summary>
        public class Handler : MediatR.IRequestHandler<Request, Response>
        {
            /// <summary>
            /// Resolves the model service at call time and lists models of the requested item type.
            /// </summary>
            public Response Handle(Request message)
            {
                // Returned unchanged when no models match.
                var response = new Response();
                var _model = Renlaza.ASMS.Business.Factory.Resolve<IModel>();
                var data = _model.ListbyType(message.ItemType);

                // A null or empty result leaves Data and Count at the response defaults, so
                // callers receive an empty response rather than an error.
                if (data != null && data.Count > 0)
                {
                    // The source Type field is exposed as ItemType in the contract.
                    response.Data = data.Select(x => new ModelInfo
                    {
                        Id = x.Id,
                        Name = x.Name,
                        Description = x.Description,
                        ItemType = x.Type
                    }).ToList();

                    // Count is taken from the source list, and it always equals the number of
                    // mapped entries because every item is projected exactly once.
                    response.Count = data.Count;
                }

                return response;
            }
        }

        /// <summary>
        /// Solicitud para obtener los modelos por tipo
        /// </summary>
        [DataContract]
        public class Request : MediatR.IRequest<Response>
        {
            /// <summary>
            /// Tipo requerido del item
            /// </summary>
            [Required]
            [Enumeration]
            public RenlazaType ItemType { get; set; }
        }

        /// <summary>
        /// Respuesta para largar las listas de modelos
        /// </summary>
        public class Response : ListDataInfo<ModelInfo> { }

        /// <summary>
        /// Representa la estructura del modelo
        /// </summary>
        [DataContract]
        public class ModelInfo
        {
            /// <summary>
            /// Descripción 
            /// </summary>
            [DataMember(Name = "description")]
            public string Description { get; set; }

            /// <summary>
            /// Identificador
            /// </summary>
            [DataMember(Name = "id")]
            public int? Id { get; set; }

            /// <summary>
            /// Nombre del modelo
            /// </summary>
            [DataMember(Name = "name")]
            public string Name { get; set; }

            /// <summary>
            /// Tipo del ítem
            /// </summary>
            [DataMember(Name = "itemType")]
            public RenlazaType ItemType { get; set; }
        }
    }
}
