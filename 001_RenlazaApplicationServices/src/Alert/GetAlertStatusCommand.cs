using System;
using System.Collections.Generic;
using System.Runtime.Serialization;
using Renlaza.Application.Services.Entities;
using Renlaza.Application.Services.Utils;
using static Renlaza.Application.Services.Utils.Generic;
using Renlaza.Common.Entities;
using MediatR;

namespace Renlaza.Application.Services.Alert
{
    /// <summary>
    ///     Obtiene un listado de estados de una alerta
    /// </summary>
    public static class GetAlertStatusCommand
    {
        /// <summary>
        /// Clase manejadora de la petición GetAlertStatusCommand
        /// </summary>
        public class Handler : IRequestHandler<Request, Response>
        {
            /// <summary>
            ///     Obtiene un listado de estados de una alerta
            /// </summary>
            /// <param name="message">Request GetAlertStatusCommand</param>
            /// <returns></returns>
            public Response Handle(Request message)
            {
                var response = new Response();

                var key = string.Empty;

                var data = new List<GenericInfoList>();

                // One entry per status value, sorted by value. Language is not parsed here;
                // _Language is used as it arrives.
                foreach (AlertStatusCode enumV in Enum.GetValues(typeof(AlertStatusCode)))
                {
                    key = Enum.GetName(typeof(AlertStatusCode), enumV);
                    // The enum member name is the translation key, and the id is its integer
                    // value.
                    data.Add(new GenericInfoList { Id = (int)enumV, Name = TranslateLabel.Translate(message._Language,key) });
                }

                response.Data = data;
                response.Count = data.Count;

                return response;
            }
        }

        /// <summary>
        ///     Root Request for GetAlertStatusCommand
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
        ///     Root Response for GetAlertStatusCommand
        /// </summary>
        public class Response : ListDataInfo<GenericInfoList>
        {
        }
    }
}
