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
    /// clase de comando para la creacion de vinculos
    /// </summary>
    public static class AddRelationCommand
    {
        /// <summary>
        /// Define la solicitud con los datos necesarios para procesar
        /// </summary>
        [DataContract]
        public class Request : IRequest<Response>
        {
            /// <summary>
            /// obtiene o establece el codigo del Id del Item al que se le creara el vinculo.
            /// </summary>
            [DataMember]
            [Required]
            public int Id { get; set; }

            /// <summary>
            /// obtiene o establece el Tipo del Item al que se le creara el vinculo.
            /// </summary>
            [DataMember(Name = "itemType")]
            [Required]
            public string ItemType { get; set; }

            /// <summary>
            /// obtiene o establece el id del tipo del Item al que se le creara el vinculo
            /// </summary>
            [DataMember]
            [Required]
            public RenlazaType _ItemType { get; set; }

            /// <summary>
            /// obtiene o establece el codigo del Id del Item a relacionar.
            /// </summary>
            [DataMember(Name = "relatedItemId")]
            [Required]
            public int RelatedItemId { get; set; }

            /// <summary>
            /// obtiene o establece el codigo del Tipo del Item a relacionar.
            /// </summary>
            [DataMember(Name = "relatedItemType")]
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
            [DataMember(Name = "relationTypeId")]
            [Required]
            public int RelationTypeId { get; set; }

            /// <summary>
            /// obtiene o establece si se debe cruzar el nombre del vinculo
            /// </summary>
            [DataMember(Name = "typeIsReverse")]
            public string TypeIsReverse { get; set; }

            /// <summary>
            /// obtiene o establece si se debe cruzar el nombre del vinculo
            /// </summary>
            [DataMember]
            public bool _TypeIsReverse { get; set; }

            /// <summary>
            /// obtiene o establece si es la soluccion de la cuales el valor a devolver sera de string
            /// </summary>
            [DataMember(Name = "isSolution")]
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
            /// obtiene o establece el resultado si el vinculo se creo o no.
            /// </summary>
            [DataMember(Name = "result")]
            public bool Result { get; set; }
        }

        /// <summary>
        /// controlador del comando de Creacion de vinculos
        /// </summary>
        public class Handler : IRequestHandler<Request, Response>
        {
            /// <summary>
            /// The path is chosen by _RelatedItemType only. The string fields and _ItemType are not
            /// read here.
            /// </summary>
            public Response Handle(Request message)
            {
                var response = new Response { Result = false };
                var service = Factory.Resolve<IItems>();
                var serviceCI = Factory.Resolve<ICI>();

                // Any type not listed leaves Result false and creates no link.
                switch (message._RelatedItemType)
                {
                    case RenlazaType.Task:
                    case RenlazaType.Incident:
                    case RenlazaType.Service:
                    case RenlazaType.Problem:
                    case RenlazaType.Contract:
                    case RenlazaType.Release:
                    case RenlazaType.Change:

                        // When reversed, the related item becomes the source and Id becomes the
                        // target of the link, with the same relation type.
                        if (message._TypeIsReverse)
                        {
                            service.AddItem(message.RelatedItemId, message.Id, message.RelationTypeId);
                            response.Result = true;
                        }
                        else
                        {
                            service.AddItem(message.Id, message.RelatedItemId, message.RelationTypeId);
                            response.Result = true;
                        }

                        break;

                    // CI and Model links go through the CI service and ignore _TypeIsReverse.
                    case RenlazaType.CI:
                    case RenlazaType.Model:
                        // Argument order here is always Id, then RelatedItemId.
                        serviceCI.AddItem(message.Id, message.RelatedItemId, message.RelationTypeId);
                        response.Result = true;
                        break;

                    // Article links also ignore _TypeIsReverse.
                    case RenlazaType.Article:
                        service.AddArticle(message.Id, message.RelatedItemId, message.RelationTypeId);
                        response.Result = true;
                        break;
                }

                return response;
            }
        }
    }
}
