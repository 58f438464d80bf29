using MediatR;
using Unity;

namespace Renlaza.Application.Services.Template
{
    /// <summary>
    /// Clase que registra y gestiona los Comandos y gestores que correspondan a plantilla y devolver mensajes.
    /// </summary>
    public static class TemplateServices
    {
        /// <summary>
        /// Registra los controladores de plantilla en el contenedor
        /// </summary>
        /// <param name="container">Contenedor</param>
        public static void Register(IUnityContainer container)
        {
            // Binds each template request to its handler so MediatR can dispatch it through this
            // container; a request missing here has no handler.
            container.RegisterType<IRequestHandler<AddTemplateCommand.Request, AddTemplateCommand.Response>, AddTemplateCommand.Handler>();
            container.RegisterType<IRequestHandler<DeleteTemplateCommand.Request, DeleteTemplateCommand.Response>, DeleteTemplateCommand.Handler>();
            container.RegisterType<IRequestHandler<GetMailObjectCommand.Request, GetMailObjectCommand.Response>, GetMailObjectCommand.Handler>();
            container.RegisterType<IRequestHandler<GetObjectCommand.Request, GetObjectCommand.Response>, GetObjectCommand.Handler>();
            container.RegisterType<IRequestHandler<UpdateTemplateCommand.Request, UpdateTemplateCommand.Response>, UpdateTemplateCommand.Handler>();
        }
    }
}
