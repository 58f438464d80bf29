using Renlaza.ASDK.Entities;
using Renlaza.ASMS.Entities;
using Renlaza.Application.Services.Entities;
using Renlaza.Application.Services.Utils;
using Renlaza.Common.Entities;
using Renlaza.Common.Util;
using SlaRelationInfo = Renlaza.ASDK.Entities.SlaRelationInfo;
using MediatR;
using System.Collections.Generic;
using System.Linq;
using System.Runtime.Serialization;

namespace Renlaza.Application.Services.Project
{
    /// <summary>
    /// Comando para obtener las empresas
    /// </summary>
    public static class GetCompaniesCommand
    {
        /// <summary>
        /// Handler encargado de obtener las empresas
        /// </summary>
        public class Handler : IRequestHandler<Request, Response>
        {
            /// <summary>
            /// Obtener la lista de empresas
            /// </summary>
            /// <param name="message">parametros</param>
            /// <returns>Lista de empresas</returns>
            public Response Handle(Request message)
            {
                var result = new Response();
                var bizSla = ASMS.Business.Factory.Resolve<ASDK.Interfaces.ISla>();
                var bizCompany = ASMS.Business.Factory.Resolve<ASMS.Interfaces.ICompanies>();
                List<SlaRelationInfo> obj = new List<SlaRelationInfo>();
                // The client filter is checked first, so when both ClientId and ServiceId are sent
                // and both settings are on, only the client filter applies. Each setting is read
                // for this project, item type and application.
                if (message.ClientId.HasValue && Utils.Setting.GetBool("FilterCompanyAndUsers", message.ItemType, message.Application, message.Id))
                {
                    foreach (var itemRe in bizCompany.SearchCompanybyClient(message.Criteria, message.ClientId.Value, message.Id))
                    {
                        obj.Add(new SlaRelationInfo()
                        {
                            ItemId = itemRe.Id,
                            ItemName = itemRe.Name,
                        });
                    }
                }
                else if (message.ServiceId.HasValue && Utils.Setting.GetBool("FilterServices", message.ItemType, message.Application, message.Id))
                {
                    // The service search already returns SlaRelationInfo, so its list replaces the
                    // empty one.
                    obj = bizSla.SearchItembyService(message.Criteria, message.Id, message.ServiceId.Value, RenlazaType.Company);
                }
                else
                {
                    // When neither filter applies, all companies of the project matching Criteria
                    // are searched. They are mapped to SlaRelationInfo so that all three branches
                    // feed the same projection.
                    obj = bizCompany.SearchCompanybyProject(message.Criteria, message.Id).Select(x => new SlaRelationInfo() { ItemId = x.Id, ItemName = x.Name }).ToList();
                }
                // At most 20 entries are returned, in the order the search produced them; Take
                // runs after mapping.
                result.Data = obj.Select(x => new GenericInfoList() { Id = x.ItemId, Name = x.ItemName }).Take(Constants.ValueKeys.MAXITEMS).ToList();
                // Count is the number returned, not the number matched: 35 matching companies give
                // 20 in Data and Count 20.
                result.Count = result.Data.Count;
                return result;
            }
        }

        /// <summary>
        /// Request para obtener las empresas
        /// </summary>
        [DataContract]
        public class Request : IRequest<Response>
        {
            /// <summary>
            /// Filtro de busqueda
            /// </summary>
            [DataMember]
            public string Criteria { get; set; }

            /// <summary>
            /// Identificador del proyecto
            /// </summary>
            [DataMember]
            [Required]
            public int Id { get; set; }


            /// <summary>
            /// Identificador del tipo de item que lo invoca (solution, incidente)
            /// </summary> 
            [DataMember]
            [Required]
            public RenlazaType ItemType { get; set; }

            /// <summary>
            /// Identificador del servicio
            /// </summary>
            [DataMember]
            [Required]
            public int? ServiceId { get; set; }
            /// <summary>
            /// Identificador del cliente
            /// </summary>
            [DataMember]
            [Required]
            public int? ClientId { get; set; }

            /// <summary>
            /// Código de la aplicación (solutions-admin, frontoffice)
            /// </summary>
            [DataMember]
            public ApplicationCode Application { get; set; }
        }

        /// <summary>
        /// Response para obtener los empresas
        /// </summary>
        public class Response : ListDataInfo<GenericInfoList>
        {

        }
    }
}
