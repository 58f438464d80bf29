using Renlaza.ASS.Entities;
using Renlaza.ASS.Interfaces;
using Renlaza.Common.Util;
using MediatR;
using System.Runtime.Serialization;
using Factory = Renlaza.ASMS.Business.Factory;

namespace Renlaza.Application.Services.Article
{
	/// <summary>
	/// Get object article command.
	/// </summary>
	public static class GetObjectCommand
	{
		/// <summary>
		/// Handler for the <see cref="GetObjectCommand"/>. Support class to obtain a single article as a DTO.
		/// Implements the <see cref="IRequestHandler{GetObjectCommand.Request, GetObjectCommand.Response}" />
		/// </summary>
		/// <seealso cref="IRequestHandler{GetObjectCommand.Request, GetObjectCommand.Response}" />
		public class Handler : IRequestHandler<Request, Response>
		{
			/// <summary>
			/// Handler principal, execute the command for obtain a single article DTO
			/// information.
			/// </summary>
			/// <param name="message">GetObjectCommand.Request command execute.</param>
			/// <returns>
			/// GetObjectCommand.Response Class with article information.
			/// </returns>
			public Response Handle(Request message)
			{
				// Starts as an empty response, so an unknown article id returns default values
				// rather than null or an exception.
				Response commandResponse = new Response();

				IArticle business = Factory.Resolve<IArticle>();
				ArticleInfo objectInfo = null;

				// GetObject may return null; everything below runs only for a found article.
				objectInfo = business.GetObject(message.Id);

				if (objectInfo != null)
				{
					// ConstructObject replaces the empty response with a new object, so the
					// user-specific flags must be set after this call or they would be lost.
					commandResponse = ConstructObject(objectInfo);

					// The current user is read again for each call instead of once, so all three
					// calls rely on the same user context for the length of the request.
					commandResponse.IsRatedByUser = business.HasRating(message.Id, ASMS.Entities.Generic.GetCurrentUser().Value);
					commandResponse.IsUserFavorite = business.IsFavorite(message.Id, ASMS.Entities.Generic.GetCurrentUser().Value);

					// A view is recorded only when the caller asks and only for an existing
					// article. The returned HitTotal was read before this hit, so it does not
					// include it.
					if (message.AddHit)
					{
						HitInfo hitInfo = new HitInfo() { ArticleId = message.Id, UserId = ASMS.Entities.Generic.GetCurrentUser().Value };
						business.AddHit(hitInfo);
					}
				}

				return commandResponse;
			}
		}

		/// <summary>
		/// construct a Article Object with a dto request
		/// </summary>
		/// <param name="item"></param>
		/// <returns></returns>
		internal static Response ConstructObject(ArticleInfo item)
		{
			// Dates are turned into long values by DateToLong for the wire. Fields is dereferenced
			// without a check, so an article whose Fields is null makes this mapping throw.
			return new Response
			{
				AutorId = item.AuthorId,
				AuthorName = item.AuthorName,
				ClassId = item.ClassId,
				Content = item.Content,
				Created = Utils.Date.DateToLong(item.OpenedDate),
				Description = item.Description,
				GroupId = item.GroupId,
				GroupName = item.GroupName,
				HitTotal = item.HitTotal,
				Id = item.Id,
				InterfaceId = item.InterfaceId,
				IsPublic = item.IsPublic,
				Keyword = item.Keyword,
				LastModified = Utils.Date.DateToLong(item.ModifiedDate),
				ModifierId = item.ModifierId,
				ProjectId = item.ProjectId,
				Public = item.Public,
				RatingTotal = item.RatingTotal,
				ResponsibleId = item.ResponsibleId,
				ResponsibleName = item.ResponsibleName,
				ReasonId = item.ReasonId,
				ReasonName = item.ReasonName,
				StateId = item.StateId,
				StateName = item.StateName,
				Identifier = item.StrId,
				StringStateColor = item.StringStatusColor,
				Title = item.Title,
				TypeId = item.TypeId,
				TypeName = item.TypeName,
				Url = item.Url,
				Fields = new Services.Entities.FieldArticle
				{
					AdditionalBool = item.Fields.AdditionalBool,
					AdditionalDate = Utils.Date.DateToLong(item.Fields.AdditionalDate),
					AdditionalFloat = item.Fields.AdditionalFloat,
					AdditionalInt = item.Fields.AdditionalInt,
					AdditionalString = item.Fields.AdditionalString

				}
			};
		}


		/// <summary>
		/// Request for the <see cref="GetObjectCommand"/>.
		/// Implements the <see cref="IRequest{GetObjectCommand.Response}" />
		/// </summary>
		/// <seealso cref="IRequest{GetObjectCommand.Response}" />
		[DataContract]
		public class Request : IRequest<Response>
		{
			/// <summary>
			/// Gets or sets the identifier.
			/// </summary>
			[DataMember]
			[Required]
			public int Id
			{
				get;
				set;
			}

			/// <summary>
			/// Gets or sets the AddHit.
			/// </summary>
			[DataMember]
			public bool AddHit
			{
				get;
				set;
			}

		}

		/// <summary>
		/// Response for the <see cref="GetObjectCommand"/>.
		/// </summary>
		[DataContract]
		public class Response
		{
			/// <summary>
			/// Gets or sets the article authorId.
			/// </summary>
			[DataMember(Name = "autorId")]
			public int? AutorId
			{
				get;
				set;
			}

			/// <summary>
			/// Gets or sets the article author name.
			/// </summary>
			[DataMember(Name = "authorName")]
			public string AuthorName
			{
				get;
				set;
			}

			/// <summary>
			/// Gets or sets the article classId.
			/// </summary>
			[DataMember(Name = "classId")]
			public int? ClassId
			{
				get;
				set;
			}

			/// <summary>
			/// Gets or sets the article content.
			/// </summary>
			[DataMember(Name = "content")]
			public string Content
			{
				get;
				set;
			}

			/// <summary>
			/// Gets or sets the article OpneDate.
			/// </summary>
			[DataMember(Name = "createdDate")]
			public long? Created
			{
				get;
				set;
			}

			/// <summary>
			/// Gets or sets the article description.
			/// </summary>
			[DataMember(Name = "description")]
			public string Description
			{
				get;
				set;
			}

			/// <summary>
			/// Gets or sets the article AdditionalField.
			/// </summary>
			[DataMember(Name = "fields")]
			public Services.Entities.FieldArticle Fields
			{
				get;
				set;
			}

			/// <summary>
			/// Gets or sets the GroupId.
			/// </summary>
			[DataMember(Name = "groupId")]
			public int? GroupId
			{
				get;
				set;
			}

			/// <summary>
			/// Gets or sets the GroupName.
			/// </summary>
			[DataMember(Name = "groupName")]
			public string GroupName
			{
				get;
				set;
			}

			/// <summary>
			/// Gets or sets the HitTotal.
			/// </summary>
			[DataMember(Name = "hitTotal")]
			public double? HitTotal
			{
				get;
				set;
			}

			/// <summary>
			/// Gets or sets the Id.
			/// </summary>
			[DataMember(Name = "id")]
			public int Id
			{
				get;
				set;
			}

			/// <summary>
			/// Gets or sets the Identfifier.
			/// </summary>
			[DataMember(Name = "identifier")]
			public string Identifier
			{
				get;
				set;
			}

			/// <summary>
			/// Gets or sets the InterfaceId.
			/// </summary>
			[DataMember(Name = "interfaceId")]
			public string InterfaceId
			{
				get;
				set;
			}

			/// <summary>
			/// Gets or sets the IsPublic.
			/// </summary>
			[DataMember(Name = "isPublic")]
			public bool IsPublic
			{
				get;
				set;
			}

			/// <summary>
			/// Gets or sets the IsRatedByUser.
			/// </summary>
			[DataMember(Name = "isRatedByUser")]
			public bool IsRatedByUser
			{
				get;
				set;
			}

			/// <summary>
			/// Gets or sets the IsUserFavorite.
			/// </summary>
			[DataMember(Name = "isUserFavorite")]
			public bool IsUserFavorite
			{
				get;
				set;
			}

			/// <summary>
			/// Gets or sets the Keyword.
			/// </summary>
			[DataMember(Name = "keyword")]
			public string Keyword
			{
				get;
				set;
			}

			/// <summary>
			/// Gets or sets the ModifiedDate.
			/// </summary>
			[DataMember(Name = "modifiedDate")]
			public long? LastModified
			{
				get;
				set;
			}

			/// <summary>
			/// Gets or sets the modifierId.
			/// </summary>
			[DataMember(Name = "modifierId")]
			public int? ModifierId
			{
				get;
				set;
			}

			/// <summary>
			/// Gets or sets the ProjectId.
			/// </summary>
			[DataMember(Name = "projectId")]
			public int? ProjectId
			{
				get;
				set;
			}

			/// <summary>
			/// Gets or sets the Public.
			/// </summary>
			[DataMember(Name = "public")]
			public int Public
			{
				get;
				set;
			}

			/// <summary>
			/// Gets or sets the RatingTotal.
			/// </summary>
			[DataMember(Name = "ratingTotal")]
			public double? RatingTotal
			{
				get;
				set;
			}

			/// <summary>
			/// Gets or sets the ReasonId.
			/// </summary>
			[DataMember(Name = "reasonId")]
			public int? ReasonId
			{
				get;
				set;
			}

			/// <summary>
			/// Gets or sets the ReasonName.
			/// </summary>
			[DataMember(Name = "reasonName")]
			public string ReasonName
			{
				get;
				set;
			}

			/// <summary>
			/// Gets or sets the ResponsibleId.
			/// </summary>
			[DataMember(Name = "responsibleId")]
			public int? ResponsibleId
			{
				get;
				set;
			}

			/// <summary>
			/// Gets or sets the ResponsibleName.
			/// </summary>
			[DataMember(Name = "responsibleName")]
			public string ResponsibleName
			{
				get;
				set;
			}

			/// <summary>
			/// Gets or sets the StateId.
			/// </summary>
			[DataMember(Name = "stateId")]
			public int? StateId
			{
				get;
				set;
			}

			/// <summary>
			/// Gets or sets the StateName.
			/// </summary>
			[DataMember(Name = "stateName")]
			public string StateName
			{
				get;
				set;
			}

			/// <summary>
			/// Gets or sets the StringStateColor.
			/// </summary>
			[DataMember(Name = "stringStateColor")]
			public string StringStateColor
			{
				get;
				set;
			}

			/// <summary>
			/// Gets or sets the Title.
			/// </summary>
			[DataMember(Name = "title")]
			public string Title
			{
				get;
				set;
			}

			/// <summary>
			/// Gets or sets the TypeId.
			/// </summary>
			[DataMember(Name = "typeId")]
			public int? TypeId
			{
				get;
				set;
			}

			/// <summary>
			/// Gets or sets the TypeName.
			/// </summary>
			[DataMember(Name = "typeName")]
			public string TypeName 
			{
				get;
				set;
			}

			/// <summary>
			/// Gets or sets the Url.
			/// </summary>
			[DataMember(Name = "url")]
			public string Url
			{
				get;
				set;
			}

		}
	}

}
