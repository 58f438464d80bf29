/*
 * Fetches a named catalog in a language. The name is validated, a missing language defaults to
 * ESP, the language is parsed into the Language enum, and a GetCatalogCommand request is sent
 * through the inherited Send, with failures passed to HandleException.
 */
namespace Renlaza.Rest.API.Services
{
    using Renlaza.Application.Services.Catalog;
    using static Renlaza.Application.Services.Utils.Generic;
    using Renlaza.Common.Util;
    using Renlaza.Rest.API.Infraestructure;

    /// <summary>
    /// Implementación de ICatalogREST
    /// </summary>
    public class CatalogREST : AuthenticatedWebServiceBase, ICatalogREST
    {
        /// <summary>
        /// Get the response of the catalog based on its name
        /// </summary>
        /// <param name="catalogName">catalogName to search</param>
        /// <param name="language">language for catalog</param>
        /// <returns>Response of the service</returns>
        public GetCatalogCommand.Response GetCatalog(string catalogName, string language)
        {
            GetCatalogCommand.Response response = null;

            try
            {
                Validator.NotEmpty(catalogName, "catalogName");

                // A null or empty language, for example from an omitted query value, becomes "ESP"
                // before parsing, so only a supplied but unrecognised language can fail here.
                if (string.IsNullOrEmpty(language))
                {
                    language = "ESP";
                }

                var request = new GetCatalogCommand.Request()
                {
                    CatalogName = catalogName,
                    Language = language.ParseEnum<Language>("language")
                };
                // After parsing, the value must also be a declared member of Language before the
                // request goes out.
                Validator.EnumDefined<Language>(request.Language, "language");

                response = this.Send(request);
            }
            catch (System.Exception e)
            {
                WebServiceBase.HandleException(e, "FailureGetCatalog", "CatalogREST", "GetCatalog");
            }

            // Stays null whenever the try failed and HandleException returned without throwing.
            return response;
        }
    }
}
