/*
 * Registers the CI request handlers with a Unity container so that, when a CI request is sent
 * through MediatR, the container can build the matching handler. Unity calls Initialize when the
 * extension is added to a container, and Initialize chains one RegisterType call per command on
 * the extension's Container. No lifetime manager is passed, so Unity's default applies and each
 * resolve builds a new handler instance.
 */
using Renlaza.ASMS.Business;
using Renlaza.ASMS.Interfaces;
using Unity;
using Unity.Extension;

namespace Renlaza.Application.Services.Ci
{
    /// <summary>
    /// Add this extension to the container before any CI request is dispatched, because none of
    /// these handler mappings exist until Initialize has run. The handlers shown in this namespace
    /// have no constructor and fetch their services through Factory.Resolve, so Unity needs only
    /// their parameterless constructor.
    /// </summary>
    public class CiServices : UnityContainerExtension
    {

        /// <summary>
        /// Initializes this instance.
        /// </summary>
        protected override void Initialize()
        {

            
            // Each mapping is keyed on the full IRequestHandler<Request, Response> pair, which
            // must match the IRequest<Response> that the request class declares; otherwise the
            // lookup for that request finds nothing. GetDetailCommand here is the one in this Ci
            // namespace, not Company.GetDetailCommand, because an unqualified name resolves in the
            // enclosing namespace first. Unity cannot build an interface by itself, so a new
            // command needs its own line, and registering the same pair twice replaces the earlier
            // mapping.
            Container.RegisterType<MediatR.IRequestHandler<UpdateCommand.Request, UpdateCommand.Response>, UpdateCommand.Handler>()
                    .RegisterType<MediatR.IRequestHandler<SearchCiCardCommand.Request, SearchCiCardCommand.Response>, SearchCiCardCommand.Handler>()
                    .RegisterType<MediatR.IRequestHandler<SearchCiCommand.Request, SearchCiCommand.Response>, SearchCiCommand.Handler>()
                    .RegisterType<MediatR.IRequestHandler<SearchDocumentsCommand.Request, SearchDocumentsCommand.Response>, SearchDocumentsCommand.Handler>()
                     .RegisterType<MediatR.IRequestHandler<RestoreBaseLineCommand.Request, RestoreBaseLineCommand.Response>, RestoreBaseLineCommand.Handler>()
                     .RegisterType<MediatR.IRequestHandler<ReAsignResponsibleCommand.Request, ReAsignResponsibleCommand.Response>, ReAsignResponsibleCommand.Handler>()
                    .RegisterType<MediatR.IRequestHandler<OpenCiCommand.Request, OpenCiCommand.Response>, OpenCiCommand.Handler>()
                    .RegisterType<MediatR.IRequestHandler<InactiveCiCommand.Request, InactiveCiCommand.Response>, InactiveCiCommand.Handler>()
                    .RegisterType<MediatR.IRequestHandler<GetURLRelationsCommand.Request, GetURLRelationsCommand.Response>, GetURLRelationsCommand.Handler>()
                    .RegisterType<MediatR.IRequestHandler<GetRelationsCommand.Request, GetRelationsCommand.Response>, GetRelationsCommand.Handler>()
                    .RegisterType<MediatR.IRequestHandler<GetPcBrowserCommand.Request, GetPcBrowserCommand.Response>, GetPcBrowserCommand.Handler>()
                    .RegisterType<MediatR.IRequestHandler<GetDepreciationCommand.Request, GetDepreciationCommand.Response>, GetDepreciationCommand.Handler>()
                    .RegisterType<MediatR.IRequestHandler<GetDetailCommand.Request, GetDetailCommand.Response>, GetDetailCommand.Handler>()
                    .RegisterType<MediatR.IRequestHandler<GetComponentsCommand.Request, GetComponentsCommand.Response>, GetComponentsCommand.Handler>()
                    .RegisterType<MediatR.IRequestHandler<GetCIsCommand.Request, GetCIsCommand.Response>, GetCIsCommand.Handler>()
                    .RegisterType<MediatR.IRequestHandler<GetAssociateUsersCommand.Request, GetAssociateUsersCommand.Response>, GetAssociateUsersCommand.Handler>()
                    .RegisterType<MediatR.IRequestHandler<GenerateQRCommand.Request, GenerateQRCommand.Response>, GenerateQRCommand.Handler>()
                    .RegisterType<MediatR.IRequestHandler<DisassociateUserCommand.Request, DisassociateUserCommand.Response>, DisassociateUserCommand.Handler>()
                    .RegisterType<MediatR.IRequestHandler<DeleteRelationCommand.Request, DeleteRelationCommand.Response>, DeleteRelationCommand.Handler>()
                    .RegisterType<MediatR.IRequestHandler<DeleteCommand.Request, DeleteCommand.Response>, DeleteCommand.Handler>()
                    .RegisterType<MediatR.IRequestHandler<CompareBaseLineCommand.Request, CompareBaseLineCommand.Response>, CompareBaseLineCommand.Handler>()
                    .RegisterType<MediatR.IRequestHandler<CloneCiCommand.Request, CloneCiCommand.Response>, CloneCiCommand.Handler>()
                    .RegisterType<MediatR.IRequestHandler<AssociateUserCommand.Request, AssociateUserCommand.Response>, AssociateUserCommand.Handler>()
                    .RegisterType<MediatR.IRequestHandler<AddRelationCommand.Request, AddRelationCommand.Response>, AddRelationCommand.Handler>()
                    .RegisterType<MediatR.IRequestHandler<AddComponentCommand.Request, AddComponentCommand.Response>, AddComponentCommand.Handler>()
                    .RegisterType<MediatR.IRequestHandler<AddCommand.Request, AddCommand.Response>, AddCommand.Handler>()
                    .RegisterType<MediatR.IRequestHandler<ActiveCiCommand.Request, ActiveCiCommand.Response>, ActiveCiCommand.Handler>()
                ;
        }
    }
}
