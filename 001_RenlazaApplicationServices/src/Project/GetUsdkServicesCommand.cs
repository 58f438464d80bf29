/*
 * Builds a flat list of folder nodes and service entries that the current user can reach in a
 * project, across the Request, Change and Incident types. Handle adds entries to response.Data in
 * several passes: first the folders with their client services, then client services outside
 * folders, then services tied to the user's groups through SLA relations, and finally
 * company-based folders and services. Before adding a service, the later passes check snapshots of
 * the entries that are not folders. Service entries come from ConstructObject, which resolves
 * ICategory on each call to count categories.
 */
using Renlaza.ASDK.Entities;
using Renlaza.ASDK.Interfaces;
using Renlaza.ASMS.Business;
using Renlaza.ASMS.Entities;
using Renlaza.ASMS.Interfaces;
using Renlaza.Common.Entities;
using Renlaza.Common.Security;
using Renlaza.Common.Util;
using Renlaza.Application.Services.Utils;
using static Renlaza.Application.Services.Utils.Generic;
using MediatR;
using System;
using System.Collections.Generic;
using System.Linq;
using System.Runtime.Serialization;

namespace Renlaza.Application.Services.Project
{
	public class GetUsdkServicesCommand
	{
		public class Handler : IRequestHandler<Request, Response>
		{
			#region IRequestHandler<Request,Response> Members

			public Response Handle(Request message)
			{
				Response response = new Response();

				response.Data = new List<Service>();
				Service item = null;

				IService serv = Factory.Resolve<IService>();
				IFolders folder = Factory.Resolve<IFolders>();
				IGroup group = Factory.Resolve<IGroup>();
				ISla sla = Factory.Resolve<ISla>();
				ICompanies company = Factory.Resolve<ICompanies>();


				// This one array is used both to collect folders and to filter services and
				// category counts, so a type added here is applied to every query.
				RenlazaType[] types = { RenlazaType.Request, RenlazaType.Change, RenlazaType.Incident };

				// The current principal's id scopes the client, group and company lookups to the
				// calling user.
				int iduser = RenlazaPrincipal.Current.RenlazaIdentity.Id;

				List<FolderInfo> lstFolders = null;

				var setFolders = new List<FolderInfo>();

				foreach (var type in types)
				{
					setFolders.AddRange(folder.ListbyProjectandType(message.Id, type));
				}

				// A folder can be returned for more than one type, so entries are deduplicated by
				// Id. DistinctBy comes from the static Generic import.
				lstFolders = setFolders.DistinctBy(c => c.Id).ToList();

				List<ServiceInfo> lstServicesbyClient = null;

				// For a folder with Id 7 that holds 3 client services, this loop adds the folder
				// node with ServiceCount 3, followed by the three services with ParentId 7.
				foreach (var fold in lstFolders)
				{
					lstServicesbyClient = serv.ListbyClient(iduser, message.Id, types, fold.Id);
					item = new Service
					{
						Id = fold.Id,
						Name = fold.Name,
						IsFolder = true,
						ParentId = fold.ParentId,
						Hierarchy = fold.Hierarchy,
						ServiceCount = lstServicesbyClient.Count
					};
					response.Data.Add(item);

					if (lstServicesbyClient.Count > 0)
					{
						foreach (var serve in lstServicesbyClient)
						{
							item = ConstructObject(serve, types, message.Language, false, fold.Id);
							response.Data.Add(item);
						}
					}
				}

				// A null folder id asks for the user's client services without a folder filter.
				// These are added with a null ParentId unless an entry with the same Id already
				// exists.
				lstServicesbyClient = serv.ListbyClient(iduser, message.Id, types, null);

				// lstTemprep is taken once, here, so it holds only the services added under
				// folders in the first pass. Both the root-service check and the SLA check below
				// compare against it.
				List<Service> lstTemprep = response.Data.FindAll(x => x.IsFolder.Equals(false));

				if (lstServicesbyClient.Count > 0)
				{
					foreach (var serv1 in lstServicesbyClient)
					{
						if (lstTemprep.Find(x => x.Id.Equals(serv1.Id)) == null)
						{
							ServiceInfo item1 = null;
							item1 = serv.GetObject(serv1.Id);
							item = ConstructObject(item1, types, message.Language, false, null);
							response.Data.Add(item);
						}
						else
						{
							continue;
						}
					}
				}

				List<GroupInfo> lstAllGroups = null;

				lstAllGroups = group.ListAllGroupbyClient(iduser, message.Id);

				if (lstAllGroups.Count > 0)
				{
					foreach (var g in lstAllGroups)
					{
						// Each group the user belongs to in the project contributes the services
						// named in its SLA relations. Those services are loaded one at a time with
						// GetObject.
						List<SlaRelationInfo> lstSLAs = sla.ListRelationbyItem(g.Id, RenlazaType.Group, null);

						foreach (var objSla in lstSLAs)
						{
							if (lstTemprep.Find(x => x.Id.Equals(objSla.ServiceId)) == null)
							{
								ServiceInfo item1 = null;
								item1 = serv.GetObject(objSla.ServiceId);
								item = ConstructObject(item1, types, message.Language, false, null);
								response.Data.Add(item);
							}
							else
							{
								continue;
							}
						}
					}
				}

				List<CompanyInfo> lstCompanies = null;

				lstCompanies = company.ListCompanybyClient(iduser, message.Id);

				var lstUSDKServicesbyComp = new List<ServiceInfo>();

				foreach (var c in lstCompanies)
				{
					lstUSDKServicesbyComp.AddRange(serv.ListbyCompany(c.Id, null, types, null));
				}

				List<ServiceInfo> lstfolderserv = null;

				foreach (var f in lstFolders)
				{
					lstfolderserv = serv.ListbyCompany(iduser, message.Id, types, f.Id);

					item = new Service
					{
						Id = f.Id,
						Name = f.Name,
						IsFolder = true,
						ParentId = f.ParentId,
						Hierarchy = f.Hierarchy,
						ServiceCount = lstfolderserv.Count
					};

					// The match is on Id and ParentId over every entry, both folders and services.
					// A folder and its services are added only when nothing with that pair exists
					// yet.
					var countFolder = response.Data
						.FindAll(x => x.Id.Equals(item.Id) && x.ParentId.Equals(item.ParentId)).Count;

					if (countFolder.Equals(0))
					{
						response.Data.Add(item);

						if (lstfolderserv.Count > 0)
						{
							foreach (var serve1 in lstfolderserv)
							{
								item = ConstructObject(serve1, types, message.Language, false, f.Id);

								response.Data.Add(item);
							}
						}
					}
				}
				// lstserv is a fresh snapshot of the entries that are not folders. Company
				// services whose Id is not already present are added at the root with a null
				// ParentId.
				var lstserv = response.Data.FindAll(x => x.IsFolder.Equals(false));

				if (lstUSDKServicesbyComp.Count > 0)
				{
					foreach (var serv1 in lstUSDKServicesbyComp)
					{
						if (lstserv.Find(x => x.Id.Equals(serv1.Id)) == null)
						{
							ServiceInfo item1 = null;
							item1 = serv.GetObject(serv1.Id);
							item = ConstructObject(item1, types, message.Language, false, null);
							response.Data.Add(item);
						}
						else
						{
							continue;
						}
					}
				}
				return response;
			}

			#endregion IRequestHandler<Request,Response> Members
		}

		[DataContract]
		public class Request : IRequest<Response>
		{
			[Required]
			[DataMember(Name = "id")]
			public int Id
			{ get; set; }

			/// <summary>
			/// Without a DataMember attribute, the data contract serializer neither reads nor
			/// writes Language, so it has to be set on the Request object itself.
			/// </summary>
			public Language Language { get; set; }
		}

		[DataContract]
		public class Response : ListDataInfo<Service>
		{
		}

		[DataContract]
		public class Service
		{
			[DataMember(Name = "amountCategories")]
			public int? AmountCategories
			{ get; set; }

			[DataMember(Name = "description")]
			public string Description
			{ get; set; }

			[DataMember(Name = "hierarchy")]
			public string Hierarchy
			{ get; set; }

			[DataMember(Name = "id")]
			public int Id
			{ get; set; }

			[DataMember(Name = "image")]
			public string Image
			{ get; set; }

			[DataMember(Name = "impactName")]
			public string ImpactName
			{ get; set; }

			[DataMember(Name = "isConfidential")]
			public bool? IsConfidential
			{ get; set; }

			/// <summary>
			/// For folder nodes, ParentId is the folder's own parent and ServiceCount is filled in.
			/// For services, ParentId is the containing folder, or null at the root, and
			/// ServiceCount stays null.
			/// </summary>
			[DataMember(Name = "isFolder")]
			public bool IsFolder
			{ get; set; }

			[DataMember(Name = "name")]
			public string Name
			{ get; set; }

			[DataMember(Name = "parentId")]
			public int? ParentId
			{ get; set; }

			[DataMember(Name = "serviceCount")]
			public int? ServiceCount
			{ get; set; }
		}

		/// <summary>
		/// Función que asigna las propiedades a un objeto para la consulta UsdkService
		/// </summary>
		internal static Service ConstructObject(
			ServiceInfo data,
			RenlazaType[] types,
			Language language,
			bool isFolder,
			int? parentId)
		{
			// A category lookup runs for every service built, so AmountCategories counts only the
			// categories of the given types. ImpactName is translated into the request's language.
			var category = Factory.Resolve<ICategory>();
			var objitem = new Service
			{
				AmountCategories = category.ListbyServiceandTypes(data.Id, types).Count,
				Description = data.Description,
				Id = data.Id,
				ImpactName = TranslateLabel.Translate(language, data.ImpactName),
				IsFolder = isFolder,
				Name = data.Name,
				ParentId = parentId
			};
			return objitem;
		}
	}
}
