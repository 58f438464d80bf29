using System;
using System.Collections.Generic;
using System.Linq;
using System.Runtime.Serialization;
using Renlaza.ASMS.Business;
using Renlaza.ASMS.Entities;
using Renlaza.Application.Services.Entities;
using Renlaza.Common.Entities;
using Renlaza.Common.Util;
using SortDirectionCode = Renlaza.ASMS.Entities.SortDirectionCode;
using MediatR;

namespace Renlaza.Application.Services.Article
{
    /// <summary>
    ///     Obtiene un listado de Artículos b2b o interno.
    /// </summary>
    public static class GetArticlesCommand
    {
        /// <summary>
        /// Clase manejadora del GetArticlesCommand
        /// </summary>
        public class Handler : IRequestHandler<Request, Response>
        {
            /// <summary>
            /// Implementación de GetArticlesCommand
            /// </summary>
            /// <param name="message">
            ///     <![CDATA[
            /// {
            ///     	  "includeAdditionals": false,
            ///             "requestor": "",
            ///             "search": "",
            ///             "consoleType": "3",
            ///             "isPublic": false,
            ///             "order": "Title,desc",
            ///             "pageSize": 10,
            ///             "startIndex": 0,
            ///             "projects": [
            ///                  {
            ///                      "id": 478
            ///                  }
            ///             ],
            ///	      "categories":[{"id" : 1}, {"id" : 2}, {"id" : 4}],
            ///	      "models":[{"id" : 1}, {"id" : 3}, {"id" : 7}]
            ///}
            ///      ]]>
            /// </param>
            /// <returns></returns>
            public Response Handle(Request message)
            {
                var response = new Response();

                var bl = Factory.Resolve<Renlaza.ASS.Interfaces.IArticle>();
                List<ASS.Entities.ArticleInfo> liData = null;

                int[] categories = null;
                int[] models = null;
                int[] projects = null;

                // With no column given, results are ordered by OpenedDate. The Order field is not
                // read here.
                if (string.IsNullOrEmpty(message.ColumnOrder))
                {
                    message.ColumnOrder = "OpenedDate";
                }

                // With no direction given, the order is DESC.
                if (string.IsNullOrEmpty(message.OrderType))
                {
                    message.OrderType = "DESC";
                }

                // StartIndex arrives as a page number and is turned into a row offset. For
                // example, startIndex 2 with pageSize 10 gives offset 20.
                var pageInfo = new PageInfo
                {
                    Direction =
                        Validator.ParseEnum<SortDirectionCode>(message.OrderType, "orderType"),
                    OrderBy = message.ColumnOrder,
                    PageSize = message.PageSize,
                    StartIndex = message.StartIndex * message.PageSize

                };

                //Categories
                if (message.Categories != null && message.Categories.Count > 0)
                {
                    // The array has one slot per entry. Any entry with a null id rejects the whole
                    // request instead of being skipped.
                    categories = new int[message.Categories.Count];
                    var count = 0;
                    foreach (var item in message.Categories)
                    {
                        if (item.Id != null)
                        {
                            categories[count] = item.Id.Value;
                            count++;
                        }
                        else
                        {
                            throw new ArgumentException("InvalidCategoryId");
                        }
                    }
                }

                //Models
                if (message.Models != null && message.Models.Count > 0)
                {
                    // Same rule as for categories: a null model id rejects the request.
                    models = new int[message.Models.Count];
                    var count = 0;
                    foreach (var item in message.Models)
                    {
                        if (item.Id != null)
                        {
                            models[count] = item.Id.Value;
                            count++;
                        }
                        else
                        {
                            throw new ArgumentException("InvalidModelId");
                        }
                    }
                }

                //Projects
                if (message.Projects != null && message.Projects.Count > 0)
                {
                    // Same rule as for categories: a null project id rejects the request.
                    projects = new int[message.Projects.Count];
                    var count = 0;
                    foreach (var item in message.Projects)
                    {
                        if (item.Id != null)
                        {
                            projects[count] = item.Id.Value;
                            count++;
                        }
                        else
                        {
                            throw new ArgumentException("InvalidProjectId");
                        }
                    }
                }

                // Specialist and B2B share one branch that chooses by IsPublic. Only the user
                // console passes _Repository.
                switch (message._ConsoleType)
                {
                    case RenlazaConsoleType.Specialist:
                    case RenlazaConsoleType.B2B:
                        if (message.IsPublic)
                        {
                            liData = bl.SearchPublic(message.Search, projects, categories, models, pageInfo);
                        }
                        else
                        {
                            liData = bl.SearchNotPublic(message.Search, projects, categories, models, pageInfo);
                        }

                        break;

                    case RenlazaConsoleType.UserConsole:
                        // The search text is trimmed only for the user console. The other consoles
                        // pass it as received.
                        if (!string.IsNullOrEmpty(message.Search))
                        {
                            liData = bl.Search(message.Search.Trim(), projects,
                                categories, models, pageInfo, message._Repository);
                        }
                        else
                        {
                            liData = bl.List(projects, categories, models, pageInfo, message._Repository);
                        }

                        break;

                    default:
                        // Any other console type is rejected before a query is run.
                        throw new ArgumentException("InvalidConsole");
                }

                // If no branch returned a list, Data and Count stay unset.
                if (liData != null)
                {
                    //Se arma respuesta.
                    var data = liData.Select(item => Utils.ConstructObject.ConstructArticle(item)).ToList();

                    response.Data = data;
                    // Count is read from pageInfo after the search call, which received the same
                    // pageInfo object.
                    response.Count = pageInfo.Count;
                    // TotalPage holds the number of items in this page, for example 10 with
                    // pageSize 10, not a page count.
                    response.TotalPage = response.Data.Count;
                }
                return response;
            }
        }

        /// <summary>
        ///     Root Request for GetArticlesCommand
        /// </summary>
        [DataContract]
        public class Request : BasicSearchInfo, IRequest<Response>
        {
            /// <summary>
            /// Gets or sets Categories - Objetos con los id's de las categorías.
            /// </summary>
            [DataMember(Name = "categories")]
            public List<Categories> Categories { get; set; }

            /// <summary>
            /// Gets or sets Models - Objetos con los id's de los modelos.
            /// </summary>
            [DataMember(Name = "models")]
            public List<Models> Models { get; set; }

            /// <summary>
            /// Gets or sets Models - Objetos con los id's de los proyectos.
            /// </summary>
            [DataMember(Name = "projects")]
            public List<Projects> Projects { get; set; }

            /// <summary>
            ///     Gets or sets ConsoleType - Tipo de consola
            /// </summary>
            [DataMember(Name = "consoleType")]
            [Required]
            public string ConsoleType { get; set; }

            /// <summary>
            ///     Gets or sets _ConsoleType - Tipo de consola
            /// </summary>
            [Enumeration]
            public RenlazaConsoleType _ConsoleType { get; set; }


            /// <summary>
            ///     Gets or sets IsPublic - Búsqueda para artículos b2b
            /// </summary>
            [DataMember(Name = "isPublic")]
            [Required]
            public bool IsPublic { get; set; }

            /// <summary>
            ///     Gets or sets Order - Orden de artículos b2b
            /// </summary>
            [DataMember(Name = "order")]
            public string Order { get; set; }


            /// <summary>
            ///     Gets or sets Repository - Tipo de repositorio
            /// </summary>
            [DataMember(Name = "repository")]
            [Required]
            public string Repository { get; set; }

            /// <summary>
            ///     Gets or sets Repository - Tipo de repositorio. Item=1, KnowledgeBase=2
            /// </summary>
            public RepositoryType _Repository { get; set; }

        }

        /// <summary>
        ///     Root Response for GetArticlesCommand
        /// </summary>
        [DataContract]
        public class Response : ListDataInfo<Entities.ArticleInfo>
        {
            /// <summary>
            ///     Gets or sets TotalPage - Número de páginas
            /// </summary>
            [DataMember(Name = "totalPage")]
            public int TotalPage { get; set; }
        }


        /// <summary>
        /// Clase Categories de GetArticlesCommand
        /// </summary>
        [DataContract]
        public class Categories
        {
            /// <summary>
            /// Gets or sets Id - Identificador de la caregoría.
            /// </summary>
            [DataMember(Name = "id")]
            public int? Id { get; set; }
        }

        /// <summary>
        /// Clase Models de GetArticlesCommand
        /// </summary>
        [DataContract]
        public class Models
        {
            /// <summary>
            /// Gets or sets Id - Identificador del modelo.
            /// </summary>
            [DataMember(Name = "id")]
            public int? Id { get; set; }
        }

        /// <summary>
        /// Clase Projects de GetArticlesCommand
        /// </summary>
        [DataContract]
        public class Projects
        {
            /// <summary>
            /// Gets or sets Id - Identificador del proyecto.
            /// </summary>
            [DataMember(Name = "id")]
            public int? Id { get; set; }
        }

    }
}
