using System.Collections.Generic;
using System.Linq;
using System.Runtime.Serialization;

using Renlaza.ASDK.Entities;
using Renlaza.ASDK.Interfaces;
using Renlaza.ASMS.Business;
using Renlaza.ASMS.Entities;
using Renlaza.Application.Services.Entities;
using ItemTemplateInfo = Renlaza.ASDK.Entities.ItemTemplateInfo;
using Renlaza.Common.Entities;
using Renlaza.Common.Util;
using MediatR;

namespace Renlaza.Application.Services.Item
{
    /// <summary>
    /// Clase del command GetTemplatesCommand
    /// </summary>
    public static class GetTemplatesCommand
    {
        /// <summary>
        /// Handler para el command GetTemplatesCommand
        /// </summary>
        public class Handler : IRequestHandler<Request, Response>
        {
            /// <summary>
            /// Handler methods
            /// </summary>
            /// <param name="message">Parameter request</param>
            /// <returns>Response the templates</returns>
            public Response Handle(Request message)
            {
                // Lists the templates of one project and item type as id and name pairs.
                var response = new Response();
                var businessItemtemplate = Factory.Resolve<IItemTemplate>();
                List<ItemTemplateInfo> itemTemplate = null;              
                // ListbyProject must not return null, or the projection below throws.
                itemTemplate = businessItemtemplate.ListbyProject(message.ProjectId, message.ItemType);
                response.Data = itemTemplate.Select(x => new GenericInfoList { Id = x.Id, Name = x.Name }).ToList();
                // Count is the number of templates returned, with no paging applied.
                response.Count = itemTemplate.Count;
                return response;
            }
        }

        /// <summary>
        /// Clase Request del command GetTemplatesCommand
        /// </summary>
        [DataContract]
        public class Request : IRequest<Response>
        {
            /// <summary>Gets or sets the project Id</summary>
            /// <value>The project value</value>
            [DataMember]
            [Required]
            public int ProjectId { get; set; }

            /// <summary>Gets or sets the item type</summary>
            /// <value>The item type value</value>
            [DataMember]
            [Required]
            [Enumeration]
            public RenlazaType ItemType { get; set; }
        }

        /// <summary>
        /// Clase Response del command GetTemplatesCommand
        /// </summary>       
        public class Response : ListDataInfo<GenericInfoList>
        {           
        }
    }
}
