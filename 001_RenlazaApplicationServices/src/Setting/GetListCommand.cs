using Renlaza.Common.Entities;
using Renlaza.Common.Util;
using MediatR;
using System.Collections.Generic;
using System.Linq;
using System.Runtime.Serialization;
using Renlaza.ASMS.Business;
using Renlaza.ASMS.Entities;

namespace Renlaza.Application.Services.Setting
{
    /// <summary>
    /// Commando para Obtener lista de Settings
    /// </summary>
    public static class GetListCommand
    {
        /// <summary>
        /// Handler del Command
        /// </summary>
        public class Handler : IRequestHandler<Request, Response>
        {
            /// <summary>
            /// Lists every setting of one application; the lookup uses the enum-typed code, not the
            /// string property.
            /// </summary>
            public Response Handle(Request message)
            {
                var response = new Response();
                var settingBusiness = Factory.Resolve<ASMS.Interfaces.ISetting>();
                List<ASMS.Entities.SettingInfo> settinList = null;

                // The result is used without a null check, so the business layer must return an
                // empty list rather than null when nothing matches.
                settinList = settingBusiness.List(message._AppicationCode);

                // AppCode is not copied, so every returned entry carries the enum's default value
                // for it.
                response.Data = settinList.Select(x => new SettingInfo()
                { 
                    Description = x.Description,
                    Id = x.Id,
                    Key = x.Key,
                    ProjectId = x.ProjectId,
                    Value = x.Value                   
                }).ToList();

                // Count is the size of the full source list; no paging or filtering happens here.
                response.Count = settinList.Count;

                return response;
            }
        }

        /// <summary>
        /// Request donde se almacenan los datos de la consulta
        /// </summary>
        public class Request : IRequest<Response>
        {
            /// <summary>
            /// String form of the application code; the handler never reads it.
            /// </summary>
            [DataMember]
            [Required]
            public string AppicationCode { get; set; }

            /// <summary>
            /// Enum form of the application code; this is the value actually passed to the settings
            /// lookup.
            /// </summary>
            [DataMember]
            [Required]
            public ApplicationCode _AppicationCode { get; set; }
        }

        public class Response : ListDataInfo<SettingInfo>
        {

        }

        [DataContract]
        public class SettingInfo
        {
            /// <summary>
            /// Retorna o Asigna el Código de la Aplicación
            /// </summary>
            [DataMember(Name = "appCode")]
            public ApplicationCode AppCode { get; set; }

            /// <summary>
            /// Retorna o Asigna la Descripción del Setting
            /// </summary>
            [DataMember(Name = "description")]
            public string Description { get; set; }
            /// <summary>
            /// Retorna o Asigna el Id del Setting
            /// </summary>
            [DataMember(Name = "id")]
            public int Id { get; set; }

            /// <summary>
            /// Retorna o Asigna el Nombre (Key) del Setting
            /// </summary>
            [DataMember(Name = "key")]
            public string Key { get; set; }

            /// <summary>
            /// Retorna o Asigna el Id del Proyecto
            /// </summary>
            [DataMember(Name = "projectId")]
            public int? ProjectId { get; set; }

            /// <summary>
            /// Obtiene o establece el valor del Setting
            /// </summary>
            [DataMember(Name = "value")]
            public string Value { get; set; }
        }
    }
}
