/*
 * Lists the relation types defined between two item types, as returned by IRelationType.List. The
 * request's item type and related item type are passed in that order. For built-in relation types,
 * source and target names are translated with TranslateLabel into the requested language. Custom
 * names pass through as stored.
 */
using System.Collections.Generic;
using System.Linq;
using System.Runtime.Serialization;
using Renlaza.ASMS.Business;
using Renlaza.ASMS.Entities;
using Renlaza.ASMS.Interfaces;
using Renlaza.Application.Services.Utils;
using static Renlaza.Application.Services.Utils.Generic;
using Renlaza.Common.Entities;
using Renlaza.Common.Util;
using MediatR;

namespace Renlaza.Application.Services.Item
{
    /// <summary>
    /// Comando que se encarga de retornar de una lista de causas relaciones
    /// </summary>
    public static class GetCausesRelationCommand
    {
        #region Información del contrato

        /// <summary>
        /// Contrato de solicitud de causas de relaciones
        /// </summary>
        [DataContract]
        public class Request : IRequest<Response>
        {
            [DataMember, Required]
            public RenlazaType ItemType { get; set; }
            /// <summary>
            /// Not required; when omitted, the enum's default value is what TranslateLabel
            /// receives.
            /// </summary>
            [DataMember]
            public Language Language { get; set; }
            /// <summary>
            /// Passed as the second type argument to IRelationType.List.
            /// </summary>
            [DataMember, Required]
            public RenlazaType RelatedItemType { get; set; }
        }

        /// <summary>
        /// Contrato de respuesta de causas de relaciones
        /// </summary>
        public class Response : ListDataInfo<CauseRelationInfo>
        {
        }

        /// <summary>
        /// Contrato de respuesta de causas de relaciones
        /// </summary>
        [DataContract]
        public class CauseRelationInfo
        {
            [DataMember(Name = "id")]
            public int Id { get; set; }

            [DataMember(Name = "isBuiltin")]
            public bool IsBuiltin { get; set; }

            /// <summary>
            /// Copied unchanged from the relation type, like the ids and types.
            /// </summary>
            [DataMember(Name = "isReverse")]
            public bool IsReverse { get; set; }

            /// <summary>
            /// Translated only when IsBuiltin is true.
            /// </summary>
            [DataMember(Name = "sourceName")]
            public string SourceName { get; set; }

            [DataMember(Name = "sourceType")]
            public RenlazaType SourceType { get; set; }

            [DataMember(Name = "targetName")]
            public string TargetName { get; set; }

            [DataMember(Name = "targetType")]
            public RenlazaType TargetType { get; set; }
        }

        #endregion

        /// <summary>
        /// Lógica de manejo del comando
        /// </summary>
        public class Handler : IRequestHandler<Request, Response>
        {
            /// <summary>
            /// Ejecuta la lógica de manejo de peticiones
            /// </summary>
            /// <param name="message">Parámetros de entrada</param>
            /// <returns>Respuesta del servicio</returns>
            public Response Handle(Request message)
            {
                var result = new Response();
                IRelationType iRelationType = Factory.Resolve<IRelationType>();
                List<RelationTypeInfo> relationTypes = null;


                // The order of the arguments matters: ItemType first, RelatedItemType second.
                relationTypes = iRelationType.List(message.ItemType, message.RelatedItemType);

                // Built-in names are treated as labels and translated; names of non-built-in types
                // are returned as stored.
                result.Data = relationTypes.Select(x => new CauseRelationInfo()
                {
                    Id = x.Id,
                    IsBuiltin = x.IsBuiltin,
                    IsReverse = x.IsReverse,
                    SourceName = x.IsBuiltin.Equals(true) ? TranslateLabel.Translate(message.Language, x.SourceName) : x.SourceName,
                    SourceType = x.SourceType,
                    TargetName = x.IsBuiltin.Equals(true) ? TranslateLabel.Translate(message.Language, x.TargetName) : x.TargetName,
                    TargetType = x.TargetType
                }).ToList();
                // No filtering happens here, so Count equals the number of entries in Data.
                result.Count = relationTypes.Count;
                
                return result;
            }
        }
    }
}
