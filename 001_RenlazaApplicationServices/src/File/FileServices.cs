/*
 * Registers the File request handlers in a Unity container so MediatR can resolve them. Register
 * must run before any of these requests is sent.
 */
namespace Renlaza.Application.Services.File
{
    using Unity;
    using MediatR;

    /// <summary>
    /// Class File Services.
    /// </summary>
    public static class FileServices
    {
        /// <summary>
        /// Gets the handleds.
        /// </summary>
        /// <param name="container">The container.</param>
        public static void Register(IUnityContainer container)
        {
            // Each line binds one request and response pair to its command's nested Handler class.
            container.RegisterType<IRequestHandler<DeleteCommand.Request, DeleteCommand.Response>, DeleteCommand.Handler>();
            container.RegisterType<IRequestHandler<DeleteTemporaryCommand.Request, DeleteTemporaryCommand.Response>, DeleteTemporaryCommand.Handler>();
            container.RegisterType<IRequestHandler<GetFilesCommand.Request, GetFilesCommand.Response>, GetFilesCommand.Handler>();
            container.RegisterType<IRequestHandler<GetPictureCommand.Request, GetPictureCommand.Response>, GetPictureCommand.Handler>();
        }
    }
}
