/*
 * Exposes mail operations over WCF web HTTP: sending a mail built from a multipart form, listing
 * template tags, and replacing text in an item. SendMail reads the raw request stream and passes
 * the parsed form fields and the parse task to SendMailCommand.SendMail. GetTagList and
 * ReplaceText turn their inputs into typed command requests for Send. Each method sends exceptions
 * raised while running its command to HandleException with its own error key. The response stays
 * null unless the command returned one.
 */
using Renlaza.Application.Services.Mail;
using System;
using System.IO;
using System.ServiceModel.Web;
using System.Threading.Tasks;

using Renlaza.Common.Util;
using MediatR;
using Renlaza.ASMS.Entities;
using System.Net;
using Renlaza.Rest.API.Services.Util;
using static Renlaza.Application.Services.Utils.File;
using static Renlaza.Application.Services.Utils.Generic;
using Renlaza.Rest.API.Infraestructure;

namespace Renlaza.Rest.API.Services
{
    /// <summary>
    /// Implementa IMailRest
    /// </summary>
    public class MailRest : AuthenticatedWebServiceBase, IMailRest
    {
        #region Methods

        /// <summary>
        /// <see cref="IMailRest.SendMail()"/>
        /// </summary>
        /// <param name="data">Datos del servicio</param>
        /// <returns><see cref="IMailRest.SendMail()"/></returns>
        public SendMailCommand.Response SendMail(Stream data)
        {
            var request = new SendMailCommand.Request();

            SendMailCommand.Response response = null;

            // WebOperationContext.Current is dereferenced a few lines below to read the
            // Content-Type, so it is checked first. This check sits outside the try, so its
            // failure is not reported as FailureReadingRequestData.
            Validator.NotNull(WebOperationContext.Current, "Request");

            Task<RequestFileData> task;

            try
            {
                task = ParseFileStream(data, WebOperationContext.Current.IncomingRequest.ContentType);
                // Wait blocks until parsing finishes and rethrows any parse error here. The bare
                // catch turns every such error into a 400 with FailureReadingRequestData.
                task.Wait();
            }
            catch
            {
                throw new WebFaultException<string>("FailureReadingRequestData", System.Net.HttpStatusCode.BadRequest);
            }

            //Validación del Body
            if (!task.Result.Form.ContainsKey("Body"))
            {
                // The field checks below run outside any try, so their WebFaultExceptions and any
                // Validator.Parse errors propagate directly instead of going through
                // HandleException.
                throw new WebFaultException<string>("BodyIsRequired", System.Net.HttpStatusCode.BadRequest);
            }
            request.Body = task.Result.Form["Body"].ToString();

            //Validación IsBodyHtml
            if (task.Result.Form.ContainsKey("IsBodyHTML"))
            {
                request.IsBodyHTML = Validator.Parse<bool>(task.Result.Form["IsBodyHTML"].ToString(), "IsBodyHTML");
            }
            else
            {
                // IsBodyHTML defaults to true when the form does not include it.
                request.IsBodyHTML = true;
            }

            //Validación del ProjectId
            if (task.Result.Form.ContainsKey("ProjectId"))
            {
                // ProjectId is optional; when it is absent the request keeps its default value.
                request.ProjectId = Validator.Parse<int>(task.Result.Form["ProjectId"].ToString(), "ProjectId");
            }
            
            //Validación del Receiver
            if (task.Result.Form.ContainsKey("Receiver"))
            {
                // Receiver takes precedence over UserId. A form with both a valid Receiver and
                // UserId=5 sets only Receiver, and an invalid Receiver is rejected even if UserId
                // is present.
                if (task.Result.Form["Receiver"].ToString().ValidateEmail())
                {
                    request.Receiver = task.Result.Form["Receiver"].ToString();
                }
                else
                {
                    throw new WebFaultException<string>("InvalidEmail", System.Net.HttpStatusCode.BadRequest);
                }
            }
            else if (task.Result.Form.ContainsKey("UserId"))
            {
                request.UserId = Validator.Parse<int>(task.Result.Form["UserId"].ToString(), "UserId");
            }
            else
            {
                // At least one of Receiver or UserId must be present.
                throw new WebFaultException<string>("UserIdOrReceiverIsRequired", System.Net.HttpStatusCode.BadRequest);
            }

            //Validación del Subject
            if (!task.Result.Form.ContainsKey("Subject"))
            {
                throw new WebFaultException<string>("SubjectIsRequired", System.Net.HttpStatusCode.BadRequest);
            }
            request.Subject = task.Result.Form["Subject"].ToString();

            // Category is fixed for every mail sent here, whatever the form contains.
            request.Category = "SERVICEDESK";

            try
            {             
                // Unlike the other methods, this one calls SendMailCommand.SendMail directly and
                // also passes the completed parse task.
                response = SendMailCommand.SendMail(request, task);
            }
            catch (Exception exception)
            {
                // If HandleException returns without throwing, response stays null and null is
                // returned.
                HandleException(exception, "FailureSendMail", "MailREST", "SendMail");
            }

            return response;
        }

        /// <summary>
        /// <see cref="IMailRest.GetTagList()"/>
        /// </summary>
        /// <param name="type">Tipo de respuesta de las etiquetas</param>
        /// <param name="itemType">ItemType del objeto al cual se desea extraer las variables</param>
        /// <param name="modelId">Id del modelo del objeto</param>
        /// <param name="projectId">Id del proyecto del objeto</param>
        /// <param name="language">Idioma de las etiquetas</param>
        /// <returns>< see cref="IMailRest.GetTagList()"/></returns>
        public TagListCommand.Response GetTagList(string type, string itemType, string modelId, string projectId, string language)
        {
            TagListCommand.Response response = null;
            try
            {
                //validacion de argumentos de entrada formato de respuesta y type de los items
                TagListCommand.Request request = new TagListCommand.Request();
                // ParseEnum is followed by a separate EnumDefined check, so the parsed value must
                // also be a defined member.
                request.Type = Validator.ParseEnum<TagType>(type, "Type");
                Validator.EnumDefined(request.Type, "Type");

                // Language falls back to "ESP" before it is parsed, so an empty argument is
                // accepted.
                if (string.IsNullOrEmpty(language)) { language = "ESP"; }
                request.Language = Validator.ParseEnum<Language>(language, "Language");
                Validator.EnumDefined(request.Language, "Language");

                switch (request.Type)
                {
                    case TagType.HTML:
                        // HTML tags need either a modelId, or both itemType and projectId. modelId
                        // wins when given. For example, modelId "7" with no itemType sets only
                        // ModelId = 7 and ignores the other two.
                        if (string.IsNullOrEmpty(modelId))
                        {
                            if (!string.IsNullOrEmpty(itemType) && !string.IsNullOrEmpty(projectId))
                            {
                                request.ItemType = Validator.ParseEnum<RenlazaType>(itemType, "ItemType");
                                request.ProjectId = Validator.Parse<int>(projectId, "ProjectId");
                            }
                            else
                            {
                                // This ArgumentException is caught below and reported as
                                // FailureGetTagList.
                                throw new ArgumentException("NeedsSomeArgumentsModelProjectItemType");
                            }
                        }
                        else { request.ModelId = Validator.Parse<int>(modelId, "ModelId"); }
                        break;
                    case TagType.JSON:
                        // JSON tags need only an item type; modelId and projectId are ignored. Any
                        // other TagType value adds no further fields.
                        if (string.IsNullOrEmpty(itemType)) { throw new ArgumentException("ItemTypeIsRequired"); }
                        request.ItemType = Validator.ParseEnum<RenlazaType>(itemType, "ItemType");
                        break;
                }
                response = Send<TagListCommand.Response>(request);
            }
            catch (Exception exception)
            {
                HandleException(exception, "FailureGetTagList", "MailREST", "GetTagList");
            }

            return response;
        }

        /// <summary>
        /// <see cref="IMailRest.ReplaceText()"/>
        /// </summary>
        /// <returns>< see cref="IMailRest.ReplaceText()"/></returns>
        public ReplaceTextCommand.Response ReplaceText(ReplaceTextCommand.Request request)
        {
            ReplaceTextCommand.Response response = null;
            try
            {
                // A null body, or an ItemId or UserId of zero or less, is rejected before Send.
                // These exceptions are reported as FailureReplaceText.
                if (request == null) { throw new ArgumentException("RequestNeedsSomeArguments"); }
                if (request.ItemId <= 0) { throw new ArgumentException("InvalidItemId"); }
                if (request.UserId <= 0) { throw new ArgumentException("InvalidUserId"); }

                response = Send<ReplaceTextCommand.Response>(request);
            }
            catch (Exception exception)
            {
                HandleException(exception, "FailureReplaceText", "MailREST", "ReplaceText");
            }

            return response;
        }

        #endregion
    }
}
