/*
 * Lists or searches CIs, paged and sorted, with optional filters by category, folder, project and
 * item type, and returns one flat row per CI. The Handler turns each non-empty filter list into an
 * array and fills in a default sort column and direction. It builds a PageInfo and calls Search
 * when search text is given, or List otherwise. Results are mapped to CIList rows. Count is read
 * from the PageInfo after the call and TotalPage from the number of rows returned. The small
 * nested classes are the element shapes of the request's filter lists.
 */
using Renlaza.ASMS.Business;
using Renlaza.ASMS.Entities;
using Renlaza.CMDB.Entities;
using Renlaza.CMDB.Interfaces;
using Renlaza.Common.Entities;
using Renlaza.Common.Util;
using MediatR;
using System;
using System.Collections.Generic;
using System.Linq;
using System.Runtime.Serialization;
using SortDirectionCode = Renlaza.ASMS.Entities.SortDirectionCode;

namespace Renlaza.Application.Services.Ci
{
	/// <summary>
	/// Get CIs Command agregate Ci
	/// </summary>
    public static class GetCIsCommand
	{
		#region Command
		/// <summary>
		/// Get CIs Request agregate Ci
		/// </summary>
		[DataContract]
        public class Request : BasicSearchInfo, IRequest<Response>
		{
            /// <summary>
            /// Categories
            /// </summary>
            [DataMember(Name = "categories")]
            public List<Categories> Categories { get; set; }

            /// <summary>
            /// Folders
            /// </summary>
            [DataMember(Name = "folders")]
            public List<Folders> Folders { get; set; }

            /// <summary>
            /// Projects
            /// </summary>
            [DataMember(Name = "projects")]
            public List<Projects> Projects { get; set; }

            /// <summary>
            /// Types
            /// </summary>
            [DataMember(Name = "types")]
            public List<Type> Types { get; set; }

            /// <summary>
            /// Order
            /// </summary>
            [DataMember(Name = "order")]
            public string Order { get; set; }

            /// <summary>
            /// Repository (Online - Offline)
            /// </summary>
            [DataMember(Name = "repository")]
            [Required]
            public string Repository { get; set; }

            /// <summary>
            /// Repository Repository (Online - Offline)
            /// </summary>
            public RepositoryType _Repository {
                // _Repository has no DataMember attribute, so it is not read from the request
                // body. It is handed as-is to Search or List; if nothing sets it from Repository,
                // the enum's default value is passed.
                get;
                set;
            }
		}

		#endregion Command
			#region Handler
            /// <summary>
            /// Class Handler
            /// </summary>
            public class Handler : IRequestHandler<Request, Response>
            {
                 /// <summary>
		         /// Handle agregate Ci
		         /// </summary>
		         public Response Handle(Request message)
                 {
					var data = new Response();
					var CiService = Factory.Resolve<ICI>();
                    List<CIInfo> ci = null;
                    // Each filter array stays null when its request list is null or empty, so the
                    // service gets null, not an empty array, in both cases.
                    int[] stategories = null;
                    int[] folders = null;
                    int[] projects = null;
                    RenlazaType[] types = null;

                    if (message.Categories != null && message.Categories.Count > 0)
                    {
                        stategories = new int[message.Categories.Count];

                        int i = 0;
                        foreach (var item in message.Categories)
                        {
                            // Each category entry must carry an id: a null Id makes .Value throw
                            // InvalidOperationException and fails the whole request.
                            stategories[i] = item.Id.Value;
                            i++;
                        }
                    }

                    if (message.Folders != null && message.Folders.Count > 0)
                    {
                        folders = new int[message.Folders.Count];

                        int i = 0;
                        foreach (var item in message.Folders)
                        {
                            // As with categories, a folder entry with a null Id throws here.
                            folders[i] = item.Id.Value;
                            i++;
                        }
                    }

                    if (message.Projects != null && message.Projects.Count > 0)
                    {
                        projects = new int[message.Projects.Count];

                        int i = 0;
                        foreach (var item in message.Projects)
                        {
                            // As with categories, a project entry with a null Id throws here.
                            projects[i] = item.Id.Value;
                            i++;
                        }
                    }

                    if (message.Types != null && message.Types.Count > 0)
                    {
                        types = new RenlazaType[message.Types.Count];

                        int i = 0;
                        foreach (var item in message.Types)
                        {
                            // ItemType is not nullable, so type entries cannot fail here; a
                            // missing itemType arrives as the enum's default value.
                            types[i] = item.ItemType;
                            i++;
                        }
                    }

                    if (string.IsNullOrEmpty(message.ColumnOrder))
                    {
                        // Defaults are written back onto the request object, so the caller's
                        // message shows "Name" and "DESC" after handling.
                        message.ColumnOrder = "Name";
                    }

                    if (string.IsNullOrEmpty(message.OrderType))
                    {
                        message.OrderType = "DESC";
                    }

                    // StartIndex arrives as a page number and becomes a row offset. For example,
                    // StartIndex 2 with PageSize 20 gives offset 40, so the first page is
                    // StartIndex 0. OrderType must parse as a SortDirectionCode name such as the
                    // default "DESC".
                    var page = new PageInfo()
                    {
                        Direction = Validator.ParseEnum<SortDirectionCode>(message.OrderType, "orderType"),
                        OrderBy = message.ColumnOrder,
                        PageSize = message.PageSize,
                        StartIndex = (message.StartIndex * message.PageSize),
                    };

                    //Verificacion para validar si la busqueda se hace por search o listado
                    if (!string.IsNullOrEmpty(message.Search))
                    {
                        // IsNullOrEmpty does not trim, so whitespace-only search text still takes
                        // the Search path.
                        ci = CiService.Search(message.Search, projects, folders, stategories, types, page, message._Repository);
                    }
                    else
                    {
                        ci = CiService.List(projects, folders, stategories, types, page, message._Repository);
                    }

                    // Two source fields change name here: isClosed becomes IsClosed and
                    // StringStatusColor becomes StringStateColor.
                    data.Data = ci.Select(x => new CIList
                    {
                        CategoryId = x.CategoryId,
                        CategoryImage = x.CategoryImage,
                        CategoryName = x.CategoryName,
                        Description = x.Description,
                        Id = x.Id,
                        IsClosed = x.isClosed,
                        Name = x.Name,
                        ResponsibleId = x.ResponsibleId,
                        ResponsibleName = x.ResponsibleName,
                        StateId = x.StateId,
                        StateName = x.StateName,
                        StringStateColor = x.StringStatusColor,
                        Type = x.Type,
                        Version = x.Version
                    }).ToList();

                    // Count comes from the PageInfo object passed to the service, so it reflects
                    // whatever the service stored there during the call.
                    data.Count = page.Count;

                    // TotalPage holds the number of CIs returned for this page. For example, a
                    // full page with PageSize 20 gives 20.
                    data.TotalPage = ci.Count;

					return data;
				}
			}

        #endregion Handler

        /// <summary>
        /// Response with the information of the operation
        /// </summary>
        [DataContract]
        public class Response : ListDataInfo<CIList>
        {
            /// <summary>
            /// Total pages
            /// </summary>
            [DataMember(Name = "totalPage")]
            public int TotalPage { get; set; }
        }

        /// <summary>
        /// CI list
        /// </summary>
        [DataContract]
        public class CIList
        {
            /// <summary>
            /// Id category
            /// </summary>
            [DataMember(Name = "categoryId")]
            public int? CategoryId { get; set; }

            /// <summary>
            /// Image of category
            /// </summary>
            [DataMember(Name = "categoryImage")]
            public string CategoryImage { get; set; }

            /// <summary>
            /// Name of category
            /// </summary>
            [DataMember(Name = "categoryName")]
            public string CategoryName { get; set; }

            /// <summary>
            /// Description of ci
            /// </summary>
            [DataMember(Name = "description")]
            public string Description { get; set; }

            /// <summary>
            /// Id of ci
            /// </summary>
            [DataMember(Name = "id")]
            public int? Id { get; set; }

            /// <summary>
            /// if is close ci
            /// </summary>
            [DataMember(Name = "isClosed")]
            public bool? IsClosed { get; set; }

            /// <summary>
            /// Name of ci
            /// </summary>
            [DataMember(Name = "name")]
            public string Name { get; set; }

            /// <summary> 
            /// Responsible Id of ci
            /// </summary>
            [DataMember(Name = "responsibleId")]
            public int? ResponsibleId { get; set; }

            /// <summary>
            /// Responsible Name of ci
            /// </summary>
            [DataMember(Name = "responsibleName")]
            public string ResponsibleName { get; set; }

            /// <summary>
            /// the state id of ci
            /// </summary>
            [DataMember(Name = "stateId")]
            public int? StateId { get; set; }

            /// <summary>
            /// the state name of ci
            /// </summary>
            [DataMember(Name = "stateName")]
            public string StateName { get; set; }

            /// <summary>
            /// the state color of ci
            /// </summary>
            [DataMember(Name = "stringStateColor")]
            public string StringStateColor { get; set; }

            /// <summary>
            /// the type of ci
            /// </summary>
            [DataMember(Name = "type")]
            public RenlazaType Type { get; set; }

            /// <summary>
            /// the version of ci
            /// </summary>
            [DataMember(Name = "version")]
            public int? Version { get; set; }

        }

        /// <summary>
        /// Element of the categories filter; only Id is used, and the handler needs it non-null.
        /// </summary>
        [DataContract]
        public class Categories
        {
            /// <summary>
            /// Id
            /// </summary>
            [DataMember(Name = "id")]
            public int? Id { get; set; }
        }

        /// <summary>
        /// Element of the folders filter; only Id is used, and the handler needs it non-null.
        /// </summary>
        [DataContract]
        public class Folders
        {
            /// <summary>
            /// Id
            /// </summary>
            [DataMember(Name = "id")]
            public int? Id { get; set; }
        }

        /// <summary>
        /// Element of the projects filter; only Id is used, and the handler needs it non-null.
        /// </summary>
        [DataContract]
        public class Projects
        {
            /// <summary>
            /// Id
            /// </summary>
            [DataMember(Name = "id")]
            public int? Id { get; set; }
        }

        /// <summary>
        /// Element of the types filter. Inside GetCIsCommand the name Type means this class, not
        /// System.Type, so Request.Types is a list of these.
        /// </summary>
        [DataContract]
        public class Type
        {
            /// <summary>
            /// Item type
            /// </summary>
            [DataMember(Name = "itemType")]
            public RenlazaType ItemType { get; set; }
        }
    }
}
