/*
 * Updates an existing schedule-type task as a partial update, where every null request field keeps
 * the stored value. The Handler first validates the input: end date not before start date,
 * description trimmed and cut to 2000 characters, commentary at most 4000 characters. It then
 * loads the current item and rejects the call when the client's ItemVersion differs from the
 * stored Rev. When a template is given and the state changes, linked items from predecessor
 * templates must all be in a final state. ConstructObject then merges new over old values, any
 * additional fields are appended, and the item is saved. The response returns the resulting
 * revision.
 */
using Renlaza.ASDK.Entities;
using Renlaza.ASMS.Business;
using Renlaza.ASMS.Entities;
using Renlaza.Application.Services.Entities;
using Renlaza.Application.Services.Utils;
using Renlaza.Common.Util;
using MediatR;
using System;
using System.Collections.Generic;
using System.Runtime.Serialization;
using Renlaza.ASMS.Exceptions;

namespace Renlaza.Application.Services.Task
{
    /// <summary>
	/// Metodo para actualizar la Tarea
	/// </summary>
    public static class UpdateCommand
    {
        /// <summary>
        /// Construye el objeto Itemt
        /// </summary>
        /// <param name="newItem">informacion nueva</param>
        /// <param name="oldItem">informacion antigua</param>
        /// <returns>objeto tarea</returns>
        internal static ASDK.Entities.ItemInfo ConstructObject(Request newItem, ASDK.Entities.ItemInfo oldItem)
        {
            // A null request field means "keep the stored value", so a client cannot clear a field
            // to null through this method. Id, AddInt8 and AddStr2 are taken as they are, and Type
            // is always SCHEDULE.
            ASDK.Entities.ItemInfo item = new ASDK.Entities.ItemInfo
            {
                AddInt1 = newItem.Duration == null ? oldItem.AddInt1 : newItem.Duration,
                AddInt3 = newItem.ParentId == null ? oldItem.AddInt3 : newItem.ParentId,
                AddInt4 = newItem.TemplateId == null ? oldItem.AddInt4 : newItem.TemplateId,
                AddInt8 = oldItem.AddInt8,
                AddStr2 = oldItem.AddStr2,
                AddDate1 = newItem.StartDate == null ? oldItem.AddDate1 : (Date.LongToDateTime(newItem.StartDate) != oldItem.AddDate1 ? Date.LongToDateTime(newItem.StartDate) : oldItem.AddDate1),
                AddDate2 = newItem.EndDate == null ? oldItem.AddDate2 : (Date.LongToDateTime(newItem.EndDate) != oldItem.AddDate2 ? Date.LongToDateTime(newItem.EndDate) : oldItem.AddDate2),
                AddDate3 = newItem.RealInitialDate == null ? oldItem.AddDate3 : (Date.LongToDateTime(newItem.RealInitialDate) != oldItem.AddDate3 ? Date.LongToDateTime(newItem.RealInitialDate) : oldItem.AddDate3),
                AddDate4 = newItem.RealFinalDate == null ? oldItem.AddDate4 : (Date.LongToDateTime(newItem.RealFinalDate) != oldItem.AddDate4 ? Date.LongToDateTime(newItem.RealFinalDate) : oldItem.AddDate4),
                AddStr1 = newItem.IdByProject == null ? oldItem.AddStr1 : newItem.IdByProject,
                CategoryId = newItem.CategoryId == null ? oldItem.CategoryId : newItem.CategoryId,
                Commentary = newItem.Commentary == null ? oldItem.Commentary : newItem.Commentary,
                Description = newItem.Description == null ? oldItem.Description : newItem.Description,
                FinalStatus = newItem.FinalStatus == null ? oldItem.FinalStatus : newItem.FinalStatus,
                GroupId = newItem.GroupId == null ? oldItem.GroupId : newItem.GroupId,
                Id = newItem.Id,
                ModelId = newItem.ModelId == null ? oldItem.ModelId : newItem.ModelId,
                ProjectId = newItem.ProjectId == null ? oldItem.ProjectId : newItem.ProjectId,
                ReasonId = newItem.ReasonId == null ? oldItem.ReasonId : newItem.ReasonId,
                ResponsibleId = newItem.ResponsibleId == null ? oldItem.ResponsibleId : newItem.ResponsibleId,
                ServiceId = newItem.ServiceId == null ? oldItem.ServiceId : newItem.ServiceId,
                Subject = newItem.Subject == null ? oldItem.Subject : newItem.Subject,
                Type = RenlazaType.SCHEDULE,
                StateId = newItem.StateId == null ? oldItem.StateId : newItem.StateId
            };
            // The plain-text description is derived from the merged Description, so it tracks the
            // stored description when none was sent.
            item.DescriptionNoHtml = string.IsNullOrEmpty(item.Description) ? string.Empty : Utils.Item.GetNohtmlText(item.Description);
            return item;
        }

        /// <summary>
        /// Actualizar una tarea
        /// </summary>
        public class Handler : IRequestHandler<Request, Response>
        {
            /// <summary>
            /// Metodo para actualizar una tarea
            /// </summary>
            /// <param name="message">variable a procesar</param>
            /// <returns>Respuesta al procesar</returns>
            public Response Handle(Request message)
            {
                Response response = new Response()
                {
                    Result = false
                };

                var iItem = Factory.Resolve<ASDK.Interfaces.IItems>();
                var iTask = Factory.Resolve<ASMS.Interfaces.ITask>();
                var iStatus = Factory.Resolve<ASMS.Interfaces.IStatus>();
                // Compared only when both dates are present. For example, EndDate 100 with
                // StartDate 200 throws InvalidFinalDate.
                if (message.EndDate < message.StartDate && message.EndDate != null && message.StartDate != null)
                {
                    throw new ArgumentException("InvalidFinalDate");
                }
                // Over-long descriptions are cut, not rejected: a 2500-character text is trimmed
                // and its first 2000 characters kept. Shorter texts are not trimmed.
                if (!string.IsNullOrEmpty(message.Description) && message.Description.Trim().Length > 2000)
                {
                    message.Description = message.Description.Trim().Substring(0, 2000);
                }
                // Line breaks (CRLF) are not counted toward the 4000-character commentary limit.
                // Unlike the description, an over-long commentary is rejected.
                if (!string.IsNullOrEmpty(message.Commentary) && message.Commentary.Replace("\r\n", string.Empty).Trim().Length > 4000)
                {
                    throw new ArgumentException("CharacterExceedLimit");
                }

                // Optimistic concurrency check: the client must send the Rev it last read. If
                // GetObject returns null, reading Rev throws before any change is made.
                var oldItem = iItem.GetObject(message.Id);
                if (message.ItemVersion != oldItem.Rev)
                {
                    throw new ConcurrencyException("ItemBlocked");
                }
                if (message.TemplateId != null)
                {
                    List<TaskInfo> tempTaskList = null;
                    // Convert.ToInt32 turns a null ModelId into 0 when listing the template's
                    // predecessors.
                    tempTaskList = iTask.ListPredecessors(Convert.ToInt32(message.TemplateId), Convert.ToInt32(message.ModelId));
                    // The predecessor check runs only when the template has predecessors and the
                    // requested state differs from the stored one. A null StateId counts as a
                    // change unless the stored state is also null.
                    if (tempTaskList.Count > 0 && message.StateId != oldItem.StateId)
                    {
                        // Looks at items linked under this task (predecessor relation) whose template is
                        // one of the template's predecessors; the task itself is skipped.
                        foreach (var predecessorItem in iItem.ListbyParent(message.Id, Constants.ValueKeys.PREDECESSORS, RepositoryType.Item))
                        {
                            if (predecessorItem.Id != message.Id && tempTaskList.Exists(e => e.Id.Equals(predecessorItem.AddInt4)))
                            {
                                // The full item is loaded to read its current StateId, which is
                                // then looked up to see whether that state is final.
                                var tempItem = iItem.GetObject(predecessorItem.Id);
                                // Any such linked item not in a final state blocks the state change
                                // with PendingTasks.
                                if (!iStatus.GetObject(Convert.ToInt32(tempItem.StateId)).IsFinal)
                                    throw new ArgumentException("PendingTasks");
                            }
                        }
                    }
                }
                // Built only after all checks pass, so a rejected request saves nothing.
                var item = ConstructObject(message, oldItem);
                if (message.ListAdditionalField != null)
                {
                    List<Renlaza.ASMS.Entities.FieldDataInfo> lstFields =
                    ConstructList.ConstructListAdditionalFields(
                        message.ListAdditionalField, null, null);
                    item.Additionals.AddRange(lstFields);
                }
                // Additional fields are saved together with the merged item in this single Update
                // call.
                iItem.Update(item);
                response.Result = true;
                // Returns the Rev found on the item after Update, for the client to send back as
                // ItemVersion on its next update.
                response.ItemVersion = item.Rev;
                return response;
            }
        }

        /// <summary>
        /// Clase Request del servicio
        /// </summary>
        [DataContract]
        public class Request : Entities.ItemInfo, IRequest<Response>
        {
            /// <summary>
            /// Marked Required for the request contract, although the update logic here does not
            /// read it.
            /// </summary>
            [DataMember(Name = "consoleType"), Required]
            public string ConsoleType { get; set; }

            /// <summary>
            /// Obtiene o establece el tipo de consola que invoca el método.
            /// </summary>
            public RenlazaConsoleType _ConsoleType { get; set; }

            [DataMember(Name = "listAdditionalField")]
            public List<FieldData> ListAdditionalField { get; set; }

            [DataMember(Name = "estimatedInitialDate")]
            public long? EstimatedInitialDate { get; set; }

            [DataMember(Name = "estimatedFinalDate")]
            public long? EstimatedFinalDate { get; set; }

            /// <summary>
            /// Together with RealFinalDate, merged into AddDate3 and AddDate4 with the same
            /// null-keeps-old rule.
            /// </summary>
            [DataMember(Name = "realInitialDate")]
            public long? RealInitialDate { get; set; }

            [DataMember(Name = "realFinalDate")]
            public long? RealFinalDate { get; set; }
        }

        /// <summary>
        /// Class Response
        /// </summary>
        [DataContract]
        public class Response
        {
            /// <summary>
            /// Itemversion
            /// </summary>
            [DataMember(Name = "itemVersion")]
            public int? ItemVersion { get; set; }

            /// <summary>
            /// Resultado de la operacion
            /// </summary>
            [DataMember(Name = "result")]
            public bool Result { get; set; }
        }
    }
}
