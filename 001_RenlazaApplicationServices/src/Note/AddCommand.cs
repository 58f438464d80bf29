/*
 * Adds a note to an item's history after checking the caller's permission for the item type and
 * whether the item is closed. The handler first looks up the closed state, skipping that for
 * generic lists and equipment. It then calls PermissionValidator.For with a permission name chosen
 * from that state and the type. Next it builds a HistoryInfo of type Note for the current user and
 * stores it through the history service's AddNote, passing the closed state along. Result is set
 * to true only after AddNote returns.
 */
using Renlaza.Application.Services.Utils;
using Renlaza.ASDK.Interfaces;
using Renlaza.ASMS.Entities;
using MediatR;
using System;
using System.Runtime.Serialization;
using static Renlaza.Application.Services.Note.AddCommand;
using HistoryServices = Renlaza.ASMS.Interfaces.IHistory;

namespace Renlaza.Application.Services.Note
{
    public static class AddCommand
    {
        /// <summary>
        /// _ItemType, which drives all the branching in the handler, has no DataMember attribute,
        /// unlike the string ItemType.
        /// </summary>
        [DataContract]
        public class Request
            : IRequest<Response>
        {
            /// <summary>
            /// Tipo del item
            /// </summary>
            public RenlazaType _ItemType { get; set; }

            /// <summary>
            /// Stored as the note body. The handler derives a plain-text copy from it.
            /// </summary>
            [DataMember(Name = "description")]
            [Common.Util.Required]
            public string Description { get; set; }

            /// <summary>
            /// Descripción en texto plano de la nota
            /// </summary>
            public string DescriptionNoHtml { get; set; }

            /// <summary>
            /// Id del item al que pertenece la nota
            /// </summary>
            [Common.Util.Required]
            public int ItemId { get; set; }

            /// <summary>
            /// Tipo de item
            /// </summary>
            [DataMember(Name = "itemType")]
            public string ItemType { get; set; }

            /// <summary>
            /// Visibilidad de la nota
            /// </summary>
            [DataMember(Name = "visible")]
            public bool Visible { get; set; }
        }

        [DataContract]
        public class Response
        {
            [DataMember(Name = "result")]
            public bool Result { get; set; }
        }

        public class Handler
            : IRequestHandler<Request, Response>
        {
            public Response Handle(Request message)
            {
                Response response = new Response();
                // Becomes true only once AddNote has returned.
                response.Result = false;

                ASMS.Entities.HistoryInfo hist = new ASMS.Entities.HistoryInfo();

                HistoryServices _HistoryManager = ASMS.Business.Factory.Resolve<ASMS.Interfaces.IHistory>();
                IItems _ItemServices = ASMS.Business.Factory.Resolve<IItems>();

                // _Closed stays false for GenericList and Equipment, so those types never take the
                // closed branch below. Every other type, Project included, asks the item service
                // for the item and reads its isClosed.
                bool _Closed = false;
                switch (message._ItemType)
                {

                    case RenlazaType.GenericList:
                    case RenlazaType.Equipment:
                        break;
                    default:
                        _Closed = _ItemServices.GetObject(message.ItemId).isClosed;
                        break;
                }


                // Closed items need the Add_Closed_*_Note permission of their type, and open ones
                // need the Add_*_Note permission. Project has no check in either branch, and any
                // type not listed in a branch passes with no permission call.
                if (_Closed)
                {
                    switch (message._ItemType)
                    {

                        case RenlazaType.Project:
                            break;
                        case RenlazaType.Incident:
                            PermissionValidator.For("Add_Closed_Incident_Note");
                            break;
                        case RenlazaType.Problem:
                            PermissionValidator.For("Add_Closed_Problem_Note");
                            break;
                        case RenlazaType.Change:
                            PermissionValidator.For("Add_Closed_Change_Note");
                            break;
                        case RenlazaType.ServiceCall:
                            PermissionValidator.For("Add_Closed_ServiceCall_Note");
                            break;
                        case RenlazaType.Release:
                            PermissionValidator.For("Add_Closed_Release_Note");
                            break;
                        case RenlazaType.Task:
                            PermissionValidator.For("Add_Closed_Task_Note");
                            break;
                    }
                }
                else
                {
                    switch (message._ItemType)
                    {
                        case RenlazaType.Incident:
                            PermissionValidator.For("Add_Incident_Note");
                            break;
                        case RenlazaType.Problem:
                            PermissionValidator.For("Add_Problem_Note");
                            break;
                        case RenlazaType.Change:
                            PermissionValidator.For("Add_Change_Note");
                            break;
                        case RenlazaType.ServiceCall:
                            PermissionValidator.For("Add_ServiceCall_Note");
                            break;
                        case RenlazaType.Release:
                            PermissionValidator.For("Add_Release_Note");
                            break;
                        case RenlazaType.Task:
                            PermissionValidator.For("Add_Task_Note");
                            break;
                        case RenlazaType.Project:
                            break;
                    }
                }

                //Cambio realizado para la nota interna.
                if (message._ItemType == RenlazaType.GenericList || message._ItemType == RenlazaType.Equipment)
                {
                    // Notes on generic lists and equipment are always stored visible, whatever the
                    // request's Visible flag says.
                    hist.Visible = true;
                }
                else
                {

                    // For all other types the caller chooses the visibility.
                    hist.Visible = message.Visible;
                }
                // Local server time from DateTime.Now.
                hist.Date = DateTime.Now;
                hist.Type = NoteType.Note;
                // Takes the author from GetCurrentUser() rather than from any id in the request.
                hist.UserId = ASMS.Entities.Generic.GetCurrentUser().Value;
                hist.Description = message.Description;
                // A null or empty description gives an empty plain-text copy without calling
                // GetNohtmlText. Otherwise the HTML-stripped text is stored.
                hist.DescriptionNoHtml = string.IsNullOrEmpty(hist.Description) ? string.Empty : Utils.Item.GetNohtmlText(hist.Description);
                hist.ItemId = message.ItemId;
                // Uses the enum _ItemType, not the request's ItemType string.
                hist.ItemType = message._ItemType;

                // Passes on the closed state found above together with the note.
                _HistoryManager.AddNote(hist, _Closed);
                response.Result = true;

                return response;
            }
        }
    } //fin class
}
