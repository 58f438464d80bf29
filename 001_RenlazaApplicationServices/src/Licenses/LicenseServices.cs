/*
 * Maps the license request and response pair to its handler in the Unity container passed to
 * Register.
 */
namespace Renlaza.Application.Services.Licenses
{
	using Unity;
	using MediatR;

    public static class LicenseServices
    {
        public static void Register(IUnityContainer container)
        {
            container.RegisterType<IRequestHandler<GetLicenseCommand.Request, GetLicenseCommand.Response>, GetLicenseCommand.Handler>();
        }
    }
}
