/*
 * Builds the list of form fields that a client console shows for an item type, served as a
 * mediator request. For ITSM and Customer consoles, the Handler loads InterfaceDataInfo rows by
 * model or project. It then either trims them to a fixed view set (ParamInView) or tops them up
 * with name fields for add/edit forms (ParamInAddOrEdit). Next it renames id members to
 * display-name members (ParseList), and ConstructListInterface converts the result for the
 * requested language. For the Task console it loads InterfaceInfo rows instead and converts them
 * directly. The helpers change the caller's list through ref, and the step order matters.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Runtime.Serialization;
using Renlaza.ASMS.Entities;
using Renlaza.ASMS.Interfaces;
using Renlaza.Common.Entities;
using Renlaza.Common.Util;
using Renlaza.Application.Services.Entities;
using static Renlaza.Application.Services.Utils.Generic;
using MediatR;
using Renlaza.ASMS.Business;

namespace Renlaza.Application.Services.Interface
{
    public static class GetInterfacesCommand
    {
        /// <summary>
        /// Appends a name entry for each related record whose id member is absent. For example, a
        /// Case list with no member containing "ModelId" gains a visible, enabled ModelName entry
        /// with resource Model. The test is a substring match, so a member such as "ModelIdX" also
        /// counts as present. Case and EventSchedule also get RiskName when no AddInt1 member
        /// exists. User, Problem, Change, Task and Project get only the other four. Any other type,
        /// including Configuration, leaves the list unchanged.
        /// </summary>
        public static void ParamInAddOrEdit(ref List<InterfaceDataInfo> list, RenlazaType type)
        {
            switch (type)
            {
                case RenlazaType.Case:
                case RenlazaType.EventSchedule:
                    if (list.FindAll(x => x.Member.Contains("AddInt1")).Count.Equals(0)) { list.Add(new InterfaceDataInfo() { Enable = true, Label = string.Empty, Member = "RiskName", Resource = "Risk", Visible = true }); }
                    if (list.FindAll(x => x.Member.Contains("ModelId")).Count.Equals(0)) { list.Add(new InterfaceDataInfo() { Enable = true, Label = string.Empty, Member = "ModelName", Resource = "Model", Visible = true }); }
                    if (list.FindAll(x => x.Member.Contains("OlaId")).Count.Equals(0)) { list.Add(new InterfaceDataInfo() { Enable = true, Label = string.Empty, Member = "OlaName", Resource = "Ola", Visible = true }); }
                    if (list.FindAll(x => x.Member.Contains("SlaId")).Count.Equals(0)) { list.Add(new InterfaceDataInfo() { Enable = true, Label = string.Empty, Member = "SlaName", Resource = "Sla", Visible = true }); }
                    if (list.FindAll(x => x.Member.Contains("UcId")).Count.Equals(0)) { list.Add(new InterfaceDataInfo() { Enable = true, Label = string.Empty, Member = "UcName", Resource = "Uc", Visible = true }); }
                    break;

                case RenlazaType.User:
                case RenlazaType.Problem:
                case RenlazaType.Change:
                case RenlazaType.Task:
                case RenlazaType.Project:
                    if (list.FindAll(x => x.Member.Contains("ModelId")).Count.Equals(0)) { list.Add(new InterfaceDataInfo() { Enable = true, Label = string.Empty, Member = "ModelName", Resource = "Model", Visible = true }); }
                    if (list.FindAll(x => x.Member.Contains("OlaId")).Count.Equals(0)) { list.Add(new InterfaceDataInfo() { Enable = true, Label = string.Empty, Member = "OlaName", Resource = "Ola", Visible = true }); }
                    if (list.FindAll(x => x.Member.Contains("SlaId")).Count.Equals(0)) { list.Add(new InterfaceDataInfo() { Enable = true, Label = string.Empty, Member = "SlaName", Resource = "Sla", Visible = true }); }
                    if (list.FindAll(x => x.Member.Contains("UcId")).Count.Equals(0)) { list.Add(new InterfaceDataInfo() { Enable = true, Label = string.Empty, Member = "UcName", Resource = "Uc", Visible = true }); }
                    break;
            }
        }

        /// <summary>
        /// Replaces the list with only the members named in defaultFieldList, matched exactly and
        /// in that list's order rather than the source order, keeping the first match per name.
        /// OpenedDate is always present afterwards; if the source lacked it, it is added as an
        /// enabled, visible entry with an empty label. For example, source [Subject, AuthorId,
        /// StateId] becomes [StateId, Subject, OpenedDate].
        /// </summary>
        public static void ParamInView(ref List<InterfaceDataInfo> list)
        {
            List<InterfaceDataInfo> fieldList = new List<InterfaceDataInfo>();
            List<string> defaultFieldList = new List<string>() { "CiId", "CompanyId", "CustomerId", "Description", "IdbyProject", "ServiceId", "StateId", "Subject", "Type", "OpenedDate" };

            foreach (string data in defaultFieldList)
            {
                InterfaceDataInfo item = list.Find(z => z.Member.Equals(data));
                if (item != null) { fieldList.Add(item); }
            }

            if (fieldList.FindAll(x => x.Member.Equals("OpenedDate")).Count.Equals(0)) { fieldList.Add(new InterfaceDataInfo() { Enable = true, Label = string.Empty, Member = "OpenedDate", Resource = "OpenedDate", Visible = true }); }
            // Assigning through ref is what hands the trimmed list back; without ref the caller
            // would keep the original list.
            list = fieldList;
        }

        /// <summary>
        /// Renames id members in place on the existing entries to the name members that the
        /// converted list shows. Each mapping renames only the first entry whose Member equals the
        /// key exactly. For example, a Problem list with members StateId and AddBool1 ends with
        /// StateName and KnownError.
        /// </summary>
        public static void ParseList(ref List<InterfaceDataInfo> list, RenlazaType type)
        {
            Dictionary<string, string> fieldsParse = new Dictionary<string, string>
            {
                { "CiId", "CiName" },
                { "CompanyId", "CompanyName" },
                { "CustomerId", "CustomerName" },
                { "ServiceId", "ServiceName" },
                { "StateId", "StateName" },

                { "AuthorId", "AutorName" },
                { "CategoryId", "CategoryName" },
                { "GroupId", "GroupName" },
                { "ImpactId", "ImpactName" },
                { "PriorityId", "PriorityName" },
                { "ProviderId", "ProviderName" },
                { "ReasonId", "ReasonName" },
                { "ResponsibleId", "ResponsibleName" },
                { "UnitId", "UnitName" },
                { "UrgencyId", "UrgencyName" },

                { "AddInt1", "RiskName" },
                { "JobId", "ChargeName" },
                { "CountryId", "CountryName" },
                { "CityId", "CityName" },
                { "BuildingId", "BuildingName" },
                { "FloorId", "FloorName" },
                { "DocumentTypeId", "DocumentTypeName" }
            };

            // Type-specific mappings are added to the shared table. None of their keys repeat a
            // base key, so Dictionary.Add does not throw here.
            switch (type)
            {
                case RenlazaType.Problem:
                    fieldsParse.Add("AddBool1", "KnownError");
                    fieldsParse.Add("AddBool2", "MajorProblem");
                    fieldsParse.Add("AddBool3", "ThirdParty");
                    fieldsParse.Add("AddStr2", "CorrectActions");
                    fieldsParse.Add("AddStr3", "IncorrectActions");
                    fieldsParse.Add("AddStr4", "Recomendations");
                    fieldsParse.Add("AddStr5", "FollowUpActions");
                    break;

                case RenlazaType.Configuration:
                    fieldsParse.Add("BrandId", "BrandName");
                    fieldsParse.Add("CostCenterId", "CostCenterName");
                    fieldsParse.Add("ManufacturerId", "ManufacturerName");
                    fieldsParse.Add("ModelId", "ModelName");
                    break;
            }

            // Entries whose Member matches no key, and keys with no matching entry, are left
            // untouched.
            foreach (var item in fieldsParse)
            {
                InterfaceDataInfo field = list.Find(z => z.Member.Equals(item.Key));
                if (field != null) { field.Member = item.Value; }
            }
        }

        #region Methods

        /// <summary>
        /// Atiende las solicitudes enviadas desde la aplicación de cliente
        /// </summary>
        public class Handler : IRequestHandler<Request, Response>
        {            
            public Response Handle(Request message)
            {
                Response response = new Response();
                List<InterfaceDataInfo> listaInterfaces = new List<InterfaceDataInfo>();
                List<InterfaceInfo> lstInterface = new List<InterfaceInfo>();
                var contextASMSInterface = Factory.Resolve<IInterfaces>();
                // Only the enum _ConsoleType drives this branch. Consoles other than ITSM,
                // Customer and Task leave Data null, which the count step below turns into 0.
                switch (message._ConsoleType)
                {
                    case RenlazaConsoleType.ITSM:
                    case RenlazaConsoleType.Customer:
                        // ModelId wins when both ids are positive. When neither is positive, the
                        // empty list created above is kept, so the later steps run on no rows.
                        if (message.ModelId > 0) { listaInterfaces = contextASMSInterface.ListDatabyModel(message.ModelId, message.ItemType, message.StateId, message._ConsoleType); }
                        else if (message.ProjectId > 0) { listaInterfaces = contextASMSInterface.ListDatabyProject(message.ProjectId, message.ItemType, message.StateId, message._ConsoleType); }

                        // The view branch and the add/edit branch cover the same eight item types;
                        // any other item type goes straight to ParseList.
                        if (message.IsView)
                        {
                            switch (message.ItemType)
                            {
                                case RenlazaType.User:
                                case RenlazaType.Problem:
                                case RenlazaType.Case:
                                case RenlazaType.Change:
                                case RenlazaType.EventSchedule:
                                case RenlazaType.Configuration:
                                case RenlazaType.Task:
                                case RenlazaType.Project:
                                    ParamInView(ref listaInterfaces);
                                    break;
                            }
                        }
                        else
                        {
                            switch (message.ItemType)
                            {
                                case RenlazaType.User:
                                case RenlazaType.Problem:
                                case RenlazaType.Case:
                                case RenlazaType.Change:
                                case RenlazaType.EventSchedule:
                                case RenlazaType.Configuration:
                                case RenlazaType.Task:
                                case RenlazaType.Project:
                                    ParamInAddOrEdit(ref listaInterfaces, message.ItemType);
                                    break;
                            }
                        }

                        // ParseList must follow ParamInAddOrEdit, which tests for raw id members
                        // such as AddInt1. If the order were swapped, AddInt1 would already be
                        // renamed to RiskName, and a second RiskName entry would be appended.
                        ParseList(ref listaInterfaces, message.ItemType);
                        // The converted fields depend on message.Language.
                        response.Data = Utils.ConstructList.ConstructListInterface(listaInterfaces, message.Language);
                        break;
                    case RenlazaConsoleType.Task:
                        // Task consoles use the same model-over-project precedence, but they read
                        // InterfaceInfo rows and skip the view, add/edit and rename steps.
                        if (message.ModelId > 0) { lstInterface = contextASMSInterface.ListbyModel(message.ModelId, message.ItemType); }
                        else if (message.ProjectId > 0) { lstInterface = contextASMSInterface.ListbyProject(message.ProjectId, message.ItemType); }
                        response.Data = Utils.ConstructList.ConstructListInterface(lstInterface, message.Language);
                        response.Count = lstInterface.Count;
                        break;
                }

                // Count is taken from the converted Data rather than from the source rows, and a
                // null Data gives 0.
                if (response.Data != null) { response.Count = response.Data.Count; }
                else { response.Count = 0; }
                return response;
            }
        }

        #endregion Methods

        // Define la clase que contiene los datos recibidos en la solicitud
        [DataContract]
        public class Request : IRequest<Response>
        {
            /// <summary>
            /// Gets or sets the consoleType
            /// </summary>
            [DataMember]
            [Enumeration]
            public RenlazaConsoleType _ConsoleType { get; set; }

            /// <summary>
            /// Obtiene o establece el tipo de consola
            /// </summary>
            [DataMember]
            [Required]
            public string ConsoleType { get; set; }

            /// <summary>
            /// Gets or sets a value indicating whether the fields are for viewing
            /// </summary>
            [DataMember]
            public bool IsView { get; set; }

            /// <summary>
            /// Obtiene o establece el tipo del item
            /// </summary>
            [DataMember]
            [Enumeration]
            [Required]
            public RenlazaType ItemType { get; set; }

            /// <summary>
            /// Obtiene o establece el lenguaje
            /// </summary>
            [DataMember]
            public Language Language { get; set; }

            /// <summary>
            /// Obtiene o establece el modelo Id
            /// </summary>
            [DataMember]
            public int ModelId { get; set; } = 0;

            /// <summary>
            /// Obtiene o establece el proyecto Id
            /// </summary>
            [DataMember]
            public int ProjectId { get; set; } = 0;

            /// <summary>
            /// StateId is passed to the model and project lookups for ITSM and Customer consoles;
            /// the Task branch does not pass it.
            /// </summary>
            [DataMember]
            [Required]
            public int StateId { get; set; }
        }

        /// <summary>
        /// Gets or sets the response
        /// </summary>
        public class Response : ListDataInfo<InterfaceFieldInfo>
        {
        }
    }
}
