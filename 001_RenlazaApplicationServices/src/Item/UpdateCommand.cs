/*
 * Updates an existing item from a client request and returns its new revision. The Handler loads
 * the stored item and, when the target state is final, checks the close permission that matches
 * the item type and owner. It then rejects pending tasks and stale revisions, fills any omitted
 * flags and description from the stored item, and runs ValidateMajorProblem. Next it swaps each
 * file-upload additional field for one that holds the file found on disk. Finally it builds and
 * saves the merged item. File streams stay open until the save has finished, and only after that
 * are they closed and the temporary upload folders deleted.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Runtime.Serialization;
using Renlaza.ASDK.Entities;
using Renlaza.ASDK.Interfaces;
using Renlaza.ASMS.Business;
using Renlaza.ASMS.Entities;
using Renlaza.ASMS.Exceptions;
using Renlaza.ASMS.Interfaces;
using Renlaza.Application.Services.Entities;
using Renlaza.Application.Services.Utils;
using static Renlaza.Application.Services.Utils.Generic;
using Renlaza.Common.Configuration;
using Renlaza.Common.Security;
using Renlaza.Common.Util;
using MediatR;
using FileInfo = System.IO.FileInfo;

namespace Renlaza.Application.Services.Item
{
    /// <summary>
    /// Comando de actualizaciones para un items
    /// </summary>
    public static class UpdateCommand
    {
        /// <summary>
        /// Método de validación para los campos de problemas mayores
        /// </summary>
        /// <param name="majorProblem"></param>
        /// <param name="correctActions"></param>
        /// <param name="incorrectActions"></param>
        /// <param name="recomendations"></param>
        /// <param name="followUpActions"></param>
        /// <param name="itemObject"></param>
        internal static void ValidateMajorProblem(bool? majorProblem, string correctActions, string incorrectActions, string recomendations, string followUpActions, ASDK.Entities.ItemInfo itemObject)
        {
            // A null flag and a false flag both skip every check, so the validation only matters
            // once a major problem is set to true.
            if (majorProblem.HasValue)
            {
                if (majorProblem.Value.Equals(true))
                {
                    // Each field passes if either the stored value or the incoming value is
                    // non-empty. For example, stored AddStr2 "done" with a null correctActions
                    // passes, while empty values on both sides throw. AddStr2 to AddStr5 pair, in
                    // order, with correct actions, incorrect actions, recommendations and
                    // follow-up actions.
                    if (string.IsNullOrEmpty(itemObject.AddStr2) && string.IsNullOrEmpty(correctActions))
                    {
                        // The checks run in a fixed order and the first missing field throws, so
                        // only one missing field is reported per call.
                        throw new ArgumentException("InvalidCorrectActions");
                    }

                    if (string.IsNullOrEmpty(itemObject.AddStr3) && string.IsNullOrEmpty(incorrectActions))
                    {
                        throw new ArgumentException("InvalidIncorrectActions");
                    }

                    if (string.IsNullOrEmpty(itemObject.AddStr4) && string.IsNullOrEmpty(recomendations))
                    {
                        throw new ArgumentException("InvalidRecomendations");
                    }

                    if (string.IsNullOrEmpty(itemObject.AddStr5) && string.IsNullOrEmpty(followUpActions))
                    {
                        throw new ArgumentException("InvalidFollowUpActions");
                    }
                }
            }
        }

        /// <summary>
        /// Request para actualizacion de items
        /// </summary>
        [DataContract]
        public class Request : Entities.ItemInfo, IRequest<Response>
        {
            /// <summary>
            /// Concepto
            /// </summary>
            [DataMember(Name = "concept")]
            public RelatedType Concept { get; set; }

            /// <summary>
            /// Consola
            /// </summary>
            [DataMember(Name = "consoleType")]
            [Required]
            public string ConsoleType { get; set; }

            /// <summary>
            /// Lista de campos adicionales
            /// </summary>
            [DataMember(Name = "listAdditionalField")]
            [Required]
            public List<FieldData> ListAdditionalField { get; set; }
        }

        /// <summary>
        /// Maneja las operaciones de actualización de items
        /// </summary>
        public class Handler : IRequestHandler<Request, Response>
        {
            /// <summary>
            /// Ejecuta el proceso de actualización de items
            /// </summary>
            /// <param name="message">Mensaje</param>
            /// <returns>Respuesta</returns>
            public Response Handle(Request message)
            {
                // Result turns true only after Update succeeds. Every failure leaves by an
                // exception, so a response that is returned always has Result set to true.
                Response response = new Response { Result = false };
                IItems itemBusiness = Factory.Resolve<IItems>();
                IFields fieldBusiness = Factory.Resolve<IFields>();
                IStatus statusBusiness = Factory.Resolve<IStatus>();
                RenlazaConsoleType consoleTypeEnum = Validator.ParseEnum<RenlazaConsoleType>(message.ConsoleType, "ConsoleType");
                Stream filestream = null;
                List<Stream> openedStreams = new List<Stream>();
                List<FieldDataInfo> additionals;
                List<FieldDataInfo> additionalsAux;
                // The stored item supplies the owner, the type, the revision for the concurrency
                // check, the defaults for omitted values, and the base object for
                // ConstructItemUpdate.
                ASDK.Entities.ItemInfo itemObject = itemBusiness.GetObject(message.Id);
                bool isFinalItemStatus = false;

                // The final-state lookup happens only for the Admin and End consoles when a
                // StateId is sent. Any other console, or a null StateId, leaves isFinalItemStatus
                // false, which skips both the close permission checks and the first pending-task
                // check.
                if ((consoleTypeEnum == RenlazaConsoleType.Admin || consoleTypeEnum == RenlazaConsoleType.End) && message.StateId.HasValue)
                {
                    isFinalItemStatus = statusBusiness.GetObject(message.StateId.Value).IsFinal;
                }

                if (isFinalItemStatus)
                {
                    // Closing an item owned by another responsible requires a
                    // "Close_Another_Specialist_" permission, while closing one's own item
                    // requires the plain "Close_" permission. An item type outside these five
                    // cases reaches no permission check at all.
                    if (!itemObject.ResponsibleId.Equals(RenlazaPrincipal.Current.RenlazaIdentity.Id))
                    {
                        switch (itemObject.Type)
                        {
                            case RenlazaType.Change:
                                {
                                    Utils.PermissionValidator.For("Close_Another_Specialist_Change");
                                    break;
                                }

                            case RenlazaType.Incident:
                                {
                                    Utils.PermissionValidator.For("Close_Another_Specialist_Incident");
                                    break;
                                }

                            case RenlazaType.Problem:
                                {
                                    Utils.PermissionValidator.For("Close_Another_Specialist_Problem");
                                    break;
                                }

                            case RenlazaType.Release:
                                {
                                    Utils.PermissionValidator.For("Close_Another_Specialist_Release");
                                    break;
                                }

                            case RenlazaType.Request:
                                {
                                    // The Request item type is checked under the ServiceCall
                                    // permission name.
                                    Utils.PermissionValidator.For("Close_Another_Specialist_ServiceCall");
                                    break;
                                }
                        }
                    }
                    else
                    {
                        switch (itemObject.Type)
                        {
                            case RenlazaType.Change:
                                {
                                    Utils.PermissionValidator.For("Close_Change");
                                    break;
                                }

                            case RenlazaType.Incident:
                                {
                                    Utils.PermissionValidator.For("Close_Incident");
                                    break;
                                }

                            case RenlazaType.Problem:
                                {
                                    Utils.PermissionValidator.For("Close_Problem");
                                    break;
                                }

                            case RenlazaType.Release:
                                {
                                    Utils.PermissionValidator.For("Close_Release");
                                    break;
                                }

                            case RenlazaType.Request:
                                {
                                    Utils.PermissionValidator.For("Close_ServiceCall");
                                    break;
                                }
                        }
                    }
                }

                // When the item is being closed, any pending task on it blocks the update.
                if (isFinalItemStatus && itemBusiness.HasPendingTask(message.Id))
                {
                    throw new ArgumentException("PendingTasks");
                }

                // This second check, which passes the stored StateId, runs on every update, final
                // or not, and throws the same "PendingTasks" key.
                if (itemBusiness.HasPendingTask(message.Id, itemObject.StateId.Value))
                {
                    throw new ArgumentException("PendingTasks");
                }

                // Optimistic concurrency: the client sends back the revision it read. If it read
                // Rev 7 and another save has since moved the item to Rev 8, the update is rejected
                // here, after the permission and task checks.
                if (message.ItemVersion != itemObject.Rev)
                {
                    throw new ConcurrencyException("ItemBlocked");
                }

                filestream = null;
                // Flags left null by the client fall back to the stored AddBool1 and AddBool2.
                // With a stored AddBool2 of true and no MajorProblem sent, the major-problem
                // validation still runs.
                message.KnownError = message.KnownError ?? itemObject.AddBool1;
                message.MajorProblem = message.MajorProblem ?? itemObject.AddBool2;
                UpdateCommand.ValidateMajorProblem(message.MajorProblem, message.CorrectActions, message.IncorrectActions, message.Recomendations, message.FollowUpActions, itemObject);

                // This loads every additional field defined for the item's model, type, stored
                // state and console, and it needs ModelId to have a value.
                additionals = fieldBusiness.ListItemDatabyModel(message.Id, itemObject.Type, message.ModelId.Value, itemObject.StateId.Value, consoleTypeEnum, null, false);
                // additionalsAux holds the client-sent values, and it is the list that finally
                // gets attached to the item.
                additionalsAux = ConstructList.ConstructListAdditionalFieldsUpdate(message.ListAdditionalField, itemObject.Type, message.Id, message.Concept, null);

                // From here on, additionals holds only the file-upload fields, and both the stream
                // loop and the temporary-file cleanup use this narrowed list.
                additionals = additionals.FindAll(x => x.FieldType.Equals(FieldType.FileUpload));

                if (additionals.Count > 0)
                {
                    string path = string.Empty;
                    foreach (FieldDataInfo data in additionals)
                    {
                        // For example, with Concept Incident, Id 15 and FieldId 3 the folder is
                        // the root path followed by \Incident\15\AdditionalField\3.
                        path = Utils.File.PathToFileAdditionals + "\\" + message.Concept.ToString() + "\\" + message.Id.ToString() + "\\AdditionalField\\" + data.FieldId.ToString();
                        if (Directory.Exists(path))
                        {
                            DirectoryInfo rootFolder = new DirectoryInfo(path);
                            FileInfo[] files = rootFolder.GetFiles();
                            // Only the first entry returned by GetFiles is used, and any other
                            // files in the folder are ignored.
                            if (files.Length > 0)
                            {
                                // The client-sent entry for this field is replaced by the
                                // server-side one, which carries the file name and the open
                                // stream. If the client sent no entry for it, nothing is removed
                                // and the server entry is still added.
                                FieldDataInfo fieldAux = additionalsAux.Find(x => x.FieldId.Equals(data.FieldId));
                                additionalsAux.Remove(fieldAux);
                                data.StringValue = files[0].Name;
                                // Every opened stream is also kept in openedStreams, so all of
                                // them are closed below.
                                filestream = files[0].OpenRead();
                                openedStreams.Add(filestream);
                                data.InputStream = filestream;
                                additionalsAux.Add(data);
                            }
                            else
                            {
                                // An empty folder clears StringValue but does not add the field,
                                // so any client-sent entry stays in additionalsAux. A missing
                                // folder leaves the field untouched.
                                data.StringValue = string.Empty;
                            }
                        }
                    }
                }

                // An empty description keeps the stored one, and the no-HTML text is rebuilt from
                // it so the two stay consistent.
                if (string.IsNullOrEmpty(message.Description))
                {
                    message.Description = itemObject.Description;
                    message.DescriptionNoHtml = Utils.Item.GetNohtmlText(message.Description);
                }

                // ModifierId is replaced by the current user only when the category changes;
                // otherwise the value sent by the client is kept.
                if (message.CategoryId != itemObject.CategoryId)
                {
                    message.ModifierId = Renlaza.ASMS.Entities.Generic.GetCurrentUser().Value;
                }

                // The request is merged over the stored item, and the resolved additional fields
                // are appended to the result afterwards.
                ASDK.Entities.ItemInfo item = ConstructObject.ConstructItemUpdate(message, itemObject);
                item.Additionals.AddRange(additionalsAux);

                // This permission review runs on the fully built item before Update, so a
                // rejection here means Update is never called.
                PermissionValidator.ReviewAction(5, item.Type, null);
                itemBusiness.Update(item);

                response.Result = true;
                // The response reports the item's Rev as it stands after Update, which the client
                // sends back as ItemVersion on its next update.
                response.ItemVersion = item.Rev;

                // The streams must stay open through itemBusiness.Update, which reads them from
                // InputStream. Closing happens only on success; a throw from Update leaves them
                // open.
                foreach (Stream openedStream in openedStreams)
                {
                    openedStream.Close();
                }

                // Temporary folders are removed for every file-upload field, including fields
                // where no file was found. They are located by item.Id, Concept and FieldId, and
                // this happens only after the streams are closed.
                if (additionals.Count > 0)
                {
                    foreach (FieldDataInfo data in additionals)
                    {
                        Utils.File.DeleteTempFiles(message.Concept, item.Id, data.FieldId);
                    }
                }

                return response;
            }
        }

        /// <summary>
        /// Response que responde el contrato
        /// </summary>
        [DataContract]
        public class Response
        {
            /// <summary>
            /// Itemversion
            /// </summary>
            [DataMember(Name = "itemVersion")]
            public Nullable<int> ItemVersion { get; set; }

            /// <summary>
            /// Resultado
            /// </summary>
            [DataMember(Name = "result")]
            public bool Result { get; set; }
        }
    }
}
