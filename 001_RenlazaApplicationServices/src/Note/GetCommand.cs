/*
 * Returns the notes of an item, localized, and which notes come back depends on the caller's
 * console. The handler parses the Language string into _Language. For item-backed types it checks
 * that the item exists and takes the item's real type from it. It then asks the history service
 * for all notes on specialist and administrator consoles, or only public notes on the customer
 * console. ConstructList.ConstructListNote turns the resulting HistoryInfo list into NoteInfo
 * entries.
 */
using Renlaza.ASDK.Interfaces;
using Renlaza.ASMS.Entities;
using Renlaza.Common.Entities;
using Renlaza.Common.Util;
using Renlaza.Application.Services.Utils;
using static Renlaza.Application.Services.Utils.Generic;
using MediatR;
using System;
using System.Collections.Generic;
using System.Runtime.Serialization;
using static Renlaza.Application.Services.Note.GetCommand;
using HistoryServices = Renlaza.ASMS.Interfaces.IHistory;

namespace Renlaza.Application.Services.Note
{
    public static class GetCommand
    {
        [DataContract]
        public class Request
            : IRequest<Response>
        {
            /// <summary>
            /// Id del item al que pertenecen las notas
            /// </summary>
            [DataMember]
            [Common.Util.RequiredAttribute]
            public int ItemId { get; set; }

            /// <summary>
            /// Indica si el item está cerrado
            /// </summary>
            [DataMember]
            public bool Closed { get; set; }

            /// <summary>
            /// Tipo de consola
            /// </summary>
            [DataMember]
            [Common.Util.Enumeration]
            public RenlazaConsoleType _ConsoleType { get; set; }

            /// <summary>
            /// Tipo del item
            /// </summary>
            public RenlazaType _ItemType { get; set; }

            /// <summary>
            /// Lenguaje
            /// </summary>
            public string Language { get; set; }

            /// <summary>
            /// Lenguaje
            /// </summary>
            [DataMember]
            public Language _Language { get; set; }
        }

        public class Response
            : ListDataInfo<Entities.NoteInfo>
        { }

        public class Handler
            : IRequestHandler<Request, Response>
        {
            public Response Handle(Request message)
            {
                Response response = new Response();
                HistoryServices _HistoryServices = ASMS.Business.Factory.Resolve<ASMS.Interfaces.IHistory>();
                IItems _ItemServices = ASMS.Business.Factory.Resolve<IItems>();
                List<HistoryInfo> objectList = null;

                // Overwrites any _Language sent in the request with the value parsed from the
                // Language string. The parsed value is then passed to Validator.EnumDefined.
                message._Language = Validator.Parse<Language>(message.Language, "Language");
                Validator.EnumDefined(message._Language, "Language");

                //Valida que el item exista
                switch (message._ItemType)
                {
                    // User, company, generic list and equipment ids are not looked up as items,
                    // and they keep the _ItemType given in the request.
                    case RenlazaType.GenericList:
                    case RenlazaType.Equipment:
                    case RenlazaType.User:
                    case RenlazaType.Company:
                        break;
                    default:
                        // For every other type the item must exist. A null lookup throws
                        // ArgumentException with the message InvalidItemId.
                        ASDK.Entities.ItemInfo objTemp = _ItemServices.GetObject(message.ItemId);

                        if (objTemp == null)
                        {
                            throw new ArgumentException("InvalidItemId");
                        }

                        // The stored item's type replaces the requested one, so notes are listed
                        // under the type the item really has.
                        message._ItemType = objTemp.Type;
                        break;
                }

                switch (message._ConsoleType)
                {
                    case RenlazaConsoleType.Specialist:
                    case RenlazaConsoleType.Administrator:
                        // Specialist and administrator consoles see every note, and the request's
                        // Closed flag is passed on.
                        objectList = _HistoryServices.ListNotes(message._ItemType, message.ItemId, message.Closed);
                        break;
                    case RenlazaConsoleType.Customer:
                        // Customers get only public notes, and the closed argument is always false
                        // whatever Closed holds.
                        objectList = _HistoryServices.ListPublicNotes(message._ItemType, message.ItemId, false);
                        break;
                }

                // Any other console type leaves objectList null, so Data and Count keep the values
                // of a new Response.
                if (objectList != null)
                {
                    response.Data = ConstructList.ConstructListNote(objectList, message._Language);
                    // Counted from the constructed list.
                    response.Count = response.Data.Count;
                }

                return response;
            }
        }
    }
}
