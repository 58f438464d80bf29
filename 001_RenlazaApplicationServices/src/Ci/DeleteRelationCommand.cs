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
	/// DeleteRelation Command agregate CI
	/// </summary>
    public static class DeleteRelationCommand
	{
		#region Command
		/// <summary>
		/// DeleteRelation Request agregate CI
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
            /// RelationTypeId Data CI
            /// </summary>
            [DataMember(Name = "relationTypeId")]
			[Required]
			public int RelationTypeId { get; set; }

            /// <summary>
            /// RelatedItemId Data CI
            /// </summary>
            [DataMember(Name = "relatedItemId")]
            [Required]
            public int RelatedItemId { get; set; }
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
			/// TypeIsReverse Data SelectUIItemsRelation
			/// </summary>
			[DataMember(Name = "typeIsReverse")]
			public string TypeIsReverse { get; set; }

            /// <summary>
            /// Variable para capturar si la relacion viene reversa o no. 
            /// </summary>
            public bool _TypeIsReverse { get; set; }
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
                    var ArticleService = Factory.Resolve<IArticle>();
                    var CIService = Factory.Resolve<ICI>();
                    var ContractService = Factory.Resolve<IContract>();
                    var ItemsService = Factory.Resolve<IItems>();


                    // The dispatch mirrors the add command, so every relation made there can be
                    // removed here with the same argument order.
                    switch (message._RelatedItemType)
                    {
                        case RenlazaType.Article:
                            ArticleService.DeleteCI(message.Id, message.RelatedItemId, message.RelationTypeId);

                            break; 


                        case RenlazaType.CI:                        
                        case RenlazaType.CmdbCatalogCI:
                            // The reverse flag must match the one used when the link was made, or
                            // the source and target ids are swapped.
                            if (message._TypeIsReverse)
                            {
                                CIService.DeleteCI(message.RelatedItemId, message.Id, message.RelationTypeId);
                            }
                            else
                            {
                                CIService.DeleteCI(message.Id, message.RelatedItemId, message.RelationTypeId);

                            }

                            break;

                     
                        case RenlazaType.License:
                        case RenlazaType.Contract:
                        case RenlazaType.Warranty:
                            // Contract types are unlinked by the two ids alone, without a relation
                            // type.
                            ContractService.DeleteCi(message.Id, message.RelatedItemId);  
                            break;
                        case RenlazaType.CatalogService:
                        case RenlazaType.Service:
                        case RenlazaType.Void:
                        case RenlazaType.Package:
                        case RenlazaType.Accessory:
                        case RenlazaType.MaintenancePlan:
                        case RenlazaType.Project:                          
                            // General items take the related id first, as in the add command.
                            ItemsService.DeleteCI(message.RelatedItemId, message.Id, message.RelationTypeId);                          
                            break;
                    }


					// Result is true even when no case matched and nothing was removed.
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
