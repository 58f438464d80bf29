/*
 * Answers whether an item has surveys with a respondent tied to it. The handler loads the item by
 * id, lists its surveys using the item's stored type, and narrows that list according to the
 * calling console. It then asks the survey service for each survey's respondents. The result turns
 * true when any respondent's DataConcept matches the item id as text, and stays false otherwise.
 */
using Renlaza.ASMS.Business;
using Renlaza.ASMS.Entities;
using Renlaza.ASMS.Interfaces;
using Renlaza.Common.Util;
using MediatR;
using System;
using System.Collections.Generic;
using System.Linq;
using System.Runtime.Serialization;

namespace Renlaza.Application.Services.Item
{
    public class HasSurveysPendingCommand
    {
        /// <summary>
        /// Maneja la solicitud en curso.
        /// </summary>
        public class Handler : IRequestHandler<Request, Response>
        {
            /// <summary>
            /// Procesa la solicitud y devuelve un resultado.
            /// </summary>
            /// <param name="message">Request HasSurveysPending</param>
            /// <returns>Un objeto de tipo Response</returns>
            public Response Handle(Request message)
            {
                var response = new Response();
                // False is what is returned when the item has no surveys or no matching
                // respondent.
                response.Result = false;
                var _serviceSurvey = Factory.Resolve<ISurvey>();
                var _serviceItem = Factory.Resolve<ASDK.Interfaces.IItems>();
                var ListSurveyInfo = new List<Renlaza.Component.Survey.Entities.SurveyInfo>();

                var item = _serviceItem.GetObject(message.Id);

                // A missing item stops the request with an ArgumentException keyed
                // "InvalidItemId"-style text "ItemIdNotExist", before any survey lookup.
                if (item == null)
                    throw new ArgumentException("ItemIdNotExist");

                // The type passed here comes from the stored item, not from the request's
                // ItemType.
                ListSurveyInfo = _serviceSurvey.ListbyItem(message.Id, item.Type);

                // Console types not listed below fall through with the full, unfiltered survey
                // list.
                switch (message.ConsoleType)
                {
                    // Requests from the API or web console are rejected with "InvalidConsole".
                    case RenlazaConsoleType.Api:
                    case RenlazaConsoleType.Web:
                        throw new ArgumentException("InvalidConsole");
                        
                    case RenlazaConsoleType.ResolutionApp:
                        // From the resolution app only incidents, requests and tasks are accepted;
                        // any other item type throws "InvalidItemType".
                        if (item.Type == RenlazaType.Incident || item.Type == RenlazaType.Request || item.Type == RenlazaType.Task)
                        {
                            // Only unanswered surveys remain for the respondent check.
                            ListSurveyInfo = ListSurveyInfo.Where(x => x.IsAnswered.Equals(false)).ToList();
                        }
                        else
                        {
                            throw new ArgumentException("InvalidItemType");
                        }
                        break;
                }
                

                if(ListSurveyInfo.Count > 0)
                {
                    foreach (var _Survey in ListSurveyInfo)
                    {
                        // One respondent lookup is made per remaining survey, and the loop goes on
                        // after a match is found.
                        var Respondents = _serviceSurvey.GetRespondents(_Survey.Id);
                        // DataConcept is compared as a string, so item 42 matches only the exact
                        // text "42".
                        var ListUser = Respondents.Where(x => x.DataConcept.Equals(item.Id.ToString())).ToList();

                        if (ListUser.Count > 0)
                        {
                            response.Result = true;
                        }
                    }
                }
                
                return response;
            }
        }
        /// <summary>
        /// Request de encuestas.
        /// </summary>
        [DataContract]
        public class Request : IRequest<Response>
        {
            /// <summary>
            /// Tipo de consola que realiza la solicitud.
            /// </summary>
            [DataMember(Name = "consoleType")]
            [Enumeration]
            public RenlazaConsoleType ConsoleType { get; set; }

            /// <summary>
            /// Identificador del caso.
            /// </summary>
            [DataMember(Name = "id")]
            public int Id { get; set; }
            /// <summary>
            /// Identificador del tipo de item.
            /// </summary>
            [DataMember(Name = "itemType")]
            [Enumeration]
            public RenlazaType ItemType { get; set; }



        }
        /// <summary>
        /// Response HasSurveysPending.
        /// </summary>
        [DataContract]
        public class Response
        {
            /// <summary>
            /// Booleano de si hay Encuestas o no.
            /// </summary>
            [DataMember(Name = "result")]
            public bool Result { get; set; }
        }
    }
}
