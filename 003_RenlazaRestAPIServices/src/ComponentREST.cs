/*
 * Checks the route id and body for component deletion and update, then forwards each request
 * through Send. Any failed check or command goes to WebServiceBase.HandleException with a failure
 * key naming the operation.
 */
using System;
using DeleteComponentCommand = Renlaza.Application.Services.Component.DeleteComponentCommand;
using UpdateComponentCommand = Renlaza.Application.Services.Component.UpdateComponentCommand;
using Renlaza.Common.Util;
using Renlaza.Rest.API.Infraestructure;

namespace Renlaza.Rest.API.Services
{
    /// <summary>
    /// Configuration-item component endpoints: deletion and update.
    /// Every call returns null from the catch path when HandleException does not throw.
    /// </summary>
    public class ComponentREST : AuthenticatedWebServiceBase, IComponentREST
    {
        public DeleteComponentCommand.Response DeleteComponent(string id)
        {
            DeleteComponentCommand.Response delete = null;

            try
            {
                Validator.NotEmpty(id, "Id");
                var request = new DeleteComponentCommand.Request();
                // A delete request is built from the route id alone, with no body; "5" becomes Id
                // 5, and text that Parse rejects goes to HandleException.
                request.Id = Validator.Parse<int>(id, "Id");

                delete = Send(request);
            }
            catch (Exception exception)
            {
                WebServiceBase.HandleException(exception, "FailureDeleteComponent", "ComponentREST", "DeleteComponent");
            }
            return delete;
        }

        public UpdateComponentCommand.Response UpdateComponent(string id, UpdateComponentCommand.Request request)
        {
            UpdateComponentCommand.Response put = null;

            try
            {
                if (request == null)
                {
                    throw new ArgumentException("RequestNeedsSomeArguments");
                }

                // The route id overwrites whatever id the body carried; the handler keeps the
                // component on its stored configuration item.
                Validator.NotEmpty(id, "Id");
                request.Id = Validator.Parse<int>(id, "Id");
                // The Name check runs after the id is applied, so a missing name fails even when
                // the route id is valid.
                Validator.NotEmpty(request.Name, "Name");

                // The category must be a positive id; a body with CategoryId 0, as when the field
                // is left out, is rejected with InvalidCategoryId.
                if (request.CategoryId <= 0)
                {
                    throw new ArgumentException("InvalidCategoryId");
                }

                put = Send(request);
            }
            catch (Exception exception)
            {
                WebServiceBase.HandleException(exception, "FailureUpdateComponent", "ComponentREST", "UpdateComponent");
            }
            return put;
        }
    }
}
