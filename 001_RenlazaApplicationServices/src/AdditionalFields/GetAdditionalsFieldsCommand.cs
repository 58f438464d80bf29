using Renlaza.ASDK.Interfaces;
using Renlaza.ASMS.Business;
using Renlaza.ASMS.Entities;
using Renlaza.ASMS.Interfaces;
using Renlaza.Common.Entities;
using Renlaza.Common.Util;
using Renlaza.Application.Services.Entities;
using Renlaza.Application.Services.Utils;
using MediatR;
using System;
using System.Collections.Generic;
using System.Runtime.Serialization;
using FieldInfo = Renlaza.Application.Services.Entities.FieldInfo;
using CompanyInfo = Renlaza.ASMS.Entities.CompanyInfo;

namespace Renlaza.Application.Services.AdditionalFields
{
    /// <summary>
    /// Comando para obtener los campos adicionales de un item
    /// </summary>
    public static class GetAdditionalsFieldsCommand
    {
        /// <summary>
        /// Metodo para construir la lista de campos adicionales del sistema
        /// </summary>
        /// <param name="list">lista de datos de los campos adicionales</param>
        public static List<FieldInfo> ConstructListAdditionalFields(List<FieldDataInfo> list)
        {
            // Maps each stored field to its response shape in input order; a null list throws when
            // it is enumerated.
            List<FieldInfo> listAdditioanlFields = new List<FieldInfo>();
            foreach (var item in list)
            {

                var fieldInfo = new FieldInfo
                {
                    BoolValue = item.BoolValue,
                    CatalogId = item.CatalogId,
                    DateValue = Date.DateToLong(item.DateValue),
                    Description = item.Description,
                    Enable = item.Enable,
                    FieldId = item.FieldId,
                    FieldType = item.FieldType,
                    FieldTypeName = item.FieldType.ToString(),
                    FloatValue = item.FloatValue,
                    Identifier = item.Identifier,
                    IntValue = item.IntValue,
                    ItemId = item.ItemId,
                    Mandatory = item.Mandatory,
                    Name = item.Name,
                    Order = item.Order,
                    StringValue = item.StringValue,
                    Type = item.Type,
                    Visible = item.Visible
                };

                // File fields never carry a Url in this response, and a null StringValue becomes
                // an empty string so that clients always get a string for files.
                if (item.FieldType.Equals(FieldType.File))
                {
                    fieldInfo.Url = null;
                    fieldInfo.StringValue = string.IsNullOrEmpty(fieldInfo.StringValue) ? string.Empty : fieldInfo.StringValue;
                }

                listAdditioanlFields.Add(fieldInfo);
            }

            return listAdditioanlFields;
        }

        /// <summary>
        /// Handler para obtener los campos adicionales de un elemento
        /// </summary>
        public class Handler : IRequestHandler<Request, Response>
        {
            public Response Handle(Request message)
            {
                var result = new Response();
                IFields fieldBuinsess = Factory.Resolve<IFields>();
                ICompanies companiesBusiness = Factory.Resolve<ICompanies>();
                IEvents eventsBusiness = Factory.Resolve<IEvents>();
                IStatus statusBusiness = Factory.Resolve<IStatus>();

                List<FieldDataInfo> listAdditionalsFields = null;
                // Starts at 0, but each item branch sets it before it is read; an item type
                // outside the handled cases keeps 0 and the fields are loaded for state 0.
                int? statusId = 0;
                bool isClose = false;
                // With an Id the values of that item are loaded; without one only the field
                // definitions for the model or project are listed, using StateId as given.
                if (message.Id.HasValue)
                {
                    switch (message._ItemType)
                    {
                            case RenlazaType.Problem:
                            case RenlazaType.Incident:
                            case RenlazaType.Request:
                            case RenlazaType.ChangeRequest:
                            case RenlazaType.ChangeManagement:
                            case RenlazaType.ReleaseMng:
                            case RenlazaType.WorkOrder:
                            case RenlazaType.TravelRequest:
                            case RenlazaType.Service:

                            // For ticket types the state comes from StateId, not from the stored
                            // item, and the status also decides the final item type. A status with
                            // no Type makes Type.Value throw, and a null status throws on IsFinal.
                            StatusInfo statusInfo = statusBusiness.GetObject(message.StateId);
                            statusId = message.StateId;
                            isClose = statusInfo.IsFinal;
                            // Overwrites the requested item type with the status type, so the
                            // later field lookup uses the type the status belongs to.
                            message._ItemType = statusInfo.Type.Value;
                            break;
                        case RenlazaType.Company:
                        case RenlazaType.Provider:
                            CompanyInfo companyInfo = companiesBusiness.GetObject(message.Id.Value);
                            if (companyInfo == null)
                            {
                                throw new ArgumentException("InvalidCompanyId");
                            }
                            // Both branches of this ternary yield message.StateId, so the
                            // requested state is always the one used.
                            statusId = message.StateId.Equals(companyInfo.StatusId) ? companyInfo.StatusId : message.StateId;
                            // A company or provider counts as closed when it is not active; a
                            // closed flag is passed on to the field lookup.
                            isClose = !companyInfo.isActive;
                            break;
                        case RenlazaType.Events:
                            Renlaza.ASDK.Entities.EventInfo eventInfo = eventsBusiness.GetObject(message.Id.Value);
                            if (eventInfo == null)
                            {
                                throw new ArgumentException("InvalidEventId");
                            }
                            // The chosen value is always message.StateId, also when the event
                            // has no state.
                            statusId = message.StateId.Equals(eventInfo.StateId) ? eventInfo.StateId : message.StateId;
                            isClose = eventInfo.isClosed;
                            break;
                    }
                    // ModelId wins over ProjectId when both are sent; if neither is sent the
                    // request is rejected after the item has already been loaded.
                    if (message.ModelId.HasValue)
                    {
                        listAdditionalsFields = fieldBuinsess.ListItemDatabyModel(message.Id.Value, message._ItemType, message.ModelId.Value, statusId.Value, message._ConsoleType, message.CategoryId, isClose);
                    }
                    else if (message.ProjectId.HasValue)
                    {
                        listAdditionalsFields = fieldBuinsess.ListItemDatabyProject(message.Id.Value, message._ItemType, message.ProjectId.Value, statusId.Value, message._ConsoleType, message.CategoryId, isClose);
                    }
                    else
                    {
                        throw new ArgumentException("RequestNeedsSomeArguments");
                    }
                }
                else if (message.ModelId.HasValue)
                {
                    listAdditionalsFields = fieldBuinsess.ListDatabyModel(message._ItemType, message.ModelId.Value, message.StateId, message._ConsoleType, message.CategoryId);
                }
                else if (message.ProjectId.HasValue)
                {
                    listAdditionalsFields = fieldBuinsess.ListDatabyProject(message._ItemType, message.ProjectId.Value, message.StateId, message._ConsoleType, message.CategoryId);
                }
                else
                {
                    throw new ArgumentException("RequestNeedsSomeArguments");
                }


                // listAdditionalsFields is set on every path that does not throw, but a null list
                // from the business layer would throw inside ConstructListAdditionalFields.
                result.Data = ConstructListAdditionalFields(listAdditionalsFields);
                result.Count = listAdditionalsFields.Count;

                //retorna la respuesta
                return result;
            }
        }

        /// <summary>
        /// Representa la solicitud para obtener los campos y atributos adicionales de un elemento
        /// </summary>
        [DataContract]
        public class Request : IRequest<Response>
        {
            /// <summary>
            /// Obtiene o establece el tipo de consola
            /// </summary>
            [Enumeration]
            public RenlazaConsoleType _ConsoleType { get; set; }
            
            /// <summary>
            /// Obtiene o estable el tipo de elemento del sistema
            /// </summary>
            [Enumeration]
            public RenlazaType _ItemType { get; set; } 

            /// <summary>
            /// Obtiene o estable la categoria
            /// </summary>
            [DataMember(Name = "categoryId")]
            public int? CategoryId { get; set; }

            /// <summary>
            /// Obtiene o establece el tipo de consola
            /// </summary>
            [DataMember(Name = "consoleType"), Required]
            public string ConsoleType { get; set; }

            /// <summary>
            /// Obtiene o estable el identificador del elemento del sistema
            /// </summary>
            [DataMember(Name = "id")]
            public int? Id { get; set; }

            /// <summary>
            /// Obtiene o estable el tipo de elemento del sistema
            /// </summary>
            [DataMember(Name = "itemType")] 
            public string ItemType { get; set; }

            /// <summary>
            /// Obtiene o estable el identificador del modelo
            /// </summary>
            [DataMember(Name = "modelId")]
            public int? ModelId { get; set; }   

            /// <summary>
            /// Obtiene o estable el identificador del proyecto
            /// </summary>
            [DataMember(Name = "projectId")]
            public int? ProjectId { get; set; }

            /// <summary>
            /// Obtiene o establece el identificador del estado.
            /// </summary>
            [DataMember(Name = "stateId"), Required]
            public int StateId { get; set; } 
        }

        /// <summary>
        /// Respuesta de la obtención de los campos y atributos adicionales de un elemento.
        /// </summary>
        public class Response : ListDataInfo<FieldInfo>
        {
        }
    }
}
