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
    /// Comando para obtener los Clientes
    /// </summary>
    public static class GetClientsCommand
    {
        /// <summary>
        /// Handler encargado de obtener los Clientes
        /// </summary>
        public class Handler : IRequestHandler<Request, Response>
        {
            /// <summary>
            /// Obtener la informacion de los Clientes
            /// </summary>
            /// <param name="message"> parametros </param>
            /// <returns> Lista de Clientes</returns>
            public Response Handle(Request message)
            {
                var result = new Response();
                var bizSla = ASMS.Business.Factory.Resolve<ASDK.Interfaces.ISla>();
                var bizClient = ASMS.Business.Factory.Resolve<ASMS.Interfaces.IUser>();
                List<ASDK.Entities.SlaRelationInfo> obj = new List<ASDK.Entities.SlaRelationInfo>();
                // The company filter is checked first, so when both CompanyId and ServiceId are
                // sent and both settings are on, only the company filter applies. Each setting is
                // read for this project, item type and application.
                if (message.CompanyId.HasValue && Utils.Setting.GetBool("FilterCompanyAndUsers", message.ItemType, message.Application, message.Id))
                {
                    foreach (var itemRe in bizClient.SearchClientbyCompany(message.Criteria, message.CompanyId.Value, message.Id))
                    {
                        obj.Add(new ASDK.Entities.SlaRelationInfo()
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
                    obj = bizSla.SearchItembyService(message.Criteria, message.Id, message.ServiceId.Value, RenlazaType.Client);
                }
                else
                {
                    // When neither filter applies, all clients of the project matching Criteria
                    // are searched. They are mapped to SlaRelationInfo so that all three branches
                    // feed the same projection.
                    obj = bizClient.SearchClientbyProject(message.Criteria, message.Id).Select(x => new ASDK.Entities.SlaRelationInfo() { ItemId = x.Id, ItemName = x.Name }).ToList();
                }
                // At most 20 entries are returned, in the order the search produced them; Take
                // runs after mapping.
                result.Data = obj.Select(x => new Entities.GenericInfoList() { Id = x.ItemId, Name = x.ItemName }).Take(Constants.ValueKeys.MAXITEMS).ToList();
                // Count is the number returned, not the number matched: 35 matching clients give
                // 20 in Data and Count 20.
                result.Count = result.Data.Count;
                return result;
            }
        }

        /// <summary>
        /// Request para obtener los Clientes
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
            /// Identificador de la empresa
            /// </summary>
            [DataMember]
            [Required]
            public int? CompanyId { get; set; }

            /// <summary>
            /// Código de la aplicación (solutions-admin, frontoffice)
            /// </summary>
            [DataMember]
            public ApplicationCode Application { get; set; }
        }

        /// <summary>
        /// Response para obtener los Clientes
        /// </summary>
        public class Response : ListDataInfo<Entities.GenericInfoList>
        {

        }
    }


}
