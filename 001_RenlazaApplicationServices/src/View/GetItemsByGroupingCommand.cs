/*
 * Answers a dashboard metric drill-down by fetching the items that match a board filter plus one
 * grouping value, and returns them as at most one group with its item rows. Request reaches
 * Handler.Handle through MediatR's IRequest/IRequestHandler pair. Handle turns the paging and
 * selection lists into PageInfo and arrays, builds the search conditions from Board and GroupBy,
 * and calls the items service's View. It then hands the rows to Construct, which maps each
 * ItemInfo to an ItemData. The nested DataContract classes fix the JSON key names of the input and
 * output, and services are resolved from the factory on each call, so no state is kept between
 * requests.
 */
using Renlaza.ASDK.Entities;
using System;
using System.Collections.Generic;
using System.Linq;
using System.Runtime.Serialization;
using Renlaza.Common.Entities;
using Renlaza.Common.Util;
using Renlaza.ASMS.Entities;
using MediatR;

namespace Renlaza.Application.Services.View
{
	/// <summary>
	/// Gets the items by grouping command.
	/// </summary>
	public class GetItemsByGroupingCommand
	{
		/// <summary>
		/// Agrupamiento para las métricas en los tableros
		/// </summary>
		public GetItemsByGroupingCommand() { }

		/// <summary>
		/// return the value
		/// </summary>
		/// <param name="listObj">list of items</param>
		/// <returns>return the value</returns>
		internal static List<ItemData> Construct(List<ItemInfo> listObj)
		{
			// The model service is resolved once per call and then queried once per row to fill
			// ModelName, so mapping n items costs n model lookups.
			ASMS.Interfaces.IModel _modelService = ASMS.Business.Factory.Resolve<ASMS.Interfaces.IModel>();
			List<ItemData> lstData = new List<ItemData>();

			// Output order follows the input, one ItemData per ItemInfo; an empty input gives an
			// empty list.
			foreach (ItemInfo obj in listObj)
			{
				ItemData entityItem = new ItemData();
				entityItem.AuthorId = obj.AuthorId;
				entityItem.BackgroundColorRgb = obj.BackgroundColorRgb;
				entityItem.CIId = obj.CiId;
				entityItem.CompanyId = obj.CompanyId;
				entityItem.CustomerId = obj.CustomerId;
				entityItem.EstimatedTime = obj.EstimatedTime;
				entityItem.foregroundColorRgb = obj.ForegroundColorRgb;
				entityItem.GroupId = obj.GroupId;
				entityItem.GroupName = obj.GroupName;
				entityItem.Id = obj.Id;
				entityItem.IdByProject = obj.IdbyProject;
				// ItemTypeId holds the enum's numeric value and ItemTypeName its member name, so
				// both fields describe the same Type.
				entityItem.ItemTypeId = (int)obj.Type;
				entityItem.ItemTypeName = obj.Type.ToString();
				entityItem.ItemVersion = obj.Rev;
				entityItem.ModelId = obj.ModelId;
				// ModelId.Value needs every row to carry a model id: Nullable.Value throws
				// InvalidOperationException when it is null, and that aborts the whole mapping.
				entityItem.ModelName = _modelService.GetObject(obj.ModelId.Value).Name;
				// OpenedDate goes out as a long made by the shared date helper, not as a DateTime,
				// which is why the ItemData field is long?.
				entityItem.OpenedDate = Renlaza.Application.Services.Utils.Date.DateToLong(obj.OpenedDate);
				entityItem.Progress = obj.CurrentProgress;
				entityItem.ProjectId = obj.ProjectId;
				entityItem.ProjectName = obj.ProjectName;
				entityItem.ResponsibleId = obj.ResponsibleId;
				entityItem.ResponsibleName = obj.ResponsibleName;
				entityItem.StateId = obj.StateId;
				entityItem.StateName = obj.StateName;
				entityItem.subject = obj.Subject;
				lstData.Add(entityItem);
			}

			// The list is created on each call, so callers may keep or change it freely.
			return lstData;
		}
		#region Request

		/// <summary>
		/// Modelo de Entrada para las métricas en los tableros
		/// </summary>
		[DataContract]
		public class Request : BasicSearchInfo, IRequest<Response>
		{
			/// <summary>
			/// identificador de grupo
			/// </summary>
			public Group GroupBy { get; set; }

			/// <summary>
			/// Identificador de la métrica
			/// </summary>
			public int Id { get; set; }

			/// <summary>
			/// identificador de tablero
			/// </summary>
			public Board Board { get; set; }

			/// <summary>
			/// Texto del filtro
			/// </summary>
			[DataMember(Name = "filterText")]
			public string FilterText { get; set; }

			/// <summary>
			/// Identificador Generico que paso el usuario para buscar
			/// </summary>
			public int GenericId { get; set; }

			/// <summary>
			/// Identificador seleccionado dentro del gráfico
			/// </summary>
			[DataMember(Name = "selectedId")]
			public int? SelectedId { get; set; }
			/// <summary>
			/// proyectos seleccionados
			/// </summary>
			[DataMember(Name = "projects")]
			public List<Projects> Projects { get; set; }

			/// <summary>
			/// Contiene la informacion de los tipos seleccionados.
			/// </summary>
			[DataMember(Name = "types")]
			public List<Type> Types { get; set; }
		}
		#endregion

		#region Response
		/// <summary>
		/// Modelo de retorno de listado para las métricas en los tableros
		/// </summary>
		public class Response : ListDataInfo<Item>
		{
		}
		#endregion

		#region DataContracts
		/// <summary>
		/// One group in the response: the grouping value's id and name, the total reported for it,
		/// and its rows. The handler fills only Id, Name, Count and List, so ItemType, ProjectId
		/// and ProjectName stay null in what it returns.
		/// </summary>
		[DataContract]
		public class Item
		{
			/// <summary>
			/// count
			/// </summary>
			[DataMember(Name = "count")]
			public int Count { get; set; }

			/// <summary>
			/// Id
			/// </summary>
			[DataMember(Name = "id")]
			public int? Id { get; set; }
			/// <summary>
			/// Nombre del tipo de elemento
			/// </summary>
			[DataMember(Name = "itemType")]
			public string ItemType { get; set; }

			/// <summary>
			/// lista de items
			/// </summary>
			[DataMember(Name = "itemList")]
			public List<ItemData> List { get; set; }

			/// <summary>
			/// Name
			/// </summary>
			[DataMember(Name = "name")]
			public string Name { get; set; }

			/// <summary>
			/// ProjectId
			/// </summary>
			[DataMember(Name = "projectId")]
			public int? ProjectId { get; set; }

			/// <summary>
			/// ProjectName
			/// </summary>
			[DataMember(Name = "projectName")]
			public string ProjectName { get; set; }

		}
		/// <summary>
		/// Flat row sent for each item. Construct copies most fields straight from ItemInfo and
		/// derives ModelName, OpenedDate, ItemTypeId and ItemTypeName. The DataMember names fix the
		/// JSON keys, including those of the lower-case subject and foregroundColorRgb properties.
		/// </summary>
		[DataContract]
		public class ItemData
		{
			/// <summary>
			/// identificador del autor
			/// </summary>
			[DataMember(Name = "authorId")]
			public int? AuthorId { get; set; }

			/// <summary>
			/// colorRgb de background
			/// </summary>
			[DataMember(Name = "backgroundColorRgb")]
			public string BackgroundColorRgb { get; set; }

			/// <summary>
			/// Tiempo estimado
			/// </summary>
			[DataMember(Name = "estimatedTime")]
			public double? EstimatedTime { get; set; }

			/// <summary>
			/// CIId
			/// </summary>
			[DataMember(Name = "ciId")]
			public int? CIId { get; set; }

			/// <summary>
			/// CompanyId
			/// </summary>
			[DataMember(Name = "companyId")]
			public int? CompanyId { get; set; }

			/// <summary>
			/// CustomerId
			/// </summary>
			[DataMember(Name = "customerId")]
			public int? CustomerId { get; set; }

			
			/// <summary>
			/// colorRgbForeground
			/// </summary>
			[DataMember(Name = "foregroundColorRgb")]
			public string foregroundColorRgb { get; set; }

			
			/// <summary>
			/// GroupId
			/// </summary>
			[DataMember(Name = "groupId")]
			public int? GroupId { get; set; }

			/// <summary>
			/// GroupName
			/// </summary>
			[DataMember(Name = "groupName")]
			public string GroupName { get; set; }

			/// <summary>
			/// identificador del item
			/// </summary>
			[DataMember(Name = "id")]
			public int Id { get; set; }

			/// <summary>
			/// id del item por proyecto
			/// </summary>
			[DataMember(Name = "idByProject")]
			public string IdByProject { get; set; }

			/// <summary>
			/// tipo del item
			/// </summary>
			[DataMember(Name = "itemTypeId")]
			public int ItemTypeId { get; set; }

			/// <summary>
			/// nombre del tipo del item
			/// </summary>
			[DataMember(Name = "itemTypeName")]
			public string ItemTypeName { get; set; }

			/// <summary>
			/// iteración del item
			/// </summary>
			[DataMember(Name = "itemVersion")]
			public int? ItemVersion { get; set; }

			/// <summary>
			/// identificador el modelo
			/// </summary>
			[DataMember(Name = "modelId")]
			public int? ModelId { get; set; }

			/// <summary>
			/// nombre del modelo
			/// </summary>
			[DataMember(Name = "modelName")]
			public string ModelName { get; set; }

			/// <summary>
			/// fecha apertura
			/// </summary>
			[DataMember(Name = "openedDate")]
			public long? OpenedDate { get; set; }

			/// <summary>
			/// progreso del item
			/// </summary>
			[DataMember(Name = "progress")]
			public double? Progress { get; set; }

			/// <summary>
			/// identificador del proyecto del item
			/// </summary>
			[DataMember(Name = "projectId")]
			public int? ProjectId { get; set; }

			/// <summary>
			/// Nombre del proyecpto
			/// </summary>
			[DataMember(Name = "projectName")]
			public string ProjectName { get; set; }

			/// <summary>
			/// id del responsable del item
			/// </summary>
			[DataMember(Name = "responsibleId")]
			public int? ResponsibleId { get; set; }

			/// <summary>
			/// Nombre del responsable
			/// </summary>
			[DataMember(Name = "responsibleName")]
			public string ResponsibleName { get; set; }

			/// <summary>
			/// estado del item
			/// </summary>
			[DataMember(Name = "stateId")]
			public int? StateId { get; set; }

			/// <summary>
			/// nombre del estado 
			/// </summary>
			[DataMember(Name = "stateName")]
			public string StateName { get; set; }

			/// <summary>
			/// Titulo del item
			/// </summary>
			[DataMember(Name = "subject")]
			public string subject { get; set; }
		}

		/// <summary>
		/// Proyecto seleccionado
		/// </summary>
		[DataContract]
		public class Projects
		{
			/// <summary>
			/// identificador del proyecto
			/// </summary>
			[DataMember(Name = "project")]
			public int? Project { get; set; }
		}

		/// <summary>
		/// Tipo de item seleccionado
		/// </summary>
		[DataContract]
		public class Type
		{
			/// <summary>
			/// tipo del item
			/// </summary>
			[DataMember(Name = "itemType")]
			public RenlazaType ItemType { get; set; }
		}
		#endregion

		#region Handler
		/// <summary>
		/// Manejador de petición para las métricas en los tableros
		/// </summary>
		public class Handler : IRequestHandler<Request, Response>
		{
			/// <summary>
			/// Procesar la petición para las métricas en los tableros
			/// </summary>
			/// <param name="message">Parámetros de la petición</param>
			/// <returns>Retorna la respuesta de las métricas en los tableros</returns>
			public Response Handle(Request message)
			{
				// Data starts as an empty list and gains at most one Item. Callers therefore get a
				// non-null Data even when nothing matches or the Board/GroupBy pair has no case.
				Response response = new Response();
				// The items service is resolved from the factory for each request, not held in a
				// field.
				ASDK.Interfaces.IItems _itemService = ASMS.Business.Factory.Resolve<ASDK.Interfaces.IItems>();
				List<SearchCondition> _searchCondition = null;
				int[] _projects = null;
				RenlazaType[] _types = null;
				// Every query in this handler reads the Current repository, and nothing in the
				// request changes that.
				RepositoryType _repositoryType = RepositoryType.Current;
				response.Data = new List<Item>();
				Item item = null;
				List<ItemInfo> lstObj = null;
				SearchCondition condition = null;
				string _direction = string.Empty;

				// The request and PageInfo use two different SortDirectionCode enums, so the value
				// crosses over by its name. Any value other than Asc or Desc leaves _direction
				// empty before it is parsed.
				switch (message.SortDirection)
				{
					case Common.Entities.SortDirectionCode.Asc:
						_direction = "Asc"; break;
					case Common.Entities.SortDirectionCode.Desc:
						_direction = "Desc"; break;
				}

				// StartIndex arrives as a page number and is turned into a row offset: page 2 with
				// PageSize 20 starts at row 40. Count is not assigned here, and item.Count later
				// takes whatever pageInfo holds after the View call.
				ASMS.Entities.PageInfo pageInfo = new ASMS.Entities.PageInfo
				{
					Direction = Validator.ParseEnum<ASMS.Entities.SortDirectionCode>(_direction, "sortDirection"),
					OrderBy = message.ColumnOrder,
					PageSize = message.PageSize,
					StartIndex = message.StartIndex * message.PageSize
				};

				// A null or empty Types list leaves _types null rather than an empty array, and
				// Projects below works the same way. Otherwise the array keeps the request's
				// order.
				if (message.Types != null && message.Types.Count > 0)
				{
					var arr = new RenlazaType[message.Types.Count];
					int i = 0;
					foreach (var type in message.Types)
					{
						arr[i] = type.ItemType;
						i++;
					}
					_types = arr;
				}

				if (message.Projects != null && message.Projects.Count > 0)
				{
					// One slot per selected project, filled in list order.
					var arr = new int[message.Projects.Count];
					int i = 0;
					foreach (var project in message.Projects)
					{
						// Each selected project must carry a value, because Nullable.Value throws
						// on a null Project.
						arr[i] = project.Project.Value;
						i++;
					}
					_projects = arr;
				}

				// Board picks the fixed filter, and both use GenericId: Specialist filters on the
				// responsible person and State on the state id. Any other Board value skips the
				// query and returns the empty response.
				switch (message.Board)
				{
					case Board.Specialist:
						// Base condition: ResponsibleId equals GenericId, so GenericId 15 gives
						// Value "15". Each GroupBy case below appends one more condition, so View
						// receives two conditions.
						_searchCondition = new List<SearchCondition>
						{
							new SearchCondition()
							{
								FieldName = "ResponsibleId",
								FieldValue = "ResponsibleId",
								OperatorName = "==",
								OperatorValue = "==",
								Value = message.GenericId.ToString(),
								ValueName = message.GenericId.ToString()
							}
						};

						// The cases share one shape and differ only in the field filtered
						// (AuthorId, CiId, CustomerId, CompanyId or StateId) and in which pair of
						// ItemInfo fields names the group. A GroupBy value with no case leaves the
						// response empty.
						switch (message.GroupBy)
						{
							case Group.Author:
								condition = new SearchCondition()
								{
									FieldName = "AuthorId",
									FieldValue = "AuthorId",
									OperatorName = "==",
									OperatorValue = "==",
									Value = message.SelectedId.ToString(),
									ValueName = message.SelectedId.ToString()
								};
								// A null SelectedId turns into an empty string through ToString,
								// so the literal text "null" replaces it to ask for items with no
								// author. SelectedId 7 is sent as "7".
								if (message.SelectedId == null)
								{
									condition.Value = "null";
									condition.ValueName = "null";
								}
								_searchCondition.Add(condition);
								// One View call per request passes through the metric Id, both
								// conditions, the free-text filter, the optional project and type
								// arrays, the paging and the repository.
								lstObj = _itemService.View(message.Id, _searchCondition, message.FilterText, _projects, _types, pageInfo, _repositoryType);
								item = new Item();
								// With no rows, no group is added and response.Count is not set.
								if (lstObj.Count > 0)
								{
									// The group's id and name come from the first row, since every
									// row was requested with the same AuthorId value.
									item.Id = lstObj[0].AuthorId;
									item.Name = lstObj[0].AuthorName;
									// The group count is read from pageInfo after View returns,
									// not from the number of rows in lstObj.
									item.Count = pageInfo.Count;
									item.List = Construct(lstObj);
									response.Data.Add(item);
									// Count is 1 because the response holds exactly this one
									// group.
									response.Count = 1;
								}
								break;
							// Same steps as the Author case, filtering on CiId and naming the
							// group from CiId and CiName.
							case Group.Ci:
								condition = new SearchCondition()
								{
									FieldName = "CiId",
									FieldValue = "CiId",
									OperatorName = "==",
									OperatorValue = "==",
									Value = message.SelectedId.ToString(),
									ValueName = message.SelectedId.ToString()
								};
								if (message.SelectedId == null)
								{
									condition.Value = "null";
									condition.ValueName = "null";
								}
								_searchCondition.Add(condition);
								lstObj = _itemService.View(message.Id, _searchCondition, message.FilterText, _projects, _types, pageInfo, _repositoryType);
								item = new Item();
								if (lstObj.Count > 0)
								{
									item.Id = lstObj[0].CiId;
									item.Name = lstObj[0].CiName;
									item.Count = pageInfo.Count;
									item.List = Construct(lstObj);
									response.Data.Add(item);
									response.Count = 1;
								}
								break;
							// Client grouping filters on CustomerId and names the group from
							// CustomerId and CustomerName.
							case Group.Client:
								condition = new SearchCondition()
								{
									FieldName = "CustomerId",
									FieldValue = "CustomerId",
									OperatorName = "==",
									OperatorValue = "==",
									Value = message.SelectedId.ToString(),
									ValueName = message.SelectedId.ToString()
								};
								if (message.SelectedId == null)
								{
									condition.Value = "null";
									condition.ValueName = "null";
								}
								_searchCondition.Add(condition);
								lstObj = _itemService.View(message.Id, _searchCondition, message.FilterText, _projects, _types, pageInfo, _repositoryType);
								item = new Item();
								if (lstObj.Count > 0)
								{
									item.Id = lstObj[0].CustomerId;
									item.Name = lstObj[0].CustomerName;
									item.Count = pageInfo.Count;
									item.List = Construct(lstObj);
									response.Data.Add(item);
									response.Count = 1;
								}
								break;
							// Company grouping filters on CompanyId and names the group from
							// CompanyId and CompanyName.
							case Group.Company:
								condition = new SearchCondition()
								{
									FieldName = "CompanyId",
									FieldValue = "CompanyId",
									OperatorName = "==",
									OperatorValue = "==",
									Value = message.SelectedId.ToString(),
									ValueName = message.SelectedId.ToString()
								};
								if (message.SelectedId == null)
								{
									condition.Value = "null";
									condition.ValueName = "null";
								}
								_searchCondition.Add(condition);
								lstObj = _itemService.View(message.Id, _searchCondition, message.FilterText, _projects, _types, pageInfo, _repositoryType);
								item = new Item();
								if (lstObj.Count > 0)
								{
									item.Id = lstObj[0].CompanyId;
									item.Name = lstObj[0].CompanyName;
									item.Count = pageInfo.Count;
									item.List = Construct(lstObj);
									response.Data.Add(item);
									response.Count = 1;
								}
								break;
							// On the Specialist board a State grouping filters on StateId. The
							// State board has no such case, because its base condition already
							// fixes StateId.
							case Group.State:
								condition = new SearchCondition()
								{
									FieldName = "StateId",
									FieldValue = "StateId",
									OperatorName = "==",
									OperatorValue = "==",
									Value = message.SelectedId.ToString(),
									ValueName = message.SelectedId.ToString()
								};
								if (message.SelectedId == null)
								{
									condition.Value = "null";
									condition.ValueName = "null";
								}
								_searchCondition.Add(condition);
								lstObj = _itemService.View(message.Id, _searchCondition, message.FilterText, _projects, _types, pageInfo, _repositoryType);
								item = new Item();
								if (lstObj.Count > 0)
								{
									item.Id = lstObj[0].StateId;
									item.Name = lstObj[0].StateName;
									item.Count = pageInfo.Count;
									item.List = Construct(lstObj);
									response.Data.Add(item);
									response.Count = 1;
								}
								break;
						}
						break;
					// On the State board, GenericId is a status id, looked up through the status
					// service before any item query.
					case Board.State:
						ASMS.Interfaces.IStatus _statusService = ASMS.Business.Factory.Resolve<ASMS.Interfaces.IStatus>();
						var statusName = _statusService.GetObject(message.GenericId);
						// Final statuses skip the query and return the empty response. The
						// returned status object is used without a null check.
						if (!statusName.IsFinal)
						{
							// Base condition: StateId equals GenericId. As on the Specialist
							// board, one grouping condition is appended after it.
							_searchCondition = new List<SearchCondition>
							{
								new SearchCondition()
								{
									FieldName = "StateId",
									FieldValue = "StateId",
									OperatorName = "==",
									OperatorValue = "==",
									Value = message.GenericId.ToString(),
									ValueName = message.GenericId.ToString()
								}
							};
							// Only Author, Ci, Client and Company are handled here. Group.State
							// has no case, so that grouping returns an empty response on this
							// board.
							switch (message.GroupBy)
							{
								// Same steps as the Specialist Author case; only the base
								// condition differs.
								case Group.Author:
									condition = new SearchCondition()
									{
										FieldName = "AuthorId",
										FieldValue = "AuthorId",
										OperatorName = "==",
										OperatorValue = "==",
										Value = message.SelectedId.ToString(),
										ValueName = message.SelectedId.ToString()
									};
									if (message.SelectedId == null)
									{
										condition.Value = "null";
										condition.ValueName = "null";
									}
									_searchCondition.Add(condition);
									lstObj = _itemService.View(message.Id, _searchCondition, message.FilterText, _projects, _types, pageInfo, _repositoryType);
									item = new Item();
									if (lstObj.Count > 0)
									{
										item.Id = lstObj[0].AuthorId;
										item.Name = lstObj[0].AuthorName;
										item.Count = pageInfo.Count;
										item.List = Construct(lstObj);
										response.Data.Add(item);
										response.Count = 1;
									}
									break;
								case Group.Ci:
									condition = new SearchCondition()
									{
										FieldName = "CiId",
										FieldValue = "CiId",
										OperatorName = "==",
										OperatorValue = "==",
										Value = message.SelectedId.ToString(),
										ValueName = message.SelectedId.ToString()
									};
									if (message.SelectedId == null)
									{
										condition.Value = "null";
										condition.ValueName = "null";
									}
									_searchCondition.Add(condition);
									lstObj = _itemService.View(message.Id, _searchCondition, message.FilterText, _projects, _types, pageInfo, _repositoryType);
									item = new Item();
									if (lstObj.Count > 0)
									{
										item.Id = lstObj[0].CiId;
										item.Name = lstObj[0].CiName;
										item.Count = pageInfo.Count;
										item.List = Construct(lstObj);
										response.Data.Add(item);
										response.Count = 1;
									}
									break;
								case Group.Client:
									condition = new SearchCondition()
									{
										FieldName = "CustomerId",
										FieldValue = "CustomerId",
										OperatorName = "==",
										OperatorValue = "==",
										Value = message.SelectedId.ToString(),
										ValueName = message.SelectedId.ToString()
									};
									if (message.SelectedId == null)
									{
										condition.Value = "null";
										condition.ValueName = "null";
									}
									_searchCondition.Add(condition);
									lstObj = _itemService.View(message.Id, _searchCondition, message.FilterText, _projects, _types, pageInfo, _repositoryType);
									item = new Item();
									if (lstObj.Count > 0)
									{
										item.Id = lstObj[0].CustomerId;
										item.Name = lstObj[0].CustomerName;
										item.Count = pageInfo.Count;
										item.List = Construct(lstObj);
										response.Data.Add(item);
										response.Count = 1;
									}
									break;
								case Group.Company:
									condition = new SearchCondition()
									{
										FieldName = "CompanyId",
										FieldValue = "CompanyId",
										OperatorName = "==",
										OperatorValue = "==",
										Value = message.SelectedId.ToString(),
										ValueName = message.SelectedId.ToString()
									};
									if (message.SelectedId == null)
									{
										condition.Value = "null";
										condition.ValueName = "null";
									}
									_searchCondition.Add(condition);
									lstObj = _itemService.View(message.Id, _searchCondition, message.FilterText, _projects, _types, pageInfo, _repositoryType);
									item = new Item();
									if (lstObj.Count > 0)
									{
										item.Id = lstObj[0].CompanyId;
										item.Name = lstObj[0].CompanyName;
										item.Count = pageInfo.Count;
										item.List = Construct(lstObj);
										response.Data.Add(item);
										response.Count = 1;
									}
									break;
							}
						}
						break;
				}

				// The same Response object is returned whether or not a query ran, so an empty
				// result shows as an empty Data list.
				return response;
			}
		}
		#endregion

		#region Enums
		/// <summary>
		/// Enum Board
		/// </summary>
		public enum Board
		{
			/// <summary>
			/// Specialist
			/// </summary>
			Specialist = 0,
			/// <summary>
			/// State
			/// </summary>
			State = 1
		}

		/// <summary>
		/// Enum Group
		/// </summary>
		public enum Group
		{
			/// <summary>
			/// Author
			/// </summary>
			Author = 0,
			/// <summary>
			/// Ci
			/// </summary>
			Ci = 1,
			/// <summary>
			/// Client
			/// </summary>
			Client = 2,
			/// <summary>
			/// Company
			/// </summary>
			Company = 3,
			/// <summary>
			/// State
			/// </summary>
			State = 4
		}
		#endregion
	}
}
