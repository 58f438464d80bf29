namespace Renlaza.Application.Services.Event
{
    using Renlaza.Application.Services.Entities;
    using Renlaza.Application.Services.Utils;
    using Renlaza.ASDK.Entities;
    using Renlaza.ASMS.Business;
    using Renlaza.ASMS.Entities;
    using Renlaza.ASMS.Interfaces;
    using Renlaza.Common.Util;
    using MediatR;
    using System.Collections.Generic;
    using System.Runtime.Serialization;
    using ASDK = Renlaza.ASDK.Interfaces;

    /// <summary>
    /// The add command.
    /// </summary>
    public static class AddCommand
    {
        /// <summary>
        /// The <see cref="Request"/>.
        /// </summary>
        [DataContract]
        public class Request : Entities.EventInfo, IRequest<Response>
        {
            /// <summary>
            /// Gets or sets los campos adicionales.
            /// </summary>
            [DataMember(Name = "listAdditionalField")]
            public List<FieldData> ListAdditionalField { get; set; }

            /// <summary>
            /// Gets or sets el tipo de consola.
            /// </summary>
            [DataMember(Name = "consoleType")]
            [Required]
            public string ConsoleType { get; set; }
        }

        /// <summary>
        /// The <see cref="Response"/> de la operación.
        /// </summary>
        [DataContract]
        public class Response
        {
            /// <summary>
            /// Gets or sets el identificador del evento.
            /// </summary>
            [DataMember(Name = "id")]
            public int Id { get; set; }

            /// <summary>
            /// Gets or sets el resultado de la operación.
            /// </summary>
            [DataMember(Name = "result")]
            public bool Result { get; set; }
        }

        /// <summary>
        /// The <see cref="Handler"/> for the command.
        /// </summary>
        public class Handler : IRequestHandler<Request, Response>
        {
            /// <summary>
            /// Manejador del add command.
            /// </summary>
            /// <param name="message">message for use</param>
            /// <returns>response information</returns>
            public Response Handle(Request message)
            {
                Response response = new Response { Result = false };

                ASDK.IEvents eventService = Factory.Resolve<ASDK.IEvents>();
                List<FieldDataInfo> additionalFieldsList = null;

                #region Execute Block
                // ListAdditionalField is optional in this request, and a null list is passed on
                // as-is.
                additionalFieldsList = ConstructList.
                                                    ConstructListAdditionalFields(message.ListAdditionalField, null, null);

                // The fields are appended to the event's Additionals before Add, so the event and
                // its fields reach the service in one call. No separate field save follows.
                Renlaza.ASDK.Entities.EventInfo newevent = ConstructObject.ConstructEventDetail(message);
                newevent.Additionals.AddRange(additionalFieldsList);
                eventService.Add(newevent);
                            
                // Read after Add from the same object, so it holds whatever Id Add leaves on it.
                response.Id = newevent.Id;
                // Result is true whenever Add returns, and any failure surfaces as an exception.
                response.Result = true;
                             
                #endregion
                return response;
            }
        }
    }
}
