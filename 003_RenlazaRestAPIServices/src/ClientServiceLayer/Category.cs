/*
 * Reads category structure for the client layer: the child folders of a category within a project,
 * a category's hierarchy, the template script for a category or for a category and item type, and
 * the item types enabled for a category. Each method parses its string ids with Validator, sends
 * one application command through the inherited Send, and copies the needed part of the response
 * into client entities or a string. Exceptions from validation or sending go to
 * WebServiceBase.HandleException with USDKCategoryREST and an operation name. Results start as
 * empty lists, an empty HierarchyInfo or a default response, so a completed catch still has
 * something to return.
 */
namespace         Renlaza.Rest.API.Services.ClientServiceLayer
{
    using System;
    using System.Collections.Generic;
    using Renlaza.Application.Services.Entities.USDK;
    using Renlaza.Application.Services.Category;
    using Renlaza.Application.Services.Project;
    using Renlaza.ASMS.Entities;
    using Renlaza.Rest.API.Infraestructure;
    using Renlaza.Rest.API.Services.ClientServiceLayer.Entities;
    using Renlaza.Rest.API.Services.ClientServiceLayer.Interfaces;
using Renlaza.Common.Util;
    using Renlaza.Application.Services.Item;

    /// <summary>
    /// Metodos de Categorias
    /// </summary>
    public class Category : AuthenticatedWebServiceBase, ICategory
    {
        /// <summary>
        /// Extrae los subnodos de una categoría padre
        /// </summary>
        /// <param name="id">id de la categoría padre</param>
        /// <param name="projectId">project identifier</param>
        /// <returns>Listado de categorias </returns>
        public List<Renlaza.Application.Services.Entities.USDK.Category> GetChilds(string id, string projectId)
        {
            List<Renlaza.Application.Services.Entities.USDK.Category> tmpCategories = new List<Renlaza.Application.Services.Entities.USDK.Category>();
            GetFoldersCommand.Response projectResponse = null;
            try
            {
                // Evaluando parámetros de entrada
                GetFoldersCommand.Request request = new GetFoldersCommand.Request();
                // Both ids must be non-empty before either is parsed.
                Validator.NotEmpty(id, "id");
                Validator.NotEmpty(projectId, "projectId");

                // The category id goes into CategoryId and the project id into the request's Id
                // member; passing the arguments the other way round would request different
                // folders.
                request.CategoryId = Validator.Parse<int>(id, "id");
                request.Id = Validator.Parse<int>(projectId, "projectId");

                projectResponse = this.Send<GetFoldersCommand.Response>(request);

                // Only FolderId and Name of each folder are kept, mapped to Category Id and Name.
                if (projectResponse.Count > 0)
                {
                    foreach (var item in projectResponse.Data)
                    {
                        tmpCategories.Add(new Renlaza.Application.Services.Entities.USDK.Category { Id = item.FolderId, Name = item.Name });
                    }
                }
            }
            catch (Exception ex)
            {
                WebServiceBase.HandleException(ex, "FailureGetCategories", "USDKCategoryREST", "GetCategories");
            }

            return tmpCategories;
        }

        /// <summary>
        /// Extracts the category hierarchy
        /// </summary>
        /// <param name="id">oid of the category</param>        
        /// <returns>Hierarchy of the category</returns>
        public HierarchyInfo GetHierarchy(string id)
        {
            Renlaza.Application.Services.Category.GetObjectCommand.Response response = null;
            // HierarchyInfo is created up front, so a completed catch returns an object with no
            // Hierarchy assigned rather than null.
            HierarchyInfo data = new HierarchyInfo();
            try
            {
                // Evaluando parámetros de entrada
                Validator.NotEmpty(id, "id");

                Renlaza.Application.Services.Category.GetObjectCommand.Request request = new Renlaza.Application.Services.Category.GetObjectCommand.Request();
                request.Id = Validator.Parse<int>(id, "id");

                response = this.Send<Renlaza.Application.Services.Category.GetObjectCommand.Response>(request);

                // The hierarchy is passed through in whatever form the category response holds it.
                data.Hierarchy = response.Hierarchy;                
            }
            catch (Exception ex)
            {
                WebServiceBase.HandleException(ex, "FailureGetHierarchy", "USDKCategoryREST", "GetHierarchy");
            }

            return data;
        }

        /// <summary>
        /// Gets a category template
        /// </summary>
        /// <param name="id">Id of the Category</param>
        /// <returns>Template script whose Id corresponds to the category</returns>
        public string GetTemplate(string id)
        {
            // A default response is created first so that response.Script can still be read after
            // a completed catch.
            GetTemplateCommand.Response response = new GetTemplateCommand.Response();
            try
            {
                // Evaluando parámetros de entrada
                Validator.NotEmpty(id, "id");

                GetTemplateCommand.Request request = new GetTemplateCommand.Request();
                request.Id = Validator.Parse<int>(id, "id");
                // The item type is fixed to Articles; GetTemplateByItemType is the variant that
                // lets the caller choose the type.
                request.ItemType = RenlazaType.Articles;
                response = this.Send<GetTemplateCommand.Response>(request);

            }
            catch (Exception ex)
            {
                WebServiceBase.HandleException(ex, "FailureGetTemplate", "USDKCategoryREST", "GetTemplate");
            }

            return response.Script;
        }

        /// <summary>
        /// Gets a model by item type to an user solution
        /// </summary>
        /// <param name="id">Id of the Category</param>
        /// <param name="itemType">ItemType</param>
        /// <returns>Template script whose Id corresponds to the category</returns>
        public string GetTemplateByItemType(string id, string itemType)
        {
            GetModelByCategoryCommand.Response response = new GetModelByCategoryCommand.Response();
            try
            {                
                Validator.NotEmpty(id, "id");

                GetModelByCategoryCommand.Request request = new GetModelByCategoryCommand.Request();
                request.CategoryId = Validator.Parse<int>(id, "id");
                // The itemType text is parsed into a RenlazaType value with no prior emptiness
                // check, so an empty or unknown name fails in ParseEnum. Failures here are
                // reported under the same FailureGetTemplate key and operation name as
                // GetTemplate.
                request.ItemType = Validator.ParseEnum<RenlazaType>(itemType, "itemType");
                response = this.Send<GetModelByCategoryCommand.Response>(request);

            }
            catch (Exception ex)
            {
                WebServiceBase.HandleException(ex, "FailureGetTemplate", "USDKCategoryREST", "GetTemplate");
            }

            return response.Script;
        }

        /// <summary>
        /// Extracts all item types enabled of a category
        /// </summary>
        /// <param name="id">category identifier</param>
        /// <returns>Item types</returns>
        public List<EnabledTypes> GetEnabledItemTypes(string id)
        {
            List<EnabledTypes> enabledTypes = new List<EnabledTypes>();

            try
            {                
                // No NotEmpty check precedes parsing here, so an empty id is left for Parse<int>
                // to reject.
                GetEnabledTypesCommand.Request request = new GetEnabledTypesCommand.Request
                {
                    Id = Validator.Parse<int>(id, "id")
                };

                GetEnabledTypesCommand.Response response = null;
                response = this.Send<GetEnabledTypesCommand.Response>(request);

                // A null response and a zero Count both leave the list empty.
                if (response != null && response.Count > 0)
                {
                    foreach (var itemType in response.Data)
                    {
                        // ItemTypeId becomes Id and ItemType becomes Name, with ModelId and Script
                        // copied alongside.
                        EnabledTypes objectData = new EnabledTypes
                        {
                            ModelId = itemType.ModelId,
                            Id = itemType.ItemTypeId,
                            Name = itemType.ItemType,
                            Script = itemType.Script
                        };

                        enabledTypes.Add(objectData);
                    }
                }
            }
            catch (Exception ex)
            {
                WebServiceBase.HandleException(ex, "FailureGetEnabledItemTypes", "USDKCategoryREST", "GetEnabledItemTypes");
            }

            return enabledTypes;
        }
    }
}
