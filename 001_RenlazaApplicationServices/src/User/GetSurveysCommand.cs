using static Renlaza.Application.Services.Utils.Generic;
namespace Renlaza.Application.Services.User
{
    using Renlaza.Application.Services.Entities;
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
    /// Descripción: Comando para consultar las encuestas pendientes de un cliente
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
                responsePacket.Data = new List<SurveyInfo>();

                ISurvey survey = Factory.Resolve<ISurvey>();
                IItems itemInterface = Factory.Resolve<IItems>();
                List<Renlaza.Component.Survey.Entities.SurveyInfo> listSurvey = null;

                // As for the client console in Item.GetSurveysCommand, only the surveys not yet
                // answered are listed.
                listSurvey = survey.ListbyUser(message.Id);

                if (listSurvey != null)
                {
                    listSurvey = listSurvey.Where(x => x.IsAnswered.Equals(false)).ToList();

                    foreach (Renlaza.Component.Survey.Entities.SurveyInfo surveyInfo in listSurvey)
                    {
                        // A survey is sent once per case; each respondent entry of this user names
                        // the case in DataConcept and carries the token that opens the survey.
                        List<Renlaza.Component.Survey.Entities.SurveyUserInfo> surveyUsers = null;
                        surveyUsers = survey.GetRespondents(surveyInfo.Id);
                        surveyUsers = surveyUsers.Where(x => x.UserId.Equals(message.Id)).ToList();

                        foreach (Renlaza.Component.Survey.Entities.SurveyUserInfo surveyUser in surveyUsers)
                        {
                            int itemId = Validator.Parse<int>(surveyUser.DataConcept, "dataConcept");
                            Renlaza.ASDK.Entities.ItemInfo item = itemInterface.GetObject(itemId);

                            // A respondent entry whose case no longer exists is skipped.
                            if (item != null)
                            {
                                SurveyInfo surveyInfoItem = new SurveyInfo
                                {
                                    ComposedItemId = item.IdbyProject,
                                    ConceptItemId = itemId,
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
            /// Id del cliente a consultar la información.
            ///</summary>
            [DataMember(Name = "id")]
            public int Id { get; set; }
        }

        /// <summary>
        /// Estructura de respuesta del comando
        /// </summary>
        public class Response : ListDataInfo<SurveyInfo>
        {
        }
    }
}
