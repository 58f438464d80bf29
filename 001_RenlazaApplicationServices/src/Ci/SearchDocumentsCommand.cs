using Renlaza.ASMS.Entities;
using Renlaza.Common.Entities;
using Renlaza.Common.Util;
using MediatR;
using System.Collections.Generic;
using System.Linq;
using System.Runtime.Serialization;

namespace Renlaza.Application.Services.Ci
{
    /// <summary>
    /// Comando Servicios de aplicación API Rest Busqueda de Documentos relacionados a CI
    /// </summary>
    public static class SearchDocumentsCommand
    {
        /// <summary>
        /// Class Handler.
        /// </summary>
        public class Handler : IRequestHandler<Request, Response>
        {
            /// <summary>
            /// Lista contratos 
            /// </summary>
            /// <param name="message">Entidad para enviar al servicio.</param>
            /// <returns>Retorna respuesta con el contrato</returns>
            public Response Handle(Request message)
            {
                Response response = new Response();

                // Contracts are resolved through the ASMS factory, unlike the CMDB types used in
                // the other CI commands.
                Renlaza.ASMS.Interfaces.IContract contractBusiness = ASMS.Business.Factory.Resolve<ASMS.Interfaces.IContract>();

                List<ASMS.Entities.ContractInfo> contracts = null;

                // Filter may be null or empty. How that is treated, and what the "noCi" search
                // excludes, is decided by SearchnoCi.
                contracts = contractBusiness.SearchnoCi(message.Filter, message.ProjectId, message.Id, message.DocumentType);

                response.Data = contracts.Select(
                x => new ContractInfo
                {
                    ContractId = x.Id,
                    Name = x.Name
                }).ToList();

                // Count equals the number of contracts returned, with no paging.
                response.Count = contracts.Count;

                return response;
            }
        }

        /// <summary>
        /// Contrato de entrada servicio.
        /// </summary>
        [DataContract]
        public class Request : IRequest<Response>
        {
            /// <summary>
            /// Tipo de documento
            /// </summary>
            [DataMember(Name = "documentType")]
            [Required]
            public RenlazaType DocumentType { get; set; }

            /// <summary>
            /// Busqueda por nombre
            /// </summary>
            [DataMember(Name = "filter")]
            public string Filter { get; set; }

            /// <summary>
            /// Id del CI
            /// </summary>
            [DataMember(Name = "id")]
            [Required]
            public int Id { get; set; }

            /// <summary>
            /// Proyecto asociado 
            /// </summary>
            [DataMember(Name = "projectId")]
            [Required]
            public int ProjectId { get; set; }
        }

        /// <summary>
        /// Contrato de respuesta del servicio.
        /// </summary>
        [DataContract]
        public class Response : ListDataInfo<ContractInfo>
        {
        }

        /// <summary>
        /// definición contrato ContractInfo
        /// </summary>
        [DataContract]
        public class ContractInfo
        {
            /// <summary>
            /// Codigo  
            /// </summary>
            [DataMember(Name = "contractId")]
            public int ContractId { get; set; }

            /// <summary>
            /// Nombre 
            /// </summary>
            [DataMember(Name = "name")]
            public string Name { get; set; }

        }
    }
}
