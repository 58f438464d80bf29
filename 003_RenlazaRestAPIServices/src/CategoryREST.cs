/*
 * Lists a category's articles. The caller's ListArticlesCommand request is filled in: the path id
 * is parsed into Id, and the Privacy text is mapped to PrivacyId. The request is sent through the
 * inherited Send only when Filter names one of three allowed views. Every validation failure
 * throws into a single catch that calls HandleException.
 */
namespace Renlaza.Rest.API.Services
{
    using Renlaza.Application.Services.Category;
    using Renlaza.Common.Util;
    using Renlaza.Rest.API.Infraestructure;

    /// <summary>
    /// Implementación de ICategoryREST
    /// </summary>
    public class CategoryREST : AuthenticatedWebServiceBase, ICategoryREST
    {
        /// <summary>
        /// Obtiene el listado de artículos de una categoría determinada
        /// </summary>
        /// <param name="id">Id de la categoría</param>
        /// <param name="request">Request del Comando</param>
        /// <returns>Retorna los datos del listado de artículos de una categoría del comando</returns>
        public ListArticlesCommand.Response GetArticles(string id, ListArticlesCommand.Request request)
        {
            ListArticlesCommand.Response response = null;
            try
            {
                // The request is checked first because the steps below write into its Id and
                // PrivacyId fields.
                Validator.NotNull(request, "request");
                Validator.NotEmpty(id, "id");

                // The id from the path overwrites any Id already in the request body.
                request.Id = id.Parse<int>("id");

                // Parsing accepts any integer, so "0" or "-5" are rejected here as category ids.
                if (request.Id <= 0)
                {
                    throw new System.ArgumentException("InvalidCategoryId");
                }

                Validator.NotEmpty(request.Privacy, "Privacy");

                // ToUpper makes the match case-insensitive: "public" sets PrivacyId to 1, and
                // "Private" sets it to 0.
                switch (request.Privacy.ToUpper())
                {
                    case "PUBLIC":
                        request.PrivacyId = 1;
                        break;
                    case "PRIVATE":
                        request.PrivacyId = 0;
                        break;
                    default:
                        throw new System.ArgumentException("InvalidPrivacy");
                }

                Validator.NotEmpty(request.Filter, "Filter");

                // Send is reached only from the three cases below. Any other filter, such as
                // "ALL", throws first, so no command is sent for it.
                switch (request.Filter.ToUpper())
                {
                    case "MOSTVISITEDBYCATEGORY":
                    case "QUALIFIEDBYCATEGORY":
                    case "LASTADDEDBYCATEGORY":
                        response = this.Send(request);
                        break;
                    default:
                        throw new System.ArgumentException("InvalidFilter");
                }
            }
            catch (System.Exception e)
            {
                WebServiceBase.HandleException(e, "FailureGetArticles", "CategoryREST", "GetArticles");
            }

            return response;
        }
    }
}
