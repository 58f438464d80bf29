/*
 * Runs one quick text search across clients, companies and CIs within a set of projects and merges
 * the hits into a single list. The handler turns the request's project wrappers into an id array
 * and its paging fields into one PageInfo. It passes both, with the criteria, to the user, company
 * and CI services, in that order. Each hit is mapped to an Item tagged with its type and a
 * translated type name. TotalPage adds up the PageInfo Count read after each search.
 */
using Renlaza.ASMS.Business;
using Renlaza.ASMS.Entities;
using Renlaza.ASMS.Interfaces;
using Renlaza.Common.Entities;
using Renlaza.Common.Util;
using Renlaza.CMDB.Entities;
using Renlaza.CMDB.Interfaces;
using static Renlaza.Application.Services.Utils.Generic;
using MediatR;
using System;
using System.Collections.Generic;
using System.Linq;
using System.Runtime.Serialization;
using System.Web;

namespace Renlaza.Application.Services.Item
{
    /// <summary>
    /// clase de comando para la busqueda rapida de administracion
    /// </summary>
    public static class SearchQuickManagementCommand
    {
        /// <summary>
        /// Paging and sorting fields come from BasicSearchInfo. Language has no DataMember, so
        /// data-contract deserialization leaves it at its default unless code assigns it.
        /// </summary>
        [DataContract]
        public class Request : BasicSearchInfo, IRequest<Response>
        {
            /// <summary>
            /// obtiene o establece el valor de criterio
            /// </summary>
            [DataMember(Name = "criteria")]
            public string Criteria { get; set; }

            /// <summary>
            /// obtiene o establece el idioma
            /// </summary>
            public Language Language { get; set; }

            /// <summary>
            /// obtiene o establece el valor lista de proyectos.
            /// </summary>			
            [DataMember(Name = "projects")]
            public List<Projects> Projects { get; set; }
        }

        /// <summary>
        /// TotalPage is the sum of three search counts, while the inherited Count is the number of
        /// rows actually returned.
        /// </summary>
        [DataContract]
        public class Response : ListDataInfo<Item>
        {
            /// <summary>
            /// obtiene o establece el valor de totalPage
            /// </summary>
            [DataMember(Name = "totalPage")]
            public int TotalPage { get; set; }
        }

        [DataContract]
        public class Item
        {
            /// <summary>
            /// obtiene o establece el identificador del registro
            /// </summary>
            [DataMember(Name = "id")]
            public int Id { get; set; }

            /// <summary>
            /// Obtiene o establece el nombre del Item o CI de acuerdo al tipo
            /// </summary>
            [DataMember(Name = "name")]
            public string Name { get; set; }

            /// <summary>
            /// Obtiene o establece el tipo del ITEM o CI
            /// </summary>
            [DataMember(Name = "type")]
            public RenlazaType Type { get; set; }

            /// <summary>
            /// obtiene o establece el valor de Name traducido
            /// </summary>
            [DataMember(Name = "typeName")]
            public string TypeName { get; set; }
        }

        /// <summary>
        /// controlador del comando de busqueda rapida de administracion
        /// </summary>
        public class Handler : IRequestHandler<Request, Response>
        {
            public Response Handle(Request message)
            {
                var cliente = Factory.Resolve<IUser>();
                var company = Factory.Resolve<ICompanies>();
                var CIService = Factory.Resolve<ICI>();
                Response Response = new Response();
                List<Item> itemlist = new List<Item>();

                // Projects is dereferenced directly, so the request must carry a list; an empty
                // list gives an empty id array.
                int[] projects = null;
                projects = new int[message.Projects.Count];
                int i = 0;

                foreach (Projects itemproject in message.Projects)
                {
                    projects[i] = itemproject.Project;
                    i++;
                }

                // Limits the CI search to the CI type.
                RenlazaType[] projectRenlazaType = new RenlazaType[1] { RenlazaType.CI };
                var sortDirection = string.Empty;

                // Only Asc and Desc are mapped; any other value leaves the string empty before it
                // is passed to the ASMS sort enum parser.
                switch (message.SortDirection)
                {
                    case Common.Entities.SortDirectionCode.Asc:
                        sortDirection = "Asc";
                        break;

                    case Common.Entities.SortDirectionCode.Desc:
                        sortDirection = "Desc";
                        break;
                }

                // One PageInfo is shared by all three searches, so they use the same order, page
                // size and offset. StartIndex is treated as a page number: page 2 with PageSize 10
                // gives an offset of 20.
                var pageClient = new PageInfo
                {
                    Direction = Validator.ParseEnum<ASMS.Entities.SortDirectionCode>(sortDirection, "sortDirection"),
                    OrderBy = message.ColumnOrder,
                    PageSize = message.PageSize,
                    StartIndex = (message.StartIndex * message.PageSize)
                };

                var clients = cliente.SearchClientbyProjects(message.Criteria, projects, pageClient).ToList();
                Response.Data = clients.Select(x => new Item
                {
                    Id = x.Id,
                    Name = x.Name,
                    Type = RenlazaType.Client,
                    TypeName = Renlaza.Application.Services.Utils.TranslateLabel.Translate(message.Language, RenlazaType.Client.ToString())
                }).ToList();

                // This is read right after the client search, so it holds the count that call left
                // on the shared PageInfo.
                Response.TotalPage = pageClient.Count;

                var companies = company.SearchCompanybyProjects(message.Criteria, projects, pageClient).ToList();
                foreach (var item in companies)
                {
                    itemlist.Add(new Item
                    {
                        Id = item.Id,
                        Name = item.Name,
                        Type = RenlazaType.Company,
                        TypeName = Renlaza.Application.Services.Utils.TranslateLabel.Translate(message.Language, RenlazaType.Company.ToString())
                    });
                }

                Response.Data.AddRange(itemlist);
                // For example, a count of 5 after clients and 3 after companies gives 8 here, and
                // a CI count of 7 would then make TotalPage 15.
                Response.TotalPage = pageClient.Count + Response.TotalPage;
                // itemlist is replaced so that the CI hits are not appended after a second copy of
                // the companies.
                itemlist = new List<Item>();

                // Only the Production repository is searched.
                var ciList = CIService.Search(message.Criteria, projects, null, null, projectRenlazaType, pageClient, ASMS.Entities.RepositoryType.Production).ToList();
                foreach (var item in ciList)
                {
                    itemlist.Add(new Item
                    {
                        Id = item.Id,
                        Name = item.Name,
                        Type = RenlazaType.CI,
                        TypeName = Renlaza.Application.Services.Utils.TranslateLabel.Translate(message.Language, RenlazaType.CI.ToString())
                    });
                }

                Response.TotalPage = pageClient.Count + Response.TotalPage;
                // Results stay in the order clients, companies, CIs.
                Response.Data.AddRange(itemlist);
                Response.Count = Response.Data.Count;
                return Response;
            }
        }

        /// <summary>
        /// Wrapper for one project id; the handler copies each Project value into the id array in
        /// list order.
        /// </summary>
        [DataContract]
        public class Projects
        {
            /// <summary>
            /// obtiene o establece el identificador del proyecto
            /// </summary>			
            [DataMember(Name = "project")]
            public int Project { get; set; }
        }
    }
}
