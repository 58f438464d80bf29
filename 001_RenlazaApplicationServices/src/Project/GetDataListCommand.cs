using Renlaza.ASMS.Entities;
using Renlaza.Common.Entities;
using Renlaza.Common.Util;
using MediatR;
using System.Collections.Generic;
using System.Linq;
using System.Runtime.Serialization;

namespace Renlaza.Application.Services.Project
{
    /// <summary>
    /// Comando para informacion de Data de un proyecto
    /// </summary>
    public static class GetDataListCommand
    {
        /// <summary>
        /// Handler encargado de obtener la lista de Data del proyecto
        /// </summary>
        public class Handler : IRequestHandler<Request, Response>
        {
            /// <summary>
            /// Obtener la lista de Data de un proyecto
            /// </summary>
            /// <param name="message">Parametros</param>
            /// <returns>informacion del Data</returns>
            public Response Handle(Request message)
            {
                var result = new Response();

                // The field settings are read through the interfaces business component for the
                // project.
                var bizInterfaces = ASMS.Business.Factory.Resolve<ASMS.Interfaces.IInterfaces>();
                List<InterfaceDataInfo> interfaces = null;

                // The enum properties _RegisterType and _ConsoleType are passed here, not the
                // string members RegisterType and ConsoleType. The enum properties carry no
                // DataMember, so the data contract does not fill them. They keep their defaults
                // unless they are set before this handler runs. StateId narrows the settings to
                // one workflow state.
                interfaces = bizInterfaces.ListDatabyProject(message.Id, message._RegisterType, message.StateId, message._ConsoleType);

                // Each setting is copied one to one, with no filter and no reordering. InterfaceId
                // stays nullable as the business entity gives it.
                result.Data = interfaces.Select(x => new InterfaceInfo()
                {
                    Enable = x.Enable,
                    InterfaceId = x.InterfaceId,
                    Label = x.Label,
                    Member = x.Member,
                    Mandatory = x.Mandatory,
                    Resource = x.Resource,
                    Visible = x.Visible
                }).ToList();

                // Count is read from the source list and equals Data.Count, since every entry is
                // mapped.
                result.Count = interfaces.Count;

                return result;
            }
        }

        /// <summary>
        /// Request para obtener la lista de Data segun proyecto
        /// </summary>
        [DataContract]
        public class Request : IRequest<Response>
        {
            /// <summary>
            /// Consola a la que pertence la interfaz
            /// </summary>
            [DataMember(Name = "consoleType")]
            [Required]
            public string ConsoleType { get; set; }
            /// <summary>
            /// Consola a la que pertence la interfaz
            /// </summary>
            [Enumeration]
            public RenlazaConsoleType _ConsoleType { get; set; }
            /// <summary>
            /// Identificador del proyecto
            /// </summary>
            [DataMember(Name = "id")]
            [Required]
            public int Id { get; set; }
            /// <summary>
            /// Tipo de Registro asociado. incident, Request, problem, change, task, configurationitem y solution
            /// </summary>
            [DataMember(Name = "registerType")]
            [Required]
            public string RegisterType { get; set; }
            /// <summary>
            /// Tipo de Registro asociado. incident, Request, problem, change, task, configurationitem y solution
            /// </summary>
            [Enumeration]
            public RenlazaType _RegisterType { get; set; }
            /// <summary>
            /// Estado del workflow del registro
            /// </summary>
            [DataMember(Name = "stateId")]
            [Required]
            public int StateId { get; set; }
        }

        /// <summary>
        /// Response para obtener la lista de Data segun proyecto
        /// </summary>
        public class Response : ListDataInfo<InterfaceInfo>
        {
        }

        /// <summary>
        /// Estructura de los datos de la interface
        /// </summary>
        [DataContract]
        public class InterfaceInfo
        {
            /// <summary>
            /// Indica si las propiedades o columnas son habilitados.
            /// </summary>
            [DataMember(Name = "enable")]
            public bool Enable { get; set; }

            /// <summary>
            /// Identificador de la interface (objeto)
            /// </summary>
            [DataMember(Name = "interfaceId")]
            public int? InterfaceId { get; set; }

            /// <summary>
            /// Etiqueta del control
            /// </summary>
            [DataMember(Name = "label")]
            public string Label { get; set; }

            /// <summary>
            /// Tag para asociar columnas o propiedades
            /// </summary>
            [DataMember(Name = "member")]
            public string Member { get; set; }

            /// <summary>
            /// Indica si las propiedades o columnas son obligatorias.
            /// </summary>
            [DataMember(Name = "mandatory")]
            public bool Mandatory { get; set; }

            /// <summary>
            /// Etiqueta del recurso
            /// </summary>
            [DataMember(Name = "resource")]
            public string Resource { get; set; }

            /// <summary>
            /// Indica si la propiedad está visible o no
            /// </summary>
            [DataMember(Name = "visible")]
            public bool Visible { get; set; }
        }
    }
}
