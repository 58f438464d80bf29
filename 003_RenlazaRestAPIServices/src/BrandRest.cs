/*
 * Looks up a brand for a console type. The string is checked, converted to the RenlazaConsoleType
 * enum, wrapped in a GetBrandCommand request and passed to the inherited Send. Any exception goes
 * to HandleException.
 */
namespace Renlaza.Rest.API.Services
{
    using Renlaza.ASMS.Entities;
    using Renlaza.Application.Services.Brand;
    using Renlaza.Common.Util;
    using Renlaza.Rest.API.Infraestructure;

    /// <summary>
    /// Clase que obtiene las marcas 
    /// </summary>
    public class BrandRest : AuthenticatedWebServiceBase, IBrandRest
    {
        /// <summary>
        /// Método que permite obtener una marca
        /// </summary>
        /// <param name="consoleType">consoleType a buscar</param>
        /// <returns>response BrandService</returns>
        public GetBrandCommand.Response GetBrand(string consoleType)
        {
            GetBrandCommand.Response response = null;
            try
            {
                // A null or empty console type throws before parsing, so no request is built and
                // the catch handles it like any other failure.
                if (string.IsNullOrEmpty(consoleType))
                {
                    throw new System.ArgumentException("ConsoleTypeIsRequired");
                }

                var request = new GetBrandCommand.Request()
                {
                    _Console = consoleType.ParseEnum<RenlazaConsoleType>("ConsoleType")
                };

                response = this.Send(request);
            }
            catch (System.Exception e)
            {
                WebServiceBase.HandleException(e, "FailureGetBrand", "BrandREST", "GetBrand");
            }

            // If HandleException returns instead of throwing, the caller receives the null
            // assigned before the try.
            return response;
        }
    }
}
