/*
 * Returns one page of CI records for a responsible id, limited to the requested projects and
 * repository. The handler flattens the project list into an int array and turns the request's sort
 * code into text that is parsed as the ASMS sort enum. It builds a PageInfo from the paging
 * fields. With no criteria text it lists, and otherwise it searches, through the resolved ICI
 * business object. It then maps each CIInfo to a flat Item.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Runtime.Serialization;
using Renlaza.ASMS.Business;
using Renlaza.ASMS.Entities;
using Renlaza.CMDB.Entities;
using Renlaza.CMDB.Interfaces;
using Renlaza.Common.Entities;
using Renlaza.Common.Exceptions;
using Renlaza.Common.Util;
using MediatR;

namespace Renlaza.Application.Services.User
{
    /// <summary>
    /// Define GetCisByResponsibleCommand
    /// </summary>
    public static class GetCisByResponsibleCommand
    {
        /// <summary>
        /// Define Response 
        /// </summary>
        [DataContract]
        public class Response : ListDataInfo<Item>
        {
            /// <summary>
            /// Obtiene o establece TotalPage
            /// </summary>
            [DataMember(Name = "totalPage")]
            public Int32 TotalPage { get; set; }
        }

        /// <summary>
        /// Define Item
        /// </summary>
        [DataContract]
        public class Item
        {
            /// <summary>
            /// Obtiene o establece Id
            /// </summary>
            [DataMember(Name = "id")]
            public Int32 Id { get; set; }
            /// <summary>
            /// Obtiene o establece Name
            /// </summary>
            [DataMember(Name = "name")]
            public String Name { get; set; }
            /// <summary>
            /// Obtiene o establece CategoryId
            /// </summary>
            [DataMember(Name = "categoryId")]
            public Int32? CategoryId { get; set; }
            /// <summary>
            /// Obtiene o establece CategoryName
            /// </summary>
            [DataMember(Name = "categoryName")]
            public String CategoryName { get; set; }
            /// <summary>
            /// Obtiene o establece Serial
            /// </summary>
            [DataMember(Name = "serial")]
            public String Serial { get; set; }
            /// <summary>
            /// Obtiene o establece StateId
            /// </summary>
            [DataMember(Name = "stateId")]
            public Int32? StateId { get; set; }
            /// <summary>
            /// Obtiene o establece StateName
            /// </summary>
            [DataMember(Name = "stateName")]
            public String StateName { get; set; }
        }

        /// <summary>
        /// Define Request 
        /// </summary>
        [DataContract]
        public class Request : BasicSearchInfo, IRequest<Response>
        {
            /// <summary>
            /// Obtiene o establece Criteria
            /// </summary>
            [DataMember(Name = "criteria")]
            public String Criteria { get; set; }
            /// <summary>
            /// Obtiene o establece Id
            /// </summary>
            [DataMember(Name = "id")]
            public Int32 Id { get; set; }
            /// <summary>
            /// Obtiene o establece Projects
            /// </summary>
            [DataMember(Name = "projects")]
            public List<Projects> Projects { get; set; }
            /// <summary>
            /// Obtiene o establece Repository
            /// </summary>
            [DataMember(Name = "repository")]
            public RepositoryType? Repository { get; set; }
        }

        /// <summary>
        /// Define Projects 
        /// </summary>
        [DataContract]
        public class Projects
        {
            /// <summary>
            /// Obtiene o establece Project
            /// </summary>
            [DataMember(Name = "project")]
            public Int32 Project { get; set; }
        }

        /// <summary>
        /// Define Handler 
        /// </summary>
        public class Handler : IRequestHandler<Request, Response>
        {
            /// <summary>
            /// Método Handle para la clase Handler
            /// </summary>
            /// <param name="message">Mensaje</param>
            /// <returns>Objeto Response</returns>
            public Response Handle(Request message)
            {
                Response response = new Response();
                ICI cisBusiness = Factory.Resolve<CMDB.Interfaces.ICI>();

                int[] projectsArray = null;
                // Projects must be non-null, since its Count is read directly. Each entry's
                // Project value is copied in order, so projects 3 and 7 become the array {3, 7}.
                projectsArray = new Int32[message.Projects.Count];
                int index = 0;
                foreach (Projects p in message.Projects)
                {
                    projectsArray[index] = p.Project;
                    index++;
                }

                string sortDirectionString = string.Empty;
                // The common sort code reaches the ASMS sort enum through its name. A value other
                // than Asc or Desc leaves the string empty before it reaches ParseEnum.
                switch (message.SortDirection)
                {
                    case Renlaza.Common.Entities.SortDirectionCode.Asc:
                        sortDirectionString = "Asc";
                        break;

                    case Renlaza.Common.Entities.SortDirectionCode.Desc:
                        sortDirectionString = "Desc";
                        break;
                }

                // StartIndex is taken as a page number and turned into a row offset. For example,
                // StartIndex 2 with PageSize 20 gives an offset of 40. ColumnOrder is passed
                // through unchanged as the ordering column.
                PageInfo page = new PageInfo()
                {
                    StartIndex = message.StartIndex * message.PageSize,
                    PageSize = message.PageSize,
                    OrderBy = message.ColumnOrder,
                    Direction = Validator.ParseEnum<ASMS.Entities.SortDirectionCode>(sortDirectionString, "sortDirection")
                };
                List<CIInfo> cis = null;
                // A null or empty Criteria selects the plain listing, and any other text goes to
                // the search call. Both calls get the same responsible id, projects, three null
                // arguments, page and repository.
                if (string.IsNullOrEmpty(message.Criteria))
                {
                    // Repository is read with .Value, so a request without a repository throws
                    // InvalidOperationException before either business call runs.
                    cis = cisBusiness.ListbyResponsible(message.Id, projectsArray, null, null, null, page, message.Repository.Value);
                }
                else
                {
                    cis = cisBusiness.SearchbyResponsible(message.Criteria.ToString(), message.Id, projectsArray, null, null, null, page, message.Repository.Value);
                }
                // With no rows, Data, Count and TotalPage keep whatever values a new Response
                // starts with.
                if (cis.Count > 0)
                {
                    response.Data = cis
                        .Select(x => new Item()
                        {
                            Id = x.Id,
                            CategoryId = x.CategoryId,
                            CategoryName = x.CategoryName,
                            Name = x.Name,
                            Serial = x.Serial,
                            StateId = x.StateId,
                            StateName = x.StateName
                        }).ToList();
                    // Count is copied from the PageInfo after the call rather than from the
                    // returned list. TotalPage, in contrast, is the number of items on this page,
                    // so a page returning 20 rows sets TotalPage to 20 whatever page.Count holds.
                    response.Count = page.Count;
                    response.TotalPage = response.Data.Count;
                }

                return response;
            }
        }
    }
}
