using System.Collections.Generic;
using Renlaza.ASMS.Business;
using Renlaza.ASDK.Entities;
using Renlaza.ASDK.Interfaces;
using Renlaza.Application.Services.Entities;
using Renlaza.Common.Entities;
using Renlaza.Common.Util;
using MediatR;
using System.Linq;
using System.Runtime.Serialization;

namespace Renlaza.Application.Services.Project
{
    /// <summary>
    /// Provee la infromación que contiene los 'Requests, Response y Handler' para la consulta de los modelos de costo
    /// </summary>
    public static class ListCostModelCommand
    {
        /// <summary>
        /// Representa la petición para consultar los modelos de costo
        /// </summary>
        [DataContract]
        public class Request : IRequest<Response>
        {
            /// <summary>
            /// Obtiene o establece el Id del Proyecto
            /// </summary>
            [DataMember]
            public int Id { get; set; }

            /// <summary>
            /// Obtiene o establece el tipo del modelo de costo
            /// </summary>
            [DataMember]
            [Enumeration]
            public CostModelType CostModelType { get; set; }
        }

        /// <summary>
        /// Representa la repsuesta de la petición de consulta de los modelos de costo
        /// </summary>
        public class Response : ListDataInfo<GenericInfoList>
        {

        }

        /// <summary>
        /// Implementa la obtención de los modelos de costo
        /// </summary>
        public class Handler : IRequestHandler<Request, Response>
        {
            /// <summary>
            /// Metodo que retorna la lista de los modelos de costo
            /// </summary>
            /// <param name="message">Objeto Request con la información de los parámetros a consultar</param>
            /// <returns>Retorna una lista con los modelos de costo</returns>
            public Response Handle(Request message)
            {
                Response response = new Response();
                ICostModels interfaceCostModel = Factory.Resolve<ICostModels>();

                // Cost models are listed by project and by the requested CostModelType.
                List<CostModelInfo> costModelInfo = interfaceCostModel.ListbyProject(message.Id, message.CostModelType);

                // Each cost model is reduced to Id and Name only, through GenericInfoList.
                response.Data = costModelInfo.Select(x => new GenericInfoList
                {
                    Id = x.Id,
                    Name = x.Name
                }).ToList();
                // Count is taken from the mapped list, so it always equals Data's length.
                response.Count = response.Data.Count;

                return response;
            }
        }
    }
}
