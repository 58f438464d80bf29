using Renlaza.ASDK.Interfaces;
using Renlaza.ASMS.Business;
using Renlaza.ASMS.Entities;
using Renlaza.Common.Util;
using Renlaza.CMDB.Interfaces;
using MediatR;
using System.Runtime.Serialization;

namespace Renlaza.Application.Services.Item
{
    /// <summary>
    /// clase de comando para la eliminacion de vinculos
    /// </summary>
    public static class DeleteRelationCommand
    {
        /// <summary>
        /// Define la solicitud con los datos necesarios para processar
        /// </summary>
        [DataContract]
        public class Request : IRequest<Response>
        {
            /// <summary>
            /// obtiene o establece el codigo del Id del Item al que se le eliminara el vinculo.
            /// </summary>
            [DataMember]
            [Required]
            public int Id { get; set; }

            /// <summary>
            /// obtiene o establece el Tipo del Item al que se le eliminara el vinculo.
            /// </summary>
            [DataMember]
            [Required]
            public string ItemType { get; set; }

            /// <summary>
            /// obtiene o establece el id del tipo del Item al que se le eliminara el vinculo
            /// </summary>
            [DataMember]
            [Required]
            public RenlazaType _ItemType { get; set; }

            /// <summary>
            /// obtiene o establece el codigo del Id del Item a relacionar.
            /// </summary>
            [DataMember]
            [Required]
            public int RelatedItemId { get; set; }

            /// <summary>
            /// obtiene o establece el codigo del Tipo del Item a relacionar.
            /// </summary>
            [DataMember]
            [Required]
            public string RelatedItemType { get; set; }

            /// <summary>
            /// obtiene o establece el id del tipo del Item a relacionar.
            /// </summary>
            [DataMember]
            [Required]
            public RenlazaType _RelatedItemType { get; set; }

            /// <summary>
            /// obtiene o establece el Id del tipo del vinculo a relacionar
            /// </summary>
            [DataMember]
            [Required]
            public int RelationTypeId { get; set; }

            /// <summary>
            /// obtiene o establece si se debe cruzar el nombre del vinculo
            /// </summary>
            [DataMember]
            public string TypeIsReverse { get; set; }

            /// <summary>
            /// obtiene o establece si se debe cruzar el nombre del vinculo
            /// </summary>
            [DataMember]
            public bool _TypeIsReverse { get; set; }

            /// <summary>
            /// obtiene o establece si es la soluccion de la cuales el valor a devolver sera de string
            /// </summary>
            [DataMember]
            public string IsSolution { get; set; }

            /// <summary>
            /// obtiene o establece si es la soluccion de la cuales el valor a devolver se usara el bolean para la tratativa
            /// </summary>
            [DataMember]
            public bool _IsSolution { get; set; }
        }

        /// <summary>
        /// Define la salida de la solicitud de informacion
        /// </summary>
        [DataContract]
        public class Response
        {
            /// <summary>
            /// obtiene o establece el resultado si el vinculo se elimino o no.
            /// </summary>
            [DataMember(Name = "result")]
            public bool Result { get; set; }
        }

        /// <summary>
        /// controlador del comando de Eliminacion de vinculos
        /// </summary>
        public class Handler : IRequestHandler<Request, Response>
        {
            /// <summary>
            /// Must mirror AddRelationCommand. The same type and reverse flag have to pick the same
            /// service and argument order, or the link created there will not match the one deleted
            /// here.
            /// </summary>
            public Response Handle(Request message)
            {
                var response = new Response { Result = false };
                var service = Factory.Resolve<IItems>();
                var serviceCI = Factory.Resolve<ICI>();

                // Any type not listed leaves Result false and deletes nothing.
                switch (message._RelatedItemType)
                {
                    case RenlazaType.Task:
                    case RenlazaType.Incident:
                    case RenlazaType.Service:
                    case RenlazaType.Problem:
                    case RenlazaType.Contract:
                    case RenlazaType.Release:
                    case RenlazaType.Change:

                        // When reversed, the related item is passed as the source, matching how
                        // the reversed link was added.
                        if (message._TypeIsReverse)
                        {
                            service.DeleteItem(message.RelatedItemId, message.Id, message.RelationTypeId);
                            response.Result = true;
                        }
                        else
                        {
                            service.DeleteItem(message.Id, message.RelatedItemId, message.RelationTypeId);
                            response.Result = true;
                        }

                        break;

                    // CI and Model links are removed through the CI service, with no reverse
                    // handling.
                    case RenlazaType.CI:
                    case RenlazaType.Model:
                        serviceCI.DeleteItem(message.Id, message.RelatedItemId, message.RelationTypeId);
                        response.Result = true;
                        break;

                    // Article links are removed without reverse handling, as they are added.
                    case RenlazaType.Article:
                        service.DeleteArticle(message.Id, message.RelatedItemId, message.RelationTypeId);
                        response.Result = true;
                        break;
                }

                return response;
            }
        }
    }
}
