/*
 * Registers the twenty article request handlers in a Unity container through a static method
 * rather than a container extension, so nothing is registered until a caller passes a container to
 * Register; after that MediatR can resolve a handler for each article request/response pair.
 */
using Unity;

namespace Renlaza.Application.Services.Article
{
	public static class ArticleServices
	{
		/// <summary>
		/// Each call maps an IRequestHandler pair to its handler with Unity's default transient
		/// lifetime; calling Register again on the same container replaces those mappings with
		/// identical ones.
		/// </summary>
		public static void Register(IUnityContainer container)
		{
			container.RegisterType<MediatR.IRequestHandler<AddCommand.Request, AddCommand.Response>, AddCommand.Handler>();
			container.RegisterType<MediatR.IRequestHandler<AddFavoriteCommand.Request, AddFavoriteCommand.Response>, AddFavoriteCommand.Handler>();
			container.RegisterType<MediatR.IRequestHandler<AddVoteCommand.Request, AddVoteCommand.Response>, AddVoteCommand.Handler>();
			container.RegisterType<MediatR.IRequestHandler<AddRelationCommand.Request, AddRelationCommand.Response>, AddRelationCommand.Handler>();
			container.RegisterType<MediatR.IRequestHandler<AddRateCommand.Request, AddRateCommand.Response>, AddRateCommand.Handler>();
			container.RegisterType<MediatR.IRequestHandler<AssociateFolderCommand.Request, AssociateFolderCommand.Response>, AssociateFolderCommand.Handler>();
			// DeleteCommand, and below GetObjectCommand and UpdateCommand, bind to the article
			// versions because names resolve in the Article namespace first.
			container.RegisterType<MediatR.IRequestHandler<DeleteCommand.Request, DeleteCommand.Response>, DeleteCommand.Handler>();
			container.RegisterType<MediatR.IRequestHandler<DeleteFavoriteCommand.Request, DeleteFavoriteCommand.Response>, DeleteFavoriteCommand.Handler>();
			container.RegisterType<MediatR.IRequestHandler<DeleteRelationCommand.Request, DeleteRelationCommand.Response>, DeleteRelationCommand.Handler>();
			container.RegisterType<MediatR.IRequestHandler<DisassociateFolderCommand.Request, DisassociateFolderCommand.Response>, DisassociateFolderCommand.Handler>();
			container.RegisterType<MediatR.IRequestHandler<GetArticlesCommand.Request, GetArticlesCommand.Response>, GetArticlesCommand.Handler>();
			container.RegisterType<MediatR.IRequestHandler<GetAssociatedFoldersCommand.Request, GetAssociatedFoldersCommand.Response>, GetAssociatedFoldersCommand.Handler>();
			container.RegisterType<MediatR.IRequestHandler<GetFilesCommand.Request, GetFilesCommand.Response>, GetFilesCommand.Handler>();
			// The article GetObjectCommand handler also records a hit for the current user when
			// the request sets AddHit, so a read routed through this mapping can write.
			container.RegisterType<MediatR.IRequestHandler<GetObjectCommand.Request, GetObjectCommand.Response>, GetObjectCommand.Handler>();
			container.RegisterType<MediatR.IRequestHandler<GetPendingVoteCommand.Request, GetPendingVoteCommand.Response>, GetPendingVoteCommand.Handler>();
			container.RegisterType<MediatR.IRequestHandler<GetRelationsCommand.Request, GetRelationsCommand.Response>, GetRelationsCommand.Handler>();
			container.RegisterType<MediatR.IRequestHandler<GetTopListCommand.Request, GetTopListCommand.Response>, GetTopListCommand.Handler>();
			container.RegisterType<MediatR.IRequestHandler<OpenArticleCommand.Request, OpenArticleCommand.Response>, OpenArticleCommand.Handler>();
			container.RegisterType<MediatR.IRequestHandler<SearchArticleCommand.Request, SearchArticleCommand.Response>, SearchArticleCommand.Handler>();
			container.RegisterType<MediatR.IRequestHandler<UpdateCommand.Request, UpdateCommand.Response>, UpdateCommand.Handler>();
		}
	}
}
