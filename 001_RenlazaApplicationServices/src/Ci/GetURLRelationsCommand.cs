/*
 * Builds a link to a relations graph page for an item. It lists the relation types between the
 * request's item type and related item type, then queries the CIs linked to the item for each
 * relation type. The first relation type that returns any CI is remembered with its direction. If
 * one is found, the administrator base URL setting is read and combined with the item id, both
 * types, the relation type and the direction into a URL-encoded address; otherwise Url stays
 * empty.
 */
namespace Renlaza.Application.Services.Ci
{
    using Renlaza.ASMS.Business;
    using Renlaza.ASMS.Entities;
    using Renlaza.ASMS.Interfaces;
    using Renlaza.CMDB.Entities;
    using MediatR;
    using System;
    using System.Collections.Generic;
    using System.Runtime.Serialization;
    using System.Web;
    using CMDBInterfaces = Renlaza.CMDB.Interfaces;

    /// <summary>
    /// Obtiene las url's para relaciones.
    /// </summary>
    public static partial class GetURLRelationsCommand
    {
        /// <summary>
        /// Comamando handler.
        /// </summary>
        public class Handler : IRequestHandler<Request, GetURLRelationsCommand.Response>
        {
            /// <summary>
            /// Metodo resolver del comando.
            /// </summary>
            /// <param name="message">parametro del comando.</param>
            /// <returns>respuesta del comando.</returns>
            public GetURLRelationsCommand.Response Handle(Request message)
            {
                GetURLRelationsCommand.Response response = new GetURLRelationsCommand.Response();
                IRelationType relationtypeService = Factory.Resolve<IRelationType>();
                CMDBInterfaces.ICI ciService = Factory.Resolve<CMDBInterfaces.ICI>();
                List<CIInfo> ciList = null;

                // Each relation type between the two item types drives one CI query in the loop
                // below.
                List<RelationTypeInfo> relationsList = relationtypeService.List(message.ItemType, message.RelatedItemType);

                bool SearchOWL = false;
                int relationTypeId = 0;
                int isReverse = 0;
                // Every relation type is queried, but only the first one with CIs is kept because
                // SearchOWL blocks later assignments. For example, with A (0 CIs), B (2 CIs,
                // reversed) and C (5 CIs), the result is relationTypeId = B.Id and isReverse = 1.
                foreach (var relationObj in relationsList)
                {
                    // For a reversed relation the item id is passed to ListbyChild; otherwise it
                    // is passed to ListbyParent.
                    if (relationObj.IsReverse)
                    {
                        ciList = ciService.ListbyChild(message.Id, relationObj.Id, RepositoryType.Request);
                    }
                    else
                    {
                        ciList = ciService.ListbyParent(message.Id, relationObj.Id, RepositoryType.Request);
                    }

                    if (ciList.Count > 0 && !SearchOWL)
                    {
                        SearchOWL = true;
                        relationTypeId = relationObj.Id;
                        // Convert.ToInt32 on a bool gives 1 for true and 0 for false, which is the
                        // form sent in the isreverse query parameter.
                        isReverse = Convert.ToInt32(relationObj.IsReverse);
                    }
                }

                if (SearchOWL)
                {
                    ISetting setting = Factory.Resolve<ISetting>();
                    string adminURL = setting.GetValue<string>("AdministratorURL", Renlaza.Common.Entities.ApplicationCode.Administration);
                    // The whole address is encoded, base URL included, so '/', '?', '&' and '='
                    // are escaped as well. Both item types are written as their integer enum
                    // values.
                    response.Url = HttpUtility.UrlEncode(string.Format("{0}/Main/Pages/CIGraph.aspx?itemid={1}&itemtype={2}&relateditemtype={3}&relationtypeid={4}&isreverse={5}", adminURL, message.Id, (int)message.ItemType, (int)message.RelatedItemType, relationTypeId, isReverse));
                }

                // Url keeps its string.Empty default when no relation type returned any CI.
                return response;
            }
        }

        /// <summary>
        /// Contiene la información de entrada.
        /// </summary>
        public class Request : IRequest<GetURLRelationsCommand.Response>
        {
            /// <summary>
            /// Gets or sets identificador.
            /// </summary>
            public int Id { get; set; }

            /// <summary>
            /// Gets or sets itemType.
            /// </summary>
            public RenlazaType ItemType { get; set; }

            /// <summary>
            /// Gets or sets relatedItemType.
            /// </summary>
            public RenlazaType RelatedItemType { get; set; }
        }

        /// <summary>
        /// The response.
        /// </summary>
        [DataContract]
        public class Response
        {
            /// <summary>
            /// Gets or sets la url.
            /// </summary>
            [DataMember(Name = "url")]
            public string Url { get; set; } = string.Empty;
        }
    }
}
