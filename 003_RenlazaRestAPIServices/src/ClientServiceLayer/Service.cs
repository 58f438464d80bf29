/*
 * Handles service-scoped REST reads. GetObject returns the detail command's response as it comes
 * back, and GetCategories copies the category command's rows into client ListElement entries. Both
 * validate the id, send a command through the inherited Send, and pass any exception to
 * HandleException under the USDKServiceREST source. Whatever the result held at that point is then
 * returned.
 */
namespace Renlaza.Rest.API.Services.ClientServiceLayer
{
    using Renlaza.Application.Services.Entities;
    using Renlaza.Application.Services.Service;
    using Renlaza.ASMS.Entities;
    using Renlaza.Common.Security;
    using Renlaza.Rest.API.Infraestructure;
    using Renlaza.Rest.API.Services.ClientServiceLayer.Interfaces;
    using System;
    using System.Collections.Generic;
    using System.ServiceModel;
    using System.ServiceModel.Web;
    using Renlaza.Common.Util;

    /// <summary>
    /// Servicio que contiene los métodos básicos de la interfaz USD Web
    /// </summary>
    public class Service : AuthenticatedWebServiceBase, IService
    {
        #region Métodos Get

        /// <summary>
        /// Consulta un servicio USDK configurado
        /// </summary>
        /// <param name="id">Identificador del servicio</param>
        /// <param name="language">Indica el idioma</param>
        /// <returns>Servicio con los elementos cargados</returns>
        public GetDetailCommand.Response GetObject(string id, string language)
        {
            // Null on failure, since no default response is built.
            GetDetailCommand.Response result = null;
            try
            {
                Validator.NotEmpty(id, "id");

                if (string.IsNullOrEmpty(language))
                {
                    // A missing language falls back to ESP, so parsing can fail only on a
                    // non-empty value that the Language enum does not accept.
                    language = "ESP";
                }

                GetDetailCommand.Request request = new GetDetailCommand.Request { Id = Validator.Parse<int>(id, "id"), Language = Validator.ParseEnum<Application.Services.Utils.Generic.Language>(language, "language") };
                result = this.Send<GetDetailCommand.Response>(request);
            }
            catch (Exception ex)
            {
                HandleException(ex, "FailureGetObject", "USDKServiceREST", "GetObject");
            }

            return result;
        }

        /// <summary>
        /// Consulta la lista de categorías mediante el identificador del servicio
        /// </summary>
        /// <param name="id">Identificador del servicio</param>
        /// <returns>Lista de categorías</returns>
        public List<Entities.ListElement> GetCategories(string id)
        {
            List<Entities.ListElement> result = new List<Entities.ListElement>();
            GetCategoriesCommand.Response resultCategory = null;
            try
            {
                Validator.NotEmpty(id, "id");
                GetCategoriesCommand.Request request = new GetCategoriesCommand.Request { Id = Validator.Parse<int>(id, "id") };
                resultCategory = this.Send<GetCategoriesCommand.Response>(request);

                // The guard here is a null check on the response rather than a Count check; when
                // the response is not null, its Data is iterated as is.
                if (resultCategory != null)
                {
                    foreach (CategoryData category in resultCategory.Data)
                    {
                        // The category Name fills both Description and Name, and ChildrenCount and
                        // ParentId are carried over unchanged.
                        Entities.ListElement serviceCategory = new Entities.ListElement
                        {
                            ChildrenCount = category.ChildrenCount,
                            Description = category.Name,
                            Id = category.Id,
                            Name = category.Name,
                            ParentId = category.ParentId
                        };

                        result.Add(serviceCategory);
                    }
                }
            }
            catch (Exception ex)
            {
                // An exception partway through the loop leaves the categories already added in
                // result.
                HandleException(ex, "FailureGetCategories", "USDKServiceREST", "GetCategories");
            }

            return result;
        }

        #endregion Métodos Get
    }
}
