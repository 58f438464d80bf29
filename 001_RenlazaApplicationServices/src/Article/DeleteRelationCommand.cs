namespace Renlaza.Application.Services.Article
{
    #region Using

    using System;
    using System.Runtime.Serialization;
    using Renlaza.ASS.Interfaces;
    using Renlaza.CMDB.Interfaces;
    using Renlaza.ASDK.Interfaces;
    using Renlaza.ASMS.Business;
    using Renlaza.ASMS.Entities;
    using Renlaza.Common.Util;
    using MediatR;
    #endregion

    /// <summary>
    /// Command para eliminar un artículo y/o una relación
    /// </summary>
    public static class DeleteRelationCommand
    {
        /// <summary>
        /// Metodo que se encargar de ejecutar la logica del negocio
        /// </summary>
        public class Handler : IRequestHandler<Request, Response>
        {
            /// <summary>
            /// Handles the specified message.
            /// </summary>
            /// <param name="message">The message.</param>
            /// <returns>Response.</returns>
            public Response Handle(Request message)
            {
                // Result is set true only after the switch completes; an unknown type or a failing
                // delete throws, so a response always carries true.
                Response response = new Response() { Result = false };

                IArticle business = Factory.Resolve<IArticle>();
                ICI businessci = Factory.Resolve<ICI>();
                IItems businessItem = Factory.Resolve<IItems>();

                // The switch uses the enum _RelatedItemType, not the RelatedItemType string; the
                // caller must fill the enum, since nothing here converts the string.
                switch (message._RelatedItemType)
                {
                    // Every ticket-like type goes to the same item delete, with the item id passed
                    // first and the article id second.
                    case RenlazaType.Case:
                    case RenlazaType.Incident:
                    case RenlazaType.Request:
                    case RenlazaType.Problem:
                    case RenlazaType.Change:
                    case RenlazaType.Task:
                    case RenlazaType.Solution:
                        // RelationTypeId is nullable in the request, but .Value here throws
                        // InvalidOperationException when it is null, so a relation type is
                        // required for every branch.
                        businessItem.DeleteArticle(message.RelatedItemId, message.Id, message.RelationTypeId.Value);
                        break;
                    // Article-to-article relations are directed, so the order of the two ids
                    // passed to DeleteArticle decides which side is the parent.
                    case RenlazaType.Article:

                        // Se realiza la eliminación de la relación que tiene el articulo con el padre
                        if (message._TypeIsReverse)
                        {
                            // Reverse means Id is the child, so the related item is passed as the
                            // parent. Example: Id 5, RelatedItemId 9, reverse deletes the pair (9,
                            // 5), not (5, 9).
                            business.DeleteArticle(message.RelatedItemId, message.Id, message.RelationTypeId.Value);
                        }
                        else
                        {
                            business.DeleteArticle(message.Id, message.RelatedItemId, message.RelationTypeId.Value);
                        }

                        break;
                    case RenlazaType.CI:
                        // For configuration items the article id goes first, the opposite of the
                        // ticket branch above.
                        businessci.DeleteArticle(message.Id, message.RelatedItemId, message.RelationTypeId.Value);
                        break;
                    default:
                        // Any other type, such as Folder, is rejected before any delete runs.
                        throw new ArgumentException("InvalidRelatedItemType");
                }
                response.Result = true;
                return response;
            }
        }

        /// <summary>
        /// Clase para almacenar la información de entrada
        /// </summary>
        [DataContract]
        public class Request : IRequest<Response>
        {
            /// <summary>
            /// Obtiene o establece el identificador del artículo
            /// </summary>
            [DataMember()]
            [Required]
            public int Id { get; set; }

            /// <summary>
            /// Obtiene o establece el identificador del artículo hijo en la relacion
            /// </summary>
            [DataMember(Name = "relatedItemId")]
            [Required]
            public int RelatedItemId { get; set; }

            /// <summary>
            /// Tipo del item asociado
            /// </summary>
            [DataMember(Name = "relatedItemType")]
            [Required]
            public string RelatedItemType { get; set; }

            /// <summary>
            /// Enumerador del artículo relacionado
            /// </summary>
            [DataMember]
            [Required]
            public RenlazaType _RelatedItemType { get; set; }

            /// <summary>
            /// Obtiene o establece el tipo de relación que tiene el artículo con el artículo padre.
            /// </summary>
            [DataMember(Name ="relationTypeId")]
            public int? RelationTypeId { get; set; }

            /// <summary>
            /// Indica si la los parametros al crear una relación deben estar invertidos, es decir si <see cref="Id" />
            /// corresponde en realidad a la el id del hijo en la relación.
            /// </summary>
            [DataMember(Name = "typeIsReverse")]
            public string TypeIsReverse { get; set; }

            /// <summary>
            /// Enumerador para determinar si <see cref="Id" />
            /// corresponde en realidad a la el id del hijo en la relación.
            /// </summary>
            [DataMember()]
            public bool _TypeIsReverse { get; set; }
        }
        /// <summary>
        /// Clase para almacenar objeto respuesta
        /// </summary>
        [DataContract]
        public class Response
        {
            /// <summary>
            /// Obtiene o establece el resultado del proceso a realizar
            /// </summary>
            [DataMember(Name = "result")]
            public bool Result { get; set; }
        }
    }
}
