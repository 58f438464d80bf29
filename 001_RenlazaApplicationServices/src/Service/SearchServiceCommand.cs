/*
 * Searches a project's services using criteria sent by the caller. The handler copies each
 * Criteria into a SearchCondition. It passes that list, with the current user from Generic and the
 * project id, to the service business object. Each result is mapped into a service entity with its
 * description, id, name and state. A missing or empty criteria list still runs the search, with an
 * empty condition list.
 */
using Renlaza.ASDK.Entities;
using Renlaza.ASMS.Business;
using Renlaza.ASMS.Entities;
using Renlaza.ASMS.Interfaces;
using Renlaza.Common.Entities;
using Renlaza.Common.Util;
using MediatR;
using System.Collections.Generic;
using System.Linq;
using System.Runtime.Serialization;

namespace Renlaza.Application.Services.Service
{
    /// <summary>
    /// Comando para Buscar Servicios (del inventario de servicios)
    /// </summary>
    public static class SearchServiceCommand
    {
        /// <summary>
        /// Hanlder del Comando
        /// </summary>
        public class Handler : IRequestHandler<Request, Response>
        {
            public Response Handle(Request message)
            {
                var response = new Response();
                var serviceBusiness = Factory.Resolve<ASDK.Interfaces.IService>();
                List<ServiceInfo> serviceList = null;

                // The condition list is always created, so the business call never receives null
                // even when the request has no criteria.
                List<SearchCondition> search = new List<SearchCondition>();
                
                if (message.Criteria != null && message.Criteria.Count > 0)
                {
                    foreach (var c in message.Criteria)
                    {
                        // Each criterion maps field for field, in request order, and duplicates
                        // are kept as separate conditions.
                        SearchCondition conditionSearch = new SearchCondition()
                        {
                            FieldName = c.FieldName,
                            FieldValue = c.FieldValue,
                            OperatorName = c.OperatorName,
                            OperatorValue = c.OperatorValue,
                            Value = c.Value,
                            ValueName = c.ValueName
                        };

                        search.Add(conditionSearch);
                    }
                }

                // Results are scoped both by the current user obtained from Generic and by
                // ProjectId.
                serviceList = serviceBusiness.ListResultSearch(search, Generic.GetCurrentUser().Value, message.ProjectId);

                //Mapear el resutado a un objeto Response
                response.Data = serviceList.Select(x => new Entities.ServiceInfo()
                {
                    Description = x.Description,
                    Id = x.Id,
                    Name = x.Name,
                    StatusId = x.StateId,
                    StatusName = x.StateName
                }).ToList();

                // Count is the number of services returned, the same as the number of mapped Data
                // entries.
                response.Count = serviceList.Count;

                return response;
            }
        }

        /// <summary>
        /// Request que contiene los parámetros necesarios para la consulta
        /// </summary>
        [DataContract]
        public class Request : IRequest<Response>
        {
            /// <summary>
            /// May be null or empty; in both cases no filtering conditions are sent.
            /// </summary>
            [DataMember(Name = "criteria")]
            public List<Criteria> Criteria { get; set; }

            [DataMember]
            [Required]
            public int ProjectId { get; set; }
        }

        public class Response : ListDataInfo<Entities.ServiceInfo>
        {
            
        }

        /// <summary>
        /// One search condition as sent by the client; the handler copies each property unchanged
        /// into a SearchCondition.
        /// </summary>
        [DataContract]
        public class Criteria
        {
            /// <summary>
            /// Nombre del Attributo
            /// </summary>
            [DataMember(Name = "fieldName")]
            public string FieldName { get; set; }

            /// <summary>
            /// Valor del Attributo
            /// </summary>
            [DataMember(Name = "fieldValue")]
            public string FieldValue { get; set; }

            /// <summary>
            /// Operador
            /// </summary>
            [DataMember(Name = "operatorName")]
            public string OperatorName { get; set; }

            /// <summary>
            ///  Valor del Operador
            /// </summary>
            [DataMember(Name = "operatorValue")]
            public string OperatorValue { get; set; }

            /// <summary>
            ///  Valor de texto libre
            /// </summary>
            [DataMember(Name = "value")]
            public string Value { get; set; }

            /// <summary>
            ///  Valor del Texto Libre
            /// </summary>
            [DataMember(Name = "valueName")]
            public string ValueName { get; set; }
        }
    }
}
