using Renlaza.ASDK.Entities;
using Renlaza.ASDK.Interfaces;
using Renlaza.ASMS.Business;
using Renlaza.ASMS.Entities;
using Renlaza.ASMS.Interfaces;
using Renlaza.ASS.Interfaces;
using Renlaza.CMDB.Interfaces;
using Renlaza.Common.Entities;
using Renlaza.Common.Util;
using MediatR;
using System;
using System.Runtime.Serialization;

namespace Renlaza.Application.Services.Ci
{
	/// <summary>
	/// AddRelation Command agregate CI
	/// </summary>
    public static class AddRelationCommand
	{
		#region Command
		/// <summary>
		/// AddRelation Request agregate CI
		/// </summary>
		[DataContract]
        public class Request : IRequest<Response>
		{
			/// <summary>
			/// Id  Data CI
			/// </summary>
			[DataMember(Name = "id")]
			[Required]
			public int Id { get; set; }
			/// <summary>
			/// ItemType Data CI
			/// </summary>
			[DataMember(Name = "itemType")]
			[Required]
				public string ItemType { get; set; }
			/// <summary>
            /// Variable para capturar el tipo de item que viene en request. 
            /// </summary>
            public RenlazaType _ItemType { get; set; }

            /// <summary>
            /// RelatedItemType Data CI
            /// </summary>
            [DataMember(Name = "relatedItemType")]
            [Required]
            public string RelatedItemType { get; set; }

            /// <summary>
            /// Variable para capturar el tipo de relacion que viene en request. 
            /// </summary>
            public RenlazaType _RelatedItemType { get; set; }
			

			/// <summary>
			/// RelatedItemId Data CI
			/// </summary>
			[DataMember(Name = "relatedItemId")]
			[Required]
			public int RelatedItemId { get; set; }


			/// <summary>
			/// TypeIsReverse Data SelectUIItemsRelation
			/// </summary>
			[DataMember(Name = "typeIsReverse")]
			public string TypeIsReverse { get; set; }
            /// <summary>
            /// Variable para capturar si la relacion viene reversa o no. 
            /// </summary>
            public bool _TypeIsReverse { get; set; }
            /// <summary>
            /// RelationTypeId Data SelectUIItemsRelation
            /// </summary>
            [DataMember(Name = "relationTypeId")]
            [Required]
            public int RelationTypeId { get; set; }
		}
		#endregion Command
			#region Handler
            /// <summary>
            /// Class Handler
            /// </summary>
            public class Handler : IRequestHandler<Request, Response>
            {
				#region Instances Services

                #endregion Instances Services
                 /// <summary>
		         /// Handle agregate CI
		         /// </summary>
		         public Response Handle(Request message)

                {

					var data = new Response() {
						Result = false
					};
                    // All four services are resolved on every call, even though only the one
                    // matching the related type is used.
                    var ArticleService = Factory.Resolve<IArticle>();
                    var CIService = Factory.Resolve<ICI>();
                    var ContractService = Factory.Resolve<IContract>();
                    var ItemsService = Factory.Resolve<IItems>();


                    // The call is chosen from the related item's type. _ItemType is never read
                    // here.
                    switch (message._RelatedItemType)
                    {
                        case RenlazaType.CatalogService:
                        case RenlazaType.Service:
                        case RenlazaType.Void:
                        case RenlazaType.Accessory:
                        case RenlazaType.Project:
                        case RenlazaType.Package:
                        case RenlazaType.MaintenancePlan:                            
                            // For general items the related item goes first and the CI second.
                            ItemsService.AddCI(message.RelatedItemId, message.Id, message.RelationTypeId);
                            break;
                        case RenlazaType.CI:                        
                        case RenlazaType.CmdbCatalogCI:
                            // With a reverse relation the related CI becomes the source and this
                            // CI the target; otherwise this CI is the source.
                            if (message._TypeIsReverse)
                            {
                                CIService.AddCI(message.RelatedItemId, message.Id, message.RelationTypeId);
                            }
                            else
                            {
                                CIService.AddCI(message.Id, message.RelatedItemId, message.RelationTypeId);
                            }

                            break;
                      
                        case RenlazaType.License:
                        case RenlazaType.Contract:
                        case RenlazaType.Warranty:
                            // Contract, license and warranty links take no relation type, so
                            // RelationTypeId is ignored for them.
                            ContractService.AddCi(message.Id, message.RelatedItemId);                           
      
                            break;

                        
                        case RenlazaType.Article:
                            ArticleService.AddCI(message.Id, message.RelatedItemId, message.RelationTypeId);                           

                            break;
                    }


					// Result is true whenever no exception is thrown, including when the related
					// type matches no case and nothing is linked.
					data.Result = true;


					return data;
				}
			}

			#endregion Handler

        /// <summary>
		/// Response with the information of the operation
		/// </summary>
		[DataContract]
		public class Response
		{
		/// <summary>
		/// Result Data Result
		/// </summary>
		[DataMember(Name = "result")]
		public bool Result { get; set; }

		}
    }
}
