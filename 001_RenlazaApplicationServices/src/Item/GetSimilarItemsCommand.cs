using System;
using System.Collections.Generic;
using System.Linq;
using System.Runtime.Serialization;

using MediatR;


using Renlaza.Common.Entities;
using Renlaza.Common.Util;

using Renlaza.ASMS.Business;
using Renlaza.ASMS.Entities;

using Renlaza.ASDK.Interfaces;
using Renlaza.ASDK.Entities;
using Renlaza.Application.Services.Entities;
using ItemInfo = Renlaza.ASDK.Entities.ItemInfo;
using SortDirectionCode = Renlaza.ASMS.Entities.SortDirectionCode;

namespace Renlaza.Application.Services.Item
{
    /// <summary>
    /// Handles requests for cases similar to a given one, returned as a sorted page of summaries.
    /// </summary>
    public class GetSimilarItemsCommand
    {
        /// <summary>
        /// Metodo encargado de manejar los request que hacen referencia los items similares
        /// </summary>
        public class Handler : IRequestHandler<Request, Response>
        {
            /// <summary>
            /// Metodo encargado de ejecutar lo comandos de la clase.
            /// </summary>
            /// <param name="message"></param>
            /// <returns></returns>
            public Response Handle(Request message)
            {
                Response response = new Response();
                var _serviceHandlerItems = Factory.Resolve<IItems>();
                // StartIndex arrives as a page number and is turned into a row offset here, e.g.
                // page 2 with 25 rows per page starts at row 50.
                PageInfo page = new PageInfo()
                {
                    StartIndex = message.StartIndex * message.PageSize,
                    PageSize = message.PageSize,
                    OrderBy = char.ToUpper(message.ColumnOrder.First()) + message.ColumnOrder.Substring(1),
                    Direction = Validator.ParseEnum<SortDirectionCode>(message.OrderType, "orderType")
                };
                // Both sort names the client may send for the item type are mapped onto the single
                // name "Type", which is what the sort is given here.
                switch (page.OrderBy)
                {
                    case "ItemTypeName":
                    case "ItemType":
                        page.OrderBy = "Type";
                        break;
                }
                ItemInfo itemInfo = Utils.ConstructObject.ConstructSimilarItem(message);
                List<ItemInfo> listCasesSimilar = null;
                // The page object is passed in so the search can fill page.Count, which is read
                // back after the call.
                listCasesSimilar = _serviceHandlerItems.ListCaseMatch(itemInfo, message.ItemType, message._Repository, page);
                // Only the summary fields a similar-case list shows are copied; OpenedDate is sent
                // as a long, not as a DateTime.
                response.Data = listCasesSimilar.Select(x => new ItemSimilarInfo()
                {
                    CustomerId = x.CustomerId,
                    CustomerName = x.CustomerName,
                    CategoryId = x.CategoryId,
                    CategoryName = x.CategoryName,
                    Id = x.Id,
                    IdByProject = x.IdbyProject,
                    OpenedDate = Utils.Date.DateToLong(x.OpenedDate),
                    ResponsibleId = x.ResponsibleId,
                    ResponsibleName = x.ResponsibleName,
                    Subject = x.Subject,
                    ServiceId = x.ServiceId,
                    ServiceName = x.ServiceName,
                    StateId = x.StateId,
                    StateName = x.StateName
                }).ToList();
                // Count comes from the page object filled by the search, while TotalPage holds the
                // number of rows in this page as returned.
                response.Count = page.Count;
                response.TotalPage = listCasesSimilar.Count;
                return response;
            }
        }


        [DataContract]
        public class Request : SimilarItemData, IRequest<Response>
        {
            /// <summary>
            /// nombre del repositorio a usar.
            /// </summary>
            [DataMember(Name = "repository")]
            public string Repository { get; set; }

            /// <summary>
            /// repositorio transformado
            /// </summary>
            public RepositoryType _Repository { get; set; }

            /// <summary>
            /// Columna a ordenar.
            /// </summary>
            [DataMember(Name = "orderField")]
            public string ColumnOrder { get; set; }

            /// <summary>
            /// Tipo de oreden: Ascendente, Descendente.
            /// </summary>
            [DataMember(Name = "orderType")]
            public string OrderType { get; set; }

            /// <summary>
            /// cantidad de registros que se deben traer de la consulta.
            /// </summary>
            [DataMember(Name = "pageSize")]
            public int PageSize { get; set; }

            /// <summary>
            /// Indice desde donde se debe traer la información.
            /// </summary>
            [DataMember(Name = "pageIndex")]
            public int StartIndex { get; set; }
        }

        /// <summary>
        /// Carries the page of similar cases plus the row counts set by the handler.
        /// </summary>
        [DataContract]
        public class Response : ListDataInfo<ItemSimilarInfo>
        {
            public Response()
            {
            }

            /// <summary>
            /// Total de páginas que devuelve.
            /// </summary>
            [DataMember(Name = "totalPage")]
            public int TotalPage { get; set; }
        }

        /// <summary>
        /// Summary of one similar case as it is sent to the client.
        /// </summary>
        [DataContract]
        public class ItemSimilarInfo
        {
            /// <summary>
            /// Identificador del cliente.
            /// </summary>
            [DataMember(Name = "customerId")]
            public int? CustomerId { get; set; }

            /// <summary>
            /// Nombre del cliente.
            /// </summary>
            [DataMember(Name = "customerName")]
            public string CustomerName { get; set; }

            /// <summary>
            ///  Identificador de la categoria
            /// </summary>
            [DataMember(Name = "categoryId")]
            public int? CategoryId { get; set; }

            /// <summary>
            ///  Nombre de la categoria
            /// </summary>
            [DataMember(Name = "categoryName")]
            public string CategoryName { get; set; }

            /// <summary>
            ///  Identificador del ítem
            /// </summary>
            [DataMember(Name = "id")]
            public int Id { get; set; }

            /// <summary>
            /// Identificador del proyecto del ítem.
            /// </summary>
            [DataMember(Name = "idByProject")]
            public string IdByProject { get; set; }

            /// <summary>
            ///  Fecha de apertura
            /// </summary>
            [DataMember(Name = "openedDate")]
            public long? OpenedDate { get; set; }

            /// <summary>
            ///  Identificador del responsable
            /// </summary>
            [DataMember(Name = "responsibleId")]
            public int? ResponsibleId { get; set; }

            /// <summary>
            ///  Nombre del responsable
            /// </summary>
            [DataMember(Name = "responsibleName")]
            public string ResponsibleName { get; set; }

            /// <summary>
            ///  Identificador del servicio
            /// </summary>
            [DataMember(Name = "serviceId")]
            public int? ServiceId { get; set; }

            /// <summary>
            ///  Nombre del servicio
            /// </summary>
            [DataMember(Name = "serviceName")]
            public string ServiceName { get; set; }

            /// <summary>
            ///  Identificador del estado
            /// </summary>
            [DataMember(Name = "stateId")]
            public int? StateId { get; set; }

            /// <summary>
            ///  Estado del Item
            /// </summary>
            [DataMember(Name = "stateName")]
            public string StateName { get; set; }

            /// <summary>
            ///  Titulo
            /// </summary>
            [DataMember(Name = "subject")]
            public string Subject { get; set; }



        }
    }
}
