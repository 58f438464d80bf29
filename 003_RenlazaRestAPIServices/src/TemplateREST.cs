/*
 * Exposes template create, delete, fetch and update as authenticated REST endpoints. Each one
 * validates its input, sends a typed command through Send, and routes any exception to
 * WebServiceBase.HandleException with a failure key and labels. AddTemplate and UpdateTemplate
 * apply the same body rules: a name, a positive project id, a service whenever a positive category
 * is set, and a group whenever a positive responsible is set.
 */
namespace Renlaza.Rest.API.Services
{
    using System;
    using Renlaza.Application.Services.Template;
    using Renlaza.ASMS.Entities;
    using Renlaza.Common.Util;
    using Renlaza.Rest.API.Infraestructure;
    using Renlaza.Rest.API.Services.Util;

    public class TemplateREST : AuthenticatedWebServiceBase, ITemplateREST
    {
        /// <summary>
        /// Adds template.
        /// </summary>
        /// <param name="itemType">Item type.</param>
        /// <param name="request">Request data.</param>
        /// <returns>Result data.</returns>
        public AddTemplateCommand.Response AddTemplate(string itemType, AddTemplateCommand.Request request)
        {
            AddTemplateCommand.Response response = null;
            try
            {
                // Permission.For is called before any input is read or parsed.
                Permission.For("New_Template");
                Validator.NotEmpty(itemType, "ItemType");
                // The item type comes from the route and replaces whatever ItemType the body
                // carried.
                request.ItemType = Validator.ParseEnum<RenlazaType>(itemType, "ItemType");

                if (string.IsNullOrEmpty(request.Name))
                {
                    throw new ArgumentException("NameIsRequired");
                }

                // A null or non-positive ProjectId fails: 0 is rejected, 1 passes.
                if (request.ProjectId == null || request.ProjectId <= 0)
                {
                    throw new ArgumentException("ProjectIdIsRequired");
                }

                // Dependent fields: a CategoryId above 0 needs ServiceId to be present, and a
                // ResponsibleId above 0 needs GroupId. A null or zero CategoryId needs no service.
                // Only presence is checked, not the value.
                if (request.CategoryId != null && request.CategoryId > 0 && request.ServiceId == null)
                {
                    throw new ArgumentException("ServiceIdIsRequired");
                }

                if (request.ResponsibleId != null && request.ResponsibleId > 0 && request.GroupId == null)
                {
                    throw new ArgumentException("GroupIdIsRequired");
                }

                response = Send(request);
            }
            catch (Exception ex)
            {
                WebServiceBase.HandleException(ex, "FailureAddTemplate", "TemplateREST", "AddTemplate");
            }

            return response;
        }

        /// <summary>
        /// Deletes template.
        /// </summary>
        /// <param name="id">Template id.</param>
        /// <returns>Result data.</returns>
        public DeleteTemplateCommand.Response DeleteTemplate(string id)
        {
            DeleteTemplateCommand.Response response = null;
            try
            {
                // An empty id is reported as InvalidTemplateId. Unlike UpdateTemplate, no check
                // that the parsed id is positive follows.
                if (string.IsNullOrEmpty(id))
                {
                    throw new ArgumentException("InvalidTemplateId");
                }

                var request = new DeleteTemplateCommand.Request
                {
                    Id = Validator.Parse<int>(id, "Id")
                };

                response = Send(request);
            }
            catch (Exception ex)
            {
                WebServiceBase.HandleException(ex, "FailureDeleteTemplate", "TemplateREST", "DeleteTemplate");
            }

            return response;
        }


        /// <summary>
        /// Get Tamplate by Id.
        /// </summary>
        /// <param name="id">Item identifier.</param>
        /// <returns>Service response.</returns>
        public GetMailObjectCommand.Response GetMailTemplateObject(string id)
        {
            GetMailObjectCommand.Response response = null;
            try
            {
                // The id goes straight to Validator.Parse with no empty check, so any rejection of
                // empty input comes from the parser.
                var request = new GetMailObjectCommand.Request
                {
                    Id = Validator.Parse<int>(id, "Id")
                };

                response = Send(request);
            }
            catch (Exception ex)
            {
                WebServiceBase.HandleException(ex, "FailureGetMailTemplateObject", "TemplateREST", "GetMailTemplateObject");
            }

            return response;
        }

        /// <summary>
        /// Updates template.
        /// </summary>
        /// <param name="id">Template id.</param>
        /// <param name="request">Request data.</param>
        /// <returns>Result data.</returns>
        public UpdateTemplateCommand.Response UpdateTemplate(string id, UpdateTemplateCommand.Request request)
        {
            UpdateTemplateCommand.Response response = null;
            try
            {
                Validator.NotEmpty(id, "Id");
                // The route id replaces any Id in the body and must be positive, so "0" is
                // rejected with InvalidTemplateId.
                request.Id = Validator.Parse<int>(id, "Id");
                if (request.Id <= 0)
                {
                    throw new ArgumentException("InvalidTemplateId");
                }

                // From here the body rules repeat those of AddTemplate, so a change to one set of
                // checks usually needs the same change in the other.
                if (string.IsNullOrEmpty(request.Name))
                {
                    throw new ArgumentException("NameIsRequired");
                }

                if (request.ProjectId == null || request.ProjectId <= 0)
                {
                    throw new ArgumentException("ProjectIdIsRequired");
                }

                if (request.CategoryId != null && request.CategoryId > 0 && request.ServiceId == null)
                {
                    throw new ArgumentException("ServiceIdIsRequired");
                }

                if (request.ResponsibleId != null && request.ResponsibleId > 0 && request.GroupId == null)
                {
                    throw new ArgumentException("GroupIdIsRequired");
                }

                response = Send(request);
            }
            catch (Exception ex)
            {
                WebServiceBase.HandleException(ex, "FailureUpdateTemplate", "TemplateREST", "UpdateTemplate");
            }

            return response;
        }
    }
}
