namespace Renlaza.Application.Services.Event
{
    using Renlaza.Application.Services.Entities;
    using Renlaza.ASMS.Business;
    using Renlaza.ASMS.Entities;
    using Renlaza.ASMS.Interfaces;
    using Renlaza.Common.Util;
    using MediatR;
    using System.Runtime.Serialization;
    using ASDKInterfaces = Renlaza.ASDK.Interfaces;
    using CMDBInterfaces = Renlaza.CMDB.Interfaces;


    /// <summary>
    /// The add relation command.
    /// </summary>
    public static class AddRelationCommand
    {
        /// <summary>
        /// The <see cref="Request"/>.
        /// </summary>
        [DataContract]
        public class Request : IRequest<Response>
        {
            /// <summary>
            /// Gets or sets el identificador del evento.
            /// </summary>
            [DataMember(Name = "id")]
            [Required]
            public int Id { get; set; }

            /// <summary>
            /// Gets or sets a value indicating whether la relación es inversa.
            /// </summary>
            [DataMember(Name = "isReverse")]
            public bool? IsReverse { get; set; }

            /// <summary>
            /// Gets or sets el identificador del item relacionado.
            /// </summary>
            [DataMember(Name = "relatedItemId")]
            [Required]
            public int RelatedItemId { get; set; }

            /// <summary>
            /// Gets or sets el tipo del item relacionado.
            /// </summary>
            [DataMember(Name = "relatedItemType")]
            [Required]
            public string RelatedItemType { get; set; }

            /// <summary>
            /// Gets or sets el tipo del item relacionado.
            /// </summary>
            [DataMember]
            [Required]
            public RenlazaType _RelatedItemType { get; set; }

            /// <summary>
            /// Gets or sets el tipo de relación.
            /// </summary>
            [DataMember(Name = "relationTypeId")]
            [Required]
            public int RelationTypeId { get; set; }
        }

        /// <summary>
        /// The <see cref="Response"/>.
        /// </summary>
        [DataContract]
        public class Response
        {
            /// <summary>
            /// Gets or sets a value indicating whether result.
            /// </summary>
            [DataMember(Name = "result")]
            public bool Result { get; set; }
        }

        /// <summary>
        /// The Handler for the command.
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
                AddRelationCommand.Response response = new AddRelationCommand.Response { Result = false };

                // All three services are resolved up front, although each request uses at most one
                // of them.
                CMDBInterfaces.ICI cmdbCiService = Factory.Resolve<CMDBInterfaces.ICI>();
                ASDKInterfaces.IItems service = Factory.Resolve<ASDKInterfaces.IItems>();
                ASDKInterfaces.IEvents eventService = Factory.Resolve<ASDKInterfaces.IEvents>();

                // Dispatch is on _RelatedItemType, the enum. The RelatedItemType string is not
                // read.
                switch (message._RelatedItemType)
                {
                    // For ticket types the items service gets the ticket Id first and the event Id
                    // second.
                    case RenlazaType.Incident:
                    case RenlazaType.Problem:
                    case RenlazaType.Change:
                    case RenlazaType.Request:
                        service.AddEvent(message.RelatedItemId, message.Id, message.RelationTypeId);
                        response.Result = true;
                        break;
                    // For CIs the argument order flips: the CI service gets the event Id first and
                    // the CI Id second.
                    case RenlazaType.CINoType:
                    case RenlazaType.SimpleAssetType:
                        cmdbCiService.AddEvent(message.Id, message.RelatedItemId, message.RelationTypeId);
                        response.Result = true;
                        break;
                    case RenlazaType.Event:

                        // A missing IsReverse counts as false. When it is true, the related event
                        // becomes the first argument: with Id 5 and related 9 the call is
                        // AddEvent(9, 5, type), otherwise AddEvent(5, 9, type).
                        if (message.IsReverse.GetValueOrDefault())
                        {
                            eventService.AddEvent(message.RelatedItemId, message.Id, message.RelationTypeId);
                        }
                        else
                        {
                            eventService.AddEvent(message.Id, message.RelatedItemId, message.RelationTypeId);
                        }

                        response.Result = true;
                        break;
                    // Any other related type writes nothing and returns Result false without
                    // raising an error.
                    default:
                        break;
                }

                return response;
            }
        }
    }
}
