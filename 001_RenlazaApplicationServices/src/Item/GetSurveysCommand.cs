/*
 * Returns the surveys for one item as one row per matching respondent. Handle loads the item,
 * throws an ArgumentException if it is missing, and lists that item's surveys by id and by the
 * stored item's type. For Client and Administrator consoles only unanswered surveys are kept, and
 * Agent is rejected. Each kept survey's respondents are then narrowed to those tied to this item,
 * and each one becomes a SurveyInfo carrying that respondent's token.
 */
using static Renlaza.Application.Services.Utils.Generic;
namespace Renlaza.Application.Services.Item
{
    using Renlaza.Application.Services.Entities;
    using Renlaza.ASDK.Entities;
    using Renlaza.ASDK.Interfaces;
    using Renlaza.ASMS.Business;
    using Renlaza.ASMS.Entities;
    using Renlaza.ASMS.Interfaces;
    using Renlaza.Common.Entities;
    using Renlaza.Common.Util;
    using MediatR;
    using System;
    using System.Collections.Generic;
    using System.Linq;
    using System.Runtime.Serialization;
    /// <summary>
    /// Nombre Comando: GetSurveysCommand
    /// Descripción: Comando para consultar las encuestas de un caso
    /// Mantis: 193022
    /// </summary>
    public static class GetSurveysCommand
    {
        /// <summary>
        /// Manejador del comando
        /// </summary>
        public class Handler : IRequestHandler<Request, Response>
        {
            /// <summary>
            /// Método para ejecutar el comando
            /// </summary>
            /// <param name="message">Parámetros de entrada</param>
            /// <returns>Salida del comando</returns>
            public Response Handle(Request message)
            {
                Response responsePacket = new Response();
                // Data starts as an empty list, so a survey with no matching respondents adds
                // nothing and Count can end up 0.
                responsePacket.Data = new List<SurveyInfo>();

                ISurvey survey = Factory.Resolve<ISurvey>();
                IItems itemInterface = Factory.Resolve<IItems>();
                List<Renlaza.Component.Survey.Entities.SurveyInfo> listSurvey = null;
                // The type passed to ListbyItem is taken from this loaded item, not from the
                // request's ItemType.
                Renlaza.ASDK.Entities.ItemInfo item = itemInterface.GetObject(message.Id);

                if (item != null)
                {                                        
                    listSurvey = survey.ListbyItem(message.Id, item.Type);
                }
                else
                {
                    throw new ArgumentException("ItemIdNotExist");
                }

                // This switch runs after the item and survey lookups, so an Agent request still
                // performs both calls before it is rejected. Console values other than the three
                // named keep every survey, answered or not.
                switch (message.ConsoleType)
                {
                    case RenlazaConsoleType.Client:
                    case RenlazaConsoleType.Administrator:
                        listSurvey = listSurvey.Where(x => x.IsAnswered.Equals(false)).ToList();
                        break;
                    case RenlazaConsoleType.Agent:
                        throw new ArgumentException("InvalidConsole");
                    default:
                        break;
                }                

                if (listSurvey != null)
                {
                    foreach (Renlaza.Component.Survey.Entities.SurveyInfo surveyInfo in listSurvey)
                    {
                        List<Renlaza.Component.Survey.Entities.SurveyUserInfo> surveyUsers = null;
                        surveyUsers = survey.GetRespondents(surveyInfo.Id);
                        // A respondent is kept only when its DataConcept equals the item id as
                        // text. For example, id 42 keeps respondents whose DataConcept is "42".
                        surveyUsers = surveyUsers.Where(x => x.DataConcept.Equals(message.Id.ToString())).ToList();

                        if (surveyUsers.Count > 0)
                        {
                            
                            foreach (Renlaza.Component.Survey.Entities.SurveyUserInfo surveyUser in surveyUsers)
                            {
                                // ComposedItemId and IdByProject both receive the item's
                                // IdbyProject, while ConceptItemId holds the numeric request id.
                                // EndDate is converted to a long through Utils.Date.DateToLong.
                                SurveyInfo surveyInfoItem = new SurveyInfo
                                {
                                    ComposedItemId = item.IdbyProject,
                                    ConceptItemId = message.Id,
                                    EndDate = Utils.Date.DateToLong(surveyInfo.EndDate),
                                    Id = surveyInfo.Id,
                                    IdByProject = item.IdbyProject,
                                    ItemType = Utils.TranslateLabel.Translate(Validator.ParseEnum<Language>("ESP", "language"), item.Type.ToString()),
                                    ItemTypeId = (int)item.Type,
                                    Name = surveyInfo.Name,
                                    StatusName = surveyInfo.StatusCode.ToString(),
                                    Token = surveyUser.Token
                                };
                                responsePacket.Data.Add(surveyInfoItem);
                            }
                        }
                    }
                }

                // Count is the number of respondent rows, not surveys. For example, two surveys
                // with one and two matching respondents give Count 3.
                responsePacket.Count = responsePacket.Data.Count;

                return responsePacket;

            }
        }
        
        /// <summary>
        /// Paramétros de entrada del comando
        /// </summary>
        [DataContract]
        public class Request : IRequest<Response>
        {
            /// <summary>
            /// Tipo de consola Admin, Agent, Client
            ///</summary>
            [DataMember(Name = "consoleType")]
            [Enumeration]
            public RenlazaConsoleType ConsoleType { get; set; }

            /// <summary>
            /// Id del caso a consultar la información.
            ///</summary>
            [DataMember(Name = "id")]
            public int Id { get; set; }

            /// <summary>
            /// Tipo de ítems Cmdb, Incident, ...
            ///</summary>
            [DataMember(Name = "itemType")]
            [Enumeration]
            public RenlazaType ItemType { get; set; }

        }

        /// <summary>
        /// Estructura de respuesta del comando
        /// </summary>
        public class Response : ListDataInfo<SurveyInfo>
        {            
        }

    }
}
