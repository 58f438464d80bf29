using System;
using System.Collections.Generic;
using System.Runtime.Serialization;
using Renlaza.Application.Services.Entities;
using Renlaza.Application.Services.Utils;
using static Renlaza.Application.Services.Utils.Generic;
using Renlaza.Common.Entities;
using Renlaza.Common.Util;
using MediatR;

namespace Renlaza.Application.Services.Alert
{
    /// <summary>
    ///     Obtiene un listado de niveles de severidad de una alerta
    /// </summary>
    public static class GetAlertSeverityCommand
    {
        /// <summary>
        /// Clase manejadora de la petición GetAlertSeverityCommand
        /// </summary>
        public class Handler : IRequestHandler<Request, Response>
        {
            /// <summary>
            ///     Obtiene un listado de niveles de severidad de una alerta
            /// </summary>
            /// <param name="message">Request GetAlertSeverityCommand</param>
            /// <returns></returns>
            public Response Handle(Request message)
            {
                var response = new Response();

                var key = string.Empty;

                var data = new List<GenericInfoList>();
                // The language text is parsed into the enum before any label is translated, with
                // "Language" as the name passed for that field.
                message._Language = Validator.ParseEnum<Language>(message.Language, "Language");

                // One entry per severity value, in the order Enum.GetValues returns them (sorted
                // by value).
                foreach (AlertSeverityCode enumV in Enum.GetValues(typeof(AlertSeverityCode)))
                {
                    // The enum member name is the key for translation. If two names share a value,
                    // only one of them is returned.
                    key = Enum.GetName(typeof(AlertSeverityCode), enumV);
                    data.Add(new GenericInfoList { Id = (int)enumV, Name = TranslateLabel.Translate(message._Language, key) });
                }

                response.Data = data;
                response.Count = data.Count;

                return response;
            }
        }

        /// <summary>
        ///     Root Request for GetAlertSeverityCommand
        /// </summary>
        [DataContract]
        public class Request : IRequest<Response>
        {
            /// <summary>
            ///     Gets or sets Language - Idioma.
            /// </summary>
            public string Language { get; set; }

            /// <summary>
            ///     Gets or sets Language - Idioma. Esp= 3082, Ing= 1033
            /// </summary>
            public Language _Language { get; set; }
        }

        /// <summary>
        ///     Root Response for GetAlertSeverityCommand
        /// </summary>
        public class Response : ListDataInfo<GenericInfoList>
        {
        }
    }
}
