using System;
using System.Collections.Generic;
using Renlaza.ASMS.Business;
using Renlaza.ASMS.Entities;
using Renlaza.ASMS.Interfaces;
using Renlaza.Common.Util;
using MediatR;
using System.Runtime.Serialization;
using Renlaza.ASDK.Interfaces;
using Renlaza.ASDK.Entities;

namespace Renlaza.Application.Services.Item
{
    /// <summary>
    /// clase de comando para calcular el progreso de un item
    /// </summary>
    public static class GetProgressCommand
    {
        /// <summary>
        /// Representa la estructura de entrada para cargar la informacion
        /// </summary>
        [DataContract]
        public class Request : IRequest<Response>
        {
            /// <summary>
            /// obtiene o establece el valor de Id
            /// </summary>
            [DataMember]
            [Required]
            public int Id { get; set; }

            /// <summary>
            /// obtiene o establece el valor de ModelId
            /// </summary>
            [DataMember]
            [Required]
            public int ModelId { get; set; }
        }

        /// <summary>
        /// Representa la estructura de la respuesta de informacion
        /// </summary>
        [DataContract]
        public class Response
        {
            /// <summary>
            /// obtiene o establece el progreso
            /// </summary>
            [DataMember(Name = "progress")]
            public decimal Progress { get; set; }
        }

        /// <summary>
        /// controlador del comando de calculo del progreso
        /// </summary>
        public class Handler : IRequestHandler<Request, Response>
        {
            /// <summary>
            /// Progress is the average of the Progress values of times that belong to ModelId and
            /// are builtin. Other times are ignored.
            /// </summary>
            public Response Handle(Request message)
            {
                var response = new Response();
                var serviceTimes = Factory.Resolve<ITimes>();
                var itemService = Factory.Resolve<IItems>();
                List<TimeDataInfo> listTime = null;
                TimeInfo timeInfo = null;
                // The item must exist, because its Type is read right after loading it.
                ItemInfo itemInfo = itemService.GetObject(message.Id);
                decimal result = 0;
                int cont = 0;

                listTime = serviceTimes.ListData(message.Id, itemInfo.Type, false);
                if (listTime.Count > 0)
                {
                    foreach (var item in listTime)
                    {
                        // The model's time list is fetched again on every loop pass, and each
                        // entry is matched by TimeId.
                        timeInfo = serviceTimes.ListbyModel(message.ModelId).Find(x => x.Id.Equals(item.TimeId));
                        if (timeInfo != null && timeInfo.IsBuiltin)
                        {
                            result = result + Convert.ToDecimal(item.Progress);
                            cont++;
                        }                        
                    }

                    // With two or more builtin times the sum is averaged, for example 40 and 80
                    // give 60. With one, its value is returned unchanged. With none, the result
                    // stays 0.
                    if (cont > 1)
                    {
                        result = result / cont;
                    }
                }

                response.Progress = result;
                return response;                    
            }
        }
    }
}
