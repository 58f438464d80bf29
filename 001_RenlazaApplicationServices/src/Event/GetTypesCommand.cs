namespace Renlaza.Application.Services.Event
{
    using Renlaza.ASDK.Entities;
    using Renlaza.Common.Entities;
    using Renlaza.Common.Util;
    using MediatR;
    using System;
    using System.Collections.Generic;
    using System.Runtime.Serialization;

    /// <summary>
    /// Metodo que contiene la logica para obtencion de tipos de eventos.
    /// </summary>
    public static partial class GetTypesCommand
    {
        /// <summary>
        /// manejador del get types command.
        /// </summary>
        public class Handler : IRequestHandler<Request, Response>
        {
            /// <summary>
            /// Metodo resolver comando.
            /// </summary>
            /// <param name="message">The message.</param>
            /// <returns>
            /// The <see cref="Response"/>.
            /// </returns>
            public Response Handle(Request message)
            {
                Response response = new Response();

                List<TypeInfo> sources = new List<TypeInfo>();

                // Enum.GetValues returns values sorted by their numeric value, not by declaration
                // order, so the list follows EventType's numbers. Two names sharing one value give
                // two entries, and ToString may return the same name for both.
                foreach (EventType type in Enum.GetValues(typeof(EventType)))
                {
                    sources.Add(
                            new TypeInfo
                            {
                                Id = type,
                                Name = type.ToString()
                            }
                        )
                    ;
                }

                response.Data = sources;
                // Count is always Data's length, because the request has no filter or paging.
                response.Count = sources.Count;

                return response;
            }
        }
    }

    /// <summary>
    /// The <see cref="Request"/>.
    /// </summary>
    public static partial class GetTypesCommand
    {
        /// <summary>
        /// The <see cref="Request"/>.
        /// </summary>
        [DataContract]
        public partial class Request : IRequest<Response> { }

        /// <summary>
        /// The <see cref="Response"/> de la operación.
        /// </summary>
        public class Response : ListDataInfo<TypeInfo> { }

        /// <summary>
        /// información del tipo de evento.
        /// </summary>
        [DataContract]
        public class TypeInfo
        {
            /// <summary>
            /// Gets or sets el id del tipo.
            /// </summary>
            [DataMember(Name = "id")]
            public EventType Id { get; set; }

            /// <summary>
            /// Gets or sets el nombre del tipo.
            /// </summary>
            [DataMember(Name = "name")]
            public string Name { get; set; }
        }
    }
}
